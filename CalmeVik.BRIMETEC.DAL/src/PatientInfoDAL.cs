/*
 * Reads and writes patient registration rows in PatientInfo, each keyed by a string ID and moved
 * through an integer State code. Some queries bind every value as a parameter, while others splice
 * a DateTime or state number into the SQL text with string.Format; for those, the DateTime's text,
 * including any time part, is what SQL Server converts and compares with LoginDate for equality.
 * The list queries turn Sex 1 into '男' and any other value into '女', and they label the State
 * codes 0, 1, 3, 7, 11, 12, 13, 15 and 16. Any other code gets a NULL label but is still returned
 * as StateCode. Insert and Update share one parameter builder.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    public class PatientInfoDAL
    {
        private const string SQL_INSERT = @"INSERT INTO PatientInfo(Name ,Sex ,Age,AgeUnit,Weight,PersonID ,Address ,HealthyID,LoginDate,State,ChsCode,ID)
                                                                VALUES(@Name ,@Sex ,@Age,@AgeUnit,@Weight,@PersonID ,@Address,@HealthyID ,@LoginDate,@State,@ChsCode,@ID)";
        private const string SQL_EDIT = @"UPDATE  PatientInfo SET Name=@Name ,Sex=@Sex ,Age=@Age,AgeUnit=@AgeUnit,Weight=@Weight,PersonID=@PersonID ,Address=@Address,HealthyID=@HealthyID ,LoginDate=@LoginDate,State=@State,ChsCode=@ChsCode WHERE ([ID]=@ID)";
        /// <summary>
        /// StateCode repeats State under the column name that the list queries also return.
        /// </summary>
        private const string SQL_SELECT_ID = "select * ,State as StateCode from PatientInfo where [ID]=@ID order by [ID] desc";
        private const string SQL_SELECT_GETID = "select top 1 ID from PatientInfo where [ID] like @PreID+'%' order by [ID] desc ";
        private const string SQL_DELETE_ID = "Delete from PatientInfo where [ID]=@ID ";
        private const string SQL_EDIT_STATE = "update PatientInfo set State={0} where [ID]=@ID";
        private const string SQL_EDIT_STATE_PID = "update PatientInfo set State={0},LoginDate='{1}'  where PersonID=@PID or [ID]=@PID";
        private const string SQL_SELECT_DATE = "select * from PatientInfo where LoginDate='{0}' order by [ID] desc";
        //病历号查询
        private const string SQL_SELECT_PID = "select * from PatientInfo where PersonID=@PersonID order by [ID] desc";

        /// <summary>
        /// No WHERE clause, so every patient row is removed.
        /// </summary>
        private const string SQL_DELETE = "Delete from PatientInfo";

        //待诊
        private const string SQL_SELECT_CUR = @"select ID as PatientID,Name,cast( Age as varchar(3)) +AgeUnit as Age, Sex =case Sex when 1 then '男' else '女' end , State=case State when 0 then '预约' when 1 then '已挂号' when 3 then '已检查' when 7 then '已诊断' when 11 then '已处方' when 12 then '已结算部分处方' when 13 then '已处方结算'  when 15 then '已取部分' when 16 then '已取药' end ,State as StateCode
                                                      ,(select top 1 FeesType from PatientInfoMedical where ID=PatientInfo.ID) as FeesType,PersonID
                                               from PatientInfo where LoginDate='{0}' and State<16 order by State, [ID] desc";
        //待诊通过处方号
        private const string SQL_SELECT_CHS = @"select  ID as PatientID,Name, Age,AgeUnit, Sex =case Sex when 1 then '男' else '女' end , State=case State when 0 then '预约' when 1 then '已挂号' when 3 then '已检查' when 7 then '已诊断' when 11 then '已处方' when 12 then '已结算部分处方' when 13 then '已处方结算'  when 15 then '已取部分' when 16 then '已取药' end ,State as StateCode 
                                                      ,(select top 1 FeesType from PatientInfoMedical where ID=PatientInfo.ID) as FeesType
                                                     from PatientInfo where LoginDate='{0}' and ChsCode like '%'+@ChsCode+'%' order by State,[ID] desc";

        //抓药
        private const string SQL_SELECT_TAKE = @"select distinct PatientInfo.ID as PatientID,Name,cast( Age as varchar(3)) +AgeUnit as Age, Sex =case Sex when 1 then '男' else '女' end , State=case PatientInfo.State  when 0 then '预约' when 1 then '已挂号' when 3 then '已检查' when 7 then '已诊断' when 11 then '已处方' when 12 then '已结算部分处方' when 13 then '已处方结算'  when 15 then '已取部分' when 16 then '已取药' end ,PatientInfo.State as StateCode from 
                                                    PatientInfo,RetailFees,ItemFees where  PatientInfo.ID=ItemFees.PatientID and RetailFees.FeesID=ItemFees.ID and {0}
                                                     and (PatientInfo.State=12 or PatientInfo.State=13 or PatientInfo.State=15)  order by PatientInfo.State, PatientInfo.[ID] desc";

        /// <summary>
        /// One value is tried as a HealthyID, a patient ID or an ItemFees ID; the join returns only
        /// patients who have ItemFees rows, one row per matching fee, with that fee's ID as MID.
        /// </summary>
        public DataTable GetPatientInfoByPMCID(string pmcID)
        {
            #region 语句
            string SQL_SELECT_PMCID = @" select PatientInfo.*,ItemFees.ID as MID from  ItemFees,PatientInfo where ItemFees.PatientID=PatientInfo.ID and (HealthyID=@PmcID or PatientInfo.ID=@PmcID or ItemFees.ID=@PmcID) ";
            #endregion
            SqlParameter paramPmcID = new SqlParameter("@PmcID", SqlDbType.VarChar);
            paramPmcID.Value = pmcID ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_PMCID, new SqlParameter[] { paramPmcID });
        }

        /// <summary>
        /// Returns every row with this HealthyID, or an empty table.
        /// </summary>
        public DataTable GetPatientInfo(string healthyID)
        {
            #region 语句
            string SQL_SELECT_HEALTHYID = "select * from PatientInfo where HealthyID=@HealthyID";
            #endregion
            SqlParameter paramHealthyID = new SqlParameter("@HealthyID", SqlDbType.VarChar);
            paramHealthyID.Value = healthyID ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_HEALTHYID, new SqlParameter[] { paramHealthyID });
        }

        /// <summary>
        /// The filter text fills {0} of SQL_SELECT_TAKE, which joins PatientInfo, ItemFees and
        /// RetailFees and keeps states 12, 13 and 15; distinct removes the repeats that several
        /// fees per patient would cause.
        /// </summary>
        public DataTable GetPatientInfoTake(int state, DateTime date)
        {
            // The date-only filter is kept for any state other than 1 or 2, so an out-of-range
            // state acts like 0.
            string str = string.Format( "  LoginDate='{0}' ",date);
            if (state == 0)
            {
                str = string.Format("  LoginDate='{0}' ", date);
            }
            if (state == 1)
            {
                // State 1 keeps only fee rows whose ItemID starts with X, and state 2 keeps those
                // starting with Z.
                str = string.Format("  LoginDate='{0}' and ItemID like 'X%' ", date);
            }
            if (state == 2)
            {
                str = string.Format("  LoginDate='{0}' and ItemID like 'Z%' ", date);
            }
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_TAKE,str), null);
        }

        /// <summary>
        /// 修改病人状态 (doctId)
        /// </summary>
        public int UpdateState(string pID, int state, DateTime date)
        {
            SqlParameter paramPID = new SqlParameter("@PID", SqlDbType.VarChar);
            paramPID.Value = pID ?? string.Empty;
            // The state and date become SQL text, and only the patient key is bound.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_EDIT_STATE_PID, state, date), new SqlParameter[] { paramPID });
        }

        /// <summary>
        /// 修改病人状态 (挂号ID)
        /// </summary>
        public int UpdateState(string pID, int state)
        {
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar);
            paramID.Value = pID ?? string.Empty;
            // Sets State on the one row whose ID equals pID; a null pID becomes an empty string.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_EDIT_STATE, state), new SqlParameter[] { paramID });
        }

        /// <summary>
        /// 查询当天 所有病人数据
        /// </summary>
        public DataTable GetCurPatientInfo(DateTime date)
        {            
            // Returns the rows for this LoginDate whose State is below 16, ordered by State and
            // then by ID descending; Age becomes text such as 35 plus AgeUnit, and FeesType comes
            // from one PatientInfoMedical row with the same ID.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CUR, date), null);
        }

        /// <summary>
        /// 查询当天 病人数据 通过处方号
        /// </summary>
        public DataTable GetPatientInfoByChsCode(DateTime date, string chsCode)
        {
            // ChsCode is matched as a substring, so 12 finds A123; an empty or null code gives
            // LIKE '%%', which matches every non-null ChsCode on that date. Unlike
            // GetCurPatientInfo, no State filter applies.
            SqlParameter paramChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar);
            paramChsCode.Value = chsCode ?? string.Empty;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CHS, date), new SqlParameter[] { paramChsCode });
        }

        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        private SqlParameter[] GetParamArr(PatientInfoG patientInfo)
        {
            SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar, 20);
            paramName.Value = patientInfo.Name;

            SqlParameter paramSex = new SqlParameter("@Sex", SqlDbType.Bit);
            paramSex.Value = patientInfo.Sex;

            SqlParameter paramAge = new SqlParameter("@Age", SqlDbType.Int);
            paramAge.Value = patientInfo.Age;

            SqlParameter paramAgeUnit = new SqlParameter("@AgeUnit", SqlDbType.VarChar, 2);
            paramAgeUnit.Value = patientInfo.AgeUnit;

            SqlParameter paramWeight = new SqlParameter("@Weight", SqlDbType.Float);
            paramWeight.Value = patientInfo.Weight;

            SqlParameter paramPersonID = new SqlParameter("@PersonID", SqlDbType.VarChar, 20);
            paramPersonID.Value = patientInfo.PersonID;

            SqlParameter paramAddress = new SqlParameter("@Address", SqlDbType.VarChar, 40);
            paramAddress.Value = patientInfo.Address;

            SqlParameter paramHealthyID = new SqlParameter("@HealthyID", SqlDbType.VarChar, 25);
            paramHealthyID.Value = patientInfo.HealthyID;

            SqlParameter paramLoginDate = new SqlParameter("@LoginDate", SqlDbType.DateTime);
            paramLoginDate.Value = patientInfo.LoginDate;

            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar, 20);
            paramID.Value = patientInfo.ID;

            SqlParameter paramState = new SqlParameter("@State", SqlDbType.Int);
            paramState.Value = patientInfo.State;

            SqlParameter paramChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            paramChsCode.Value = patientInfo.ChsCode;

            SqlParameter[] param ={paramName,paramSex,paramAge,paramAgeUnit,paramWeight,paramPersonID,paramAddress,
                                  paramHealthyID,paramLoginDate,paramState,paramChsCode,paramID};
            return param;
        }

        /// <summary>
        /// 通过病历号 获取病人基本信息
        /// </summary>
        public DataTable GetPatientInfoByPreID(string preID)
        {
            // The result has at most one row and only an ID column: the greatest ID beginning with
            // preID.
            SqlParameter paramPreID = new SqlParameter("@PreID", SqlDbType.VarChar);
            paramPreID.Value = preID ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_GETID, new SqlParameter[] { paramPreID });
        }

        /// <summary>
        /// 通过病人ID 获取病人基本信息
        /// </summary>
        public DataTable GetPatientInfoByID(string id)
        {
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar);
            paramID.Value = id ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, new SqlParameter[] { paramID });
        }

        /// <summary>
        /// The query filters on PersonID alone, returning every row for that person with the newest
        /// ID first.
        /// </summary>
        public DataTable GetPatientInfoMember(string pid, DateTime date)
        {
            SqlParameter paramPersonID = new SqlParameter("@PersonID", SqlDbType.VarChar);
            paramPersonID.Value = pid ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_PID, new SqlParameter[] { paramPersonID });
        }

        /// <summary>
        /// 通过时间查询 当天所有病人信息
        /// </summary>
        public DataTable GetPatientInfoByDate(DateTime date)
        {
            // Returns all columns for rows whose LoginDate equals the formatted date, newest ID
            // first.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_DATE, date), null);
        }

        public int Delete(string id)
        {
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar);
            paramID.Value = id ?? string.Empty;
            // Removes the one row with this ID, or nothing when it is absent.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, new SqlParameter[] { paramID });
        }

        public int Update(PatientInfoG patientInfo)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(patientInfo));
        }

        public int Insert(PatientInfoG patientInfo)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(patientInfo));
        }
    }
}
