using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 中药养护BLL
    /// </summary>
    public class MdcChsMaintenanceBLL
    {
        private MdcChsMaintenanceDAL mdcChsMaintenanceDAL = new MdcChsMaintenanceDAL();

        public int Delete()
        {
            return mdcChsMaintenanceDAL.Delete();
        }

        public int DropCurBatch()
        {
            return mdcChsMaintenanceDAL.DropCurBatch();
        }

        public int BackUpCurBatch()
        {
            return mdcChsMaintenanceDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return mdcChsMaintenanceDAL.RestoreCurBatch();
        }
    }
}
