using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 西药库存BLL
    /// </summary>
    public class MdcRoomBLL
    {
        private MdcRoomDAL mdcRoomDAL = new MdcRoomDAL();
        private MdcBatchDAL mdcBatchDAL = new MdcBatchDAL();

        public DataTable GetSell(string barCode)
        {
            return mdcRoomDAL.GetSell(barCode);
        }

        public DataTable GetBatchSell(string barCode, DateTime inDate)
        {
            return mdcRoomDAL.GetBatchSell(barCode, inDate);
        }

        public DataTable GetMdcRoomByChsCode(string chsCode, string where)
        {
            return mdcRoomDAL.GetMdcRoomByChsCode(chsCode, where);
        }

        public DataTable GetInPlanRoom()
        {
            return mdcRoomDAL.GetInPlanRoom();
        }

        public DataTable GetInPlanRoom(string typeCode)
        {
            return mdcRoomDAL.GetInPlanRoom(typeCode);
        }

        public int Delete()
        {
            return mdcRoomDAL.Delete();
        }

        /// <summary>
        /// 停售药品清除 (as MdcChsRoomBLL.AdjustData)
        /// </summary>
        public void AdjustData()
        {
            DataTable dt = mdcRoomDAL.GetUnSell("");
            foreach (DataRow dr in dt.Rows)
            {
                string barCode = dr["BarCode"].ToString();

                mdcBatchDAL.Delete(barCode);
                mdcRoomDAL.Delete(barCode);
            }
        }
    }
}
