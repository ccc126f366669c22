using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 中药入库记录BLL
    /// </summary>
    public class InChsStorageHistoryBLL
    {
        private InChsStorageHistoryDAL inChsStorageHistoryDAL = new InChsStorageHistoryDAL();

        public int Delete()
        {
            return inChsStorageHistoryDAL.Delete();
        }

        public int DropCurBatch()
        {
            return inChsStorageHistoryDAL.DropCurBatch();
        }

        public int BackUpCurBatch()
        {
            return inChsStorageHistoryDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return inChsStorageHistoryDAL.RestoreCurBatch();
        }
    }
}
