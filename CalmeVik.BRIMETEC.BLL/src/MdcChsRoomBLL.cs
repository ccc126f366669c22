/*
 * Business layer for the room records reached through MdcChsRoomDAL. Most methods forward to the
 * DAL, many of them in pairs where the two-argument form also passes a type code. Four methods add
 * logic of their own. GetNewID parses the highest stored ID and adds one. IsExistID and
 * GetMdcChsRoomByCode reuse the DAL lookup by code. AdjustData walks the DAL's unsold list and
 * deletes each item's batches through MdcChsBatchBLL before deleting the room row itself.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 中药材库存BLL
    /// </summary>
    public class MdcChsRoomBLL
    {
        private MdcChsRoomDAL mdcChsRoomDAL = new MdcChsRoomDAL();
        /// <summary>
        /// Only AdjustData uses this batch BLL. Everything else in the class talks to mdcChsRoomDAL
        /// directly.
        /// </summary>
        private MdcChsBatchBLL mdcChsBatchBLL = new MdcChsBatchBLL();

        /// <summary>
        /// 导出中药材库存EXCEL信息用
        /// </summary>
        /// <returns></returns>
        public DataTable ToMdcRoomExcel(string where)
        {
            // The where text is forwarded to the DAL untouched.
            return mdcChsRoomDAL.ToMdcRoomExcel(where);
        }

        #region 中药材危险状态数据

        /// <summary>
        /// 小药材数
        /// </summary>
        /// <returns></returns>
        public DataTable GetZLittleMdc()
        {
            // These five queries are pass-throughs, and each returns the DAL's DataTable as is,
            // with no filtering here.
            return mdcChsRoomDAL.GetZLittleMdc();
        }

        /// <summary>
        /// 不按计划存储
        /// </summary>
        /// <returns></returns>
        public DataTable GetZNotInStorage()
        {
            return mdcChsRoomDAL.GetZNotInStorage();
        }

        /// <summary>
        /// 无价格
        /// </summary>
        /// <returns></returns>
        public DataTable GetZNoPrice()
        {
            return mdcChsRoomDAL.GetZNoPrice();
        }

        /// <summary>
        /// 未设最低警戒值
        /// </summary>
        /// <returns></returns>
        public DataTable GetZNoMinStorage()
        {
            return mdcChsRoomDAL.GetZNoMinStorage();
        }

        /// <summary>
        /// 停销
        /// </summary>
        /// <returns></returns>
        public DataTable GetZStop()
        {
            return mdcChsRoomDAL.GetZStop();
        }
        #endregion

        #region 中药材消息提示
        /// <summary>
        /// Despite its name, this looks up by code through GetMdcChsRoomByCode. IsExistID and
        /// GetMdcChsRoomByCode use the same DAL call.
        /// </summary>
        public DataTable GetMdcChsRoomByID(string id)
        {
            return mdcChsRoomDAL.GetMdcChsRoomByCode(id);
        }

        public DataTable GetMdcChsMsgInfo()
        {
            return mdcChsRoomDAL.GetMdcChsMsgInfo();
        }

        public DataTable GetInStorageByChsCode(string chsCode)
        {
            return mdcChsRoomDAL.GetInStorageByChsCode(chsCode);
        }

        #endregion

        #region 中药材入库管理
        public DataTable GetInStorageByID(string id)
        {
            return mdcChsRoomDAL.GetInStorageByID(id);
        }

        /// <summary>
        /// Two overloads forward either a full MdcChsRoom or a single string to the DAL's
        /// Update_BatchMng. How the string is used is decided there.
        /// </summary>
        public int Update_BatchMng(MdcChsRoom mdcRoom)
        {
            return mdcChsRoomDAL.Update_BatchMng(mdcRoom);
        }

        public int Update_BatchMng(string mdcRoom)
        {

            return mdcChsRoomDAL.Update_BatchMng(mdcRoom);
        }

        #endregion

        #region 4.1中药材类型错误

        /// <summary>
        /// 获得未设置分档中药材byID
        /// </summary>
        ///<param name="typeCode"></param>
        ///<param name="where"></param>
        /// <returns></returns>
        public DataTable GetNoStorageRange(string typeCode, string where)
        {
            return mdcChsRoomDAL.GetNoStorageRange(typeCode, where);
        }

        /// <summary>
        /// 获得未设置分档中药材
        /// </summary>
        /// <returns></returns>
        public DataTable GetNoStorageRange(string where)
        {
            return mdcChsRoomDAL.GetNoStorageRange(where);
        }

        /// <summary>
        /// 获得未设置分档中药材byID
        /// </summary>
        ///<param name="typeCode"></param>
        ///<param name="where"></param>
        /// <returns></returns>
        public DataTable GetNoFraction(string typeCode, string where)
        {
            return mdcChsRoomDAL.GetNoFraction(typeCode, where);
        }

        /// <summary>
        /// 获得未设置分档中药材
        /// </summary>
        /// <returns></returns>
        public DataTable GetNoFraction(string where)
        {
            return mdcChsRoomDAL.GetNoFraction(where);
        }

        /// <summary>
        /// 获得销售价格错误中药材byID
        /// </summary>
        ///<param name="typeCode"></param>
        ///<param name="where"></param>
        /// <returns></returns>
        public DataTable GetErrOutPrice(string typeCode, string where)
        {
            return mdcChsRoomDAL.GetErrOutPrice(typeCode, where);
        }

        /// <summary>
        /// 获得销售价格错误中药材
        /// </summary>
        /// <returns></returns>
        public DataTable GetErrOutPrice(string where)
        {
            return mdcChsRoomDAL.GetErrOutPrice(where);
        }

        /// <summary>
        /// GetNoOutPrice and GetUnSell follow the same pattern as the pairs above, with the
        /// typeCode overload forwarding the type code alongside the where text.
        /// </summary>
        public DataTable GetNoOutPrice(string typeCode, string where)
        {
            return mdcChsRoomDAL.GetNoOutPrice(typeCode, where);
        }

        public DataTable GetNoOutPrice(string where)
        {
            return mdcChsRoomDAL.GetNoOutPrice(where);
        }

        public DataTable GetUnSell(string typeCode,string where)
        {
            return mdcChsRoomDAL.GetUnSell(typeCode,where);
        }

        public DataTable GetUnSell(string where)
        {
            return mdcChsRoomDAL.GetUnSell(where);
        }

        #endregion

        #region 没有批次的中药材清除
        /// <summary>
        /// Removes every item that GetUnSell reports when called with no extra filter. For each row
        /// it takes the ID, deletes the matching batches through MdcChsBatchBLL, and then deletes
        /// the room row. No transaction is opened here, so a failure part-way leaves the earlier
        /// items already removed.
        /// </summary>
        public void AdjustData()
        {
            DataTable dt = mdcChsRoomDAL.GetUnSell("");
            foreach (DataRow dr in dt.Rows)
            {
                string Id = dr["ID"].ToString();

                mdcChsBatchBLL.Delete(Id);
                mdcChsRoomDAL.Delete(Id);
            }
        }
        #endregion

        /// <summary>
        /// Returns the next numeric ID for preHead. It takes the DAL's highest MaxID, drops the
        /// first four characters, parses the rest and adds one. Example: a MaxID whose characters
        /// after the fourth are 0012 gives 12 + 1 = 13. No row, or an empty value, gives 1. The
        /// result has no prefix or padding. MaxID must be at least four characters long with only
        /// digits after them, or int.Parse throws.
        /// </summary>
        public int GetNewID(string preHead)
        {
            int MaxID = 0;
            DataTable dt = mdcChsRoomDAL.GetMaxID(preHead);
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["MaxID"].ToString() != "")
                    MaxID = int.Parse(dt.Rows[0]["MaxID"].ToString().Substring(4));
            }
            MaxID = MaxID + 1;
            return MaxID;
        }

        #region Select操作
        /// <summary>
        /// 获得中药材库存信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetMdcChsRoom(string where)
        {
            // The select operations add nothing of their own; the where and typeCode values are
            // forwarded unchanged.
            return mdcChsRoomDAL.GetMdcChsRoom(where);
        }

        public DataTable GetSell(string id)
        {
            return mdcChsRoomDAL.GetSell(id);
        }

        public DataTable GetBatchSell(string barCode, DateTime inDate)
        {
            return mdcChsRoomDAL.GetBatchSell(barCode, inDate);
        }

        /// <summary>
        /// 按药材ID获得中药材库存信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetMdcChsRoomByChsCode(string chsCode)
        {
            return mdcChsRoomDAL.GetMdcChsRoomByChsCode(chsCode);
        }

        /// <summary>
        /// 按药材种类获得中药材库存信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetMdcChsRoom(string typeCode, string where)
        {
            return mdcChsRoomDAL.GetMdcChsRoom(typeCode, where);
        }
        #endregion

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="mdcRoom">中药材库存对象</param>
        /// <returns></returns>
        public int Insert(MdcChsRoom mdcRoom)
        {
            return mdcChsRoomDAL.Insert(mdcRoom);
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="mdcRoom">中药材库存对象</param>
        /// <returns></returns>
        public int Update(MdcChsRoom mdcRoom)
        {
            return mdcChsRoomDAL.Update(mdcRoom);
        }


        public int UpdateInfo(MdcChsRoom mdcRoom)
        {
            return mdcChsRoomDAL.UpdateInfo(mdcRoom);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id">中药材库存编号</param>
        /// <returns></returns>
        public int Delete(string id)
        {
            // This overload calls only the DAL delete. AdjustData is the shown path that also
            // deletes batches through MdcChsBatchBLL.
            return mdcChsRoomDAL.Delete(id);
        }

        public int Delete()
        {
            return mdcChsRoomDAL.Delete();
        }
           
        /// <summary>
        /// 判断是否有重复编号的药材
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsExistID(string id)
        {
            // Any row at all for the code counts as a duplicate.
            DataTable dtId = mdcChsRoomDAL.GetMdcChsRoomByCode(id);
            if (dtId.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 按编号获得记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MdcChsRoomView GetMdcChsRoomByCode(string id)
        {
            // Starts from an empty view. When the code matches no row, the caller gets an object
            // with default field values rather than null.
            MdcChsRoomView mdcChsRoom = new MdcChsRoomView();
            DataTable dtMdc = mdcChsRoomDAL.GetMdcChsRoomByCode(id);
            if (dtMdc.Rows.Count > 0)
            {
                DataRow dr = dtMdc.Rows[0];
                // Fields are copied from the first row only. Boolean.Parse accepts only true or
                // false text (in any case), and int.Parse needs digits. A database null prints as
                // an empty string, so either one throws FormatException on it.
                mdcChsRoom.ID = dr["ID"].ToString();
                mdcChsRoom.ChsCode = dr["ChsCode"].ToString();
                mdcChsRoom.IsDiscount = Boolean.Parse(dr["IsDiscount"].ToString());
                mdcChsRoom.IsFraction = Boolean.Parse(dr["IsFraction"].ToString());
                mdcChsRoom.IsUnSell = Boolean.Parse(dr["IsUnSell"].ToString());
                mdcChsRoom.MaxStorage = int.Parse(dr["MaxStorage"].ToString());
                mdcChsRoom.MinStorage = int.Parse(dr["MinStorage"].ToString());
                mdcChsRoom.Name = dr["Name"].ToString();
                // ProductionAreaCode and ProductionArea are filled from the ProductionFactoryCode
                // and ProductionFactory columns, so those column names must be present in the
                // DAL's result.
                mdcChsRoom.ProductionAreaCode = dr["ProductionFactoryCode"].ToString();
                mdcChsRoom.Standards = dr["Standards"].ToString();
                mdcChsRoom.TypeCode = dr["TypeCode"].ToString();
                mdcChsRoom.UnitCode = dr["UnitCode"].ToString();

                mdcChsRoom.ProductionArea = dr["ProductionFactory"].ToString();
                mdcChsRoom.Unit = dr["Unit"].ToString();
                mdcChsRoom.Type = dr["Type"].ToString();
            }
            return mdcChsRoom;
        }

        #region 住院备药管理

        /// <summary>
        /// 获得预计入库的病区药品
        /// </summary>
        /// <returns></returns>
        public DataTable GetInPlanRoom()
        {
            // This is a pass-through pair; the typeCode overload forwards the type code to the DAL
            // as well.
            return mdcChsRoomDAL.GetInPlanRoom();
        }

        public DataTable GetInPlanRoom(string typeCode)
        {
            return mdcChsRoomDAL.GetInPlanRoom(typeCode);
        }

        #endregion
    }
}
