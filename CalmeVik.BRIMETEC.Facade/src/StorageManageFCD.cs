using System;
using System.Data;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 库存管理业务层（药房、批次、售价、价签、零售与入库追踪）
    /// </summary>
    public class StorageManageFCD
    {
        /// <summary>
        /// 新中药编号的前缀（4位，MdcChsRoomBLL.GetNewID从第5位起取序号）
        /// </summary>
        private const string MDC_CHS_ID_HEAD = "ZY00";

        private MdcRoomDAL mdcRoomDAL = new MdcRoomDAL();
        private MdcChsRoomBLL mdcChsRoomBLL = new MdcChsRoomBLL();
        private MdcBatchDAL mdcBatchDAL = new MdcBatchDAL();
        private MdcChsBatchDAL mdcChsBatchDAL = new MdcChsBatchDAL();
        private MdcPriceBLL mdcPriceBLL = new MdcPriceBLL();
        private MdcChsPriceBLL mdcChsPriceBLL = new MdcChsPriceBLL();
        private MdcPriceTagDAL mdcPriceTagDAL = new MdcPriceTagDAL();
        private MdcChsPriceTagDAL mdcChsPriceTagDAL = new MdcChsPriceTagDAL();
        private InStorageHistoryBLL inStorageHistoryBLL = new InStorageHistoryBLL();
        private InChsStorageHistoryDAL inChsStorageHistoryDAL = new InChsStorageHistoryDAL();
        private RetailBLL retailBLL = new RetailBLL();
        private RetailChsBLL retailChsBLL = new RetailChsBLL();
        private MdcInVouchersDAL mdcInVouchersDAL = new MdcInVouchersDAL();
        private BaseInfoDal baseInfoDal = new BaseInfoDal();

        #region 西药库存

        public DataTable GetMdcRoom(string where) { return mdcRoomDAL.GetMdcRoom(where); }
        public DataTable GetMdcRoom(string typeCode, string where) { return mdcRoomDAL.GetMdcRoom(typeCode, where); }
        public DataTable GetMdcRoomByChsCode(string chsCode, string where) { return mdcRoomDAL.GetMdcRoomByChsCode(chsCode, where); }
        public DataTable GetMdcRoomByBarCode(string barCode) { return mdcRoomDAL.GetMdcRoomByCode(barCode); }
        public DataTable GetMdcUnSell(string where) { return mdcRoomDAL.GetUnSell(where); }
        public DataTable GetMdcUnSell(string typeCode, string where) { return mdcRoomDAL.GetUnSell(typeCode, where); }
        public DataTable GetMdcRoomNoOutPrice(string where) { return mdcRoomDAL.GetNoOutPrice(where); }
        public DataTable GetMdcRoomNoOutPrice(string typeCode, string where) { return mdcRoomDAL.GetNoOutPrice(typeCode, where); }
        public DataTable GetMdcRoomNoFraction(string where) { return mdcRoomDAL.GetNoFraction(where); }
        public DataTable GetMdcRoomNoFraction(string typeCode, string where) { return mdcRoomDAL.GetNoFraction(typeCode, where); }
        public DataTable GetMdcRoomNoStorageRange(string where) { return mdcRoomDAL.GetNoStorageRange(where); }
        public DataTable GetMdcRoomNoStorageRange(string typeCode, string where) { return mdcRoomDAL.GetNoStorageRange(typeCode, where); }
        public DataTable GetMdcRoomEffectived(string where) { return mdcRoomDAL.GetEffectived(where); }
        public DataTable GetMdcRoomEffectived(string typeCode, string where) { return mdcRoomDAL.GetEffectived(typeCode, where); }
        public DataTable GetMdcRoomEffectiving(int day, string where) { return mdcRoomDAL.GetEffectiving(day, where); }
        public DataTable GetMdcRoomEffectiving(string typeCode, int day, string where) { return mdcRoomDAL.GetEffectiving(typeCode, day, where); }
        public DataTable GetErrOutPrice(string where) { return mdcRoomDAL.GetErrOutPrice(where); }
        public DataTable GetErrOutPrice(string typeCode, string where) { return mdcRoomDAL.GetErrOutPrice(typeCode, where); }
        public DataTable ToMdcRoomExcel(string where) { return mdcRoomDAL.ToMdcRoomExcel(where); }
        public DataTable GetXUnSelledDetail(string retailDate) { return mdcRoomDAL.GetXUnSelledDetail(retailDate); }
        public int Update_BatchMng(string mdcRoom) { return mdcRoomDAL.Update_BatchMng(mdcRoom); }
        public int UpdateBarCode(string oldBarCode, string newBarCode) { return mdcRoomDAL.UpdateBarCode(oldBarCode, newBarCode); }
        public int InsertMdcRoom(MdcRoom mdcRoom) { return mdcRoomDAL.Insert(mdcRoom); }
        public int UpdateMdcRoom(MdcRoom mdcRoom) { return mdcRoomDAL.Update(mdcRoom); }
        public int DeleteMdcRoom(string barCode) { return mdcRoomDAL.Delete(barCode); }

        public bool IsMdcRoomExistBarCode(string barCode)
        {
            return mdcRoomDAL.GetMdcRoomByCode(barCode).Rows.Count > 0;
        }

        /// <summary>
        /// 按条码取得药品；找不到时各字段为空
        /// </summary>
        public MdcRoomView GetMdcRoomByCode(string barCode)
        {
            MdcRoomView mdcRoom = new MdcRoomView();
            DataTable dtMdc = mdcRoomDAL.GetMdcRoomByCode(barCode);
            if (dtMdc.Rows.Count > 0)
            {
                DataRow dr = dtMdc.Rows[0];
                mdcRoom.BarCode = dr["BarCode"].ToString();
                mdcRoom.TypeCode = dr["TypeCode"].ToString();
                mdcRoom.Name = dr["Name"].ToString();
                mdcRoom.ChsCode = dr["ChsCode"].ToString();
                mdcRoom.UnitCode = dr["UnitCode"].ToString();
                mdcRoom.LicenseTitle = dr["LicenseTitle"].ToString();
                mdcRoom.Standards = dr["Standards"].ToString();
                mdcRoom.ProductionFactoryCode = dr["ProductionFactoryCode"].ToString();
                mdcRoom.MinStorage = int.Parse(dr["MinStorage"].ToString());
                mdcRoom.MaxStorage = int.Parse(dr["MaxStorage"].ToString());
                mdcRoom.IsFraction = Boolean.Parse(dr["IsFraction"].ToString());
                mdcRoom.IsDiscount = Boolean.Parse(dr["IsDiscount"].ToString());
                mdcRoom.IsUnSell = Boolean.Parse(dr["IsUnSell"].ToString());
                mdcRoom.FractionBase = float.Parse(dr["FractionBase"].ToString());
                mdcRoom.Discount = int.Parse(dr["Discount"].ToString());
                mdcRoom.DrugFormCode = dr["DrugFormCode"].ToString();
                mdcRoom.UseWay = dr["UseWay"].ToString();
                mdcRoom.Type = dr["Type"].ToString();
                mdcRoom.Unit = dr["Unit"].ToString();
                mdcRoom.ProductionFactory = dr["ProductionFactory"].ToString();
                mdcRoom.DrugForm = dr["DrugForm"].ToString();
            }
            return mdcRoom;
        }

        #endregion

        #region 中药库存

        public DataTable GetMdcChsRoom(string where) { return mdcChsRoomBLL.GetMdcChsRoom(where); }
        public DataTable GetMdcChsRoom(string typeCode, string where) { return mdcChsRoomBLL.GetMdcChsRoom(typeCode, where); }
        public DataTable GetMdcChsRoomByChsCode(string chsCode) { return mdcChsRoomBLL.GetMdcChsRoomByChsCode(chsCode); }
        public DataTable GetMdcChsRoomByID(string id) { return mdcChsRoomBLL.GetMdcChsRoomByID(id); }
        public MdcChsRoomView GetMdcChsRoomByCode(string id) { return mdcChsRoomBLL.GetMdcChsRoomByCode(id); }
        public DataTable GetMdcChsRoomUnSell(string where) { return mdcChsRoomBLL.GetUnSell(where); }
        public DataTable GetMdcChsRoomUnSell(string typeCode, string where) { return mdcChsRoomBLL.GetUnSell(typeCode, where); }
        public DataTable GetMdcChsRoomNoOutPrice(string where) { return mdcChsRoomBLL.GetNoOutPrice(where); }
        public DataTable GetMdcChsRoomNoOutPrice(string typeCode, string where) { return mdcChsRoomBLL.GetNoOutPrice(typeCode, where); }
        public DataTable GetMdcChsRoomNoFraction(string where) { return mdcChsRoomBLL.GetNoFraction(where); }
        public DataTable GetMdcChsRoomNoFraction(string typeCode, string where) { return mdcChsRoomBLL.GetNoFraction(typeCode, where); }
        public DataTable GetMdcChsRoomNoStorageRange(string where) { return mdcChsRoomBLL.GetNoStorageRange(where); }
        public DataTable GetMdcChsRoomNoStorageRange(string typeCode, string where) { return mdcChsRoomBLL.GetNoStorageRange(typeCode, where); }
        public DataTable GetErrOutPriceChs(string where) { return mdcChsRoomBLL.GetErrOutPrice(where); }
        public DataTable GetErrOutPriceChs(string typeCode, string where) { return mdcChsRoomBLL.GetErrOutPrice(typeCode, where); }
        public DataTable ToMdcChsRoomExcel(string where) { return mdcChsRoomBLL.ToMdcRoomExcel(where); }
        public int Update_BatchMngChs(string mdcRoom) { return mdcChsRoomBLL.Update_BatchMng(mdcRoom); }
        public bool IsMdcChsRoomExistID(string id) { return mdcChsRoomBLL.IsExistID(id); }
        public int InsertMdcChsRoom(MdcChsRoom mdcChsRoom) { return mdcChsRoomBLL.Insert(mdcChsRoom); }
        public int UpdateMdcChsRoom(MdcChsRoom mdcChsRoom) { return mdcChsRoomBLL.Update(mdcChsRoom); }
        public int DeleteMdcChsRoom(string id) { return mdcChsRoomBLL.Delete(id); }

        /// <summary>
        /// 取得新的中药编号（前缀+4位序号，共8位）
        /// </summary>
        public string GetNewMdcChsRoomID()
        {
            return MDC_CHS_ID_HEAD + mdcChsRoomBLL.GetNewID(MDC_CHS_ID_HEAD).ToString("0000");
        }

        #endregion

        #region 批次

        public DataTable GetMdcBatch(string barCode) { return mdcBatchDAL.GetMdcBatch(barCode); }
        public DataTable GetMdcChsBatch(string id) { return mdcChsBatchDAL.GetMdcChsBatch(id); }
        public int UpdateMdcBatch(MdcBatch mdcBatch) { return mdcBatchDAL.Update(mdcBatch); }
        public int UpdateMdcChsBatch(MdcChsBatch mdcChsBatch) { return mdcChsBatchDAL.Update(mdcChsBatch); }
        public int DeleteMdcBatch(string barCode) { return mdcBatchDAL.Delete(barCode); }
        public int DeleteMdcBatch(string barCode, DateTime inDate) { return mdcBatchDAL.Delete(barCode, inDate); }
        public int DeleteMdcChsBatch(string id) { return mdcChsBatchDAL.Delete(id); }
        public int DeleteMdcChsBatch(string id, DateTime inDate) { return mdcChsBatchDAL.Delete(id, inDate); }

        /// <summary>
        /// 记下批次的改价时间（当前时间）
        /// </summary>
        public int UpdatePriceDate(string barCode, DateTime inDate) { return mdcBatchDAL.UpdatePriceDate(barCode, inDate, DateTime.Now); }
        public int UpdateChsPriceDate(string id, DateTime inDate) { return mdcChsBatchDAL.UpdatePriceDate(id, inDate, DateTime.Now); }

        /// <summary>
        /// 按条码与入库时间取得批次；找不到时各字段为空
        /// </summary>
        public MdcBatch GetMdcBatch(string barCode, DateTime inDate)
        {
            MdcBatch mdcBatch = new MdcBatch();
            DataTable dt = mdcBatchDAL.GetMdcBatch(barCode, inDate);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                mdcBatch.BarCode = dr["BarCode"].ToString();
                FillBatch(dr, out mdcBatch.InPrice, out mdcBatch.OutPrice, out mdcBatch.Count, out mdcBatch.InCount,
                    out mdcBatch.InStorageDate, out mdcBatch.ProductionDate, out mdcBatch.EffectiveDate);
                mdcBatch.SupplyFactoryCode = dr["SupplyFactoryCode"].ToString();
                mdcBatch.BatchNumber = dr["BatchNumber"].ToString();
                mdcBatch.Location = dr["Location"].ToString();
            }
            return mdcBatch;
        }

        /// <summary>
        /// 按编号与入库时间取得中药批次；找不到时各字段为空
        /// </summary>
        public MdcChsBatch GetMdcChsBatch(string id, DateTime inDate)
        {
            MdcChsBatch mdcChsBatch = new MdcChsBatch();
            DataTable dt = mdcChsBatchDAL.GetMdcChsBatch(id, inDate);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                mdcChsBatch.ID = dr["ID"].ToString();
                FillBatch(dr, out mdcChsBatch.InPrice, out mdcChsBatch.OutPrice, out mdcChsBatch.Count, out mdcChsBatch.InCount,
                    out mdcChsBatch.InStorageDate, out mdcChsBatch.ProductionDate, out mdcChsBatch.EffectiveDate);
                mdcChsBatch.SupplyFactoryCode = dr["SupplyFactoryCode"].ToString();
                mdcChsBatch.BatchNumber = dr["BatchNumber"].ToString();
                mdcChsBatch.Location = dr["Location"].ToString();
            }
            return mdcChsBatch;
        }

        /// <summary>
        /// 批次行的数值与日期；空日期（查询中1753-01-01显示为空）还原为1753-01-01
        /// </summary>
        private static void FillBatch(DataRow dr, out float inPrice, out float outPrice, out int count, out int inCount,
            out DateTime inStorageDate, out DateTime productionDate, out DateTime effectiveDate)
        {
            inPrice = float.Parse(dr["InPrice"].ToString());
            outPrice = float.Parse(dr["OutPrice"].ToString());
            count = int.Parse(dr["Count"].ToString());
            inCount = int.Parse(dr["InCount"].ToString());
            inStorageDate = Convert.ToDateTime(dr["InStorageDate"]);
            productionDate = dr["ProductionDate"].ToString() == "" ? new DateTime(1753, 1, 1) : DateTime.Parse(dr["ProductionDate"].ToString());
            effectiveDate = dr["EffectiveDate"].ToString() == "" ? new DateTime(1753, 1, 1) : DateTime.Parse(dr["EffectiveDate"].ToString());
        }

        #endregion

        #region 入库记录

        public DataTable GetInStorageByBarCode(string barCode) { return inStorageHistoryBLL.GetInStorageByBarCode(barCode); }
        public DataTable GetInChsStorageByChsMdcID(string id) { return inChsStorageHistoryDAL.GetInChsStorageByChsMdcID(id); }
        public DataTable GetTrackBatch(string barCode, DateTime inStorageDate) { return inStorageHistoryBLL.GetTrackBatch(barCode, inStorageDate); }
        public DataTable GetTrackChsBatch(string id, DateTime inStorageDate) { return inChsStorageHistoryDAL.GetTrackChsBatch(id, inStorageDate); }
        public int UpdateInStorageHistory(MdcRoom mdcRoom) { return inStorageHistoryBLL.Update(mdcRoom); }
        public int UpdateInChsStorageHistory(MdcChsRoom mdcChsRoom) { return inChsStorageHistoryDAL.Update(mdcChsRoom); }
        public int UpdateMdcInStorageBatch(MdcBatch mdcBatch) { return inStorageHistoryBLL.Update(mdcBatch); }
        public int UpdateMdcChsInStorageBatch(MdcChsBatch mdcChsBatch) { return inChsStorageHistoryDAL.Update(mdcChsBatch); }
        public void DeleteInStorageHisBatch(string barCode, DateTime inStorageDate) { inStorageHistoryBLL.DeleteBatch(barCode, inStorageDate); }
        public int DeleteInChsStorageHisBatch(string id, DateTime inStorageDate) { return inChsStorageHistoryDAL.Delete(id, inStorageDate); }

        /// <summary>
        /// 取得入库单；找不到时ID为null
        /// </summary>
        public MdcInVouchersView GetMdcInVouchers(string id)
        {
            MdcInVouchersView view = new MdcInVouchersView();
            DataTable dt = mdcInVouchersDAL.GetMdcInVouchers(id);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                view.ID = dr["ID"].ToString();
                view.SupplyFactoryCode = dr["SupplyFactoryCode"].ToString();
                view.VoucherNo = dr["VoucherNo"].ToString();
                view.InWorker = dr["InWorker"].ToString();
                view.VoucherDate = Convert.ToDateTime(dr["VoucherDate"]);
                view.InStorageTypeCode = dr["InStorageTypeCode"].ToString();
                view.Memo = dr["Memo"].ToString();
                view.PayState = dr["PayState"].ToString();
                view.SupplyFactory = dr["SupplyFactory"].ToString();
                view.InStorageType = dr["InStorageType"].ToString();
            }
            return view;
        }

        #endregion

        #region 零售、出库、盘点记录

        public DataTable GetRetail(string barCode) { return retailBLL.GetRetail(barCode); }
        public DataTable GetRetail(string barCode, DateTime inDate) { return retailBLL.GetRetail(barCode, inDate); }
        public DataTable GetRetail(string barCode, DateTime inDate, string preConsumptionIDCode) { return retailBLL.GetRetail(barCode, inDate, preConsumptionIDCode); }
        public DataTable GetOutRetail(string barCode, DateTime inDate) { return retailBLL.GetOutRetail(barCode, inDate); }
        public DataTable GetCheckRetail(string barCode, DateTime inDate) { return retailBLL.GetCheckRetail(barCode, inDate); }
        public DataTable GetRetailChs(string id) { return retailChsBLL.GetRetailChs(id); }
        public DataTable GetRetailChs(string id, DateTime inDate) { return retailChsBLL.GetRetailChs(id, inDate); }
        public DataTable GetRetailChs(string id, DateTime inDate, string preConsumptionIDCode) { return retailChsBLL.GetRetailChs(id, inDate, preConsumptionIDCode); }
        public DataTable GetOutRetailChs(string id, DateTime inDate) { return retailChsBLL.GetOutRetailChs(id, inDate); }
        public DataTable GetCheckRetailChs(string id, DateTime inDate) { return retailChsBLL.GetCheckRetailChs(id, inDate); }

        #endregion

        #region 售价

        /// <summary>
        /// 价格类型列表
        /// </summary>
        public Bind[] GetPriceType()
        {
            DataTable dt = baseInfoDal.GetBaseInfoJG('C');
            Bind[] binding = new Bind[dt.Rows.Count];
            foreach (DataRow dr in dt.Rows)
                binding[dt.Rows.IndexOf(dr)] = new Bind(dr["Name"].ToString(), dr["Code"].ToString());
            return binding;
        }

        public float GetMdcPrice(string barCode, string priceCode) { return mdcPriceBLL.GetMdcPrice(barCode, priceCode); }
        public float GetMdcChsPrice(string id, string priceCode) { return mdcChsPriceBLL.GetMdcChsPrice(id, priceCode); }
        public int InsertMdcPrice(MdcPrice mdcPrice) { return mdcPriceBLL.Insert(mdcPrice); }
        public int InsertMdcChsPrice(MdcChsPrice mdcChsPrice) { return mdcChsPriceBLL.Insert(mdcChsPrice); }
        public int DeleteMdcPrice(string barCode) { return mdcPriceBLL.Delete(barCode); }
        public int DeleteMdcChsPrice(string id) { return mdcChsPriceBLL.Delete(id); }

        #endregion

        #region 价签

        public DataTable GetBatchPriceInfo(string barCode) { return mdcBatchDAL.GetBatchPriceInfo(barCode); }
        public DataTable GetBatchPriceInfo(DateTime start, DateTime end) { return mdcBatchDAL.GetBatchPriceInfo(start, end); }
        public DataTable GetBatchPriceInfoByChs(string chs) { return mdcBatchDAL.GetBatchPriceInfoByChs(chs); }
        public DataTable GetBatchPriceInfoInStr(DateTime start, DateTime end) { return mdcBatchDAL.GetBatchPriceInfoInStr(start, end); }
        public DataTable GetPriceInfo(string id) { return mdcChsBatchDAL.GetPriceInfo(id); }
        public DataTable GetPriceInfo(DateTime start, DateTime end) { return mdcChsBatchDAL.GetPriceInfo(start, end); }
        public DataTable GetPriceInfoByChs(string chs) { return mdcChsBatchDAL.GetPriceInfoByChs(chs); }
        public DataTable GetPriceInfoByInStr(DateTime start, DateTime end) { return mdcChsBatchDAL.GetPriceInfoByInStr(start, end); }

        public DataTable GetMdcPriceTag() { return mdcPriceTagDAL.GetMdcPriceTag(); }
        public DataTable GetMdcPriceTag(string barCode) { return mdcPriceTagDAL.GetMdcPriceTag(barCode); }
        public int InsertMdcPriceTag(MdcPriceTag mdcPriceTag) { return mdcPriceTagDAL.Insert(mdcPriceTag); }
        public int UpdateMdcPriceTag(MdcPriceTag mdcPriceTag) { return mdcPriceTagDAL.Update(mdcPriceTag); }
        public int DeleteMdcPriceTag() { return mdcPriceTagDAL.Delete(); }
        public int DeleteMdcPriceTag(string barCode) { return mdcPriceTagDAL.Delete(barCode); }
        public DataTable GetMdcChsPriceTag() { return mdcChsPriceTagDAL.GetMdcPriceTag(); }
        public DataTable GetMdcChsPriceTag(string id) { return mdcChsPriceTagDAL.GetMdcPriceTag(id); }
        public int InsertMdcChsPriceTag(MdcChsPriceTag mdcChsPriceTag) { return mdcChsPriceTagDAL.Insert(mdcChsPriceTag); }
        public int UpdateMdcChsPriceTag(MdcChsPriceTag mdcChsPriceTag) { return mdcChsPriceTagDAL.Update(mdcChsPriceTag); }
        public int DeleteMdcChsPriceTag() { return mdcChsPriceTagDAL.Delete(); }
        public int DeleteMdcChsPriceTag(string id) { return mdcChsPriceTagDAL.Delete(id); }

        #endregion
    }
}
