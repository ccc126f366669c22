/*
 * Maintains the OutPatientsFees catalogue of outpatient fee items through SQLHelper, keyed by
 * Code. Insert and Update share one parameter array from GetParamArr, so both bind the same eight
 * values. Update matches the row by Code and never changes Code itself. The read methods return
 * DataTables that resolve SubjectStudioCode and TypeCode to names from BaseInfo, filtered by exact
 * name, exact code or a substring search. GetOutPatientsFeesMaxCode reports the highest Code in
 * text order.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    public class OutPatientsFeesDAL
    {
        #region SQL体

        private const string SQL_INSERT = "INSERT INTO OutPatientsFees(Name,ChsCode ,Price ,Unit , SubjectStudioCode ,TypeCode,IsMemberDiscount  ,Code )\r\n                                                                VALUES(@Name,@ChsCode ,@Price ,@Unit , @SubjectStudioCode ,@TypeCode ,@IsMemberDiscount ,@Code)";

        /// <summary>
        /// Overwrites every column except Code from the entity. Code serves only as the match key,
        /// so this statement cannot rename a Code.
        /// </summary>
        private const string SQL_EDIT = "UPDATE  OutPatientsFees SET Name =@Name,ChsCode =@ChsCode,Price=@Price ,Unit=@Unit , SubjectStudioCode=@SubjectStudioCode ,TypeCode=@TypeCode ,IsMemberDiscount=@IsMemberDiscount   WHERE Code=@Code";

        private const string SQL_DELETE = "delete  from  OutPatientsFees  WHERE  (Code=@Code)";

        /// <summary>
        /// Scalar subqueries turn the two codes into names taken from BaseInfo rows with MdsType
        /// 'M' and NodeType 'KS' or 'LB'. A code with no such row gives NULL in SubjectStudio or
        /// Type. The three queries below reuse this column set.
        /// </summary>
        private const string SQL_SELECT = @"select  Name,ChsCode ,Price ,Unit , 
                                              (select Name from BaseInfo   WHERE MdsType='M' AND NodeType='KS' and Code=SubjectStudioCode ) as SubjectStudio  ,SubjectStudioCode,
                                              (select Name from BaseInfo   WHERE MdsType='M' AND NodeType='LB' and Code=TypeCode ) as Type  ,TypeCode, IsMemberDiscount,
                                           Code from  OutPatientsFees order by Code";

        /// <summary>
        /// Matches Name exactly, not as a pattern.
        /// </summary>
        private const string SQL_SELECT_NAME = @"select  Name,ChsCode ,Price ,Unit , 
                                              (select Name from BaseInfo   WHERE MdsType='M' AND NodeType='KS' and Code=SubjectStudioCode ) as SubjectStudio  ,SubjectStudioCode,
                                              (select Name from BaseInfo   WHERE MdsType='M' AND NodeType='LB' and Code=TypeCode ) as Type  ,TypeCode, IsMemberDiscount,
                                           Code from  OutPatientsFees where Name=@Name order by Code";


        /// <summary>
        /// Unlike SQL_SELECT and SQL_SELECT_NAME, this query and SQL_SELECT_CHSCODE also return
        /// MedicalInsuranceID, a column that GetParamArr never writes.
        /// </summary>
        private const string SQL_SELECT_CODE = @"select  Name,ChsCode ,Price ,Unit , 
                                              (select Name from BaseInfo   WHERE MdsType='M' AND NodeType='KS' and Code=SubjectStudioCode ) as SubjectStudio  ,SubjectStudioCode,
                                              (select Name from BaseInfo   WHERE MdsType='M' AND NodeType='LB' and Code=TypeCode ) as Type  ,TypeCode, IsMemberDiscount,MedicalInsuranceID,
                                           Code from  OutPatientsFees where Code=@Code order by Code";


        /// <summary>
        /// Matches one value as a substring against both ChsCode and Name, then lists shorter
        /// ChsCode values first. Searching 'ab' returns ChsCode 'ab' before 'abc' before 'xaby'. An
        /// empty search value gives the pattern '%%', which matches every row whose ChsCode or Name
        /// is not NULL.
        /// </summary>
        private const string SQL_SELECT_CHSCODE = @"select  Name,ChsCode ,Price ,Unit , 
                                              (select Name from BaseInfo   WHERE MdsType='M' AND NodeType='KS' and Code=SubjectStudioCode ) as SubjectStudio  ,SubjectStudioCode,
                                              (select Name from BaseInfo   WHERE MdsType='M' AND NodeType='LB' and Code=TypeCode ) as Type  ,TypeCode, IsMemberDiscount,MedicalInsuranceID,
                                           Code from  OutPatientsFees where ChsCode like '%' + @ChsCode + '%' or  Name like '%' + @ChsCode + '%' order by Len(ChsCode)";

        /// <summary>
        /// Ordering is by string, so the highest Code is the last one in text order: among '009',
        /// '010' and '9' it is '9'. An empty table returns no rows.
        /// </summary>
        private const string SQL_SELECT_MAX_NO = @"SELECT  Top 1 Code as MaxNo  FROM OutPatientsFees order by Code desc ";
        #endregion
        #region 获取门诊费用参数数组

        /// <summary>
        /// 获取门诊费用参数数组
        /// </summary>
        /// <param name="outPatientsFees">门诊费用信息</param>
        /// <returns></returns>
        private SqlParameter[] GetParamArr(OutPatientsFees outPatientsFees)
        {
            // Declared sizes are Name and ChsCode 40, Unit 8, SubjectStudioCode and TypeCode 16,
            // and Code 3. SqlParameter cuts longer input values to these sizes, so a longer Code
            // is sent as its first three characters.
            SqlParameter name = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            name.Value = outPatientsFees.Name;

            SqlParameter chsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 40);
            chsCode.Value = outPatientsFees.ChsCode;

            SqlParameter price = new SqlParameter("@Price", SqlDbType.Float);
            price.Value = outPatientsFees.Price;

            SqlParameter unit = new SqlParameter("@Unit", SqlDbType.VarChar, 8);
            unit.Value = outPatientsFees.Unit;
            SqlParameter subjectStudioCode = new SqlParameter("@SubjectStudioCode", SqlDbType.VarChar, 16);
            subjectStudioCode.Value = outPatientsFees.SubjectStudioCode;

            SqlParameter typeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar,16);
            typeCode.Value = outPatientsFees.TypeCode;

            // IsMemberDiscount is sent as a Bit.
            SqlParameter isMemberDiscount = new SqlParameter("@IsMemberDiscount", SqlDbType.Bit);
            isMemberDiscount.Value = outPatientsFees.IsMemberDiscount;

            SqlParameter code = new SqlParameter("@Code", SqlDbType.VarChar, 3);
            code.Value = outPatientsFees.Code;
            // The array follows the INSERT column list. Binding is by name, so SQL_EDIT can use
            // the same array with @Code only in its WHERE clause.
            SqlParameter[] para =
            {   name,
                chsCode,
                price,
                unit,
                subjectStudioCode,
                typeCode,
                isMemberDiscount,
                code
            };

            return para;
        }
        #endregion

        /// <summary>
        /// 获取查询条件参数
        /// </summary>
        /// <param name="parameterName">参数名</param>
        /// <param name="value">参数值</param>
        /// <returns></returns>
        private SqlParameter GetQueryParam(string parameterName, string value)
        {
            // No size is set, so the size follows the value. A null value is sent as the empty
            // string, so a null key matches only rows holding ''.
            SqlParameter param = new SqlParameter(parameterName, SqlDbType.VarChar);
            param.Value = value ?? string.Empty;
            return param;
        }

        #region 增加一条记录
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="outPatientsFees">门诊费用信息</param>
        /// <returns>小于0失败，等于0成功</returns>
        public int Insert(OutPatientsFees outPatientsFees)
        {
            // Code must already be set on the entity, because nothing here assigns one.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(outPatientsFees));
        }
        #endregion

        #region 修改一条记录
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="outPatientsFees">门诊费用信息</param>
        /// <returns>小于0失败，等于0成功</returns>
        public int Update(OutPatientsFees outPatientsFees)
        {
            // Matches by Code. If no row has that Code, the statement changes nothing and raises
            // no error of its own.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(outPatientsFees));
        }
        #endregion
        #region 删除记录
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="code">门诊费用信息代码</param>
        /// <returns>小于0失败，等于0成功</returns>
        public int Delete(string code)
        {
            // Removes only the row with this Code. A null code is sent as '' and so removes only
            // rows whose Code is empty.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, GetQueryParam("@Code", code));
        }
        #endregion

        #region 取门诊费用信息

        /// <summary>
        /// 取门诊费用信息
        /// </summary>
        /// <returns>数据表</returns>
        public DataTable GetOutPatientsFees()
        {
            // Returns every catalogue row, ordered by Code as text.
            return SQLHelper.ExecuteDataTable(SQL_SELECT);
        }

        #endregion

        #region 取门诊费用信息

        /// <summary>
        /// 取门诊费用信息
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>数据表</returns>
        public DataTable GetOutPatientsFees(string name)
        {
            // Returns the rows whose Name equals the argument exactly, ordered by Code.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, GetQueryParam("@Name", name));
        }

        #endregion

        #region 取门诊费用信息

        /// <summary>
        /// 取门诊费用信息
        /// </summary>
        /// <param name="code">代号</param>
        /// <returns>数据表</returns>
        public DataTable GetOutPatientsFeesByCode(string code)
        {
            // Returns the row for one exact Code, including MedicalInsuranceID.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CODE, GetQueryParam("@Code", code));
        }
        #endregion

        #region 取门诊费用信息

        /// <summary>
        /// 取门诊费用信息
        /// </summary>
        /// <param name="chsCode">拼音码或名称</param>
        /// <returns>数据表</returns>
        public DataTable GetOutPatientsFeesByChs(string chsCode)
        {
            // Performs the substring search over ChsCode and Name, with shorter ChsCode values
            // first.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHSCODE, GetQueryParam("@ChsCode", chsCode));
        }
        #endregion
        #region 取门诊费用最大代号

        /// <summary>
        /// 取门诊费用最大代号
        /// </summary>
        /// <returns>数据表</returns>
        public DataTable GetOutPatientsFeesMaxCode()
        {
            // Returns one row whose MaxNo column holds the highest Code, or zero rows when the
            // catalogue is empty.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAX_NO);
        }
        #endregion

    }
}
