using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 病人病历BLL
    /// </summary>
    public class PatientInfoMedicalBLL
    {
        private PatientInfoMedicalDAL patientInfoMedicalDAL = new PatientInfoMedicalDAL();

        public int Insert(PatientInfoMedical patientInfo)
        {
            return patientInfoMedicalDAL.Insert(patientInfo);
        }
    }
}
