/*
 * Wraps RegisterPrescribeBLL for register prescriptions. Inserts, updates and deletes go straight
 * through. GetRegisterPrescribe and IsExistRegisterPrescribe both run the BLL's
 * GetRegisterPrescribe lookup: the first maps its first row onto a RegisterPrescribe, and the
 * second only counts rows.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Facade
{
    public class RegisterPrescribeFCD
    {
        /// <summary>
        /// 取零售药品退药取药批次列表
        /// </summary>
        /// <param name="consumptionID">消费ID</param>
        /// <returns></returns>
        public DataTable GetRetailBatch(string consumptionID)
        {
            // The consumption ID is used as given; GetRetailChsBatch below is the Chs counterpart
            // on the same BLL.
            return registerPrescribeBLL.GetRetailBatch(consumptionID);
        }

        /// <summary>
        /// 取零售药品退药取药批次列表,中药
        /// </summary>
        /// <param name="consumptionID">消费ID</param>
        /// <returns></returns>
        public DataTable GetRetailChsBatch(string consumptionID)
        {
            return registerPrescribeBLL.GetRetailChsBatch(consumptionID);
        }

        public int Insert(RegisterPrescribe registerPrescribe)
        {
            return registerPrescribeBLL.Insert(registerPrescribe);
        }

        public int Update(RegisterPrescribe registerPrescribe)
        {
            return registerPrescribeBLL.Update(registerPrescribe);
        }

        public RegisterPrescribe GetRegisterPrescribe(string id)
        {
            RegisterPrescribe registerPrescribe = new RegisterPrescribe();
            DataTable dtRegisterPrescribe = registerPrescribeBLL.GetRegisterPrescribe(id);
            // Only row 0 is mapped. With no rows the method returns null, so callers must check
            // for null.
            if (dtRegisterPrescribe.Rows.Count > 0)
            {
                DataRow dr = dtRegisterPrescribe.Rows[0];
                registerPrescribe.ConsumptionID = dr["ConsumptionID"].ToString();
                registerPrescribe.Address = dr["Address"].ToString();
                // Age, RegDate and Sex are parsed from text. A DBNull Age becomes '' and throws
                // FormatException, RegDate is parsed with the current culture, and Sex needs
                // 'True' or 'False', as a boolean value's ToString gives.
                registerPrescribe.Age = int.Parse(dr["Age"].ToString());
                registerPrescribe.Checker = dr["Checker"].ToString();
                registerPrescribe.Doctor = dr["Doctor"].ToString();
                registerPrescribe.Illness = dr["Illness"].ToString();
                registerPrescribe.Memo = dr["Memo"].ToString();
                registerPrescribe.Name = dr["Name"].ToString();
                registerPrescribe.RegAddress = dr["RegAddress"].ToString();
                registerPrescribe.RegDate = DateTime.Parse(dr["RegDate"].ToString());
                registerPrescribe.RegPartType = dr["RegPartType"].ToString();
                registerPrescribe.Sex = bool.Parse(dr["Sex"].ToString());
                registerPrescribe.Taker = dr["Taker"].ToString();
                registerPrescribe.Telephone = dr["Telephone"].ToString();
                return registerPrescribe;
            }
            else return null;
        }

        public int Delete(string id)
        {
            return registerPrescribeBLL.Delete(id);
        }

        public bool IsExistRegisterPrescribe(string id)
        {
            // Loads the whole result just to test Rows.Count > 0; no field is parsed, so a row
            // that GetRegisterPrescribe could not map still counts as existing.
            DataTable dtRegisterPrescribe = registerPrescribeBLL.GetRegisterPrescribe(id);
            if (dtRegisterPrescribe.Rows.Count > 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// One BLL object per facade instance, shared by all of its methods.
        /// </summary>
        private RegisterPrescribeBLL registerPrescribeBLL = new RegisterPrescribeBLL();
    }
}
