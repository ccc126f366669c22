using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 西药入库凭证BLL
    /// </summary>
    public class MdcInVouchersBLL
    {
        private MdcInVouchersDAL mdcInVouchersDAL = new MdcInVouchersDAL();

        public int Delete()
        {
            return mdcInVouchersDAL.Delete();
        }

        public int DropCurBatch()
        {
            return mdcInVouchersDAL.DropCurBatch();
        }

        public int BackUpCurBatch()
        {
            return mdcInVouchersDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return mdcInVouchersDAL.RestoreCurBatch();
        }
    }
}
