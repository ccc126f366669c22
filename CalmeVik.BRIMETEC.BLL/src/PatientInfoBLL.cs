/*
 * Passes patient-record queries, state changes, inserts, updates and deletions through to one
 * PatientInfoDAL. Two methods add logic: GetNewID derives the next sequential ID for a prefix from
 * the row the data layer returns, and IsExitsPatientInfo turns an ID lookup into a yes-or-no
 * answer.
 */
using System;
using CalmeVik.BRIMETEC.DAL;
using System.Data;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.BLL
{
    public class PatientInfoBLL
    {
        private PatientInfoDAL patientInfoDAL = new PatientInfoDAL();
        public DataTable GetPatientInfoTake(int state,DateTime date)
        {
            return patientInfoDAL.GetPatientInfoTake(state, date);
        }

        public DataTable GetPatientInfoMember(string pid,DateTime date)
        {
            return patientInfoDAL.GetPatientInfoMember(pid,date);
        }

        /// <summary>
        /// This UpdateState overload also passes a date; the next one sends only the ID and state.
        /// </summary>
        public int UpdateState(string perID, int state, DateTime date)
        {
            return patientInfoDAL.UpdateState(perID, state,date);
        }
        public int UpdateState(string pID, int state)
        {
            return patientInfoDAL.UpdateState(pID, state);
        }

        public DataTable GetCurPatientInfo(DateTime date)
        {
            return patientInfoDAL.GetCurPatientInfo(date);
        }

        public DataTable GetPatientInfoByChsCode(DateTime date,string chsCode)
        {
            return patientInfoDAL.GetPatientInfoByChsCode(date, chsCode);
        }

        public int Delete()
        {
            return patientInfoDAL.Delete();
        }

        /// <summary>
        /// Treats the first returned row's ID as the current highest and builds the next one. With
        /// preID "A01" and stored ID "A01007", the suffix 7 becomes 8 and the result is "A01008";
        /// with no rows the result is "A01001".
        /// </summary>
        public string GetNewID(string preID)
        {
            int selectedID=0;
            DataTable dt=patientInfoDAL.GetPatientInfoByPreID(preID);
            if (dt.Rows.Count > 0)
            {
                string curMaxID= dt.Rows[0]["ID"].ToString();
                // An ID shorter than three characters makes Substring throw, and a non-digit
                // suffix makes int.Parse throw.
                selectedID = int.Parse(curMaxID.Substring(curMaxID.Length - 3, 3)); // 取最后三位
            }
            selectedID++;

            // The "000" format pads to at least three digits but never truncates, so after 999 the
            // suffix becomes 1000 and is four digits long.
            return preID + selectedID.ToString("000");		
        
        
        }

        /// <summary>
        /// True when the ID lookup returns at least one row; an empty table gives false.
        /// </summary>
        public bool IsExitsPatientInfo(string id)
        {
            DataTable dt = patientInfoDAL.GetPatientInfoByID(id);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
                return false;
        
        
        }

        public DataTable GetPatientInfoByID(string id)
        {
            return patientInfoDAL.GetPatientInfoByID(id);
        }

        public DataTable GetPatientInfoByDate(DateTime date)
        {
            return patientInfoDAL.GetPatientInfoByDate(date);
        }

        public int Delete(string id)
        {
            return patientInfoDAL.Delete(id);
        }

        public int Update(PatientInfoG patientInfo)
        {
            return patientInfoDAL.Update(patientInfo);
        }

        public int Insert(PatientInfoG patientInfo)
        {
            return patientInfoDAL.Insert(patientInfo);
        }
        public DataTable GetPatientInfo(string healthyID)
        {
            return patientInfoDAL.GetPatientInfo(healthyID);
        }

        public DataTable GetPatientInfoByPMCID(string pmcID)
        {
            return patientInfoDAL.GetPatientInfoByPMCID(pmcID);
        }

    }
}
