/*
 * Reads and writes the InterPlan table through SQLHelper using parameterized statements. Every
 * row-returning query has the same column shape: code columns are turned into names by subqueries
 * on BaseInfo with MdsType 'X', and InDate comes back as text. The queries differ only in their
 * filter (type code, supply factory code, blank supply factory, or ChsCode prefix) and in their
 * ordering. Inserts and updates share the parameter set built by GetParameterArr. Rows carry no
 * ID, so single-row updates, deletes and the existence check find a row by its BarCode and Name
 * pair. GetInterPlan() times its own full read and saves the duration in the InterPlanTime
 * setting, which both GetInterPlan overloads hand to SQLHelper.SetOpenDBTime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using CalmeVik.BRIMETEC.DBUtility;
using System.Xml.Serialization;

using CalmeVik.BRIMETEC.Model;
using System.Data.Common;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// In every SELECT here, each scalar subquery takes the Name of the BaseInfo row whose NodeType
    /// fits the column: FL for Type, DW for Unit, SC for ProductionFactory, GY for SupplyFactory
    /// and JX for DrugForm. The subquery yields NULL when no row matches, and SQL Server rejects
    /// the whole statement if one lookup matches more than one BaseInfo row. The raw code columns
    /// are returned as well, so callers get both the names and the codes.
    /// </summary>
    public class InterPlanDAL
    {
        /// <summary>
        /// 查询当前InterPlanDAL表所有记录
        /// </summary>
        private const string SQL_SELECT_ALL = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InterPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InterPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InterPlan.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InterPlan.SupplyFactoryCode)) as SupplyFactory,
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode, Worker,
                                                        BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode
                                                        FROM InterPlan order by TypeCode";


        /// <summary>
        /// 按供应商查询InterPlanDAL表记录
        /// </summary>
        private const string SQL_SELECT_ALL_SF = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InterPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InterPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InterPlan.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InterPlan.SupplyFactoryCode)) as SupplyFactory,
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,Worker,
                                                        BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode
                                                        FROM InterPlan where SupplyFactoryCode=@SupplyFactoryCode order by TypeCode";

        /// <summary>
        /// 查询供应商没有填写的目录
        /// </summary>
        private const string SQL_SELECT_ALL_SF_NULL = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InterPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InterPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InterPlan.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InterPlan.SupplyFactoryCode)) as SupplyFactory,
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,Worker,
                                                        BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode
                                                        FROM InterPlan where SupplyFactoryCode='' or SupplyFactoryCode is null  order by TypeCode";

        /// <summary>
        /// 查询分类code下所有记录
        /// </summary>
        private const string SQL_SELECT_ITEM = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InterPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InterPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InterPlan.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InterPlan.SupplyFactoryCode)) as SupplyFactory,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,Worker,                                                       
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode
                                                     FROM InterPlan WHERE TypeCode=@TypeCode";
        /// <summary>
        /// 查询分类code下所有记录 按供应商SupplyFactoryCode筛选
        /// </summary>
        private const string SQL_SELECT_ITEM_SF = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InterPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InterPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InterPlan.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InterPlan.SupplyFactoryCode)) as SupplyFactory,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode, Worker,                                                       
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode
                                                     FROM InterPlan WHERE TypeCode=@TypeCode and SupplyFactoryCode=@SupplyFactoryCode";
        /// <summary>
        /// 查询分类code下供应商字段为空的记录 按供应商SupplyFactoryCode筛选 SupplyFactoryCode=''
        /// </summary>
        private const string SQL_SELECT_ITEM_SF_NULL = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InterPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InterPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InterPlan.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InterPlan.SupplyFactoryCode)) as SupplyFactory,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,   Worker,                                                     
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode
                                                     FROM InterPlan WHERE TypeCode=@TypeCode and (SupplyFactoryCode='' or SupplyFactoryCode is null )";



        /// <summary>
        /// 修改规则表的记录
        /// </summary>
        private const string SQL_EDIT_EXIST = @"UPDATE  InterPlan SET TypeCode=@TypeCode ,ChsCode=@ChsCode,Price=@Price,[Count]=@Count,
                                               UnitCode=@UnitCode,LicenseTitle=@LicenseTitle,Standards=@Standards,ProductionFactoryCode=@ProductionFactoryCode,SupplyFactoryCode=@SupplyFactoryCode,InDate=@InDate,DrugFormCode=@DrugFormCode,Worker=@Worker ,
                                               BarCode=@BarCode , Name=@Name
                                              WHERE (BarCode=@OldBarCode AND Name=@OldName)";

        /// <summary>
        /// 修改规则表的记录
        /// </summary>
        private const string SQL_EDIT = @"UPDATE  InterPlan SET TypeCode=@TypeCode ,ChsCode=@ChsCode,Price=@Price,Count=@Count,
                                               UnitCode=@UnitCode,LicenseTitle=@LicenseTitle,Standards=@Standards,ProductionFactoryCode=@ProductionFactoryCode,SupplyFactoryCode=@SupplyFactoryCode,InDate=@InDate,DrugFormCode=@DrugFormCode,Worker=@Worker
                                              WHERE (BarCode=@BarCode AND Name=@Name)";

        /// <summary>
        /// 插入规则表记录
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO InterPlan(BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,InDate,DrugFormCode,Worker) 
                                                                VALUES(@BarCode,@TypeCode ,@ChsCode,@Price,@Count,@Name,@UnitCode,@LicenseTitle,@Standards,@ProductionFactoryCode,@SupplyFactoryCode,@InDate,@DrugFormCode,@Worker)";

        /// <summary>
        /// 删除一条记录
        /// </summary>
        private const string SQL_DELETE_CODE = @"DELETE  InterPlan  WHERE (BarCode=@BarCode AND Name=@Name)";

        /// <summary>
        /// 删除全部记录
        /// </summary>
        private const string SQL_DELETE = @"truncate table  InterPlan";

        /// <summary>
        /// 判断名称是否已经存在
        /// </summary>
        private const string SQL_SELECT_NAME = @"SELECT * FROM InterPlan  WHERE (BarCode=@BarCode AND Name=@Name)";

        /// <summary>
        /// 通过化学编码查询数据
        /// </summary>
        private const string SQL_SELECT_CHSCODE = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InterPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InterPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InterPlan.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InterPlan.SupplyFactoryCode)) as SupplyFactory,
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,Worker,
                                                    BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode
                                                    FROM InterPlan  WHERE (ChsCode like @ChsCode + '%') order by len(Name),Name";


        /// <summary>
        /// 按化学编码查询
        /// </summary>
        /// <param name="chsCode">化学编码</param>
        /// <returns>化学编码对应所有记录</returns>
        public DataTable GetInterPlanByChsCode(string chsCode)
        {
            // SQL_SELECT_CHSCODE appends '%' to this value, so ChsCode is matched as a prefix. A
            // null argument becomes an empty string, which turns the pattern into '%' and matches
            // every row whose ChsCode is not NULL. The parameter is declared VarChar(20), the same
            // width GetParameterArr uses when writing ChsCode.
            SqlParameter parameter_0 = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            parameter_0.Value = chsCode ?? string.Empty;
            SqlParameter[] arrParameters = { parameter_0 };
            // Rows are ordered by the length of Name first and then by Name. Any three-letter name
            // therefore comes before any four-letter name, whatever its letters. This method does
            // not call SetOpenDBTime.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHSCODE, arrParameters);
        }

        /// <summary>
        /// 查询当前InterPlanDAL表所有记录
        /// </summary>
        /// <returns>当前InterPlanDAL表所有记录 形成的DataTable</returns>
        public DataTable GetInterPlan()
        {
            // Hands SQLHelper the duration stored by the last full read before this query runs, so
            // the value in effect always comes from an earlier measured run.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.InterPlanTime);
            // The measurement is wall-clock time around ExecuteDataTable, so it covers everything
            // that call does, not just the server's work.
            DateTime dataTimeStart = DateTime.Now;
            DataTable retDT = SQLHelper.ExecuteDataTable(SQL_SELECT_ALL, null);
            TimeSpan ts = DateTime.Now - dataTimeStart;
            // Convert.ToInt32 rounds TotalSeconds to the nearest whole second, and exact halves go
            // to the even number: 2.4 s gives 2, 2.6 s gives 3, and 2.5 s gives 2.
            int dataTimeSpan = Convert.ToInt32(ts.TotalSeconds);

            // The stored value is kept only when it equals the measured seconds or the measured
            // seconds plus one. Otherwise it is replaced. For example, a stored 3 with a measured
            // 4 is replaced because it is too low. A stored 5 with a measured 3 is replaced
            // because 5 > 4. A stored 4 with a measured 3 is kept. The single '|' evaluates both
            // sides, which is harmless here because neither side has side effects.
            if (Properties.Settings.Default.InterPlanTime < dataTimeSpan | Properties.Settings.Default.InterPlanTime > (dataTimeSpan + 1))
            {
                // Settings.Save persists the new value, so later runs and GetInterPlan(typeCode)
                // start from it. It is also passed straight back to SQLHelper, so any query that
                // follows in this run uses it without waiting for a restart.
                Properties.Settings.Default.InterPlanTime = dataTimeSpan;
                Properties.Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.InterPlanTime);                
            }

            // The table is returned the same way whether or not the setting changed.
            return retDT;
        }
        /// <summary>
        /// 查询分类code下所有记录
        /// </summary>
        /// <param name="typeCode">分类code</param>
        /// <returns>当前typeCode分类下所有记录 形成的DataTable</returns>
        public DataTable GetInterPlan(string typeCode)
        {
            // Uses the duration last stored by GetInterPlan() but never measures or updates it.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.InterPlanTime);
            // TypeCode is declared VarChar(8), the same width GetParameterArr uses when writing.
            // SQL_SELECT_ITEM has no ORDER BY, so rows come back in whatever order the server
            // chooses.
            SqlParameter parameter_0 = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            parameter_0.Value = typeCode;
            SqlParameter[] arrParameters = { parameter_0 };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM, arrParameters);
        }
        /// <summary>
        /// 查询数据库供应商字段为Null的目录
        /// </summary>
        /// <returns>数据库药品目录表当前供应商code="" 的所有记录</returns>
        public DataTable GetInterPlanBySFNull()
        {
             
            // Takes no parameters and does not call SetOpenDBTime. It returns the rows whose
            // SupplyFactoryCode is an empty string or NULL, ordered by TypeCode, which together
            // cover the rows that GetInterPlanBySF(string) cannot reach with its '=' comparison.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ALL_SF_NULL, null);
        }
        /// <summary>
        /// 按原条码和名称修改一条记录
        /// </summary>
        /// <param name="interPlan">修改后的记录</param>
        /// <param name="barCode">原条码</param>
        /// <param name="name">原名称</param>
        /// <returns>受影响行数</returns>
        public int Update( InterPlan interPlan, string barCode, string name)
        {
            // Starts from the 14 record parameters. Their @BarCode and @Name hold the new values
            // that SQL_EDIT_EXIST writes, and the two parameters added below hold the old pair
            // that finds the row.
            List<SqlParameter> parameters = new List<SqlParameter>(GetParameterArr(interPlan));
            SqlParameter parameter_old0 = new SqlParameter("@OldBarCode", SqlDbType.VarChar, 30);
            // A null old key becomes an empty string. Such a call therefore matches only rows
            // stored with an empty BarCode or Name, never rows holding NULL.
            parameter_old0.Value = barCode ?? string.Empty;
            SqlParameter parameter_old1 = new SqlParameter("@OldName", SqlDbType.VarChar, 40);
            parameter_old1.Value = name ?? string.Empty;
            parameters.Add(parameter_old0);
            parameters.Add(parameter_old1);
            // Returns how many rows had the old BarCode and Name, or 0 if none did. Nothing here
            // checks whether the new pair is already used by another row.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_EXIST, parameters.ToArray());
        }

        /// <summary>
        /// 查询数据库供应商字段为Null的目录
        /// </summary>
        /// <param name="typeCode">分类code</param>
        /// <returns>数据库药品目录表当前分类下供应商code="" 的所有记录</returns>
        public DataTable GetInterPlanBySFNull(string typeCode)
        {
            // A row must match the type code and have an empty or NULL SupplyFactoryCode. The
            // result has no ORDER BY, unlike the parameterless overload, which sorts by TypeCode.
            SqlParameter parameter_0 = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            parameter_0.Value = typeCode;
            SqlParameter[] arrParameters = { parameter_0 };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM_SF_NULL, arrParameters);
        }

        /// <summary>
        /// 查询数据库药品目录表通过供应商筛选的所有记录
        /// </summary>
        /// <param name="supplyFactoryCode">供应商code</param>
        /// <returns>数据库药品目录表"supplyFactoryCode"供应商code的所有记录</returns>
        public DataTable GetInterPlanBySF(string supplyFactoryCode)
        {
            // A null code becomes an empty string. SQL_SELECT_ALL_SF compares with '=', so that
            // value matches rows whose SupplyFactoryCode is '' but not rows holding NULL. Results
            // are ordered by TypeCode.
            SqlParameter parameter_0 = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            parameter_0.Value = supplyFactoryCode ?? string.Empty;
            SqlParameter[] arrParameters = { parameter_0 };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ALL_SF, arrParameters);
        }
        /// <summary>
        ///查询分类code下供应商code下所有记录 按供应商SupplyFactoryCode筛选查询数据库药品目录
        /// </summary>
        /// <param name="typeCode">分类code</param>
        /// <param name="supplyFactoryCode">供应商code</param>
        /// <returns>数据库药品目录表"supplyFactoryCode"供应商code和"typeCode"分类下的的所有记录</returns>
        public DataTable GetInterPlanBySF(string typeCode, string supplyFactoryCode)
        {
            // Both codes are passed unchanged, each declared VarChar(8), and a row must match
            // both. SQL_SELECT_ITEM_SF has no ORDER BY.
            SqlParameter parameter_0 = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            parameter_0.Value = typeCode;

            SqlParameter parameter_1 = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            parameter_1.Value = supplyFactoryCode;
            SqlParameter[] arrParameters = { parameter_0, parameter_1 };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM_SF, arrParameters);
        }

        /// <summary>
        /// 获取插入或修改参数
        /// </summary>
        /// <param name="interPlan">InterPlanDAL表对应类型实例</param>
        /// <returns>参数数组</returns>
        private SqlParameter[] GetParameterArr(InterPlan interPlan)
        {
            // Builds the named parameters shared by Insert and both Update overloads. SqlClient
            // binds parameters by name, so their order in the array need not follow the column
            // order in the SQL text.
            SqlParameter parameter_0 = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            parameter_0.Value = interPlan.TypeCode;
            SqlParameter parameter_1 = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            parameter_1.Value = interPlan.ChsCode;
            // Price is sent as SQL float, which is a double, and Count as int. The other codes and
            // texts are sent as VarChar with the widths declared here.
            SqlParameter parameter_2 = new SqlParameter("@Price", SqlDbType.Float);
            parameter_2.Value = interPlan.Price;
            SqlParameter parameter_3 = new SqlParameter("@Count", SqlDbType.Int);
            parameter_3.Value = interPlan.Count;
            SqlParameter parameter_4 = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            parameter_4.Value = interPlan.Name;
            SqlParameter parameter_5 = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            parameter_5.Value = interPlan.UnitCode;
            SqlParameter parameter_6 = new SqlParameter("@LicenseTitle", SqlDbType.VarChar, 60);
            parameter_6.Value = interPlan.LicenseTitle;
            SqlParameter parameter_7 = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            parameter_7.Value = interPlan.Standards;
            SqlParameter parameter_8 = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
            parameter_8.Value = interPlan.ProductionFactoryCode;
            SqlParameter parameter_9 = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            parameter_9.Value = interPlan.SupplyFactoryCode;
            // InDate is sent as SQL datetime. The SELECT statements show the datetime type's
            // minimum value as an empty string and show any other value as year-month-day text
            // without zero padding.
            SqlParameter parameter_11 = new SqlParameter("@InDate", SqlDbType.DateTime);
            parameter_11.Value = interPlan.InDate;
            // BarCode and Name together identify a row for SQL_EDIT, SQL_DELETE_CODE and
            // SQL_SELECT_NAME. Their widths here (30 and 40) match those used by Delete(barCode,
            // name), IsExistName and the old-key parameters of Update.
            SqlParameter parameter_12 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter_12.Value = interPlan.BarCode;
            SqlParameter parameter_13 = new SqlParameter("@DrugFormCode", SqlDbType.VarChar, 8);
            parameter_13.Value = interPlan.DrugFormCode;
            SqlParameter parameter_14 = new SqlParameter("@Worker", SqlDbType.VarChar, 20);
            parameter_14.Value = interPlan.Worker;

            // Holds 14 parameters, one for each InterPlan column written by SQL_INSERT. SQL_EDIT
            // uses all of them, with @BarCode and @Name appearing only in its WHERE clause.
            // Update(interPlan, barCode, name) adds its two old-key parameters to this set.
            SqlParameter[] arrParameters = { parameter_0, parameter_1, parameter_2, parameter_3, parameter_4, parameter_5,
                                             parameter_6, parameter_7, parameter_8, parameter_9, parameter_11, parameter_12,parameter_13,parameter_14};
            return arrParameters;
        }

        /// <summary>
        /// 插入规则表记录
        /// </summary>
        /// <param name="interPlan">InterPlanDAL表对应类型实例</param>
        /// <returns>受影响行数</returns>
        public int Insert(InterPlan interPlan)
        {
            // Inserts the record as given. Nothing here checks whether its BarCode and Name pair
            // already exists, and IsExistName is the method that answers that question.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParameterArr(interPlan));
        }

        /// <summary>
        /// 修改规则表的一条记录
        /// </summary>
        /// <param name="interPlan">InterPlanDAL表对应类型实例</param>
        /// <returns>受影响行数</returns>
        public int Update(InterPlan interPlan)
        {
            // Matches on the record's own BarCode and Name, so this overload can never change
            // either of them. Changing them requires Update(interPlan, barCode, name). Returns 0
            // when no row has that pair.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParameterArr(interPlan));
        }


        //目录调整 可能有新的药品加入 去掉了ID 用条码 和名字来控制唯一性

        /// <summary>
        /// 删除当前InterPlanDAL全部记录
        /// </summary>
        /// <returns>受影响行数</returns>
        public int Delete()
        {
            // TRUNCATE TABLE empties InterPlan in one statement, with no filter and no parameters.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        /// <summary>
        ///删除一条记录
        /// </summary>
        /// <param name="barCode">条码</param>
        /// <param name="name">条码名称</param>
        /// <returns>受影响行数</returns>
        public int Delete(string barCode, string name)
        {
            // Removes every row holding exactly this BarCode and Name. Both values are passed as
            // given, with the same widths as in GetParameterArr.
            SqlParameter parameter_0 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter_0.Value = barCode;
            SqlParameter parameter_1 = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            parameter_1.Value = name;
            SqlParameter[] arrParameters = { parameter_0, parameter_1 };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_CODE, arrParameters);
        }

        /// <summary>
        /// 判断条码和名称是否已经存在
        /// </summary>
        /// <param name="barCode">条码</param>
        /// <param name="name">条码名称</param>
        /// <returns>记录是否存在</returns>
        public bool IsExistName(string barCode, string name)
        {
            // Uses the same pair and widths as Delete(barCode, name). Whole rows are fetched only
            // so they can be counted.
            SqlParameter parameter_0 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter_0.Value = barCode;
            SqlParameter parameter_1 = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            parameter_1.Value = name;
            SqlParameter[] arrParameters = { parameter_0, parameter_1 };
            DataTable retDT = SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, arrParameters);
            // True when one or more rows share the pair, and false when there are none.
            return retDT.Rows.Count > 0;
        }

    }
}
