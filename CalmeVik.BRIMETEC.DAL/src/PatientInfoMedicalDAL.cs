/*
 * Keeps patients' medical details in PatientInfoMedical, keyed by a text ID, through SQLHelper:
 * blood group, native place, occupation, marital status, allergies history and fee type. Insert
 * and Update bind the same seven parameters from one builder. The deletes and the ID lookup pass
 * the ID as a parameter. The date lookup writes its date straight into the statement text.
 */
namespace CalmeVik.BRIMETEC.DAL
{
    using CalmeVik.BRIMETEC.DBUtility;
    using CalmeVik.BRIMETEC.Model;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class PatientInfoMedicalDAL
    {
        private const string SQL_DELETE = "Delete from PatientInfoMedical";
        private const string SQL_DELETE_ID = "Delete from PatientInfoMedical where [ID]=@ID ";
        private const string SQL_EDIT = "UPDATE  PatientInfoMedical SET BloodGroup=@BloodGroup ,NativePlace =@NativePlace,Occupation=@Occupation,MaritalStatus=@MaritalStatus,AllergiesHistory=@AllergiesHistory ,FeesType=@FeesType WHERE ([ID]=@ID)";
        private const string SQL_INSERT = "INSERT INTO PatientInfoMedical(BloodGroup ,NativePlace ,Occupation,MaritalStatus,AllergiesHistory,FeesType,ID )\r\n                                                                VALUES(@BloodGroup ,@NativePlace ,@Occupation,@MaritalStatus,@AllergiesHistory,@FeesType,@ID)";
        private const string SQL_SELECT_DATE = "select * from PatientInfoMedical where LoginDate=cdate('{0}') order by [ID] desc";
        private const string SQL_SELECT_GETID = "select top 1 ID from PatientInfoMedical where [ID] like '{0}%' order by [ID] desc ";
        private const string SQL_SELECT_ID = "select * from PatientInfoMedical where [ID]=@ID order by [ID] desc";

        /// <summary>
        /// Removes every patient medical row, with no filter.
        /// </summary>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "Delete from PatientInfoMedical", null);
        }

        /// <summary>
        /// A null id becomes an empty string, which matches only a row whose ID is empty.
        /// </summary>
        public int Delete(string id)
        {
            SqlParameter parameter = new SqlParameter("@ID", SqlDbType.VarChar) {
                Value = id ?? string.Empty
            };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "Delete from PatientInfoMedical where [ID]=@ID ", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// string.Format writes the date into the statement through DateTime's default text form
        /// for the current culture, time of day included, rather than binding it as a parameter.
        /// </summary>
        public DataTable GetPatientInfoByDate(DateTime date)
        {
            return SQLHelper.ExecuteDataTable(string.Format("select * from PatientInfoMedical where LoginDate=cdate('{0}') order by [ID] desc", date), null);
        }

        /// <summary>
        /// Returns the rows with exactly this ID; the descending order only matters if an ID is
        /// stored more than once.
        /// </summary>
        public DataTable GetPatientInfoByID(string id)
        {
            SqlParameter parameter = new SqlParameter("@ID", SqlDbType.VarChar) {
                Value = id ?? string.Empty
            };
            return SQLHelper.ExecuteDataTable("select * from PatientInfoMedical where [ID]=@ID order by [ID] desc", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// Shared by Insert and Update. Parameter names, not array order, link these values to the
        /// statements, and each value is bound exactly as the model holds it.
        /// </summary>
        private SqlParameter[] GetParamArr(PatientInfoMedical patientInfo)
        {
            SqlParameter parameter7 = new SqlParameter("@BloodGroup", SqlDbType.VarChar, 20) {
                Value = patientInfo.BloodGroup
            };
            SqlParameter parameter = new SqlParameter("@NativePlace", SqlDbType.VarChar, 20) {
                Value = patientInfo.NativePlace
            };
            SqlParameter parameter2 = new SqlParameter("@Occupation", SqlDbType.VarChar, 20) {
                Value = patientInfo.Occupation
            };
            SqlParameter parameter3 = new SqlParameter("@MaritalStatus", SqlDbType.VarChar, 8) {
                Value = patientInfo.MaritalStatus
            };
            SqlParameter parameter4 = new SqlParameter("@AllergiesHistory", SqlDbType.VarChar, 180) {
                Value = patientInfo.AllergiesHistory
            };
            SqlParameter parameter5 = new SqlParameter("@FeesType", SqlDbType.VarChar, 12) {
                Value = patientInfo.FeesType
            };
            SqlParameter parameter6 = new SqlParameter("@ID", SqlDbType.VarChar, 20) {
                Value = patientInfo.ID
            };
            return new SqlParameter[] { parameter7, parameter, parameter2, parameter3, parameter4, parameter5, parameter6 };
        }

        public int Insert(PatientInfoMedical patientInfo)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "INSERT INTO PatientInfoMedical(BloodGroup ,NativePlace ,Occupation,MaritalStatus,AllergiesHistory,FeesType,ID )\r\n                                                                VALUES(@BloodGroup ,@NativePlace ,@Occupation,@MaritalStatus,@AllergiesHistory,@FeesType,@ID)", this.GetParamArr(patientInfo));
        }

        /// <summary>
        /// Rewrites the six detail columns for the row with the model's ID. Returns 0 when no row
        /// has that ID.
        /// </summary>
        public int Update(PatientInfoMedical patientInfo)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "UPDATE  PatientInfoMedical SET BloodGroup=@BloodGroup ,NativePlace =@NativePlace,Occupation=@Occupation,MaritalStatus=@MaritalStatus,AllergiesHistory=@AllergiesHistory ,FeesType=@FeesType WHERE ([ID]=@ID)", this.GetParamArr(patientInfo));
        }
    }
}
