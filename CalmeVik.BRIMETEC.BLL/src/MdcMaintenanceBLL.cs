using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 西药养护BLL
    /// </summary>
    public class MdcMaintenanceBLL
    {
        private MdcMaintenanceDAL mdcMaintenanceDAL = new MdcMaintenanceDAL();

        public int Delete()
        {
            return mdcMaintenanceDAL.Delete();
        }

        public int DropCurBatch()
        {
            return mdcMaintenanceDAL.DropCurBatch();
        }

        public int BackUpCurBatch()
        {
            return mdcMaintenanceDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return mdcMaintenanceDAL.RestoreCurBatch();
        }
    }
}
