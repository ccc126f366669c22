using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 药品入库业务层（入库单、待入库药品、入库记录、药房与批次）
    /// </summary>
    public class InStorageFCD
    {
        private InStorageBLL inStorageBLL = new InStorageBLL();
        private InChsStorageDAL inChsStorageDAL = new InChsStorageDAL();
        private InStorageHistoryBLL inStorageHistoryBLL = new InStorageHistoryBLL();
        private InChsStorageHistoryDAL inChsStorageHistoryDAL = new InChsStorageHistoryDAL();
        private MdcRoomDAL mdcRoomDAL = new MdcRoomDAL();
        private MdcChsRoomBLL mdcChsRoomBLL = new MdcChsRoomBLL();
        private MdcBatchDAL mdcBatchDAL = new MdcBatchDAL();
        private MdcChsBatchDAL mdcChsBatchDAL = new MdcChsBatchDAL();
        private MdcInVouchersDAL mdcInVouchersDAL = new MdcInVouchersDAL();
        private MdcChsInVouchersDAL mdcChsInVouchersDAL = new MdcChsInVouchersDAL();
        private DictionaryMdcDAL dictionaryMdcDAL = new DictionaryMdcDAL();
        private DictionaryMdcChsDAL dictionaryMdcChsDAL = new DictionaryMdcChsDAL();
        private InterPlanDAL interPlanDAL = new InterPlanDAL();
        private InterChsPlanDAL interChsPlanDAL = new InterChsPlanDAL();
        private StorageManageFCD storageManageFCD = new StorageManageFCD();

        /// <summary>
        /// 未填日期（查询中显示为空）
        /// </summary>
        private static readonly DateTime NO_DATE = new DateTime(1753, 1, 1);

        #region 入库单

        /// <summary>
        /// 入库单号中第一位之后含"X"为西药单，否则为中药单
        /// </summary>
        private static bool IsMdcVoucher(string id) { return id == null || id == "" || id.IndexOf("X") > 0; }

        public DataTable First(string id) { return IsMdcVoucher(id) ? mdcInVouchersDAL.FirstInVouchers() : mdcChsInVouchersDAL.FirstInVouchers(); }
        public DataTable Previous(string id) { return IsMdcVoucher(id) ? mdcInVouchersDAL.PreviousInVouchers(id) : mdcChsInVouchersDAL.PreviousInVouchers(id); }
        public DataTable Next(string id) { return IsMdcVoucher(id) ? mdcInVouchersDAL.NextInVouchers(id) : mdcChsInVouchersDAL.NextInVouchers(id); }
        public DataTable Last(string id) { return IsMdcVoucher(id) ? mdcInVouchersDAL.LastInVouchers() : mdcChsInVouchersDAL.LastInVouchers(); }
        public DataTable GetMdcInVouchers(string id) { return IsMdcVoucher(id) ? mdcInVouchersDAL.GetMdcInVouchers(id) : mdcChsInVouchersDAL.GetMdcChsInVouchers(id); }
        public DataTable GetMdcInVouchersByNo(string no) { return mdcInVouchersDAL.GetMdcInVouchersByNo(no); }
        public DataTable GetMdcChsInVouchersByNo(string no) { return mdcChsInVouchersDAL.GetMdcChsInVouchersByNo(no); }
        public int DeleteMdcInVouchers(string id) { return mdcInVouchersDAL.Delete(id); }
        public int DeleteMdcChsInVouchers(string id) { return mdcChsInVouchersDAL.Delete(id); }
        public int InsertMdcInVouchers(MdcInVouchers mdcInVouchers) { return mdcInVouchersDAL.Insert(mdcInVouchers); }
        public int InsertMdcChsInVouchers(MdcChsInVouchers mdcChsInVouchers) { return mdcChsInVouchersDAL.Insert(mdcChsInVouchers); }
        public int UpdateMdcInVouchers(MdcInVouchers mdcInVouchers) { return mdcInVouchersDAL.Update(mdcInVouchers); }
        public int UpdateMdcChsInVouchers(MdcChsInVouchers mdcChsInVouchers) { return mdcChsInVouchersDAL.Update(mdcChsInVouchers); }

        /// <summary>
        /// 新入库单号：RX（西药）或RZ（中药）+日期+4位流水号
        /// </summary>
        public string GetNewInVouchersID(bool isMdc)
        {
            string preId = (isMdc ? "RX" : "RZ") + DateTime.Now.ToString("yyyyMMdd");
            DataTable dt = isMdc ? mdcInVouchersDAL.GetMaxID(preId) : mdcChsInVouchersDAL.GetMaxID(preId);
            string maxId = dt.Rows.Count > 0 ? dt.Rows[0]["MaxID"].ToString() : "";
            int no = maxId.Length > preId.Length ? int.Parse(maxId.Substring(preId.Length)) : 0;
            return preId + (no + 1).ToString("0000");
        }

        /// <summary>
        /// 西药入库单标记为已入库
        /// </summary>
        public void UpdateMdcInState(string id) { mdcInVouchersDAL.UpdateIn(id); }

        /// <summary>
        /// 中药入库单标记为已入库
        /// </summary>
        public void UpdateMdcChsInState(string id) { mdcChsInVouchersDAL.UpdateIn(id); }

        #endregion

        #region 待入库药品

        public DataTable GetInStorage(string id) { return inStorageBLL.GetInStorage(id); }
        public DataTable GetInStorage(string typeCode, string id) { return inStorageBLL.GetInStorage(typeCode, id); }
        public DataTable GetInStorageByBarCode(string barCode, string id) { return inStorageBLL.GetInStorageByBarCode(barCode, id); }
        public DataTable GetInStorageByChsCode(string chsCode, string id) { return inStorageBLL.GetInStorageByChsCode(chsCode, id); }
        public bool IsInStorageExistName(string barCode, string name, string id, string batchNumber) { return inStorageBLL.IsExistName(barCode, name, id, batchNumber); }
        public int InsertInStorage(InStorage inStorage) { return inStorageBLL.Insert(inStorage); }
        public int UpdateInStorage(InStorage inStorage) { return inStorageBLL.Update(inStorage); }
        public int DeleteInStorage(string id) { return inStorageBLL.Delete(id); }
        public int DeleteInStorage(string barCode, string name, string id, string batchNumber) { return inStorageBLL.Delete(barCode, name, id, batchNumber); }

        public DataTable GetInChsStorage(string id) { return inChsStorageDAL.GetInChsStorage(id); }
        public DataTable GetInChsStorage(string typeCode, string id) { return inChsStorageDAL.GetInChsStorage(typeCode, id); }
        public DataTable GetInChsStoragById(string chsMdcID) { return inChsStorageDAL.GetInChsStorageByID(chsMdcID); }
        public DataTable GetInChsStorageByChsCode(string chsCode, string id) { return inChsStorageDAL.GetInChsStorageByCode(chsCode, id); }
        public bool IsInChsStorageExistName(string chsMdcID, string name, string id) { return inChsStorageDAL.IsExistName(chsMdcID, name, id); }
        public int InsertInChsStorage(InChsStorage inChsStorage) { return inChsStorageDAL.Insert(inChsStorage); }
        public int UpdateInChsStorage(InChsStorage inChsStorage) { return inChsStorageDAL.Update(inChsStorage); }
        public int DeleteInChsStorage(string id) { return inChsStorageDAL.Delete(id); }
        public int DeleteInChsStorage(string chsMdcID, string name, string id) { return inChsStorageDAL.Delete(chsMdcID, name, id); }

        #endregion

        #region 入库记录

        public DataTable GetInStorageByID(string id) { return inStorageHistoryBLL.GetInStorageByID(id); }
        public DataTable GetInChsStorageByID(string id) { return inChsStorageHistoryDAL.GetInChsStorageByID(id); }
        public bool IsInStoreHistory(string barCode, DateTime inDate) { return inStorageHistoryBLL.IsInStore(barCode, inDate); }
        public bool IsInChsStoreHistory(string chsMdcID, DateTime inDate) { return inChsStorageHistoryDAL.IsInStore(chsMdcID, inDate); }
        public bool IsPlanInStore(string barCode, DateTime inDate) { return inStorageHistoryBLL.IsPlanInStore(barCode, inDate); }
        public bool IsPlanInChsStore(string chsMdcID, DateTime inDate) { return inChsStorageHistoryDAL.IsPlanInStore(chsMdcID, inDate); }
        public int InsertInStorageHistory(InStorageHistory inStorageHistory) { return inStorageHistoryBLL.Insert(inStorageHistory); }
        public int InsertInChsStorageHistory(InChsStorageHistory inChsStorageHistory) { return inChsStorageHistoryDAL.Insert(inChsStorageHistory); }

        #endregion

        #region 药房、批次

        public bool IsMdcRoomExistBarCode(string barCode) { return storageManageFCD.IsMdcRoomExistBarCode(barCode); }
        public bool IsMdcChsRoomExistID(string id) { return mdcChsRoomBLL.IsExistID(id); }
        public MdcRoomView GetMdcRoomView(string barCode) { return storageManageFCD.GetMdcRoomByCode(barCode); }
        public MdcChsRoomView GetMdcChsRoomView(string id) { return mdcChsRoomBLL.GetMdcChsRoomByCode(id); }

        /// <summary>
        /// 新中药ID：药房的新ID已给了待入库的新品种时，接在待入库中药最大的ID之后
        /// </summary>
        public string GetNewMdcChsRoomID()
        {
            string id = storageManageFCD.GetNewMdcChsRoomID();
            DataTable dt = inChsStorageDAL.GetMaxID(id.Substring(0, 4));
            string maxId = dt.Rows.Count > 0 ? dt.Rows[0]["MaxID"].ToString() : "";
            if (maxId.Length != id.Length || string.CompareOrdinal(maxId, id) < 0)
                return id;
            return id.Substring(0, 4) + (int.Parse(maxId.Substring(4)) + 1).ToString(new string('0', id.Length - 4));
        }

        public int InsertMdcRoom(MdcRoom mdcRoom) { return mdcRoomDAL.Insert(mdcRoom); }
        public int InsertMdcChsRoom(MdcChsRoom mdcChsRoom) { return mdcChsRoomBLL.Insert(mdcChsRoom); }
        public int UpdateMdcRoomInfo(MdcRoom mdcRoom) { return mdcRoomDAL.UpdateInfo(mdcRoom); }
        public int UpdateMdcChsRoomInfo(MdcChsRoom mdcChsRoom) { return mdcChsRoomBLL.UpdateInfo(mdcChsRoom); }
        public int IntertMdcBatch(MdcBatch mdcBatch) { return mdcBatchDAL.Insert(mdcBatch); }
        public int IntertMdcChsBatch(MdcChsBatch mdcChsBatch) { return mdcChsBatchDAL.Insert(mdcChsBatch); }

        /// <summary>
        /// 入库前删除该药品库存数量不大于0的批次
        /// </summary>
        public int InStorageDeleteMdcBatch(string barCode) { return mdcBatchDAL.InStorageDelete(barCode); }
        public int InstorageDeleteChsBatch(string id) { return mdcChsBatchDAL.InstorageDelete(id); }

        /// <summary>
        /// 药品现有批次：Count为各批次库存之和，Location为最后入库批次的货位
        /// </summary>
        public MdcBatchView GetMdcBatchView(string barCode)
        {
            MdcBatchView view = new MdcBatchView();
            view.BarCode = barCode;
            foreach (DataRow dr in mdcBatchDAL.GetMdcBatch(barCode).Rows)
            {
                view.Count += int.Parse(dr["Count"].ToString());
                view.Location = dr["Location"].ToString();
            }
            return view;
        }

        public MdcChsBatchView GetMdcChsBatchView(string id)
        {
            MdcChsBatchView view = new MdcChsBatchView();
            view.ID = id;
            foreach (DataRow dr in mdcChsBatchDAL.GetMdcChsBatch(id).Rows)
            {
                view.Count += int.Parse(dr["Count"].ToString());
                view.Location = dr["Location"].ToString();
            }
            return view;
        }

        /// <summary>
        /// 药品的货位（最后入库批次），没有批次时为""
        /// </summary>
        public string GetLocation(string barCode) { return GetMdcBatchView(barCode).Location ?? ""; }
        public string GetLocationChs(string id) { return GetMdcChsBatchView(id).Location ?? ""; }

        #endregion

        #region 查询（追加入库、药品字典、采购计划）

        public DataTable GetMdcInStorageByBarCode(string barCode) { return mdcRoomDAL.GetInStorageByBarCode(barCode); }
        public DataTable GetMdcInStorageByChsCode(string chsCode) { return mdcRoomDAL.GetInStorageByChsCode(chsCode); }
        public DataTable GetMdcChsInStorageByID(string id) { return mdcChsRoomBLL.GetInStorageByID(id); }
        public DataTable GetMdcChsInStorageByChsCode(string chsCode) { return mdcChsRoomBLL.GetInStorageByChsCode(chsCode); }
        public DataTable GetDictionaryMdcByBarCode(string barCode) { return dictionaryMdcDAL.GetDictionaryMdcByBarCode(barCode); }
        public DataTable GetDictionaryMdcByChsCode(string chsCode) { return dictionaryMdcDAL.GetDictionaryMdcByChsCode(chsCode); }
        public DataTable GetDictionaryMdcChsByChsCode(string chsCode) { return dictionaryMdcChsDAL.GetGetDictionaryMdcChsByChsCode(chsCode); }
        public DataTable GetInterPlan() { return interPlanDAL.GetInterPlan(); }
        public DataTable GetInterChsPlan() { return interChsPlanDAL.GetInterChsPlan(); }

        #endregion

        #region 转换

        private static DateTime ToDate(object value)
        {
            string text = value == null ? "" : value.ToString();
            return text == "" ? NO_DATE : DateTime.Parse(text);
        }

        private static string ToText(object value)
        {
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// 采购计划行转换为待入库药品（入库单号与货位由调用者填写）
        /// </summary>
        public InStorage ToInStorage(DataRow dr)
        {
            InStorage inStorage = new InStorage();
            inStorage.BarCode = dr["BarCode"].ToString();
            inStorage.TypeCode = dr["TypeCode"].ToString();
            inStorage.Name = dr["Name"].ToString();
            inStorage.ChsCode = dr["ChsCode"].ToString();
            inStorage.Price = float.Parse(dr["Price"].ToString());
            inStorage.Count = int.Parse(dr["Count"].ToString());
            inStorage.UnitCode = dr["UnitCode"].ToString();
            inStorage.LicenseTitle = dr["LicenseTitle"].ToString();
            inStorage.Standards = dr["Standards"].ToString();
            inStorage.ProductionFactoryCode = dr["ProductionFactoryCode"].ToString();
            inStorage.SupplyFactoryCode = dr["SupplyFactoryCode"].ToString();
            inStorage.DrugFormCode = dr["DrugFormCode"].ToString();
            inStorage.Worker = dr["Worker"].ToString();
            inStorage.InDate = ToDate(dr["InDate"]);
            inStorage.BatchNumber = "";
            inStorage.ProductionDate = NO_DATE;
            inStorage.EffectiveDate = NO_DATE;
            return inStorage;
        }

        /// <summary>
        /// 中药采购计划行转换为待入库中药（入库单号与货位由调用者填写）
        /// </summary>
        public InChsStorage ToInChsStorage(DataRow dr)
        {
            InChsStorage inChsStorage = new InChsStorage();
            inChsStorage.ChsMdcID = dr["ChsMdcID"].ToString();
            inChsStorage.TypeCode = dr["TypeCode"].ToString();
            inChsStorage.Name = dr["Name"].ToString();
            inChsStorage.ChsCode = dr["ChsCode"].ToString();
            inChsStorage.Price = float.Parse(dr["Price"].ToString());
            inChsStorage.Count = float.Parse(dr["Count"].ToString());
            inChsStorage.UnitCode = dr["UnitCode"].ToString();
            inChsStorage.Standards = dr["Standards"].ToString();
            inChsStorage.ProductionAreaCode = dr["ProductionAreaCode"].ToString();
            inChsStorage.SupplyFactoryCode = dr["SupplyFactoryCode"].ToString();
            inChsStorage.Worker = dr["Worker"].ToString();
            inChsStorage.InDate = ToDate(dr["InDate"]);
            inChsStorage.BatchNumber = "";
            inChsStorage.ProductionFactoryCode = "";
            inChsStorage.ProductionDate = NO_DATE;
            inChsStorage.EffectiveDate = NO_DATE;
            return inChsStorage;
        }

        /// <summary>
        /// 待入库药品表格行转换为待入库药品
        /// </summary>
        private static InStorage ToInStorage(DataGridViewRow row, InStorage inStorage)
        {
            inStorage.BarCode = ToText(row.Cells["BarCode"].Value);
            inStorage.TypeCode = ToText(row.Cells["TypeCode"].Value);
            inStorage.Name = ToText(row.Cells["Name"].Value);
            inStorage.ChsCode = ToText(row.Cells["ChsCode"].Value);
            inStorage.Price = float.Parse(ToText(row.Cells["Price"].Value));
            inStorage.Count = int.Parse(ToText(row.Cells["Count"].Value));
            inStorage.UnitCode = ToText(row.Cells["UnitCode"].Value);
            inStorage.LicenseTitle = ToText(row.Cells["LicenseTitle"].Value);
            inStorage.Standards = ToText(row.Cells["Standards"].Value);
            inStorage.BatchNumber = ToText(row.Cells["BatchNumber"].Value);
            inStorage.ProductionDate = ToDate(row.Cells["ProductionDate"].Value);
            inStorage.EffectiveDate = ToDate(row.Cells["EffectiveDate"].Value);
            inStorage.InDate = ToDate(row.Cells["InDate"].Value);
            inStorage.ProductionFactoryCode = ToText(row.Cells["ProductionFactoryCode"].Value);
            inStorage.InStorageID = ToText(row.Cells["InStorageID"].Value);
            inStorage.SupplyFactoryCode = ToText(row.Cells["SupplyFactoryCode"].Value);
            inStorage.Worker = ToText(row.Cells["Worker"].Value);
            inStorage.DrugFormCode = ToText(row.Cells["DrugFormCode"].Value);
            inStorage.Location = ToText(row.Cells["Location"].Value);
            return inStorage;
        }

        private static InChsStorage ToInChsStorage(DataGridViewRow row, InChsStorage inChsStorage)
        {
            inChsStorage.ChsMdcID = ToText(row.Cells["ChsMdcID"].Value);
            inChsStorage.TypeCode = ToText(row.Cells["TypeCode"].Value);
            inChsStorage.Name = ToText(row.Cells["Name"].Value);
            inChsStorage.ChsCode = ToText(row.Cells["ChsCode"].Value);
            inChsStorage.Price = float.Parse(ToText(row.Cells["Price"].Value));
            inChsStorage.Count = float.Parse(ToText(row.Cells["Count"].Value));
            inChsStorage.UnitCode = ToText(row.Cells["UnitCode"].Value);
            inChsStorage.Standards = ToText(row.Cells["Standards"].Value);
            inChsStorage.ProductionAreaCode = ToText(row.Cells["ProductionAreaCode"].Value);
            inChsStorage.SupplyFactoryCode = ToText(row.Cells["SupplyFactoryCode"].Value);
            inChsStorage.InStorageID = ToText(row.Cells["InStorageID"].Value);
            inChsStorage.InDate = ToDate(row.Cells["InDate"].Value);
            inChsStorage.Worker = ToText(row.Cells["Worker"].Value);
            inChsStorage.BatchNumber = ToText(row.Cells["BatchNumber"].Value);
            inChsStorage.ProductionDate = ToDate(row.Cells["ProductionDate"].Value);
            inChsStorage.EffectiveDate = ToDate(row.Cells["EffectiveDate"].Value);
            inChsStorage.ProductionFactoryCode = ToText(row.Cells["ProductionFactoryCode"].Value);
            inChsStorage.Location = ToText(row.Cells["Location"].Value);
            return inChsStorage;
        }

        /// <summary>
        /// 新药品的药房记录：折扣100（不打折），不积分，库存上下限为0
        /// </summary>
        public MdcRoom ToMdcRoom(InStorageView view)
        {
            MdcRoom mdcRoom = new MdcRoom();
            mdcRoom.BarCode = view.BarCode;
            mdcRoom.TypeCode = view.TypeCode;
            mdcRoom.Name = view.Name;
            mdcRoom.ChsCode = view.ChsCode;
            mdcRoom.UnitCode = view.UnitCode;
            mdcRoom.LicenseTitle = view.LicenseTitle;
            mdcRoom.Standards = view.Standards;
            mdcRoom.ProductionFactoryCode = view.ProductionFactoryCode;
            mdcRoom.DrugFormCode = view.DrugFormCode;
            mdcRoom.UseWay = "";
            mdcRoom.IsDiscount = true;
            mdcRoom.Discount = 100;
            return mdcRoom;
        }

        public MdcRoom ToMdcRoom(DataGridViewRow row) { return ToMdcRoom(ToView(row)); }

        /// <summary>
        /// 入库批次：入库数量即库存数量，入库价即进价
        /// </summary>
        public MdcBatch ToMdcBatch(InStorageView view)
        {
            MdcBatch mdcBatch = new MdcBatch();
            mdcBatch.BarCode = view.BarCode;
            mdcBatch.InPrice = view.Price;
            mdcBatch.Count = mdcBatch.InCount = view.Count;
            mdcBatch.BatchNumber = view.BatchNumber;
            mdcBatch.ProductionDate = view.ProductionDate;
            mdcBatch.EffectiveDate = view.EffectiveDate;
            mdcBatch.SupplyFactoryCode = view.SupplyFactoryCode;
            mdcBatch.Location = view.Location;
            mdcBatch.PriceCode = "";
            mdcBatch.InStorageDate = DateTime.Now;
            return mdcBatch;
        }

        public MdcBatch ToMdcBatch(DataGridViewRow row) { return ToMdcBatch(ToView(row)); }

        public InStorageHistory ToInStorageHistory(InStorageView view)
        {
            InStorageHistory history = new InStorageHistory();
            history.BarCode = view.BarCode;
            history.TypeCode = view.TypeCode;
            history.Name = view.Name;
            history.ChsCode = view.ChsCode;
            history.Price = view.Price;
            history.Count = view.Count;
            history.UnitCode = view.UnitCode;
            history.LicenseTitle = view.LicenseTitle;
            history.Standards = view.Standards;
            history.BatchNumber = view.BatchNumber;
            history.ProductionDate = view.ProductionDate;
            history.EffectiveDate = view.EffectiveDate;
            history.InDate = view.InDate;
            history.ProductionFactoryCode = view.ProductionFactoryCode;
            history.InStorageID = view.InStorageID;
            history.SupplyFactoryCode = view.SupplyFactoryCode;
            history.Worker = view.Worker;
            history.DrugFormCode = view.DrugFormCode;
            history.Location = view.Location;
            history.InStorageDate = DateTime.Now;
            return history;
        }

        public InStorageHistory ToInStorageHistory(DataGridViewRow row) { return ToInStorageHistory(ToView(row)); }

        private static InStorageView ToView(DataGridViewRow row)
        {
            return (InStorageView)ToInStorage(row, new InStorageView());
        }

        private static InChsStorageView ToChsView(DataGridViewRow row)
        {
            return (InChsStorageView)ToInChsStorage(row, new InChsStorageView());
        }

        public MdcChsRoom ToMdcChsRoom(InChsStorageView view)
        {
            MdcChsRoom mdcChsRoom = new MdcChsRoom();
            mdcChsRoom.ID = view.ChsMdcID;
            mdcChsRoom.TypeCode = view.TypeCode;
            mdcChsRoom.Name = view.Name;
            mdcChsRoom.ChsCode = view.ChsCode;
            mdcChsRoom.UnitCode = view.UnitCode;
            mdcChsRoom.Standards = view.Standards;
            mdcChsRoom.ProductionAreaCode = view.ProductionAreaCode;
            mdcChsRoom.ProductionFactoryCode = view.ProductionFactoryCode;
            mdcChsRoom.IsDiscount = true;
            mdcChsRoom.Discount = 100;
            return mdcChsRoom;
        }

        public MdcChsRoom ToMdcChsRoom(DataGridViewRow row) { return ToMdcChsRoom(ToChsView(row)); }

        /// <summary>
        /// 中药入库批次；中药数量可带小数，批次只记整数部分
        /// </summary>
        public MdcChsBatch ToMdcChsBatch(InChsStorageView view)
        {
            MdcChsBatch mdcChsBatch = new MdcChsBatch();
            mdcChsBatch.ID = view.ChsMdcID;
            mdcChsBatch.InPrice = view.Price;
            mdcChsBatch.Count = mdcChsBatch.InCount = (int)view.Count;
            mdcChsBatch.BatchNumber = view.BatchNumber;
            mdcChsBatch.ProductionDate = view.ProductionDate;
            mdcChsBatch.EffectiveDate = view.EffectiveDate;
            mdcChsBatch.SupplyFactoryCode = view.SupplyFactoryCode;
            mdcChsBatch.Location = view.Location;
            mdcChsBatch.PriceCode = "";
            mdcChsBatch.InStorageDate = DateTime.Now;
            return mdcChsBatch;
        }

        public MdcChsBatch ToMdcChsBatch(DataGridViewRow row) { return ToMdcChsBatch(ToChsView(row)); }

        public InChsStorageHistory ToInChsStorageHistory(InChsStorageView view)
        {
            InChsStorageHistory history = new InChsStorageHistory();
            history.ChsMdcID = view.ChsMdcID;
            history.TypeCode = view.TypeCode;
            history.Name = view.Name;
            history.ChsCode = view.ChsCode;
            history.Price = view.Price;
            history.Count = view.Count;
            history.UnitCode = view.UnitCode;
            history.Standards = view.Standards;
            history.ProductionAreaCode = view.ProductionAreaCode;
            history.SupplyFactoryCode = view.SupplyFactoryCode;
            history.InStorageID = view.InStorageID;
            history.InDate = view.InDate;
            history.Worker = view.Worker;
            history.BatchNumber = view.BatchNumber;
            history.ProductionDate = view.ProductionDate;
            history.EffectiveDate = view.EffectiveDate;
            history.ProductionFactoryCode = view.ProductionFactoryCode;
            history.Location = view.Location;
            history.InStorageDate = DateTime.Now;
            return history;
        }

        public InChsStorageHistory ToInChsStorageHistory(DataGridViewRow row) { return ToInChsStorageHistory(ToChsView(row)); }

        #endregion
    }
}
