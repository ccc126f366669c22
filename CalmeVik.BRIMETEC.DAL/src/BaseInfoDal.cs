/*
 * Reads and writes rows of the BaseInfo dictionary table, where each row is identified by the
 * MdsType, NodeType and Code columns. Each method builds typed SqlParameters, passes one of the
 * SQL constants below to SQLHelper.ExecuteDataTable or ExecuteNonQuery, and returns either the
 * result table or the count SQLHelper reports. The methods share one piece of state,
 * Settings.Default.BaseInfoTime: the two-argument GetBaseInfos measures its own query time and
 * stores it there. That method and the JS, JG and FL readers pass this value to
 * SQLHelper.SetOpenDBTime before they query. Init writes the fixed starter rows, and GetLastCode
 * returns the highest numeric Code in a group.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL.Properties;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 通用数据字典数据层类
    /// </summary>
    public class BaseInfoDal
    {
        /// <summary>
        /// 数据库操作SQL_SELECT语句
        /// </summary>
        private const string SQL_SELECT_ALL = "SELECT  * FROM BaseInfo WHERE MdsType=@mdsType AND NodeType=@nodeType order by Code";

        /// <summary>
        /// 数据库操作SQL_SELECT语句
        /// </summary>
        private const string SQL_SELECT_LAST_ITEM = "SELECT TOP 1 Code FROM BaseInfo WHERE MdsType=@mdsType AND NodeType=@nodeType ORDER BY cast(Code as int) DESC";

        /// <summary>
        /// 数据库操作SQL_INSERT语句
        /// </summary>
        private const string SQL_INSERT = "INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES(@MdsType,@NodeType,@Code,@Name,@ChsCode)";

        /// <summary>
        /// 数据库操作SQL_UPDATE语句
        /// </summary>
        private const string SQL_EDIT = "UPDATE  BaseInfo SET Name=@Name,ChsCode=@ChsCode WHERE (MdsType=@MdsType AND NodeType= @NodeType AND Code= @Code)";

        /// <summary>
        /// 数据库操作SQL_DELETE语句
        /// </summary>
        private const string SQL_DELETE = "DELETE  BaseInfo  WHERE (MdsType=@MdsType AND NodeType= @NodeType AND Code= @Code)";

        /// <summary>
        /// Matches Name exactly within one MdsType and NodeType group. IsExistName and GetBaseInfo
        /// both use this query.
        /// </summary>
        private const string SQL_SELECT_NAME = "SELECT * FROM BaseInfo WHERE MdsType=@mdsType AND NodeType=@nodeType AND Name=@name";

        /// <summary>
        /// The '%' wildcards are joined to the parameter inside SQL, so the value stays a parameter
        /// and is matched anywhere in ChsCode. For example, "HY" matches a ChsCode of "HYK".
        /// Results are sorted by Name.
        /// </summary>
        private const string SQL_SELECT_CHSCODE = "SELECT * FROM BaseInfo WHERE MdsType=@mdsType AND NodeType=@nodeType AND ChsCode like '%' + @chsCode + '%' order by Name";

        /// <summary>
        /// Returns the JS rows for one MdsType, leaving out the two names that Init writes as JS
        /// rows for 'C'. DISTINCT applies to every selected column.
        /// </summary>
        private const string SQL_SELECT_JS = "SELECT distinct * FROM BaseInfo WHERE MdsType=@mdsType AND NodeType='JS' and Name!='现金' and Name!='诊疗卡'";

        /// <summary>
        /// Leaves out Code '000000', which Init writes as the one FL row for both 'X' and 'Z'.
        /// </summary>
        private const string SQL_SELECT_FL = "SELECT distinct * FROM BaseInfo WHERE MdsType=@mdsType AND NodeType='FL' and Code!='000000'";



        /// <summary>
        /// Has no WHERE clause, so it removes every row of every MdsType and NodeType.
        /// </summary>
        private const string SQL_DELETE_ALL = "DELETE  BaseInfo";

        /// <summary>
        /// Returns the JG rows for one MdsType except the row with the one excluded Name.
        /// </summary>
        private const string SQL_SELECT_JG = "SELECT distinct * FROM BaseInfo WHERE MdsType=@mdsType AND NodeType='JG' and Name<>'零售价'";

        /// <summary>
        /// init BaseInfo database datas
        /// </summary>
        private const string SQL_INIT = @"INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES('C','JS','000001','现金','XJ')
                                        INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES('C','JS','000002','诊疗卡','HYK')                                       
                                        INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES('X','FL','000000','未分类','WFL')
                                        INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES('Z','FL','000000','未分类','WFL')";


        /// <summary>
        /// 初始化基础信息
        /// </summary>
        /// <returns></returns>
        public int Init()
        {
            // Sends all four INSERTs as a single batch with no parameters. Running it a second
            // time sends the same rows again, and the table's own keys decide whether that fails.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INIT, null);
        }


        /// <summary>
        /// 根据条件查询出的基础信息
        /// </summary>
        /// <param name="mdsType">事物类型(C中药,X西药,Z诊疗,H耗材)</param>
        /// <param name="nodeType">基础信息类型</param>
        /// <param name="chsCode">助记符</param>
        /// <returns> 
        /// 成功:结果数据集
        /// 失败:抛出异常
        /// </returns>
        public DataTable GetBaseInfos(char mdsType, string nodeType,string chsCode)
        {
            // An empty string returns a new DataTable with no columns and no rows, without
            // touching the database. A null value is not stopped here; it goes on to the query.
            if (chsCode == "")
                return new DataTable();

            SqlParameter parameterMdsType = new SqlParameter("@mdsType", SqlDbType.Char);
            parameterMdsType.Value = mdsType;

            // NodeType values are two-character codes such as 'JS', 'FL' and 'JG'.
            SqlParameter parameterNodeType = new SqlParameter("@nodeType", SqlDbType.VarChar, 2);
            parameterNodeType.Value = nodeType;

            SqlParameter parameterchsCode = new SqlParameter("@chsCode", SqlDbType.VarChar, 30);
            // A null chsCode is sent as DBNull. In SQL Server, '%' + NULL + '%' yields NULL under
            // the default null-concatenation setting, so the LIKE then matches no rows.
            parameterchsCode.Value = (object)chsCode ?? DBNull.Value;

            SqlParameter[] parmsSelect = { parameterMdsType, parameterNodeType, parameterchsCode };

            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHSCODE, parmsSelect);
        }

        /// <summary>
        /// 查询出的基础信息
        /// </summary>
        /// <param name="mdsType">事物类型(C中药,X西药,Z诊疗,H耗材)</param>
        /// <param name="nodeType">基础信息类型</param>
        /// <returns> 
        /// 成功:结果数据集
        /// 失败:抛出异常
        /// </returns>
        public DataTable GetBaseInfos(char mdsType, string nodeType)
        {
            // Applies the stored seconds value before the query runs. The block below may then
            // replace it with the newly measured time.
            SQLHelper.SetOpenDBTime(Settings.Default.BaseInfoTime);
            SqlParameter parameterMdsType = new SqlParameter("@mdsType", SqlDbType.Char);
            parameterMdsType.Value = mdsType;

            SqlParameter parameterNodeType = new SqlParameter("@nodeType", SqlDbType.VarChar, 2);
            parameterNodeType.Value = nodeType;

           
            SqlParameter[] parmsSelect = { parameterMdsType, parameterNodeType };

            // The elapsed time is measured from the wall clock around the ExecuteDataTable call
            // only.
            DateTime start = System.DateTime.Now;
            DataTable dt= SQLHelper.ExecuteDataTable(SQL_SELECT_ALL, parmsSelect);
            TimeSpan tsspan = System.DateTime.Now - start;
            // Convert.ToInt32 rounds to the nearest whole number, so 2.4 s gives 2 and 2.6 s gives
            // 3.
            int second = Convert.ToInt32(tsspan.TotalSeconds);


            // The stored value is kept while second <= BaseInfoTime <= second + 1. With a stored
            // value of 2, an elapsed time of 1 or 2 keeps it. An elapsed time of 3 fails the first
            // test and stores 3, and 0 fails the second test and stores 0.
            if (Settings.Default.BaseInfoTime < second || Settings.Default.BaseInfoTime > second + 1)
            {
                Settings.Default.BaseInfoTime = second;
                // Save persists the user-scoped setting, so later runs start from the measured
                // value. The value is then reapplied to SQLHelper for the calls that follow.
                Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Settings.Default.BaseInfoTime);
            }


            return dt;
        }

        /// <summary>
        /// 查询出的基础信息
        /// </summary>
        /// <param name="mdsType">事物类型(C中药,X西药,Z诊疗,H耗材)</param>
        /// <returns> 
        /// 成功:结果数据集
        /// 失败:抛出异常
        /// </returns>
        public DataTable GetBaseInfoJS(char mdsType)
        {
            // The JS, JG and FL readers only apply the stored time; they never measure the query
            // or update the setting.
            SQLHelper.SetOpenDBTime(Settings.Default.BaseInfoTime);
           
            SqlParameter parameterMdsType = new SqlParameter("@mdsType", SqlDbType.Char);
            parameterMdsType.Value = mdsType;
           
            SqlParameter[] parmsSelect = { parameterMdsType};

            // For mdsType 'C', the two JS rows written by Init are left out of the result.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_JS, parmsSelect);
        }
        /// <summary>
        /// 查询出的基础信息
        /// </summary>
        /// <param name="mdsType">事物类型(C中药,X西药,Z诊疗,H耗材)</param>
        /// <returns> 
        /// 成功:结果数据集
        /// 失败:抛出异常
        /// </returns>
        public DataTable GetBaseInfoJG(char mdsType)
        {
            SQLHelper.SetOpenDBTime(Settings.Default.BaseInfoTime);
           
            SqlParameter parameterMdsType = new SqlParameter("@mdsType", SqlDbType.Char);
            parameterMdsType.Value = mdsType;

           
            SqlParameter[] parmsSelect = { parameterMdsType};

            return SQLHelper.ExecuteDataTable(SQL_SELECT_JG, parmsSelect);
        }

        /// <summary>
        /// 查询出的基础信息
        /// </summary>
        /// <param name="mdsType">事物类型(C中药,X西药,Z诊疗,H耗材)</param>
        /// <returns> 
        /// 成功:结果数据集
        /// 失败:抛出异常
        /// </returns>
        public DataTable GetBaseInfoFL(char mdsType)
        {
            SQLHelper.SetOpenDBTime(Settings.Default.BaseInfoTime);
           
            SqlParameter parameterMdsType = new SqlParameter("@mdsType", SqlDbType.Char);
            parameterMdsType.Value = mdsType;

            
            SqlParameter[] parmsSelect = { parameterMdsType};

            // For 'X' or 'Z', the '000000' row written by Init is left out, so the table can be
            // empty even after Init has run.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_FL, parmsSelect);
        }

        /// <summary>
        /// 基础信息保存
        /// </summary>
        /// <param name="baseInfo">实体对象</param>
        /// <returns> 
        /// 成功:执行结果数 
        /// 失败:抛出异常
        /// </returns>
        public int Insert(BaseInfo baseInfo)
        {
            // The parameter types and sizes here (Char, and VarChar of 2, 8, 60 and 30) are the
            // same ones Update and Delete use for the same columns.
            SqlParameter pMdsType = new SqlParameter("@MdsType", SqlDbType.Char);
            pMdsType.Value = baseInfo.MdsType;

            SqlParameter pNodeType = new SqlParameter("@NodeType", SqlDbType.VarChar, 2);
            pNodeType.Value = baseInfo.NodeType;

            SqlParameter pCode = new SqlParameter("@Code", SqlDbType.VarChar, 8);
            pCode.Value = baseInfo.Code;

            SqlParameter pName = new SqlParameter("@Name", SqlDbType.VarChar, 60);
            pName.Value = baseInfo.Name;

            SqlParameter pChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 30);
            pChsCode.Value = baseInfo.ChsCode;

            SqlParameter[] parms = { pMdsType, pNodeType, pCode, pName, pChsCode };
            // Returns the affected-row count reported by SQLHelper; a successful single-row insert
            // reports 1.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, parms);
        }

        /// <summary>
        /// 修改基础信息
        /// </summary>
        /// <param name="baseInfo">实体对象</param>
        /// <returns> 
        /// 成功:执行结果数 
        /// 失败:抛出异常
        /// </returns>
        public int Update(BaseInfo baseInfo)
        {
            // The row is located by MdsType, NodeType and Code, and only Name and ChsCode are
            // changed. Changing a Code therefore takes a Delete followed by an Insert. If no row
            // matches, the count is 0 and no exception is raised.
            SqlParameter pMdsType = new SqlParameter("@MdsType", SqlDbType.Char);
            pMdsType.Value = baseInfo.MdsType;

            SqlParameter pNodeType = new SqlParameter("@NodeType", SqlDbType.VarChar, 2);
            pNodeType.Value = baseInfo.NodeType;

            SqlParameter pCode = new SqlParameter("@Code", SqlDbType.VarChar, 8);
            pCode.Value = baseInfo.Code;

            SqlParameter pName = new SqlParameter("@Name", SqlDbType.VarChar, 60);
            pName.Value = baseInfo.Name;

            SqlParameter pChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 30);
            pChsCode.Value = baseInfo.ChsCode;

            SqlParameter[] parms = { pMdsType, pNodeType, pCode, pName, pChsCode };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, parms);
        }

        /// <summary>
        /// 删除基础信息
        /// </summary>
        /// <param name="baseInfo">实体对象</param>
        /// <returns> 
        /// 成功:执行结果数 
        /// 失败:抛出异常
        /// </returns>
        public int Delete(BaseInfo baseInfo)
        {
            // Only the three key properties of baseInfo are read; Name and ChsCode are ignored.
            SqlParameter pMdsType = new SqlParameter("@MdsType", SqlDbType.Char);
            pMdsType.Value = baseInfo.MdsType;

            SqlParameter pNodeType = new SqlParameter("@NodeType", SqlDbType.VarChar, 2);
            pNodeType.Value = baseInfo.NodeType;

            SqlParameter pCode = new SqlParameter("@Code", SqlDbType.VarChar, 8);
            pCode.Value = baseInfo.Code;


            SqlParameter[] parms = { pMdsType, pNodeType, pCode };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, parms);
        }

        /// <summary>
        /// 删除全部基础信息
        /// </summary>
        /// <returns> 
        /// 成功:执行结果数 
        /// 失败:抛出异常
        /// </returns>
        public int Delete()
        {
            // Removes every row, including the rows Init wrote. Calling Init afterwards writes
            // those starter rows again.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL, null);
        }

        /// <summary>
        /// 获取最大Code
        /// </summary>
        /// <param name="mdsType">事物类型(C中药,X西药,Z诊疗,H耗材)</param>
        /// <param name="nodeType">基础信息类型</param>
        /// <returns> 
        /// 成功:结果数据集
        /// 失败:抛出异常
        /// </returns>
        public DataTable GetLastCode(char mdsType, string nodeType)
        {
            // The query casts Code to int before sorting, so "10" ranks above "9" even though a
            // text sort would put it lower. Every Code in the group must therefore convert to int.
            // The result has a single Code column and either one row or none when the group is
            // empty.
            SqlParameter parameterMdsType = new SqlParameter("@mdsType", SqlDbType.Char);
            parameterMdsType.Value = mdsType;

            SqlParameter parameterNodeType = new SqlParameter("@nodeType", SqlDbType.VarChar, 2);
            parameterNodeType.Value = nodeType;

            SqlParameter[] parmsSelect = { parameterMdsType, parameterNodeType };

            return SQLHelper.ExecuteDataTable(SQL_SELECT_LAST_ITEM, parmsSelect);
        }

        /// <summary>
        /// Returns true when at least one row in the group has exactly this Name, so duplicate
        /// names still give true.
        /// </summary>
        public bool IsExistName(char mdsType, string nodeType, string name)
        {
            SqlParameter parameterMdsType = new SqlParameter("@mdsType", SqlDbType.Char);
            parameterMdsType.Value = mdsType;

            SqlParameter parameterNodeType = new SqlParameter("@nodeType", SqlDbType.VarChar, 2);
            parameterNodeType.Value = nodeType;

            SqlParameter parameterName = new SqlParameter("@name", SqlDbType.VarChar, 60);
            parameterName.Value = name;

            SqlParameter[] parmsSelect = { parameterMdsType, parameterNodeType, parameterName };

            DataTable result = SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, parmsSelect);

            return result.Rows.Count > 0;
        }

        /// <summary>
        /// Returns the full rows whose presence IsExistName tests; an empty table means the name is
        /// not used in that group.
        /// </summary>
        public DataTable GetBaseInfo(char mdsType, string nodeType, string name)
        {
            SqlParameter parameterMdsType = new SqlParameter("@mdsType", SqlDbType.Char);
            parameterMdsType.Value = mdsType;

            SqlParameter parameterNodeType = new SqlParameter("@nodeType", SqlDbType.VarChar, 2);
            parameterNodeType.Value = nodeType;

            SqlParameter parameterName = new SqlParameter("@name", SqlDbType.VarChar, 60);
            parameterName.Value = name;

            SqlParameter[] parmsSelect = { parameterMdsType, parameterNodeType, parameterName };

            DataTable result = SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, parmsSelect);

            return result;
        }
    }
}
