using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 处方中药明细BLL
    /// </summary>
    public class PrescriptionChineseMedicineBLL
    {
        private PrescriptionChineseMedicineDAL prescriptionChineseMedicineDAL = new PrescriptionChineseMedicineDAL();

        public int Delete()
        {
            return prescriptionChineseMedicineDAL.Delete();
        }

        public int Delete(string prescriptionId)
        {
            return prescriptionChineseMedicineDAL.Delete(prescriptionId);
        }

        public DataTable GetPrescriptionMedicineByID(string prescriptionId)
        {
            return prescriptionChineseMedicineDAL.GetPrescriptionMedicineByID(prescriptionId);
        }
    }
}
