using System.Data;
using System.Data.Common;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 药品入库管理信息BLL
    /// </summary>
    public class InStorageBLL
    {
        /// <summary>
        /// Every method of this class forwards to this DAL. Only GetMaxSysBarCode reads the result
        /// itself.
        /// </summary>
        private InStorageDAL inStorageDAL = new InStorageDAL();

      

        /// <summary>
        /// 获得入库信息中药品最大编码
        /// </summary>
        /// <returns></returns>
        public string GetMaxSysBarCode(int length, string preHead)
        {
            // Reads Rows[0] without a count check, so the DAL must always return one row; an empty
            // table throws. The code comes back as text, unparsed, and a DBNull maximum becomes
            // "".
            DataTable dt = inStorageDAL.GetMaxSysBarCode(length, preHead);
            string strMaxCode = dt.Rows[0]["MaxCode"].ToString();
            return strMaxCode;
        }
        /// <summary>
        /// 按条形码获得药品入库信息
        /// </summary>
        /// <param name="id">药品入库管理ID</param>
        /// <returns></returns>
        public DataTable GetInStorageByBarCode(string barCode,string id)
        {
            return inStorageDAL.GetInStorageByBarCode(barCode,id);
        }

        /// <summary>
        /// 按中药编码获得药品入库信息
        /// </summary>
        /// <param name="id">药品入库管理ID</param>
        /// <returns></returns>
        public DataTable GetInStorageByChsCode(string chsCode, string id)
        {
            return inStorageDAL.GetInStorageByChsCode(chsCode, id);
        }


        /// <summary>
        /// 获得药品入库管理信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetInStorage(string id)
        {
            return inStorageDAL.GetInStorage(id);
        }
        /// <summary>
        /// 获得制定药品种类的入库管理信息
        /// </summary>
        /// <param name="typeCode">药品种类</param>
        /// <returns></returns>
        public DataTable GetInStorage(string typeCode, string id)
        {
            return inStorageDAL.GetInStorage(typeCode,id);
        }
        /// <summary>
        /// 插入药品入库记录
        /// </summary>
        /// <param name="inStorage">药品入库对象</param>
        /// <returns></returns>
        public int Insert(InStorage inStorage)
        {
            return inStorageDAL.Insert(inStorage);
        }
        /// <summary>
        /// 更新药品入库首位供应商
        /// </summary>
        /// <param name="inStorage">药品入库对象</param>
        /// <returns></returns>
        public int Update(InStorage inStorage, string inStorageID, string barCode, string name, string batchNumber)
        {
            return inStorageDAL.Update(inStorage, inStorageID, barCode, name, batchNumber);
        }
        /// <summary>
        /// 更新药品入库信息
        /// </summary>
        /// <param name="inStorage">药品入库对象</param>
        /// <returns></returns>
        public int Update(InStorage inStorage)
        {
            return inStorageDAL.Update(inStorage);
        }
        /// <summary>
        /// 删除药品入库信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(string id)
        {
            return inStorageDAL.Delete(id);
        }
        /// <summary>
        /// 删除药品入库信息
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public int Delete(string barCode, string name,string id,string batchNumber)
        {
            return inStorageDAL.Delete(barCode, name,id,batchNumber);
        }
        /// <summary>
        /// 清空药品入库信息
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            return inStorageDAL.Delete();
        }
        /// <summary>
        /// 判断是否存在重复的药品
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsExistName(string barCode, string name,string id,string batchNumber)
        {
            return inStorageDAL.IsExistName(barCode, name,id,batchNumber);
        }

        #region Select

        /// <summary>
        /// 按药品条形码获得药品入库管理信息
        /// </summary>
        /// <param name="barCode">药品条形码</param>
        /// <returns></returns>
        public DataTable GetInStorageByBarCode(string barCode)
        {
            return inStorageDAL.GetInStorageByBarCode(barCode);
        }
        #endregion
    }
}
