using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 门诊收费项目BLL
    /// </summary>
    public class OutPatientsFeesBLL
    {
        private OutPatientsFeesDAL outPatientsFeesDAL = new OutPatientsFeesDAL();

        public DataTable GetOutPatientsFeesByCode(string code)
        {
            return outPatientsFeesDAL.GetOutPatientsFeesByCode(code);
        }

        public DataTable GetOutPatientsFeesByChs(string chsCode)
        {
            return outPatientsFeesDAL.GetOutPatientsFeesByChs(chsCode);
        }
    }
}
