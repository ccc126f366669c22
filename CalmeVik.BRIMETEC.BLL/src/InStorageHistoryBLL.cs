using System;
using System.Data;
using System.Data.Common;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 药品入库管理信息BLL
    /// </summary>
    public class InStorageHistoryBLL
    {
        /// <summary>
        /// The field is named inStorageDAL but holds an InStorageHistoryDAL.
        /// </summary>
        private InStorageHistoryDAL inStorageDAL = new InStorageHistoryDAL();
        /// <summary>
        /// 取得入库药品数
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public int GetInInStorageCount(string date)
        {
            return inStorageDAL.GetInInStorageCount(date);
        }
        /// <summary>
        /// 更新药品入库首位供应商
        /// </summary>
        /// <param name="mdcRoom">药品库存对象</param>
        /// <returns></returns>
        public int Update(MdcRoom mdcRoom)
        {
            return inStorageDAL.Update(mdcRoom);
        }
        /// <summary>
        /// 通过ID获得药品入库信息
        /// </summary>
        /// <param name="id">药品入库管理ID</param>
        /// <returns></returns>
        public DataTable GetInStorageByID(string id)
        {
            return inStorageDAL.GetInStorageByID(id);
        }
        /// <summary>
        /// 按条形码获得药品的入库数量
        /// </summary>
        /// <param name="barCode">药品条形码</param>
        /// <returns></returns>
        public DataTable GetSumInStorageByBarCode(string barCode)
        {
            return inStorageDAL.GetSumInStorageByBarCode(barCode);
        }
        /// <summary>
        /// 按条件查找药品入库管理信息
        /// </summary>
        /// <returns></returns>
        public DataTable FindInStorage(string sqlWhere)
        {
            // sqlWhere reaches the DAL unchanged with no quoting done here. Values inside it must
            // have single quotes doubled beforehand, as EscapeSqlValue does in
            // SupplyFactoryMdcChsBLL.
            return inStorageDAL.FindInStorage(sqlWhere);
        }
        /// <summary>
        /// 获得药品入库管理信息按药品条形码升序
        /// </summary>
        /// <returns></returns>
        public DataTable GetInStorage()
        {
            return inStorageDAL.GetInStorage();
        }
        /// <summary>
        /// 按药品条形码获得药品入库管理信息
        /// </summary>
        /// <param name="barCode">药品条形码</param>
        /// <returns></returns>
        public DataTable GetInStorageByBarCode(string barCode)
        {
            return inStorageDAL.GetInStorageByBarCode(barCode);
        }
        /// <summary>
        /// 获得制定药品种类的入库管理信息
        /// </summary>
        /// <param name="typeCode">药品种类</param>
        /// <returns></returns>
        public DataTable GetInStorage(string typeCode)
        {
            return inStorageDAL.GetInStorage(typeCode);
        }
        /// <summary>
        /// 插入药品入库记录
        /// </summary>
        /// <param name="inStorage">药品入库对象</param>
        /// <returns></returns>
        public int Insert(InStorageHistory inStorage)
        {
            return inStorageDAL.Insert(inStorage);
        }
        /// <summary>
        /// 更新药品入库信息
        /// </summary>
        /// <param name="inStorage">药品入库对象</param>
        /// <returns></returns>
        public int Update(InStorageHistory inStorage)
        {
            return inStorageDAL.Update(inStorage);
        }

        /// <summary>
        /// 更新药品入库批发价信息
        /// </summary>
        /// <param name="mdcBatch">药品批次对象</param>
        /// <returns></returns>
        public int Update(MdcBatch mdcBatch)
        {
            return inStorageDAL.Update(mdcBatch);
        }
        /// <summary>
        /// 删除药品入库信息
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public int Delete(string barCode)
        {
            // Barcode only. The two-argument overload below also requires the name to match.
            return inStorageDAL.Delete(barCode);
        }
        /// <summary>
        /// 删除药品入库信息
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public int Delete(string barCode, string name)
        {
            return inStorageDAL.Delete(barCode, name);
        }

        #region 药品另外计算方式算出出入库
        /// <summary>
        ///  清除指定日期前的药品批次信息
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="inStorageDate"></param>
        public void DeleteBatch(string barCode, DateTime inStorageDate)
        {
            // Returns nothing, so callers cannot learn how many batch rows were removed.
            inStorageDAL.DeleteBatch(barCode, inStorageDate);
        }
        #endregion

        /// <summary>
        /// 清空药品入库信息
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            // The parameterless overload takes no key at all, unlike the barcode and
            // barcode-plus-name deletes above.
            return inStorageDAL.Delete();
        }
        /// <summary>
        /// 判断是否存在重复的药品
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsExistName(string barCode, string name)
        {
            return inStorageDAL.IsExistName(barCode, name);
        }

        /// <summary>
        /// 是否已入库
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="inDate"></param>
        /// <returns></returns>
        public bool IsInStore(string barCode, DateTime inDate)
        {
            // Both this and IsPlanInStore take the same barcode and date pair, so the two checks
            // are always made for the same batch.
            return inStorageDAL.IsInStore(barCode, inDate);
        }

        /// <summary>
        ///  是否计划入库
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="inDate"></param>
        /// <returns></returns>
        public bool IsPlanInStore(string barCode, DateTime inDate)
        {
            return inStorageDAL.IsPlanInStore(barCode, inDate);
        }

        //做批次跟踪单用
        public DataTable GetTrackBatch(string barCode, DateTime inStorageDate)
        {
            return inStorageDAL.GetTrackBatch(barCode, inStorageDate);
        }
        #region 单药退货备份
        /// <summary>
        /// 备份药品存储信息
        /// </summary>
        /// <returns></returns>
        public int BackUpCurBatch()
        {
            // BackUpCurBatch, RestoreCurBatch and DropCurBatch take no key. They act on the whole
            // current batch data, not on one drug.
            return inStorageDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return inStorageDAL.RestoreCurBatch();
        }

        public int DropCurBatch()
        {
            return inStorageDAL.DropCurBatch();
        }
        #endregion
    }
}
