/*
 * Wraps each read and write on the InStorage table in a parameterized SQL statement run by
 * SQLHelper, returning either an affected-row count or a DataTable. The insert and both updates
 * share one parameter builder, GetParameterArr, so they bind the same nineteen columns by name.
 * The update that can change keys appends four @Old parameters to that set. Most reads are limited
 * to one InStorageID and return display names looked up in BaseInfo, with dates rendered as text.
 * GetInStorage(id) also times its own query and stores the elapsed seconds in application
 * settings, and both GetInStorage overloads pass that value to SQLHelper.SetOpenDBTime before
 * querying.
 */
using CalmeVik.BRIMETEC.DBUtility;
using System.Data.SqlClient;
using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 数据访问接口层(入库表管理)
    /// </summary>
    public class InStorageDAL
    {
        #region SQL语句

        /// <summary>
        /// 按入库ID删除 InStorage 表的数据
        /// </summary>
        private const string SQL_DELETE_BYID = "DELETE  InStorage WHERE (InStorageID=@InStorageID)";


        /// <summary>
        /// Returns every row of one InStorageID, ordered by TypeCode. Each scalar subquery turns a
        /// code column into its BaseInfo Name for MdsType 'X' and one NodeType. A code with no
        /// BaseInfo match yields NULL, and more than one match makes SQL Server raise an error. A
        /// date equal to the SQL Server datetime minimum comes back as an empty string. Any other
        /// date becomes year-month-day text without zero padding, so month 3, day 5 ends in '-3-5'.
        /// InSum is Price times Count for each row.
        /// </summary>
        private const string SQL_SELECT_ALL = "SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorage.TypeCode)) as Type,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InStorage.UnitCode)) as Unit,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorage.ProductionFactoryCode)) as ProductionFactory,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorage.SupplyFactoryCode)) as SupplyFactory,\r\n                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,                                                       \r\n                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,\r\n                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,\r\n                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,\r\n                                                         BarCode,TypeCode ,ChsCode,Price,Count,Price*[Count] as InSum ,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,Worker,BatchNumber,InStorageID,Location\r\n                                                       FROM InStorage  where InStorageID=@InStorageID order by TypeCode";

        /// <summary>
        /// Same columns, lookups and date text as SQL_SELECT_ALL, but narrowed to one TypeCode
        /// within one InStorageID and left unordered.
        /// </summary>
        private const string SQL_SELECT_ITEM = "SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorage.TypeCode)) as Type,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InStorage.UnitCode)) as Unit,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorage.ProductionFactoryCode)) as ProductionFactory,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorage.SupplyFactoryCode)) as SupplyFactory,\r\n                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,                                                       \r\n                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,\r\n                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,\r\n                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,\r\n                                                         BarCode,TypeCode ,ChsCode,Price,Count,Price*[Count] as InSum ,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,Worker,BatchNumber,InStorageID,Location\r\n                                                   FROM InStorage WHERE TypeCode=@TypeCode and InStorageID=@InStorageID";

        private const string SQL_EDIT_EXIST = "UPDATE  InStorage SET TypeCode=@TypeCode ,ChsCode=@ChsCode,Price=@Price,[Count]=@Count,Worker=@Worker,BatchNumber=@BatchNumber,ProductionDate=@ProductionDate,EffectiveDate=@EffectiveDate,\r\n                                              UnitCode=@UnitCode,LicenseTitle=@LicenseTitle,Standards=@Standards,ProductionFactoryCode=@ProductionFactoryCode,SupplyFactoryCode=@SupplyFactoryCode,InDate=@InDate,DrugFormCode=@DrugFormCode,\r\n                                             InStorageID=@InStorageID , BarCode=@BarCode , Name=@Name,Location=@Location\r\n                                              WHERE (InStorageID=@OldInStorageID and BarCode=@OldBarCode AND Name=@OldName and BatchNumber=@OldBatchNumber)";

        /// <summary>
        /// Matches on the new BarCode, Name and InStorageID, so those three cannot be changed here.
        /// BatchNumber is not part of the match, so every row sharing those three values receives
        /// the same values whatever its batch number.
        /// </summary>
        private const string SQL_EDIT = "UPDATE  InStorage SET TypeCode=@TypeCode ,ChsCode=@ChsCode,Price=@Price,Count=@Count,Worker=@Worker,BatchNumber=@BatchNumber,ProductionDate=@ProductionDate,EffectiveDate=@EffectiveDate,\r\n                                              UnitCode=@UnitCode,LicenseTitle=@LicenseTitle,Standards=@Standards,ProductionFactoryCode=@ProductionFactoryCode,SupplyFactoryCode=@SupplyFactoryCode,InDate=@InDate,DrugFormCode=@DrugFormCode,InStorageID=@InStorageID,Location=@Location\r\n                                              WHERE (BarCode=@BarCode AND Name=@Name and InStorageID=@InStorageID)";

        /// <summary>
        /// The column list and the VALUES list follow the same order. Parameters are bound by name,
        /// so the order of GetParameterArr's array does not have to match.
        /// </summary>
        private const string SQL_INSERT = "INSERT INTO InStorage(BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,InDate,Worker,BatchNumber,ProductionDate,EffectiveDate,DrugFormCode,InStorageID,Location)\r\n                                                                VALUES(@BarCode,@TypeCode ,@ChsCode,@Price,@Count,@Name,@UnitCode,@LicenseTitle,@Standards,@ProductionFactoryCode,@SupplyFactoryCode,@InDate,@Worker,@BatchNumber,@ProductionDate,@EffectiveDate,@DrugFormCode,@InStorageID,@Location)";

        /// <summary>
        /// Searches the whole table by barcode with no InStorageID filter. It returns raw columns,
        /// without BaseInfo names or date text.
        /// </summary>
        private const string SQL_SELECT_BARCODE_EXIST = "SELECT * FROM InStorage  WHERE (BarCode=@BarCode)";

        private const string SQL_DELETE_ID = "DELETE  InStorage WHERE (BarCode=@BarCode AND Name=@Name and InStorageID=@InStorageID and BatchNumber=@BatchNumber)";

        /// <summary>
        /// TRUNCATE empties the whole table in one statement, across every InStorageID, unlike
        /// SQL_DELETE_BYID.
        /// </summary>
        private const string SQL_DELETE = "truncate table  InStorage";

        /// <summary>
        /// Existence check keyed on the same four columns as SQL_DELETE_ID.
        /// </summary>
        private const string SQL_SELECT_NAME = "SELECT * FROM InStorage  WHERE (BarCode=@BarCode AND Name=@Name and InStorageID=@InStorageID and BatchNumber=@BatchNumber)";

        private const string SQL_SELECT_CHSCODE = "SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorage.TypeCode)) as Type,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InStorage.UnitCode)) as Unit,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorage.ProductionFactoryCode)) as ProductionFactory,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorage.SupplyFactoryCode)) as SupplyFactory,\r\n                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,                                                       \r\n                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,\r\n                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,\r\n                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,\r\n                                                         BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,Worker,BatchNumber,InStorageID,Location\r\n                                                   FROM InStorage WHERE ( ChsCode like @ChsCode + '%' or BarCode like @ChsCode + '%')  and InStorageID=@InStorageID order by len(Name), Name";


        /// <summary>
        /// Exact barcode within one InStorageID, returning the display columns of
        /// SQL_SELECT_CHSCODE and no InSum.
        /// </summary>
        private const string SQL_SELECT_BARCODE = "SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorage.TypeCode)) as Type,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InStorage.UnitCode)) as Unit,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorage.ProductionFactoryCode)) as ProductionFactory,\r\n                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorage.SupplyFactoryCode)) as SupplyFactory,\r\n                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,                                                        \r\n                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,\r\n                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,\r\n                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,\r\n                                                         BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,Worker,BatchNumber,InStorageID,Location\r\n                                                   FROM InStorage WHERE BarCode=@BarCode and InStorageID=@InStorageID";


        /// <summary>
        /// string.Format fills {0} with the integer length before execution, so only digits enter
        /// the SQL text, while the prefix stays a parameter. Every candidate has the same length,
        /// so max over the strings follows numeric order for digit-only codes. With no match, the
        /// single result row holds NULL in MaxCode.
        /// </summary>
        private const string SQL_SELECT_MAX_SYS_CODE = "select max(BarCode) as MaxCode  FROM InStorage where len(BarCode)={0} and BarCode like @PreHead + '%'";

        #endregion

        #region 方法
        /// <summary>
        /// Rewrites one row, identified by its current keys (inStorageID, barCode, name,
        /// batchNumber), with the values in inStorage, which may carry different keys. Returns the
        /// count reported by SQLHelper.ExecuteNonQuery.
        /// </summary>
        public int Update(InStorage inStorage, string inStorageID, string barCode, string name, string batchNumber)
        {
            // Reuses the nineteen SET parameters, whose @InStorageID, @BarCode, @Name and
            // @BatchNumber carry the new keys. That is why the old keys need their own names.
            SqlParameter[] setParamArr = GetParameterArr(inStorage);
            // Sized for the nineteen parameters from GetParameterArr plus the four @Old ones.
            // CopyTo puts the shared set at indices 0 to 18, and the old keys fill indices 19 to
            // 22.
            SqlParameter[] paramArr = new SqlParameter[setParamArr.Length + 4];
            setParamArr.CopyTo(paramArr, 0);
            // A null old key becomes an empty string, so the WHERE then matches only rows whose
            // stored key is empty.
            paramArr[setParamArr.Length] = new SqlParameter("@OldInStorageID", SqlDbType.VarChar, 20) { Value = inStorageID ?? string.Empty };
            paramArr[setParamArr.Length + 1] = new SqlParameter("@OldBarCode", SqlDbType.VarChar, 30) { Value = barCode ?? string.Empty };
            paramArr[setParamArr.Length + 2] = new SqlParameter("@OldName", SqlDbType.VarChar, 40) { Value = name ?? string.Empty };
            paramArr[setParamArr.Length + 3] = new SqlParameter("@OldBatchNumber", SqlDbType.VarChar, 40) { Value = batchNumber ?? string.Empty };
            // Runs SQL_EDIT_EXIST with all twenty-three parameters.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_EXIST, paramArr);
        }
        /// <summary>
        /// 按ID删除采集出来的 表的数据
        /// </summary>
        /// <param name="id" >ID</param>
        /// <returns>受影响条数</returns>
        public int Delete(string id)
        {
            // A null id becomes an empty string, so the delete then targets rows whose InStorageID
            // is empty.
            SqlParameter inStorageIDParam = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20)
            {
                Value = id ?? string.Empty
            };
            // Removes every row of that InStorageID in one statement and returns SQLHelper's
            // affected-row count.
            return SQLHelper.ExecuteNonQuery
                (
                 CommandType.Text,
                 SQL_DELETE_BYID,
                 new SqlParameter[] { inStorageIDParam }
                );
        }

        /// <summary>
        /// Returns a one-row table whose MaxCode is the largest barcode that has exactly length
        /// characters and starts with preHead. For example, length 8 with preHead '20' considers
        /// only eight-character codes beginning with '20'.
        /// </summary>
        public DataTable GetMaxSysBarCode(int length, string preHead)
        {
            SqlParameter preHeadParam = new SqlParameter("@PreHead", SqlDbType.VarChar, 30)
            {
                Value = preHead ?? string.Empty
            };
            // The length is written into the SQL text before the call, while preHead travels as a
            // parameter.
            return SQLHelper.ExecuteDataTable(
                                                    string.Format(SQL_SELECT_MAX_SYS_CODE, length),
                                                    new SqlParameter[] { preHeadParam }
                                           );
        }

        /// <summary>
        /// 根据中药编码或条码前缀查找数据
        /// </summary>
        /// <param name="chsCode">编码前缀</param>
        /// <param name="id">入库ID</param>
        /// <returns>查询结果</returns>
        public DataTable GetInStorageByChsCode(string chsCode, string id)
        {
            // Bound as the LIKE prefix. A null becomes empty, which matches every row of that
            // InStorageID that has a non-null ChsCode or BarCode.
            SqlParameter chsCodeParam = new SqlParameter("@ChsCode", SqlDbType.VarChar, 30)
            {
                Value = chsCode ?? string.Empty
            };
            SqlParameter inStorageIDParam = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20)
            {
                Value = id ?? string.Empty
            };
            // Both parameters must hold: the prefix test on either column and the exact
            // InStorageID.
            return SQLHelper.ExecuteDataTable(
                                                      SQL_SELECT_CHSCODE,
                                                      new SqlParameter[] { chsCodeParam, inStorageIDParam }
                                              );
        }
        /// <summary>
        /// 查找所有数据
        /// </summary>
        public DataTable GetInStorage(string id)
        {
            // Hands SQLHelper the seconds stored by the previous timed run before this query
            // starts.
            SQLHelper.SetOpenDBTime(BRIMETEC.DAL.Properties.Settings.Default.InStorageTime);
            // Wall-clock start of the measured span, which covers parameter setup and the query.
            DateTime sTime = DateTime.Now;
            SqlParameter inStorageIDParam = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20)
            {
                Value = id ?? string.Empty
            };
            DataTable listResult = SQLHelper.ExecuteDataTable(
                                                    SQL_SELECT_ALL,
                                                     new SqlParameter[] { inStorageIDParam }
                                                );
            TimeSpan cTime = DateTime.Now - sTime; //计算运行时间
            // Convert.ToInt32 rounds to the nearest whole second, with halves going to the even
            // neighbour. So 2.4 s gives 2, 2.6 s gives 3, and 2.5 s gives 2.
            int useTime = Convert.ToInt32(cTime.TotalSeconds);
            // The stored value is refreshed only when it lies outside the range useTime to
            // useTime+1. A stored 5 with a 2-second run gives 5 > 3, so 2 is saved. A stored 3 or
            // 2 with a 2-second run is kept. The single | evaluates both comparisons, neither of
            // which has side effects.
            if (BRIMETEC.DAL.Properties.Settings.Default.InStorageTime < useTime | BRIMETEC.DAL.Properties.Settings.Default.InStorageTime > useTime + 1)
            {
                // Persists the new value so later calls of either GetInStorage overload start from
                // it, then reapplies it to SQLHelper at once.
                BRIMETEC.DAL.Properties.Settings.Default.InStorageTime = useTime;
                BRIMETEC.DAL.Properties.Settings.Default.Save();
                SQLHelper.SetOpenDBTime(BRIMETEC.DAL.Properties.Settings.Default.InStorageTime);
            }

            return listResult;
        }

        /// <summary>
        /// 根据类型查找所有数据
        /// </summary>
        /// <param name="typeCode">药品类型</param>
        public DataTable GetInStorage(string typeCode, string id)
        {
            // Uses the seconds stored by GetInStorage(id) but neither times the query nor updates
            // that value itself.
            SQLHelper.SetOpenDBTime(BRIMETEC.DAL.Properties.Settings.Default.InStorageTime);
            // typeCode is bound as given, with no null fallback, unlike the id below.
            SqlParameter typeCodeParam = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8)
            {
                Value = typeCode
            };
            // A null id becomes empty, matching rows whose InStorageID is empty.
            SqlParameter inStorageIDParam = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20)
            {
                Value = id ?? string.Empty
            };
            return SQLHelper.ExecuteDataTable(
                                                     SQL_SELECT_ITEM,
                                                     new SqlParameter[] { typeCodeParam, inStorageIDParam }
                                            );
        }

        /// <summary>
        /// 得到一个对象参数集
        /// </summary>
        /// <param name="inStorage">InStorage</param>
        /// <returns>参数集</returns>
        private SqlParameter[] GetParameterArr(InStorage inStorage)
        {

            // Builds the nineteen parameters shared by Insert and both Update overloads, one for
            // each column that SQL_INSERT writes. Values are read from inStorage as they stand,
            // with no null fallback.
            SqlParameter typeCodeParam = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8)
            {
                Value = inStorage.TypeCode
            };

            SqlParameter chsCodeParam = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20)
            {
                Value = inStorage.ChsCode
            };

            SqlParameter priceParam = new SqlParameter("@Price", SqlDbType.Float)
            {
                Value = inStorage.Price
            };
            SqlParameter countParam = new SqlParameter("@Count", SqlDbType.Int)
            {
                Value = inStorage.Count
            };

            SqlParameter nameParam = new SqlParameter("@Name", SqlDbType.VarChar, 40)
            {
                Value = inStorage.Name
            };

            SqlParameter unitCOdeParam = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8)
            {
                Value = inStorage.UnitCode
            };
            SqlParameter licenseTitleParam = new SqlParameter("@LicenseTitle", SqlDbType.VarChar, 60)
            {
                Value = inStorage.LicenseTitle
            };
            SqlParameter standardsParam = new SqlParameter("@Standards", SqlDbType.VarChar, 40)
            {
                Value = inStorage.Standards
            };
            SqlParameter productionFactoryCodeParam = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8)
            {
                Value = inStorage.ProductionFactoryCode
            };

            SqlParameter supplyFactoryCodeParam = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8)
            {
                Value = inStorage.SupplyFactoryCode
            };

            // The three date parameters are DateTime. The reading queries show a stored value
            // equal to the SQL Server datetime minimum as an empty string.
            SqlParameter inDateParam = new SqlParameter("@InDate", SqlDbType.DateTime)
            {
                Value = inStorage.InDate
            };

            SqlParameter barcodeParam = new SqlParameter("@BarCode", SqlDbType.VarChar, 30)
            {
                Value = inStorage.BarCode
            };
           
            SqlParameter workerParam = new SqlParameter("@Worker", SqlDbType.VarChar, 20)
            {
                Value = inStorage.Worker
            };

            SqlParameter batchNumberParam = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40)
            {
                Value = inStorage.BatchNumber
            };
            SqlParameter productionDateParam = new SqlParameter("@ProductionDate", SqlDbType.DateTime)
            {
                Value = inStorage.ProductionDate
            };
            SqlParameter effectiveDateParam = new SqlParameter("@EffectiveDate", SqlDbType.DateTime)
            {
                Value = inStorage.EffectiveDate
            };

            SqlParameter drugFormCodeParam = new SqlParameter("@DrugFormCode", SqlDbType.VarChar, 8)
            {
                Value = inStorage.DrugFormCode
            };

            // Both update statements also SET InStorageID. In SQL_EDIT it is part of the WHERE as
            // well, so the value written equals the value matched.
            SqlParameter inStorageIDParam = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20)
            {
                Value = inStorage.InStorageID
            };

            SqlParameter locationParam = new SqlParameter("@Location", SqlDbType.VarChar, 16)
            {
                Value = inStorage.Location
            };

            // The statements bind by parameter name, so this order does not matter to them.
            // Update(InStorage, ...) relies only on the array's length of nineteen.
            return new SqlParameter[]{
                                        typeCodeParam,
                                        chsCodeParam,
                                        priceParam,countParam,nameParam,
                                        unitCOdeParam,licenseTitleParam,
                                        standardsParam,
                                        productionFactoryCodeParam,supplyFactoryCodeParam,
                                        inDateParam,barcodeParam,workerParam,batchNumberParam,
                                        productionDateParam,effectiveDateParam,
                                        drugFormCodeParam,inStorageIDParam,locationParam
                                     };
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(InStorage inStorage)
        {
            // Adds one row with every column taken from inStorage and returns SQLHelper's
            // affected-row count.
            return
                SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParameterArr(inStorage));
        }
        /// <summary>
        /// 更新入库表的数据
        /// </summary>
        /// <param name="inStorage">InStorage</param>
        /// <returns>受影响条数</returns>
        public int Update(InStorage inStorage)
        {

            // Matches on inStorage's BarCode, Name and InStorageID. Use the five-argument Update
            // when any of those keys must change.
            return
                SQLHelper.ExecuteNonQuery(
                                            CommandType.Text,
                                            SQL_EDIT,
                                            GetParameterArr(inStorage)
                                          );
        }
        /// <summary>
        /// 删除所有数据
        /// </summary>
        public int Delete()
        {
            // Passes no parameters. The truncate clears every InStorageID, not just one.
            return
                SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        /// <summary>
        /// 按条码、名称、入库ID和批号删除采集出来的 表的数据
        /// </summary>
        /// <param name="barCode" >条码</param>
        /// <returns>受影响条数</returns>
        public int Delete(string barCode, string name, string id, string batchNumber)
        {
            // barCode and name are bound as given, while a null id or batchNumber becomes an empty
            // string.
            SqlParameter barcodeParam = new SqlParameter("@BarCode", SqlDbType.VarChar, 30)
            {
                Value = barCode
            };
            SqlParameter nameParam = new SqlParameter("@Name", SqlDbType.VarChar, 40)
            {
                Value = name
            };
            SqlParameter inStorageIDParam = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20)
            {
                Value = id ?? string.Empty
            };
            SqlParameter batchNumberParam = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40)
            {
                Value = batchNumber ?? string.Empty
            };


            // A row is removed only when all four keys match.
            SqlParameter[] paramArr ={barcodeParam ,nameParam, inStorageIDParam, batchNumberParam};
            return
                SQLHelper.ExecuteNonQuery
                (
                 CommandType.Text,
                 SQL_DELETE_ID,
                 paramArr
                );
        }

        /// <summary>
        /// 根据条码、药品名称、入库ID和批号判断数据是否存在
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>ture:存在 false:不存在</returns>
        public bool IsExistName(string barCode, string name, string id, string batchNumber)
        {
            SqlParameter barcodeParam = new SqlParameter("@BarCode", SqlDbType.VarChar, 30)
            {
                Value = barCode
            };
            SqlParameter nameParam = new SqlParameter("@Name", SqlDbType.VarChar, 40)
            {
                Value = name
            };
            SqlParameter inStorageIDParam = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20)
            {
                Value = id ?? string.Empty
            };
            SqlParameter batchNumberParam = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40)
            {
                Value = batchNumber ?? string.Empty
            };

            SqlParameter[] paramArr ={ barcodeParam, nameParam, inStorageIDParam, batchNumberParam };

            // Fetches every column of the matching rows only to count them.
            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, paramArr);
            // Any matching row gives true, so several rows sharing the same four keys also give
            // true.
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// 根据条形码和入库ID取得数据
        /// </summary>
        /// <param name="barCode">条码</param>
        /// <param name="id">入库ID</param>
        /// <returns>查询结果</returns>
        public DataTable GetInStorageByBarCode(string barCode, string id)
        {
            SqlParameter barcodeParam = new SqlParameter("@BarCode", SqlDbType.VarChar, 30)
            {
                Value = barCode
            };
            SqlParameter inStorageIDParam = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20)
            {
                Value = id ?? string.Empty
            };

            SqlParameter[] paramArr = { barcodeParam, inStorageIDParam };

            // Returns an empty table when the barcode is not present under that InStorageID.
            return SQLHelper.ExecuteDataTable(
                                                        SQL_SELECT_BARCODE,
                                                        paramArr
                                              );
        }
        /// <summary>
        /// 根据条形码查询
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>

        public DataTable GetInStorageByBarCode(string barCode)
        {
            SqlParameter barcodeParam = new SqlParameter("@BarCode", SqlDbType.VarChar, 30)
            {
                Value = barCode ?? string.Empty
            };
            
            // Unlike the two-argument overload, this searches every InStorageID and returns raw
            // table columns. A null barcode becomes empty and matches rows whose BarCode is empty.
            return SQLHelper.ExecuteDataTable(
                                                        SQL_SELECT_BARCODE_EXIST,
                                                        new SqlParameter[] { barcodeParam }
                                              );
        }


        #endregion
    }
}
