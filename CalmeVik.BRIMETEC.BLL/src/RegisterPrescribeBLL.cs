using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 登记处方BLL
    /// </summary>
    public class RegisterPrescribeBLL
    {
        private RegisterPrescribeDAL registerPrescribeDAL = new RegisterPrescribeDAL();

        public DataTable GetRetailBatch(string consumptionID)
        {
            return registerPrescribeDAL.GetRetailBatch(consumptionID);
        }

        public DataTable GetRetailChsBatch(string consumptionID)
        {
            return registerPrescribeDAL.GetRetailChsBatch(consumptionID);
        }

        public int Insert(RegisterPrescribe registerPrescribe)
        {
            return registerPrescribeDAL.Insert(registerPrescribe);
        }

        public int Update(RegisterPrescribe registerPrescribe)
        {
            return registerPrescribeDAL.Update(registerPrescribe);
        }

        public DataTable GetRegisterPrescribe(string id)
        {
            return registerPrescribeDAL.GetRegisterPrescribe(id);
        }

        public int Delete(string id)
        {
            return registerPrescribeDAL.Delete(id);
        }

        public int Delete()
        {
            return registerPrescribeDAL.Delete();
        }

        public int DropCurBatch()
        {
            return registerPrescribeDAL.DropCurBatch();
        }

        public int BackUpCurBatch()
        {
            return registerPrescribeDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return registerPrescribeDAL.RestoreCurBatch();
        }
    }
}
