/*
 * Permission classes each hold a set of public boolean flags with no other logic. Every flag
 * starts false, so an object built with no argument allows nothing until flags are set one at a
 * time. Each class's bool constructor instead sets all of its own flags to that one value: new
 * MdcRoomPermission(true) turns on all sixteen, and new MdcRoomPermission(false) leaves all
 * sixteen off. The classes share no state and are not related to each other by inheritance.
 */
namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// BaseInfoPermission 的摘要说明
    /// </summary>
    public class BaseInfoPermission
    {
        /// <summary>
        /// The four flags start false through their initializers, so the empty constructor below
        /// does not need to assign them.
        /// </summary>
        public bool View = false;
        public bool Add = false;
        public bool Edit = false;
        public bool Delete = false;

        public BaseInfoPermission()
        { 
        }

        /// <summary>
        /// Sets all four flags to one value; passing true gives full access to this area in a
        /// single call.
        /// </summary>
        public BaseInfoPermission(bool value)
        {
            View = value;
            Add = value;
            Edit = value;
            Delete = value;
        }
    }

    /// <summary>
    /// MemberPermission 的摘要说明
    /// </summary>
    public class MemberPermission
    {
        /// <summary>
        /// The ten flags are independent of each other, so setting one does not set any other.
        /// </summary>
        public bool View = false;
        public bool Login = false;
        public bool Fill = false;
        public bool Lost = false;
        public bool Effective = false;
        public bool Logout = false;
        public bool ReturnMoney = false;
        public bool Delete = false;
        public bool Edit = false;
        public bool ToExcel = false;

        public MemberPermission()
        { 
        }

        /// <summary>
        /// Assigns value to all ten flags; a flag added to this class later stays false here unless
        /// it is also assigned in this constructor.
        /// </summary>
        public MemberPermission(bool value)
        {
            View = value;
            Login = value;
            Fill = value;
            Lost = value;
            Effective = value;
            Logout = value;
            ReturnMoney = value;
            Delete = value;
            Edit = value;
            ToExcel = value;
        }
    }

    /// <summary>
    /// InterPlanPermission 的摘要说明
    /// </summary>
    public class InterPlanPermission
    {
        /// <summary>
        /// This class holds ten flags, all false until they are set.
        /// </summary>
        public bool View = false;
        public bool Add = false;
        public bool Edit = false;
        public bool Delete = false;
        public bool SysInterPlan = false;
        public bool Report = false;
        public bool Excel = false;
        public bool Find = false;
        public bool InPriceView = false;
        public bool Supply = false;

        public InterPlanPermission()
        { 
        }

        /// <summary>
        /// Sets all ten flags to value, so true allows every action this class lists.
        /// </summary>
        public InterPlanPermission(bool value)
        {
            View = value;
            Add = value;
            Edit = value;
            Delete = value;
            SysInterPlan = value;
            Report = value;
            Excel = value;
            Find = value;
            InPriceView = value;
            Supply = value;            
        }
    }

    /// <summary>
    /// InStoragePermission 的摘要说明
    /// </summary>
    public class InStoragePermission
    {
        /// <summary>
        /// InStorage_EditOrder is one flag like the others and keeps its underscore name as
        /// written.
        /// </summary>
        public bool View = false;
        public bool Add = false;
        public bool Edit = false;
        public bool Delete = false;
        public bool Excel = false;
        public bool Load = false;
        public bool InStorageItem = false;
        public bool Find = false;
        public bool CreateDB = false;
        public bool Order = false;
        public bool Report = false;
        public bool InStorage_EditOrder = false;

        public InStoragePermission()
        { 
        }

        /// <summary>
        /// Covers all twelve flags, including InStorage_EditOrder, with the single value.
        /// </summary>
        public InStoragePermission(bool value)
        {
            View = value;
            Add = value;
            Edit = value;
            Delete = value;
            Excel = value;
            Load = value;
            InStorageItem = value;
            Find = value;
            CreateDB = value;
            Order = value;
            Report = value;
            InStorage_EditOrder = value;
        }
    }

    /// <summary>
    /// SellOutPermission 的摘要说明
    /// </summary>
    public class SellOutPermission
    {
        /// <summary>
        /// This class has no View flag, unlike most of the classes in this file.
        /// </summary>
        public bool ReturnMdc = false;
        public bool Sell = false;
        public bool Find = false;
        public bool EditPrice = false;
        public bool EditFraction = false;
        public bool ScarpsMdc = false;
        public bool Discount = false;

        public SellOutPermission()
        {
        }

        /// <summary>
        /// Sets all seven flags to value.
        /// </summary>
        public SellOutPermission(bool value)
        {
            ReturnMdc = value;
            Sell = value;
            Find = value;
            EditPrice = value;
            EditFraction = value;
            ScarpsMdc = value;
            Discount = value;
        }
    }

    /// <summary>
    /// MdcRoomPermission 的摘要说明
    /// </summary>
    public class MdcRoomPermission
    {
        /// <summary>
        /// At sixteen flags this is the largest set in the file.
        /// </summary>
        public bool View = false;
        public bool Add = false;
        public bool Edit = false;
        public bool Delete = false;
        public bool Report = false;
        public bool Excel = false;
        public bool ScarpsMdc = false;
        public bool Find = false;
        public bool Check = false;
        public bool Out = false;
        public bool BatchMng = false;
        public bool ViewInPrice = false;
        public bool ViewOutPrice = false;
        public bool InOutCard = false;
        public bool InStgReport = false;
        public bool PriceTag = false;

        public MdcRoomPermission()
        {
        }

        /// <summary>
        /// Assigns every one of the sixteen flags, so new MdcRoomPermission(true) turns on all of
        /// them.
        /// </summary>
        public MdcRoomPermission(bool value)
        {
            View = value;
            Add = value;
            Edit = value;
            Delete = value;
            Report = value;
            Excel = value;
            ScarpsMdc = value;
            Find = value;
            Check = value;
            Out = value;
            BatchMng = value;
            ViewInPrice = value;
            ViewOutPrice = value;
            InOutCard = value;
            InStgReport = value;
            PriceTag = value;
        }
    }

    /// <summary>
    /// SysManagePermission 的摘要说明
    /// </summary>
    public class SysManagePermission
    {
        /// <summary>
        /// Five flags, all false until they are set.
        /// </summary>
        public bool Init = false;
        public bool Optimize = false;
        public bool Adjust = false;
        public bool BackUp = false;
        public bool Restore = false;

        public SysManagePermission()
        {
        }

        /// <summary>
        /// Sets all five flags to value.
        /// </summary>
        public SysManagePermission(bool value)
        {
            Init = value;
            Optimize = value;
            Adjust = value;
            BackUp = value;
            Restore = value;
        }
    }

    /// <summary>
    /// ReportPermission 的摘要说明
    /// </summary>
    public class ReportPermission
    {
        /// <summary>
        /// The flags start false, but this class has only the bool constructor, so every caller
        /// must pass a value and new ReportPermission() does not compile.
        /// </summary>
        public bool View = false;
        public bool Common = false;
        public bool GSP = false;

        /// <summary>
        /// Both true and false set all three flags; false gives the same state as the field
        /// initializers.
        /// </summary>
        public ReportPermission(bool value)
        {
            View = value;
            Common = value;
            GSP = value;
        }
    }

    /// <summary>
    /// OutStoragePermission 的摘要说明
    /// </summary>
    public class OutStoragePermission
    {
        public bool View = false;
        public bool OutStorage = false;
        public bool Find = false;
        public bool ViewInPrice = false;

        public OutStoragePermission()
        {
        }

        /// <summary>
        /// Assigns the flags in a different order from their declarations, which has no effect
        /// because each assignment is independent; all four end up equal to value.
        /// </summary>
        public OutStoragePermission(bool value)
        {
            OutStorage = value;
            Find = value;
            View = value;
            ViewInPrice = value;
        }
    }

    /// <summary>
    /// CheckStoragePermission 的摘要说明
    /// </summary>
    public class CheckStoragePermission
    {
        public bool View = false;
        public bool CheckStorage = false;
        public bool Report = false;
        public bool Excel = false;
        public bool Find = false;

        public CheckStoragePermission()
        {
        }

        /// <summary>
        /// Covers all five flags in its own order; new CheckStoragePermission(true) makes all five
        /// true.
        /// </summary>
        public CheckStoragePermission(bool value)
        {
            CheckStorage = value;
            Find = value;
            Excel = value;
            View = value;
            Report = value;
        }
    }

    /// <summary>
    /// MaintenancePermission 的摘要说明
    /// </summary>
    public class MaintenancePermission
    {
        public bool View = false;
        public bool Maintenance = false;
        public bool Report = false;
        public bool Excel = false;

        public MaintenancePermission()
        {
        }

        /// <summary>
        /// Sets all four flags to value; the order of the assignments does not matter.
        /// </summary>
        public MaintenancePermission(bool value)
        {
            Maintenance = value;
            Excel = value;
            View = value;
            Report = value;
        }
    }
}
