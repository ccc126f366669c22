/*
 * Reads and writes rows of the InterChsPlan table through SQLHelper, with one constant SQL text
 * per operation. Every read returns a DataTable in which Type, Unit, ProductionArea and
 * SupplyFactory are looked up in BaseInfo (MdsType 'Z') by correlated subqueries and InDate comes
 * back as text; the reads differ only in their filter on TypeCode, SupplyFactoryCode or a ChsCode
 * prefix. Insert and both Update overloads share GetParameterArr, and single-row writes, deletes
 * and IsExistName identify a row by its ChsMdcID and Name pair. GetInterChsPlan() also times the
 * full read and keeps that figure in application settings for SQLHelper.SetOpenDBTime.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using CalmeVik.BRIMETEC.DBUtility;  //SQLHelper的命名空间
using CalmeVik.BRIMETEC.Model;
namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 数据层 - 区域药剂执行计划(InterChsPlan)
    /// </summary>
    public class InterChsPlanDAL
    {
        #region 具体操作
        #region 1.目录分类，药物查询
        /// <summary>
        /// 查询数据(全部),目录分类，药物查询，关键字查询
        /// </summary>
        private const string SQL_SELECT_ALL = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InterChsPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InterChsPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InterChsPlan.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InterChsPlan.SupplyFactoryCode)) as SupplyFactory,
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,Worker,SupplyFactoryCode
                                                        FROM InterChsPlan order by TypeCode";

        #region 供应商
        /// <summary>
        /// 查询数据(全部),目录分类，药物查询，供应商
        /// </summary>
        private const string SQL_SELECT_ALL_SF = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InterChsPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InterChsPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InterChsPlan.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InterChsPlan.SupplyFactoryCode)) as SupplyFactory,
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,Worker,SupplyFactoryCode
                                                        FROM InterChsPlan where SupplyFactoryCode=@SupplyFactoryCode  order by TypeCode";

        /// <summary>
        /// 查询数据(全部),目录分类，药物查询，无供应商
        /// </summary>
        private const string SQL_SELECT_ALL_SF_NULL = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InterChsPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InterChsPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InterChsPlan.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InterChsPlan.SupplyFactoryCode)) as SupplyFactory,
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,Worker,SupplyFactoryCode
                                                        FROM InterChsPlan where SupplyFactoryCode='' or SupplyFactoryCode is null   order by TypeCode";


        #endregion

        /// <summary>
        /// Same columns as SQL_SELECT_ALL, filtered to one TypeCode and with no ORDER BY, so row
        /// order is left to the server. In every read a code with no BaseInfo match yields NULL for
        /// its name column, and more than one matching BaseInfo row makes SQL Server fail the whole
        /// query, so each Code must be unique per MdsType and NodeType. InDate equal to the
        /// sentinel literal becomes an empty string; other dates become year-month-day without zero
        /// padding, so month 3 day 5 reads as "-3-5" after the year.
        /// </summary>
        private const string SQL_SELECT_ITEM = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InterChsPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InterChsPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InterChsPlan.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InterChsPlan.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,Worker,SupplyFactoryCode
                                                     FROM InterChsPlan WHERE TypeCode=@TypeCode";
        /// <summary>
        /// 根据供应商查询单条数据
        /// </summary>
        private const string SQL_SELECT_ITEM_SF = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InterChsPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InterChsPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InterChsPlan.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InterChsPlan.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,Worker,SupplyFactoryCode
                                                     FROM InterChsPlan WHERE TypeCode=@TypeCode and SupplyFactoryCode=@SupplyFactoryCode";
        /// <summary>
        /// 根据供应商查询单条数据,无供应商
        /// </summary>
        private const string SQL_SELECT_ITEM_SF_NULL = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InterChsPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InterChsPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InterChsPlan.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InterChsPlan.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,Worker,SupplyFactoryCode
                                                     FROM InterChsPlan WHERE TypeCode=@TypeCode and (SupplyFactoryCode='' or SupplyFactoryCode is null )";

        /// <summary>
        /// 编辑数据
        /// </summary>
        private const string SQL_EDIT_EXIST = @"UPDATE  InterChsPlan SET TypeCode=@TypeCode ,ChsCode=@ChsCode,Price=@Price,[Count]=@Count,
                                               UnitCode=@UnitCode,Standards=@Standards,ProductionAreaCode=@ProductionAreaCode,SupplyFactoryCode=@SupplyFactoryCode,InDate=@InDate,Worker=@Worker,
                                               ChsMdcID=@ChsMdcID , Name=@Name
                                              WHERE (ChsMdcID=@OldChsMdcID AND Name=@OldName)";
        /// <summary>
        /// 编辑数据
        /// </summary>
        private const string SQL_EDIT = @"UPDATE  InterChsPlan SET TypeCode=@TypeCode ,ChsCode=@ChsCode,Price=@Price,Count=@Count,Worker=@Worker,
                                               UnitCode=@UnitCode,Standards=@Standards,ProductionAreaCode=@ProductionAreaCode,SupplyFactoryCode=@SupplyFactoryCode,InDate=@InDate
                                              WHERE (ChsMdcID=@ChsMdcID AND Name=@Name)";
        /// <summary>
        /// 插入一条数据
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO  InterChsPlan(ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,InDate,Worker) 
                                                                VALUES(@ChsMdcID,@TypeCode ,@ChsCode,@Price,@Count,@Name,@UnitCode,@Standards,@ProductionAreaCode,@SupplyFactoryCode,@InDate,@Worker)";


        /// <summary>
        /// 根据主键删除
        /// </summary>
        private const string SQL_DELETE_ID = "DELETE  InterChsPlan  WHERE (ChsMdcID=@ChsMdcID AND Name=@Name)";
        /// <summary>
        /// 批量删除数据
        /// </summary>
        private const string SQL_DELETE = "truncate table  InterChsPlan";

        /// <summary>
        /// 检测是否存在
        /// </summary>
        private const string SQL_SELECT_NAME = @"SELECT * FROM InterChsPlan  WHERE (ChsMdcID=@ChsMdcID AND Name=@Name)";
        #endregion

        //
        //外观查询
        //
        #region 外观查询

        /// <summary>
        /// 查询数据(全部)
        /// </summary>
        private const string SQL_SELECT_CHSCODE = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InterChsPlan.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InterChsPlan.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InterChsPlan.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InterChsPlan.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                        ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,Worker,SupplyFactoryCode
                                                    FROM InterChsPlan  WHERE (ChsCode like @ChsCode + '%' ) order by len(Name), Name";



        #endregion

        
        /// <summary>
        /// 写入数据
        /// </summary>
        public int Update(InterChsPlan interPlan,string id,string name)
        {

            // Renaming update: SQL_EDIT_EXIST finds the row by the old key passed in id and name,
            // then overwrites every column, ChsMdcID and Name included, with the values in
            // interPlan. The result is the number of rows changed, 0 when no row has that old key.
            int result = 0;
            // Copies the twelve shared parameters into a list so the two old-key parameters can be
            // appended; each call builds fresh SqlParameter objects, so nothing is reused across
            // commands.
            List<SqlParameter> parameters = new List<SqlParameter>(GetParameterArr(interPlan));
            SqlParameter oldId = new SqlParameter("@OldChsMdcID", SqlDbType.VarChar);
            // A null key becomes an empty string because a SqlParameter whose Value is null counts
            // as not supplied and the command fails; = '' then matches only rows whose ChsMdcID is
            // empty, never rows where it is NULL.
            oldId.Value = id ?? string.Empty;
            SqlParameter oldName = new SqlParameter("@OldName", SqlDbType.VarChar);
            oldName.Value = name ?? string.Empty;
            parameters.Add(oldId);
            parameters.Add(oldName);
            result = SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_EXIST, parameters.ToArray());

            return result;
        }

        /// <summary>
        /// Prefix search on ChsCode: the query appends '%' to the parameter, so "AB" matches "AB"
        /// and "ABC" but not "XAB", and an empty or null argument matches every row with a non-null
        /// ChsCode. Any % or _ inside chsCode also acts as a LIKE wildcard. Results sort by name
        /// length and then by name, so "Ab" comes before "Abc".
        /// </summary>
        public DataTable GetInterChsPlanByChsCode(string chsCode)
        {
            DataTable dt = new DataTable();
            SqlParameter code = new SqlParameter("@ChsCode", SqlDbType.VarChar);
            code.Value = chsCode ?? string.Empty;
            SqlParameter[] parameters = { code };
            dt = SQLHelper.ExecuteDataTable(SQL_SELECT_CHSCODE, parameters);
            return dt;

        }
        /// <summary>
        /// 查询供货商为null的数据
        /// </summary>
        public DataTable GetInterChsPlanBySFNull()
        {
            // Rows with no supplier: SQL_SELECT_ALL_SF_NULL accepts both an empty-string and a
            // NULL SupplyFactoryCode and orders by TypeCode; the query has no parameters, hence
            // null.
            DataTable dt = new DataTable();
            dt = SQLHelper.ExecuteDataTable(SQL_SELECT_ALL_SF_NULL, null);
            return dt;
        }
        /// <summary>
        /// 根据大类型，查询供货商为null的数据
        /// </summary>
        public DataTable GetInterChsPlanBySFNull(string typeCode)
        {
            // The same no-supplier filter narrowed to one TypeCode; the declared size of 8 limits
            // what is sent, so a longer typeCode reaches the server as its first 8 characters.
            DataTable dt = new DataTable();
            SqlParameter operNO = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            operNO.Value = typeCode;
            SqlParameter[] parameters = { operNO };
            dt = SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM_SF_NULL, parameters);

            return dt;
        }
        /// <summary>
        /// 查询数据(全部)供应商
        /// </summary>
        public DataTable GetInterChsPlanBySF(string SupplyFactoryCode)
        {
            // Exact match on SupplyFactoryCode, ordered by TypeCode. A null argument is sent as an
            // empty string, which matches rows whose code is '' but never rows where it is NULL;
            // GetInterChsPlanBySFNull covers both.
            DataTable dt = new DataTable();

            SqlParameter fact = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar);
            fact.Value = SupplyFactoryCode ?? string.Empty;
            SqlParameter[] parameters = { fact };
            dt = SQLHelper.ExecuteDataTable(SQL_SELECT_ALL_SF, parameters);
            return dt;
        }
        /// <summary>
        /// 根据大类和供应商查询单条数据
        /// </summary>
        public DataTable GetInterChsPlanBySF(string typeCode, string supplyFactoryCode)
        {


            // Both filters must match. Unlike the one-argument overload, neither value is mapped
            // from null to an empty string here.
            DataTable dt = new DataTable();
            SqlParameter operNO = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            operNO.Value = typeCode;
            SqlParameter fact = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            fact.Value = supplyFactoryCode;
            SqlParameter[] parameters = { operNO, fact };
            dt = SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM_SF, parameters);

            return dt;
        }

        /// <summary>
        /// 查询数据(全部)
        /// </summary>
        public DataTable GetInterChsPlan()
        {

            //Get 连接打开时间
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.InterChsPlanTime);
            // Before the query, the seconds stored by the previous call go to
            // SQLHelper.SetOpenDBTime; the wall-clock time around ExecuteDataTable is then
            // measured.
            DateTime dt1 = System.DateTime.Now;
            DataTable dt = new DataTable();
            dt = SQLHelper.ExecuteDataTable(SQL_SELECT_ALL, null);

            DateTime dt2 = System.DateTime.Now;
            TimeSpan tspan = dt2 - dt1;
            // Convert.ToInt32 rounds the elapsed seconds to the nearest whole number, with halves
            // going to even: 2.4 gives 2, 2.5 gives 2, 3.5 gives 4.
            int iTime = Convert.ToInt32(tspan.TotalSeconds);
            // The stored value is replaced when the new measurement is larger, or when it is more
            // than one second smaller; a drop of exactly one second is ignored. With 3 stored, a
            // measurement of 4 replaces it, 2 keeps it (3 > 3 is false) and 1 replaces it (3 > 2).
            // The single | evaluates both comparisons, which gives the same truth value as ||.
            if (Properties.Settings.Default.InterChsPlanTime < iTime | Properties.Settings.Default.InterChsPlanTime > iTime + 1)
            {
                // Save persists the new figure so later runs start from it. SetOpenDBTime is then
                // called again so that queries after this one use the updated value.
                Properties.Settings.Default.InterChsPlanTime = iTime;
                Properties.Settings.Default.Save();
                //Set 连接打开时间
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.InterChsPlanTime);
            }

            return dt;
        }

        /// <summary>
        /// 查询单个类型药物
        /// </summary>
        public DataTable GetInterChsPlan(string typeCode)
        {
            //Get 连接打开时间
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.InterChsPlanTime);

            // Applies the figure stored by GetInterChsPlan() but does not measure or update it.
            DataTable dt = new DataTable();
            SqlParameter operNO = new SqlParameter("@TypeCode", SqlDbType.VarChar,8);
            operNO.Value = typeCode;           
            SqlParameter[] parameters = { operNO };
            dt = SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM, parameters);

       

            return dt;
        }

        /// <summary>
        /// 参数集合
        /// </summary>
        private SqlParameter[] GetParameterArr(InterChsPlan interPlan)
        
        {
            // Builds the twelve named parameters shared by Insert and both Update overloads. The
            // local variable names don't match the parameters they hold; only the "@..." name
            // counts, because text commands bind by name, so the array order at the end need not
            // follow the SQL column order. For VarChar the declared size limits what is sent, so a
            // 25-character Name reaches the server as 20 characters.
            SqlParameter id = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            id.Value = interPlan.TypeCode;
            SqlParameter order = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            order.Value = interPlan.ChsCode;
            SqlParameter oper = new SqlParameter("@Price", SqlDbType.Float);
            oper.Value = interPlan.Price;
            SqlParameter result = new SqlParameter("@Count", SqlDbType.Int);
            result.Value = interPlan.Count;
            SqlParameter info = new SqlParameter("@Name", SqlDbType.VarChar, 20);
            info.Value = interPlan.Name;
            SqlParameter order1 = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            order1.Value = interPlan.UnitCode;
            SqlParameter oper1 = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            oper1.Value =interPlan.Standards;
            SqlParameter result1 = new SqlParameter("@ProductionAreaCode", SqlDbType.VarChar, 8);
            result1.Value = interPlan.ProductionAreaCode;
            SqlParameter info1 = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar,8);
            info1.Value = interPlan.SupplyFactoryCode;
            // InDate is sent as a full DateTime, but the reads turn it back into year-month-day
            // text, so callers never see a time of day.
            SqlParameter order2 = new SqlParameter("@InDate", SqlDbType.DateTime);
            order2.Value = interPlan.InDate;
            // ChsMdcID and Name are the row key in the WHERE of SQL_EDIT, SQL_DELETE_ID and
            // SQL_SELECT_NAME, but in SQL_EDIT_EXIST they are the new key values written to the
            // row.
            SqlParameter oper2 = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            oper2.Value = interPlan.ChsMdcID;
            SqlParameter order5 = new SqlParameter("@Worker", SqlDbType.VarChar, 20);
            order5.Value = interPlan.Worker;




            SqlParameter[] parameters = { id, order, oper, result, info, order1, oper1, result1, info1, order2, order5, oper2 };
            return parameters;
        
        }
        #region 增加
        /// <summary>
        /// 插入一条数据
        /// </summary>
        public int Insert(InterChsPlan interPlan)
        {

            // Inserts one row from all twelve parameters and returns the affected-row count, 1
            // when the row was added.
            int result = 0;
            result = SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParameterArr(interPlan));

            return result;


        }
        #endregion
        #region 修改
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(InterChsPlan interPlan)
        {

            // Plain update keyed by the ChsMdcID and Name already in interPlan, so it cannot
            // change those two columns; use the three-argument Update to rename. Returns 0 when no
            // row has that key.
            int result = 0;
            result = SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParameterArr(interPlan));

            return result;


        }
        #endregion
        #region 删除
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string id,string name)
        {

            // Deletes the row with this ChsMdcID and Name pair and returns how many rows were
            // removed, 0 when none matched.
            SqlParameter operNO = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            operNO.Value = id;
            SqlParameter result = new SqlParameter("@Name", SqlDbType.VarChar,20);
            result.Value = name;
            SqlParameter[] parameters = { operNO,result };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, parameters);

        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete()
        {

            // TRUNCATE empties the whole InterChsPlan table in one statement, with no filter and
            // no parameters.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);

        }
        #endregion

        #region 检测
        /// <summary>
        /// 检测是否存在
        /// </summary>
        public bool IsExistName(string id, string name)
        {

            // Looks for a row with exactly this ChsMdcID and Name pair. Full rows are fetched only
            // so that they can be counted, and any non-zero count gives true.
            SqlParameter operNO = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            operNO.Value = id;            
            SqlParameter info = new SqlParameter("@Name", SqlDbType.VarChar, 20);
            info.Value = name;
            SqlParameter[] parameters = { operNO,info };


            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, parameters);
            return dt.Rows.Count > 0;


        }
        #endregion
        #endregion



    }

}
