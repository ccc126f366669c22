using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 处方BLL
    /// </summary>
    public class PrescriptionInfoBLL
    {
        private PrescriptionInfoDAL prescriptionInfoDAL = new PrescriptionInfoDAL();

        public DataTable GetPrescriptionInfoPage(string whereCount, string wherePage)
        {
            return prescriptionInfoDAL.GetPrescriptionInfoPage(whereCount, wherePage);
        }

        public int UpdatePrescriptionInfoState(string id, int state)
        {
            return prescriptionInfoDAL.UpdatePrescriptionInfoState(id, state);
        }

        public DataTable GetPrescriptionInfoToday(DateTime dat)
        {
            return prescriptionInfoDAL.GetPrescriptionInfoToday(dat);
        }

        public DataTable GetPrescriptionInfoToday(DateTime dat, string id)
        {
            return prescriptionInfoDAL.GetPrescriptionInfoToday(dat, id);
        }

        public DataTable GetPrescriptionInfoHistory(string name, string start, string end)
        {
            return prescriptionInfoDAL.GetPrescriptionInfoHistory(name, start, end);
        }

        public int Delete()
        {
            return prescriptionInfoDAL.Delete();
        }

        public int Delete(string id)
        {
            return prescriptionInfoDAL.Delete(id);
        }

        public DataTable GetPrescriptionInfoByPID(string id)
        {
            return prescriptionInfoDAL.GetPrescriptionInfoByPID(id);
        }

        public DataTable GetPrescriptionInfoByPIDPay(string id)
        {
            return prescriptionInfoDAL.GetPrescriptionInfoByPIDPay(id);
        }

        public DataTable GetPrescriptionInfoByID(string id)
        {
            return prescriptionInfoDAL.GetPrescriptionInfoByID(id);
        }

        /// <summary>
        /// 处方已收费: 标记并改用新编号
        /// </summary>
        public int UpdatePrescriptionInfoPay(string oldID, string newID)
        {
            return prescriptionInfoDAL.UpdatePrescriptionInfo(oldID, newID);
        }
    }
}
