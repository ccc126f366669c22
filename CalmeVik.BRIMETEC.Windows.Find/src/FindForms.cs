using System.Data;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.Find
{
    /// <summary>
    /// 入库记录查询
    /// </summary>
    public class FindInStorageFrm : FindBaseFrm
    {
        public FindInStorageFrm(bool isMdc, MdcRoomPermission permission)
            : base(isMdc, permission, "入库查询", "InStorageDate") { }

        protected override DataTable Query()
        {
            return isMdc ? new InStorageHistoryBLL().FindInStorage("") : new InChsStorageHistoryDAL().FindInChsStorage("");
        }
    }

    /// <summary>
    /// 库存查询
    /// </summary>
    public class FindStorageMange : FindBaseFrm
    {
        public FindStorageMange(bool isMdc, MdcRoomPermission permission)
            : base(isMdc, permission, "库存查询", null) { }

        protected override DataTable Query()
        {
            StorageManageFCD storageManageFCD = new StorageManageFCD();
            return isMdc ? storageManageFCD.GetMdcRoom("") : storageManageFCD.GetMdcChsRoom("");
        }
    }

    /// <summary>
    /// 销售记录查询（库存管理、前台销售）
    /// </summary>
    public class FindSellFrm : FindBaseFrm
    {
        public FindSellFrm(bool isMdc, MdcRoomPermission permission)
            : base(isMdc, permission, "销售查询", "RetailDate") { }

        protected override DataTable Query()
        {
            return isMdc ? new RetailBLL().FindSell("") : new RetailChsBLL().FindRetailChs("");
        }
    }

    /// <summary>
    /// 出库记录查询
    /// </summary>
    public class FindOutStorageFrm : FindBaseFrm
    {
        public FindOutStorageFrm(bool isMdc, MdcRoomPermission permission)
            : base(isMdc, permission, "出库查询", "RetailDate") { }

        protected override DataTable Query()
        {
            return isMdc ? new RetailBLL().FindOutStorage("") : new RetailChsBLL().FindOutChsStorage("");
        }
    }

    /// <summary>
    /// 盘点记录查询
    /// </summary>
    public class FindCheckStorageFrm : FindBaseFrm
    {
        public FindCheckStorageFrm(bool isMdc, MdcRoomPermission permission)
            : base(isMdc, permission, "盘点查询", "RetailDate") { }

        protected override DataTable Query()
        {
            CheckStorageBLL checkStorageBLL = new CheckStorageBLL();
            return isMdc ? checkStorageBLL.FindCheckStorage("") : checkStorageBLL.FindCheckChsStorage("");
        }
    }
}
