using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 处方西药明细BLL
    /// </summary>
    public class PrescriptionMedicineBLL
    {
        private PrescriptionMedicineDAL prescriptionMedicineDAL = new PrescriptionMedicineDAL();

        public int Delete()
        {
            return prescriptionMedicineDAL.Delete();
        }

        public int Delete(string prescriptionId)
        {
            return prescriptionMedicineDAL.Delete(prescriptionId);
        }

        public DataTable GetPrescriptionMedicineByID(string prescriptionId)
        {
            return prescriptionMedicineDAL.GetPrescriptionMedicineByID(prescriptionId);
        }
    }
}
