using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 联系药店出库BLL
    /// </summary>
    public class OutContactShopBLL
    {
        private OutContactShopDAL outContactShopDAL = new OutContactShopDAL();

        public int Delete()
        {
            return outContactShopDAL.Delete();
        }

        public int DropCurBatch()
        {
            return outContactShopDAL.DropCurBatch();
        }

        public int BackUpCurBatch()
        {
            return outContactShopDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return outContactShopDAL.RestoreCurBatch();
        }
    }
}
