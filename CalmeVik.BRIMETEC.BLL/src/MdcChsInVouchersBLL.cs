using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 中药入库凭证BLL
    /// </summary>
    public class MdcChsInVouchersBLL
    {
        private MdcChsInVouchersDAL mdcChsInVouchersDAL = new MdcChsInVouchersDAL();

        public int Delete()
        {
            return mdcChsInVouchersDAL.Delete();
        }

        public int DropCurBatch()
        {
            return mdcChsInVouchersDAL.DropCurBatch();
        }

        public int BackUpCurBatch()
        {
            return mdcChsInVouchersDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return mdcChsInVouchersDAL.RestoreCurBatch();
        }
    }
}
