/*
 * Reads and writes rows of the DictionaryMdc table through SQLHelper, returning DataTables for
 * queries and affected-row counts for changes. The select statements add display names for unit,
 * production factory and drug form, looked up in BaseInfo by scalar subqueries keyed on the stored
 * codes. Insert and Update share one parameter builder, so the same ten values feed both
 * statements, with No as the row key. GetDictionaryMdc also times its query and keeps the elapsed
 * whole seconds in the application settings, passing that value to SQLHelper.SetOpenDBTime.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DBUtility;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// Holds no instance state; every method builds its own parameters and runs one statement.
    /// </summary>
    public class DictionaryMdcDAL
    {
        /// <summary>
        /// Each BaseInfo subquery yields NULL when no code matches, and SQL Server fails the whole
        /// query if one yields more than one row. Newest rows come first because of the descending
        /// sort on No.
        /// </summary>
        const string SQL_SELECT_ALL = "SELECT    No,BarCode,Name,ChsCode,UnitCode,(select Name from BaseInfo " +
            " WHERE MdsType='X' AND NodeType='DW' and Code=UnitCode ) as Unit,LicenseTitle,Standards,ProductionFactoryCode,(select Name from BaseInfo " +
            " WHERE MdsType='X' AND NodeType='SC' and Code=ProductionFactoryCode) as ProductionFactory ,IsSysMdc," +
            "DrugFormCode,(select Name from BaseInfo " +
            " WHERE MdsType='X' AND NodeType='JX' and Code=DrugFormCode ) as DrugForm FROM DictionaryMdc order by No desc";

        /// <summary>
        /// Same columns as SQL_SELECT_ALL, limited to rows whose IsSysMdc bit is 0.
        /// </summary>
        const string SQL_SELECT_NEW = "SELECT    No,BarCode,Name,ChsCode,UnitCode,(select Name from BaseInfo " +
           " WHERE MdsType='X' AND NodeType='DW' and Code=UnitCode ) as Unit,LicenseTitle,Standards,ProductionFactoryCode,(select Name from BaseInfo " +
           " WHERE MdsType='X' AND NodeType='SC' and Code=ProductionFactoryCode) as ProductionFactory ,IsSysMdc,DrugFormCode,(select Name from BaseInfo " +
           " WHERE MdsType='X' AND NodeType='JX' and Code=DrugFormCode ) as DrugForm FROM DictionaryMdc where IsSysMdc=0  order by No desc";

        /// <summary>
        /// Prefix search: a row matches when either ChsCode or BarCode starts with the given text.
        /// Shorter names sort first, so typing a short code lists the closest names before longer
        /// variants.
        /// </summary>
        const string SQL_SELECT_CHS = "SELECT   No,BarCode,Name,ChsCode,UnitCode,(select Name from BaseInfo " +
            " WHERE MdsType='X' AND NodeType='DW' and Code=UnitCode ) as Unit,LicenseTitle,Standards,ProductionFactoryCode,(select Name from BaseInfo " +
            " WHERE MdsType='X' AND NodeType='SC' and Code=ProductionFactoryCode) as ProductionFactory ,IsSysMdc," +
            "DrugFormCode,(select Name from BaseInfo " +
            " WHERE MdsType='X' AND NodeType='JX' and Code=DrugFormCode ) as DrugForm " +
            " FROM DictionaryMdc WHERE ( ChsCode like @ChsCode + '%' or BarCode like @ChsCode + '%') " +
            " order by len(Name), Name ,ProductionFactoryCode";

        /// <summary>
        /// Exact barcode match; unlike the other selects it returns no DrugFormCode or DrugForm
        /// columns.
        /// </summary>
        const string SQL_SELECT_BARCODE = "SELECT  No,BarCode,Name,ChsCode,UnitCode,(select Name from BaseInfo " +
            " WHERE MdsType='X' AND NodeType='DW' and Code=UnitCode ) as Unit,LicenseTitle,Standards,ProductionFactoryCode,(select Name from BaseInfo " +
            " WHERE MdsType='X' AND NodeType='SC' and Code=ProductionFactoryCode) as ProductionFactory,IsSysMdc " +
            " FROM DictionaryMdc WHERE BarCode = @BarCode order by ProductionFactoryCode";

        /// <summary>
        /// Removes every row, including those with IsSysMdc set to 1.
        /// </summary>
        const string SQL_DELETE_ALL = "delete  from  DictionaryMdc  ";

        /// <summary>
        /// Matches on name, standards and factory code together. A parameter holding DBNull never
        /// matches, because = NULL is not true in SQL.
        /// </summary>
        const string SQL_SELECT_EXIST = "select * from DictionaryMdc where Name =@Name and Standards=@Standards and ProductionFactoryCode=@ProductionFactoryCode";

        /// <summary>
        /// No is supplied by the caller rather than generated here, so the caller must choose an
        /// unused number.
        /// </summary>
        const string SQL_INSERT = "INSERT INTO DictionaryMdc([No],BarCode,Name,ChsCode,UnitCode,LicenseTitle,Standards," +
                                    "ProductionFactoryCode,IsSysMdc,DrugFormCode) " +
                                    "VALUES(@No,@BarCode,@Name,@ChsCode,@UnitCode,@LicenseTitle,@Standards," +
                                    "@ProductionFactoryCode,@IsSysMdc,@DrugFormCode)";

        /// <summary>
        /// All columns except No are overwritten from the model; an unknown No updates nothing and
        /// returns 0.
        /// </summary>
        const string SQL_EDIT = "UPDATE  DictionaryMdc SET BarCode=@BarCode,Name=@Name,ChsCode=@ChsCode," +
                                "UnitCode=@UnitCode,LicenseTitle=@LicenseTitle,Standards=@Standards,ProductionFactoryCode=@ProductionFactoryCode," +
                                "IsSysMdc=@IsSysMdc ,DrugFormCode=@DrugFormCode WHERE ([No]=@No)";

        /// <summary>
        /// The id is formatted into the text as an integer literal.
        /// </summary>
        const string SQL_DELETE = "DELETE  DictionaryMdc  WHERE  ([No]={0})";

        /// <summary>
        /// The isnull call makes an empty table return one row with MaxNo 0 instead of NULL.
        /// </summary>
        const string SQL_SELECT_MAX_NO = "SELECT  isnull(max(No),0) as MaxNo  FROM DictionaryMdc ";

        private SqlParameter[] GetParamArr(DictionaryMdc dictionaryMdc)
        {
            #region ::组装参数
            SqlParameter spNo = new SqlParameter("@No", SqlDbType.Int);//药品编号
            spNo.Value = dictionaryMdc.No;

            SqlParameter spBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            spBarCode.Value = dictionaryMdc.BarCode;

            SqlParameter spName = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            spName.Value = dictionaryMdc.Name;

            SqlParameter spChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            spChsCode.Value = dictionaryMdc.ChsCode;

            SqlParameter spUnitCode = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            spUnitCode.Value = dictionaryMdc.UnitCode;

            SqlParameter spLicenseTitle = new SqlParameter("@LicenseTitle", SqlDbType.VarChar, 60);
            spLicenseTitle.Value = dictionaryMdc.LicenseTitle;

            SqlParameter spStandards = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            spStandards.Value = dictionaryMdc.Standards;

            SqlParameter spProductionFactoryCode = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
            spProductionFactoryCode.Value = dictionaryMdc.ProductionFactoryCode;

            SqlParameter spIsSysMdc = new SqlParameter("@IsSysMdc", SqlDbType.Bit);
            spIsSysMdc.Value = dictionaryMdc.IsSysMdc; // 0 表示用户自定义的, 1表示系统自带的

            SqlParameter spDrugFormCode = new SqlParameter("@DrugFormCode", SqlDbType.VarChar, 8);
            spDrugFormCode.Value = dictionaryMdc.DrugFormCode;

            // Binding is by parameter name, so the order of this array does not have to follow the
            // column order in the SQL.
            SqlParameter[] spArr ={ spNo,spBarCode, spName, spChsCode,spUnitCode, spLicenseTitle,
                                  spStandards, spProductionFactoryCode,  spIsSysMdc,spDrugFormCode};

            return spArr;
            #endregion
        }

        //检测药品是否已存在
        public DataTable IsExistDictionaryMdc(string name, string standards, string productionFactoryCode)
        {
            SqlParameter spName = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            spName.Value = name;

            SqlParameter spStandards = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            spStandards.Value = standards;

            SqlParameter spProductionFactoryCode = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
            spProductionFactoryCode.Value = productionFactoryCode;

            SqlParameter[] spArr = { spName, spStandards, spProductionFactoryCode };
            // Returns the matching rows; an empty table means no match.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_EXIST, spArr);
        }
        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns></returns>
        public DataTable GetDictionaryMdc()
        {
            
            #region ::即时保存打开数据库的响应时间
            //即时保存打开数据库的响应时间。(在此业务逻辑层即时保存，只需要在此业务逻辑层设置一次下接层所有方法即可打开数据库时统计)
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.DictionaryMdcTime);
            //开始时间：
            DateTime start = DateTime.Now;
            #endregion
            
            // A null-cast parameter array is passed so the overload taking SqlParameter[] is
            // chosen.
            DataTable info = SQLHelper.ExecuteDataTable(SQL_SELECT_ALL, (SqlParameter[])null);
            //打开的结束时刻。服务器接收到请求并返回结果到客户端
            TimeSpan ts = DateTime.Now - start;
            //相差的时间：
            int serverTime = Convert.ToInt32(ts.TotalSeconds);
            // The stored seconds are replaced only when they fall outside [serverTime, serverTime
            // + 1]. Example: measured 2.4 s rounds to 2; a stored 3 stays, while a stored 4 or 1
            // is replaced by 2. Convert.ToInt32 rounds half to even, so 2.5 s gives 2.
            if (Properties.Settings.Default.DictionaryMdcTime < serverTime
                    || Properties.Settings.Default.DictionaryMdcTime > serverTime + 1)
            {
                // Save writes the setting so the value survives a restart.
                Properties.Settings.Default.DictionaryMdcTime = serverTime;
                Properties.Settings.Default.Save();
                // Passes the updated value on after it has been saved.
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.DictionaryMdcTime);
            }
            // The table is returned whether or not the timing setting changed.
            return info;
        }
        /// <summary>
        /// 获取新增的药品：IsSysMdc=0
        /// </summary>
        /// <returns></returns>
        public DataTable GetNewDictionaryMdc()
        {
            // IsSysMdc=0 marks entries the user added, per the parameter comment above.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_NEW, (SqlParameter[])null);
        }
        /// <summary>
        /// 获取药品最大编号
        /// </summary>
        /// <returns>药品最大编号</returns>
        public DataTable GetDictionaryMdcMaxNo()
        {
            // Read the value from column MaxNo of the single returned row.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAX_NO, (SqlParameter[])null);
        }
        /// <summary>
        /// 更新，修改
        /// </summary>
        /// <param name="dictionaryMdc">药品</param>
        /// <returns></returns>
        public int Update(DictionaryMdc dictionaryMdc)
        {
            // Returns the number of rows the update changed.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, DictionaryMdcDAL.SQL_EDIT, this.GetParamArr(dictionaryMdc));
        }



        /// <summary>
        /// 插入,新增
        /// </summary>
        /// <param name="dictionaryMdc">药品</param>
        /// <returns></returns> 
        public int Insert(DictionaryMdc dictionaryMdc)
        {
            // Returns the number of inserted rows.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, DictionaryMdcDAL.SQL_INSERT, this.GetParamArr(dictionaryMdc));
        }

        /// <summary>
        /// 删除某条记录
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public int Delete(int id)
        {
            // The value is an int, so the formatted text can only be a number.
            string sql = string.Format(DictionaryMdcDAL.SQL_DELETE, id);
            return SQLHelper.ExecuteNonQuery(CommandType.Text, sql, (SqlParameter[])null);
        }


        /// <summary>
        /// 依据药品的助记码chsCode查询
        /// </summary>
        /// <param name="chsCode"></param>
        /// <returns></returns>
        public DataTable GetDictionaryMdcByChsCode(string chsCode)
        {
            SqlParameter spChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 30);
            // A null code becomes an empty string, and the pattern '' + '%' then matches every row
            // whose ChsCode or BarCode is not NULL.
            spChsCode.Value = (object)chsCode ?? string.Empty;
            return SQLHelper.ExecuteDataTable(DictionaryMdcDAL.SQL_SELECT_CHS, new SqlParameter[] { spChsCode });
        }

        /// <summary>
        /// 依据药品的barCode查询
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public DataTable GetDictionaryMdcByBarCode(string barCode)
        {
            SqlParameter spBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            // A null barcode becomes an empty string, which matches only rows whose BarCode is
            // exactly empty.
            spBarCode.Value = (object)barCode ?? string.Empty;
            return SQLHelper.ExecuteDataTable(DictionaryMdcDAL.SQL_SELECT_BARCODE, new SqlParameter[] { spBarCode });
        }


        /// <summary>
        /// 删除所有
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            // Returns the count of deleted rows; 0 when the table was already empty.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL, (SqlParameter[])null);
        }
    }
}
