/*
 * Reads and writes rows of the PrescriptionInfo table by pairing one constant SQL text with
 * parameters and passing it to SQLHelper, which returns either a DataTable or a count. Insert and
 * Update share GetParamArr, which maps a PrescriptionInfoG entity onto the 17 named parameters
 * that both statements use. The IsPrescribe flag splits a patient's prescriptions into 0 rows,
 * read by GetPrescriptionInfoByPID, and 1 rows, read by GetPrescriptionInfoByPIDPay.
 * UpdatePrescriptionInfo moves a row from the first group to the second and gives it a new ID. The
 * paging query takes caller-written clause text through string.Format, while the other queries
 * pass values as parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;
namespace CalmeVik.BRIMETEC.DAL
{
	/// <summary>
	/// 表PrescriptionInfo数据访问类
	/// </summary>
	public class PrescriptionInfoDAL
	{ 
		#region SQL语句
		/// <summary>
		/// 插入SQL语句
		/// </summary>
		private const string SQL_INSERT=@"INSERT INTO PrescriptionInfo(SubjectType,MedicalRecordID 
                                                                      ,FeesType ,Type ,ClinicalDiagnosis ,Remark,PrescriptionDate ,PrescribingDoctor,ReviewDoctor ,Formal ,AllocateDruggist 
                                                                      ,ReviewDruggist ,DruggistSender ,Recipes,IsPrescribe,PatientID,ID)
                                                                VALUES(@SubjectType,@MedicalRecordID 
                                                                      ,@FeesType ,@Type ,@ClinicalDiagnosis ,@Remark,@PrescriptionDate ,@PrescribingDoctor,@ReviewDoctor ,@Formal ,@AllocateDruggist 
                                                                      ,@ReviewDruggist ,@DruggistSender ,@Recipes,@IsPrescribe,@PatientID,@ID)";
		/// <summary>
		/// 修改SQL语句
		/// </summary>
        private const string SQL_EDIT = @"UPDATE  PrescriptionInfo SET SubjectType=@SubjectType,MedicalRecordID =@MedicalRecordID,FeesType=@FeesType ,Type=@Type ,ClinicalDiagnosis =@ClinicalDiagnosis,
                                Remark=@Remark,PrescriptionDate=@PrescriptionDate ,PrescribingDoctor=@PrescribingDoctor,ReviewDoctor=@ReviewDoctor ,Formal=@Formal ,AllocateDruggist=@AllocateDruggist 
                                ,ReviewDruggist=@ReviewDruggist ,DruggistSender =@DruggistSender,Recipes=@Recipes,IsPrescribe=@IsPrescribe,PatientID=@PatientID WHERE ([ID]=@ID)";
		/// <summary>
		/// 查询ID SQL语句
		/// </summary>
		private const string SQL_SELECT_PID = @"select * from PrescriptionInfo where [PatientID]=@PatientID and IsPrescribe=0 ";

        /// <summary>
        /// Same as SQL_SELECT_PID except that it keeps only rows with IsPrescribe=1;
        /// GetPrescriptionInfoByPIDPay uses it.
        /// </summary>
        private const string SQL_SELECT_PID_PAY = @"select * from PrescriptionInfo where [PatientID]=@PatientID and IsPrescribe=1 ";
        /// <summary>
		/// 查询ID SQL语句
		/// </summary>
        private const string SQL_SELECT_PAGE = @"select Top 1 ID,(select count(*) from PrescriptionInfo {0} ) as PageCount  from PrescriptionInfo {1}";
		/// <summary>
		/// 查询ID SQL语句
		/// </summary>
		private const string SQL_SELECT_ID = @"select * from PrescriptionInfo where [ID]=@ID ";

        /// <summary>
		/// 查询ID SQL语句
		/// </summary>
		private const string SQL_SELECT_GETID = @"select top 1 * from PrescriptionInfo where [ID] like @ID+'%' order by  [ID] ";

        /// <summary>
        /// 删除ID SQL语句
        /// </summary>
        private const string SQL_DELETE_ID = @"Delete from PrescriptionInfo where [ID]=@ID ";

        /// <summary>
        /// 修改处方状态SQL语句
        /// </summary>
        private const string SQL_EDIT_STATE = @"UPDATE  PrescriptionInfo SET  State=@State where ID=@ID";
                                                    
      
        /// <summary>
        /// 查询当天处方SQL语句
        /// </summary>
        private const string SQL_SELECT_DATE = @"select * from PrescriptionInfo where PrescriptionDate=@PrescriptionDate ";

        /// <summary>
        /// 查询当天处方SQL语句
        /// </summary>
        private const string SQL_SELECT_TODAY = @"SELECT distinct Name, Sex= case Sex when '1'  then '男'  else '女' end, cast(Age as varchar)+AgeUnit as Age,PrescriptionInfo.ID,PrescriptionInfo.PatientID,ClinicalDiagnosis ,SubjectType
                                                from PrescriptionInfo,PatientInfo where PrescriptionInfo.PatientID=PatientInfo.ID and PrescriptionDate=@PrescriptionDate order by PrescriptionInfo.PatientID ";

        /// <summary>
        /// 查询当天处方SQL语句
        /// </summary>
        private const string SQL_SELECT_TODAY_ID = @"SELECT distinct Name, Sex= case Sex when '1'  then '男'  else '女' end, cast(Age as varchar)+AgeUnit as Age,PrescriptionInfo.ID,PrescriptionInfo.PatientID,ClinicalDiagnosis ,SubjectType
                                                from PrescriptionInfo,PatientInfo where PrescriptionInfo.PatientID=PatientInfo.ID and PrescriptionDate=@PrescriptionDate and PrescriptionInfo.ID like @ID+'%' order by PrescriptionInfo.PatientID ";

        /// <summary>
		/// 查询历史处方SQL语句
		/// </summary>
		private const string SQL_SELECT_HIS = @"SELECT distinct Name,PrescriptionDate, Sex= case Sex when '1'  then '男'  else '女' end, cast(Age as varchar)+AgeUnit as Age,PrescriptionInfo.ID,PrescriptionInfo.PatientID,ClinicalDiagnosis ,SubjectType
                                                from PrescriptionInfo,PatientInfo where PrescriptionInfo.PatientID=PatientInfo.ID {0} order by PrescriptionInfo.PatientID ";

        /// <summary>
        /// 删除SQL语句
        /// </summary>
        private const string SQL_DELETE= "Delete from PrescriptionInfo ";

        /// <summary>
        /// 修改SQL语句
        /// </summary>
        private const string SQL_EDIT_PAY = @"UPDATE  PrescriptionInfo SET  IsPrescribe=1 ,ID=@NewID where ID=@OldID";
		#endregion
       
	    
       
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="whereCount">计数查询条件</param>
        /// <param name="wherePage">分页查询条件</param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoPage(string whereCount, string wherePage)
        {
            // Both arguments are pasted verbatim after "from PrescriptionInfo", so each must be
            // empty or a complete clause starting with its own keyword, such as WHERE. The result
            // has at most one row: the first ID that wherePage selects, plus a PageCount column
            // holding the number of rows that match whereCount. PageCount is a row count, not a
            // number of pages.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_PAGE, whereCount, wherePage), null);
        }
        /// <summary>
        /// .修改处方状态为已发
        /// </summary>
        /// <param name="id">处方ID</param>
        /// <returns></returns>
        public int UpdatePrescriptionInfoState(string id, int state)
        {
            // The state is sent as text, so SQL Server converts it to the State column's type. A
            // null id becomes an empty string, which matches only a row whose ID is empty. The
            // method returns the count that SQLHelper.ExecuteNonQuery reports.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_STATE, new SqlParameter[] { new SqlParameter("@State", state.ToString()), new SqlParameter("@ID", id ?? "") });
        }
        /// <summary>
        /// 待收费处方转为已收费处方
        /// </summary>
        /// <param name="oldID">原处方</param>
        /// <param name="newID">已收费处方</param>
        /// <returns></returns>
        public int UpdatePrescriptionInfo(string oldID, string newID)
        {
            // One statement both sets IsPrescribe to 1 and replaces the row's ID with newID.
            // Afterwards the row is returned by GetPrescriptionInfoByPIDPay under the new ID and
            // no longer by GetPrescriptionInfoByPID. This statement changes only the
            // PrescriptionInfo row itself.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_PAY, new SqlParameter[] { new SqlParameter("@OldID", oldID ?? ""), new SqlParameter("@NewID", newID ?? "") });
        }
        /// <summary>
        /// 删除所有记录
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            // SQL_DELETE has no WHERE clause, so this removes every row in PrescriptionInfo.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }
        #region 对象转换

		/// <summary>
		/// 构造参数数组
		/// </summary>
		private SqlParameter[] GetParamArr(PrescriptionInfoG prescriptionInfo)
		{
			// Each VarChar parameter carries a fixed Size, which SqlClient uses as the largest
			// length it sends for that value.
			SqlParameter paraSubjectType = new SqlParameter("@SubjectType", SqlDbType.VarChar, 16);
			paraSubjectType.Value = prescriptionInfo.SubjectType;
			SqlParameter paraMedicalRecordID = new SqlParameter("@MedicalRecordID ", SqlDbType.VarChar, 20);
			paraMedicalRecordID.Value = prescriptionInfo.MedicalRecordID;
			SqlParameter paraFeesType = new SqlParameter("@FeesType", SqlDbType.VarChar, 1);
			// The column receives the result of GetFeesTypeIndex for FeesType, not FeesType
			// itself, and the parameter allows only one character.
			paraFeesType.Value = prescriptionInfo.GetFeesTypeIndex(prescriptionInfo.FeesType);
			SqlParameter paraType = new SqlParameter("@Type", SqlDbType.VarChar, 20);
			// The Type column is filled from the entity's PrescriptionType property.
			paraType.Value = prescriptionInfo.PrescriptionType;
			SqlParameter paraClinicalDiagnosis = new SqlParameter("@ClinicalDiagnosis", SqlDbType.VarChar, 30);
			paraClinicalDiagnosis.Value = prescriptionInfo.ClinicalDiagnosis;
			SqlParameter paraRemark = new SqlParameter("@Remark", SqlDbType.VarChar, 150);
			paraRemark.Value = prescriptionInfo.Remark;
			SqlParameter paraPrescriptionDate = new SqlParameter("@PrescriptionDate", SqlDbType.DateTime);
			// .Date removes the time of day, so every stored PrescriptionDate is midnight. For
			// example, a prescription written at 14:35 is stored as 00:00 on the same day. This is
			// what lets the equality tests in SQL_SELECT_DATE, SQL_SELECT_TODAY and SQL_SELECT_HIS
			// match it. A search value that still carries a time, such as DateTime.Now, matches
			// nothing.
			paraPrescriptionDate.Value = prescriptionInfo.PrescriptionDate.Date;
			SqlParameter paraPrescribingDoctor = new SqlParameter("@PrescribingDoctor", SqlDbType.VarChar, 16);
			paraPrescribingDoctor.Value = prescriptionInfo.PrescribingDoctor;
			SqlParameter paraReviewDoctor = new SqlParameter("@ReviewDoctor", SqlDbType.VarChar, 16);
			paraReviewDoctor.Value = prescriptionInfo.ReviewDoctor;
			SqlParameter paraFormal = new SqlParameter("@Formal", SqlDbType.VarChar, 12);
			paraFormal.Value = prescriptionInfo.Formal;
			SqlParameter paraAllocateDruggist = new SqlParameter("@AllocateDruggist", SqlDbType.VarChar, 16);
			paraAllocateDruggist.Value = prescriptionInfo.AllocateDruggist;
			SqlParameter paraReviewDruggist = new SqlParameter("@ReviewDruggist", SqlDbType.VarChar, 16);
			paraReviewDruggist.Value = prescriptionInfo.ReviewDruggist;
			SqlParameter paraDruggistSender = new SqlParameter("@DruggistSender", SqlDbType.VarChar, 16);
			paraDruggistSender.Value = prescriptionInfo.DruggistSender;
			SqlParameter paraRecipes = new SqlParameter("@Recipes", SqlDbType.Int);
			paraRecipes.Value = prescriptionInfo.Recipes;
			SqlParameter paraPatientID = new SqlParameter("@PatientID", SqlDbType.VarChar, 20);
			paraPatientID.Value = prescriptionInfo.PatientID;
			SqlParameter paraID = new SqlParameter("@ID", SqlDbType.VarChar, 20);
			paraID.Value = prescriptionInfo.ID;
            // IsPrescribe is the bit that the PID and PID_PAY queries filter on: 0 for the first
            // group and 1 for the second.
            SqlParameter paraIsPrescribe= new SqlParameter("@IsPrescribe", SqlDbType.Bit);
            paraIsPrescribe.Value = prescriptionInfo.IsPrescribe;

            // SqlClient binds parameters by name, not by position. SQL_INSERT and SQL_EDIT both
            // use all 17 names, and in SQL_EDIT @ID appears only in the WHERE clause.
            SqlParameter[] parameters = { paraSubjectType,paraMedicalRecordID,paraFeesType,
                                          paraType ,paraClinicalDiagnosis ,paraRemark ,paraPrescriptionDate 
                                          ,paraPrescribingDoctor,paraReviewDoctor,paraFormal,paraAllocateDruggist 
                                          ,paraReviewDruggist,paraDruggistSender,paraRecipes,paraIsPrescribe,paraPatientID,paraID};		
			// Each call builds new SqlParameter objects, because a SqlParameter can belong to only
			// one SqlParameterCollection at a time.
			return parameters;
		}
		#endregion
        /// <summary>
        /// 根据时间段获取所有记录
        /// </summary>
        /// <param name="name">病人名称</param>
        /// <param name="start">开始时间</param>
        /// <param name="end">截止时间</param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoHistory(string name,string start,string end)
        {
            // SQL_SELECT_HIS already has a WHERE clause that joins the two tables, so every
            // fragment added here starts with "and".
            string where = "";
            List<SqlParameter> parameters = new List<SqlParameter>();
            // An empty name skips the name filter. A null name throws a NullReferenceException
            // here, before any query runs.
            if (name.Length > 0)
            {
                where = " and Name like @Name ";
                // The name is wrapped in wildcards, so it matches anywhere in the patient name.
                // For example, "ab" becomes "%ab%".
                parameters.Add(new SqlParameter("@Name", "%" + name + "%"));
            }
            // Equal strings, including two nulls, give a single equality test. In that case a null
            // start is sent as an empty string.
            if (start == end)
            {
                where += " and PrescriptionDate =@Start ";
                parameters.Add(new SqlParameter("@Start", start ?? ""));
            }
            else
            {
                where += " and PrescriptionDate >=@Start and PrescriptionDate <=@End ";
                // Both ends of the range are inclusive. Because stored dates are midnight, an end
                // value that has no time part still includes that day's prescriptions.
                parameters.Add(new SqlParameter("@Start", start ?? ""));
                parameters.Add(new SqlParameter("@End", end ?? ""));
            }
            // Only the fixed fragments built above go into the SQL text; the name and dates are
            // sent as parameters.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_HIS, where), parameters.ToArray());

        }
        /// <summary>
        /// 根据日期获取记录
        /// </summary>
        /// <param name="dat">日期</param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoToday(DateTime dat)
        {
            // This query joins PatientInfo and returns patient columns with each prescription. Sex
            // '1' becomes male and any other value becomes female, and Age is joined with AgeUnit
            // into one string. dat must be a date with no time part, or the equality test finds
            // nothing.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_TODAY, new SqlParameter[] { new SqlParameter("@PrescriptionDate", dat) });

        }
        /// <summary>
        /// 根据日期获取记录
        /// </summary>
        /// <param name="dat">日期</param>
        /// <param name="id">处方ID</param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoToday(DateTime dat,string id)
        {
            // The id works as a prefix, so "P01" matches every ID starting with "P01". A null or
            // empty id becomes '%', which matches any non-null ID, so the result is the same as
            // the one-argument overload.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_TODAY_ID, new SqlParameter[] { new SqlParameter("@PrescriptionDate", dat), new SqlParameter("@ID", id ?? "") });
        }
        /// <summary>
        /// 根据处方ID获取记录
        /// </summary>
        /// <param name="preID">处方ID</param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoByPreID(string preID)
        {
            // Returns only the lowest ID, in string order, that starts with preID. For example,
            // with IDs "120" and "125", preID "12" returns the row for "120". A null preID returns
            // the first row of the whole table.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_GETID, new SqlParameter[] { new SqlParameter("@ID", preID ?? "") });

        }
        /// <summary>
        /// 根据处方ID获取记录
        /// </summary>
        /// <param name="id">处方ID</param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoByID(string id)
        {
            // Exact match on ID, unlike GetPrescriptionInfoByPreID, which matches a prefix.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, new SqlParameter[] { new SqlParameter("@ID", id ?? "") });

        }
        /// <summary>
        /// 根据病历号获取记录
        /// </summary>
        /// <param name="id">病历号</param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoByPID(string id)
        {
            // Returns only rows with IsPrescribe=0 for the patient; rows with IsPrescribe=1 are
            // read through GetPrescriptionInfoByPIDPay.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_PID, new SqlParameter[] { new SqlParameter("@PatientID", id ?? "") });

        }
        /// <summary>
        /// 根据病历号获取已经收费记录
        /// </summary>
        /// <param name="id">病历号</param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoByPIDPay(string id)
        {
            // Returns the IsPrescribe=1 rows, which are the rows UpdatePrescriptionInfo produces.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_PID_PAY, new SqlParameter[] { new SqlParameter("@PatientID", id ?? "") });
        }
        /// <summary>
        /// 根据日期获取记录
        /// </summary>
        /// <param name="date">日期</param>
        /// <returns></returns>
        public DataTable GetPrescriptionInfoByDate(DateTime date)
        {
            // Returns only PrescriptionInfo columns, with no PatientInfo join, unlike
            // GetPrescriptionInfoToday.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_DATE, new SqlParameter[] { new SqlParameter("@PrescriptionDate", date) });
        }
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id">处方ID</param>
        /// <returns></returns>
        public int Delete(string id )
        {
            // Deletes at most the row whose ID equals id; a null id is sent as an empty string.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, new SqlParameter[] { new SqlParameter("@ID", id ?? "") });
        }
            /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="prescriptionInfo">PrescriptionInfoG实体类</param>
        /// <returns></returns>
        public int Update(PrescriptionInfoG prescriptionInfo)
        {
            // Overwrites every column from the entity, including IsPrescribe. ID is used only to
            // find the row, so an ID change has to go through UpdatePrescriptionInfo.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(prescriptionInfo));
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="prescriptionInfo">PrescriptionInfoG实体类</param>
        /// <returns></returns>
        public int Insert(PrescriptionInfoG prescriptionInfo)
        {
            // The ID comes from the entity and is not generated here.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(prescriptionInfo));
        }
    }
}
