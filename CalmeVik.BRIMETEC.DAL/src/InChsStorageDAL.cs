/*
 * Reads and writes the line items of stock-in receipts in the InChsStorage table, keyed by the
 * combination of InStorageID, ChsMdcID and Name. Each public method builds SqlParameter objects
 * and hands one of the SQL constants to SQLHelper. The read queries share one projection that
 * turns BaseInfo codes into display names and dates into text. Insert and both Update overloads
 * take all column values from GetParameterArr. GetInChsStorage(string) also times its query,
 * stores the result in the application settings and feeds it back to SQLHelper.SetOpenDBTime for
 * the next call.
 */
using System;
using System.Collections.Generic;

using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DBUtility;
using System.Data.SqlClient;


namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 入库表，对应数据库InChsStorage表
    /// </summary>
    public class InChsStorageDAL
    {
        /// <summary>
        /// Removes every line whose InStorageID matches, so one call empties a whole receipt rather
        /// than a single item; used by Delete(string).
        /// </summary>
        private const string SQL_DELETE_BYID = @"DELETE  InChsStorage WHERE (InStorageID=@InStorageID)";
        /// <summary>
        /// Each BaseInfo subquery turns a code into its Name through a fixed MdsType/NodeType pair:
        /// a code with no match yields NULL, and more than one match makes SQL Server raise an
        /// error. A date equal to 1753-01-01, the smallest SQL Server datetime, comes back as an
        /// empty string; any other date becomes year-month-day text without zero padding. InSum is
        /// Price times Count for each row, and rows are ordered by TypeCode.
        /// </summary>
        private const string SQL_SELECT_ALL = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorage.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorage.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorage.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorage.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                           BatchNumber,ProductionFactoryCode,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                            ChsMdcID,TypeCode ,ChsCode,Price,Count,Price*[Count] as InSum ,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,Worker,InStorageID,Location
                                                       FROM InChsStorage where InStorageID=@InStorageID order by TypeCode";

        /// <summary>
        /// Same projection as SQL_SELECT_ALL, narrowed to one TypeCode inside the receipt and
        /// returned in no set order.
        /// </summary>
        private const string SQL_SELECT_ITEM = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorage.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorage.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorage.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorage.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                          BatchNumber,ProductionFactoryCode,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                            ChsMdcID,TypeCode ,ChsCode,Price,Count,Price*[Count] as InSum ,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,Worker,InStorageID,Location
                                                   FROM InChsStorage WHERE TypeCode=@TypeCode and InStorageID=@InStorageID";

        private const string SQL_EDIT_EXIST = @"UPDATE  InChsStorage SET TypeCode=@TypeCode ,ChsCode=@ChsCode,Price=@Price,[Count]=@Count,Worker=@Worker,
                                              UnitCode=@UnitCode,Standards=@Standards,ProductionAreaCode=@ProductionAreaCode,SupplyFactoryCode=@SupplyFactoryCode,InDate=@InDate,
                                              InStorageID=@InStorageID, ChsMdcID=@ChsMdcID, Name=@Name
                                               ,BatchNumber=@BatchNumber,ProductionDate=@ProductionDate,EffectiveDate=@EffectiveDate,ProductionFactoryCode=@ProductionFactoryCode,Location=@Location
                                              WHERE (InStorageID=@OldInStorageID and ChsMdcID=@OldChsMdcID AND Name=@OldName)";
        
        /// <summary>
        /// Finds the row by the new ChsMdcID, Name and InStorageID, so those three cannot change
        /// through this statement. Setting InStorageID writes back the value it was matched on.
        /// </summary>
        private const string SQL_EDIT = @"UPDATE  InChsStorage SET TypeCode=@TypeCode ,ChsCode=@ChsCode,Price=@Price,Count=@Count,Worker=@Worker,
                                              UnitCode=@UnitCode,Standards=@Standards,ProductionAreaCode=@ProductionAreaCode,SupplyFactoryCode=@SupplyFactoryCode,InDate=@InDate,InStorageID=@InStorageID
                                             ,BatchNumber=@BatchNumber,ProductionDate=@ProductionDate,EffectiveDate=@EffectiveDate,ProductionFactoryCode=@ProductionFactoryCode  ,Location=@Location                                           
                                            WHERE (ChsMdcID=@ChsMdcID AND Name=@Name and InStorageID=@InStorageID)";

        /// <summary>
        /// Values are bound to parameters by name, so this column order does not have to follow the
        /// array order in GetParameterArr.
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO InChsStorage(ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,InDate,BatchNumber,ProductionDate,EffectiveDate,ProductionFactoryCode,Worker,Location,InStorageID)
                                                                VALUES(@ChsMdcID,@TypeCode ,@ChsCode,@Price,@Count,@Name,@UnitCode,@Standards,@ProductionAreaCode,@SupplyFactoryCode,@InDate,@BatchNumber,@ProductionDate,@EffectiveDate,@ProductionFactoryCode,@Worker,@Location,@InStorageID)";
        
        /// <summary>
        /// Deletes only lines that match all three key values; a null value matches nothing under
        /// the default ANSI_NULLS setting.
        /// </summary>
        private const string SQL_DELETE_ID = @"DELETE  InChsStorage WHERE (ChsMdcID=@ChsMdcID AND Name=@Name and  InStorageID=@InStorageID)";

        /// <summary>
        /// Used only to count matches in IsExistName; the selected columns are never read.
        /// </summary>
        private const string SQL_SELECT_NAME = "SELECT * FROM InChsStorage  WHERE (ChsMdcID=@ChsMdcID AND Name=@Name and  InStorageID=@InStorageID)";

        /// <summary>
        /// TRUNCATE empties the whole table, across every receipt, with no WHERE filter.
        /// </summary>
        private const string SQL_DELETE = "truncate table  InChsStorage";

        /// <summary>
        /// Prefix match on ChsCode within one receipt. Any % or _ in the search text also acts as a
        /// LIKE wildcard. Shorter names sort first, so a two-character name comes before a
        /// three-character one even when it would sort later alphabetically. Unlike SQL_SELECT_ALL
        /// there is no InSum column.
        /// </summary>
        private const string SQL_SELECT_CHSCODE = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorage.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorage.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorage.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorage.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                          BatchNumber,ProductionFactoryCode,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,                                                         
                                                         ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,Worker,InStorageID,Location
                                                   FROM InChsStorage WHERE ChsCode like @ChsCode + '%' and  InStorageID=@InStorageID order by len(Name), Name";

        /// <summary>
        /// Same projection, limited to one ChsMdcID inside one receipt.
        /// </summary>
        private const string SQL_SELECT_BARCODE = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorage.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorage.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorage.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorage.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                          BatchNumber,ProductionFactoryCode,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                        ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,Worker,InStorageID,Location
                                                   FROM InChsStorage WHERE ChsMdcID=@ChsMdcID and  InStorageID=@InStorageID";

        /// <summary>
        /// Same projection for one ChsMdcID across all receipts, so the result can hold lines from
        /// several receipts.
        /// </summary>
        private const string SQL_SELECT_EXIST_BARCODE = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorage.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorage.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorage.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorage.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                          BatchNumber,ProductionFactoryCode,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                            ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,Worker,InStorageID,Location
                                                   FROM InChsStorage WHERE ChsMdcID=@ChsMdcID";

        /// <summary>
        /// MAX compares ChsMdcID as text, character by character. The aggregate has no GROUP BY, so
        /// it always returns exactly one row, with MaxID NULL when no ID starts with the prefix.
        /// </summary>
        private const string SQL_SELECT_MAXID = @"SELECT Max(ChsMdcID)   as MaxID     FROM InChsStorage where ChsMdcID like @PreHead + '%' ";

        /// <summary>
        /// 根据入库单的ID编号删除单据
        /// </summary>
        public int Delete(string id)
        {
            // A null id becomes DBNull. Since "= NULL" is never true under default ANSI_NULLS,
            // nothing is deleted and 0 comes back.
            SqlParameter InStorageID = new SqlParameter("@InStorageID", SqlDbType.VarChar);
            InStorageID.Value = (object)id ?? DBNull.Value;

            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_BYID, InStorageID);
        }

        /// <summary>
        /// Looks up one ChsMdcID inside a given receipt. The 30-character size matches the one
        /// GetParameterArr uses for the same column.
        /// </summary>
        public DataTable GetInChsStorageByID(string id, string inID)
        {
            SqlParameter ChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            ChsMdcID.Value = id;

            SqlParameter InStorageID = new SqlParameter("@InStorageID", SqlDbType.VarChar);
            InStorageID.Value = (object)inID ?? DBNull.Value;

            return SQLHelper.ExecuteDataTable(SQL_SELECT_BARCODE, ChsMdcID, InStorageID);
        }
        /// <summary>
        /// Searches every receipt for the ChsMdcID, which lets a caller see whether the ID is
        /// already used anywhere in the table.
        /// </summary>
        public DataTable GetInChsStorageByID(string id)
        {
            SqlParameter ChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar);
            ChsMdcID.Value = (object)id ?? DBNull.Value;

            return SQLHelper.ExecuteDataTable(SQL_SELECT_EXIST_BARCODE, ChsMdcID);
        }

        /// <summary>
        /// A null chsCode becomes an empty string, so the pattern reduces to '%' and returns every
        /// line of the receipt whose ChsCode is not NULL.
        /// </summary>
        public DataTable GetInChsStorageByCode(string chsCode, string id)
        {
            SqlParameter ChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar);
            ChsCode.Value = chsCode ?? string.Empty;

            SqlParameter InStorageID = new SqlParameter("@InStorageID", SqlDbType.VarChar);
            InStorageID.Value = (object)id ?? DBNull.Value;

            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHSCODE, ChsCode, InStorageID);
        }

        /// <summary>
        /// 查询全部记录
        /// </summary>
        public System.Data.DataTable GetInChsStorage(string id)
        {
            // 取数据库连接超时最优值，当网络质量下降时，确保能顺利取到数据

            SQLHelper.SetOpenDBTime(Properties.Settings.Default.InChsStorageTime);

            // 找出最优值，下次打开窗体的时候可以改善耗时问题

            var da1 = System.DateTime.Now;

            // A null id becomes DBNull and matches no rows, giving an empty table with the full
            // column set.
            SqlParameter InStorageID = new SqlParameter("@InStorageID", SqlDbType.VarChar);
            InStorageID.Value = (object)id ?? DBNull.Value;

            // The elapsed time measured around this call includes everything SQLHelper does for
            // it, not just the time the server takes to run the query.
            System.Data.DataTable dtTemp = SQLHelper.ExecuteDataTable(SQL_SELECT_ALL, InStorageID);

            TimeSpan ts = System.DateTime.Now - da1;

            // Convert.ToInt32 rounds to the nearest whole second, with halves going to the even
            // number. For example, 2.6 s gives 3 and 2.5 s gives 2.
            int time1 = Convert.ToInt32(ts.TotalSeconds);

            // The stored value stays as it is while it lies between time1 and time1 + 1. For
            // example, with a measured 3 s, a stored 3 or 4 is kept, while a stored 2 or 5 is
            // replaced by 3. The single | evaluates both comparisons, which does not change the
            // result for bools.
            if (Properties.Settings.Default.InChsStorageTime < time1 | Properties.Settings.Default.InChsStorageTime > time1 + 1)
            {
                // Save persists the new value in the user settings, so later calls and later runs
                // of the program start from the measured figure.
                Properties.Settings.Default.InChsStorageTime = time1;
                Properties.Settings.Default.Save();

                // Applied right away so that calls made after this one in the same run already use
                // the new value.
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.InChsStorageTime);
            }

            return dtTemp;
        }

        /// <summary>
        /// 查询某项记录
        /// </summary>
        public System.Data.DataTable GetInChsStorage(string typeCode, string id)
        {
            // 取数据库连接超时最优值，当网络质量下降时，确保能顺利取到数据

            SQLHelper.SetOpenDBTime(Properties.Settings.Default.InChsStorageTime);

            // This overload reuses the stored value but does not measure or update it. TypeCode is
            // limited to 8 characters, the same size as in GetParameterArr.
            SqlParameter TypeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            TypeCode.Value = typeCode;

            SqlParameter InStorageID = new SqlParameter("@InStorageID", SqlDbType.VarChar);
            InStorageID.Value = (object)id ?? DBNull.Value;

            return SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM, TypeCode, InStorageID);
        }

        /// <summary>
        /// 获取药品参数
        /// </summary>
        private SqlParameter[] GetParameterArr(InChsStorage inChsStorage)
        {
            // New SqlParameter objects are built on every call because ADO.NET lets a parameter
            // belong to only one command's collection at a time. Insert and both Update overloads
            // depend on getting fresh ones.
            SqlParameter TypeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            TypeCode.Value = inChsStorage.TypeCode;

            SqlParameter ChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            ChsCode.Value = inChsStorage.ChsCode;

            // SqlDbType.Float corresponds to a .NET double.
            SqlParameter Price = new SqlParameter("@Price", SqlDbType.Float);
            Price.Value = inChsStorage.Price;

            // Count is bound as a 32-bit integer. SQL_SELECT_ALL multiplies it by Price to produce
            // InSum.
            SqlParameter Count = new SqlParameter("@Count", SqlDbType.Int);
            Count.Value = inChsStorage.Count;

            SqlParameter Name = new SqlParameter("@Name", SqlDbType.VarChar, 20);
            Name.Value = inChsStorage.Name;

            SqlParameter UnitCode = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            UnitCode.Value = inChsStorage.UnitCode;

            SqlParameter Standards = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            Standards.Value = inChsStorage.Standards;

            SqlParameter ProductionAreaCode = new SqlParameter("@ProductionAreaCode", SqlDbType.VarChar, 8);
            ProductionAreaCode.Value = inChsStorage.ProductionAreaCode;

            SqlParameter SupplyFactoryCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            SupplyFactoryCode.Value = inChsStorage.SupplyFactoryCode;

            // SqlDbType.DateTime accepts only dates from 1753 onward, so an earlier value is
            // rejected when the command runs. A stored 1753-01-01 is the value the read queries
            // show as an empty string.
            SqlParameter InDate = new SqlParameter("@InDate", SqlDbType.DateTime);
            InDate.Value = inChsStorage.InDate;

            // ChsMdcID, Name and InStorageID together form the key that SQL_EDIT, SQL_DELETE_ID
            // and SQL_SELECT_NAME match on.
            SqlParameter ChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            ChsMdcID.Value = inChsStorage.ChsMdcID;

            SqlParameter Worker = new SqlParameter("@Worker", SqlDbType.VarChar, 20);
            Worker.Value = inChsStorage.Worker;

            SqlParameter InStorageID = new SqlParameter("InStorageID", SqlDbType.VarChar, 20);
            InStorageID.Value = inChsStorage.InStorageID;


            SqlParameter BatchNumber = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40);
            BatchNumber.Value = inChsStorage.BatchNumber;

            SqlParameter ProductionDate = new SqlParameter("@ProductionDate", SqlDbType.DateTime);
            ProductionDate.Value = inChsStorage.ProductionDate;

            SqlParameter EffectiveDate = new SqlParameter("@EffectiveDate", SqlDbType.DateTime);
            EffectiveDate.Value = inChsStorage.EffectiveDate;

            SqlParameter ProductionFactoryCode = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
            ProductionFactoryCode.Value = inChsStorage.ProductionFactoryCode;

            SqlParameter Location = new SqlParameter("@Location", SqlDbType.VarChar, 16);
            Location.Value = inChsStorage.Location;

            // The array holds 18 parameters, one for each column SQL_INSERT writes. Order does not
            // matter because binding is by name.
            return new SqlParameter[] { TypeCode, ChsCode, Price, Count, Name, UnitCode, Standards, 
            ProductionAreaCode, SupplyFactoryCode, InDate, ChsMdcID, Worker, InStorageID,BatchNumber, 
             ProductionDate, EffectiveDate, ProductionFactoryCode,Location}; 
        }

        /// <summary>
        /// 插入药品信息
        /// </summary>
        public int Insert(InChsStorage inChsStorage)
        {
            // Returns the number of rows inserted as reported by SQLHelper, normally 1.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParameterArr(inChsStorage));
        }

        /// <summary>
        /// 修改药品信息
        /// </summary>
        public int Update(InChsStorage inChsStorage)
        {
            // Returns 0 when no row has this ChsMdcID, Name and InStorageID, so a caller can tell
            // that nothing was changed.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParameterArr(inChsStorage));
        }

        /// <summary>
        /// inStorageID, id and name are the key values the row had before editing; inChsStorage
        /// carries the new values, including any new key.
        /// </summary>
        public int Update(InChsStorage inChsStorage,string inStorageID,string id,string name)
        {
            // The array is copied into a List so the three old-key parameters can be appended
            // after the 18 shared ones.
            List<SqlParameter> parameters = new List<SqlParameter>(GetParameterArr(inChsStorage));

            SqlParameter OldInStorageID = new SqlParameter("@OldInStorageID", SqlDbType.VarChar);
            // A null old value becomes DBNull and matches no row, so the update changes nothing
            // and returns 0.
            OldInStorageID.Value = (object)inStorageID ?? DBNull.Value;
            parameters.Add(OldInStorageID);

            SqlParameter OldChsMdcID = new SqlParameter("@OldChsMdcID", SqlDbType.VarChar);
            OldChsMdcID.Value = (object)id ?? DBNull.Value;
            parameters.Add(OldChsMdcID);

            SqlParameter OldName = new SqlParameter("@OldName", SqlDbType.VarChar);
            OldName.Value = (object)name ?? DBNull.Value;
            parameters.Add(OldName);

            // All 21 parameters go to SQL_EDIT_EXIST; the return value counts every row that
            // matched the old key.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_EXIST, parameters.ToArray());
        }

        /// <summary>
        /// 清空药品信息
        /// </summary>
        public int Delete()
        {
            // Clears every receipt at once, not just one; Delete(string) removes a single receipt
            // instead.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE);
        }

        /// <summary>
        /// 删除某药品
        /// </summary>
        public int Delete(string id, string name, string idNo)
        {
            // id and name are assigned as given; only idNo gets the null-to-DBNull conversion.
            SqlParameter ChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            ChsMdcID.Value = id;

            SqlParameter Name = new SqlParameter("@Name", SqlDbType.VarChar, 20);
            Name.Value = name;

            // No size is given here, unlike the 20 used for InStorageID in GetParameterArr.
            SqlParameter InStorageID = new SqlParameter("@InStorageID", SqlDbType.VarChar);
            InStorageID.Value = (object)idNo ?? DBNull.Value;

            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, ChsMdcID, Name, InStorageID);
        }

        /// <summary>
        /// 判断某药品是否存在
        /// </summary>
        public bool IsExistName(string id, string name,string idNo)
        {
            SqlParameter ChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            ChsMdcID.Value = id;

            SqlParameter Name = new SqlParameter("@Name", SqlDbType.VarChar, 20);
            Name.Value = name;

            SqlParameter InStorageID = new SqlParameter("@InStorageID", SqlDbType.VarChar);
            InStorageID.Value = (object)idNo ?? DBNull.Value;

            // The whole matching row set is loaded just to be counted.
            DataTable dataTable = SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, ChsMdcID, Name, InStorageID);
            // True when at least one line with this ChsMdcID, Name and InStorageID exists.
            // Duplicate rows still give true.
            return dataTable.Rows.Count > 0;
        }


        /// <summary>
        /// 查询以“药品类型编码+YYYY-MM”格式组成的药品编码最大的那一行记录。
        /// 加入这样的处理方法，是为了使得药品编码包含年份和月份，使得编码可以更加方便按月统计
        /// </summary>
        /// <returns></returns>
        public DataTable GetMaxID(string preHead)
        {
            SqlParameter PreHead = new SqlParameter("@PreHead", SqlDbType.VarChar);
            // A null preHead becomes an empty string, so the LIKE pattern is just '%' and the
            // maximum is taken over every ChsMdcID in the table.
            PreHead.Value = preHead ?? string.Empty;

            // The caller reads MaxID from the single returned row and must allow for DBNull when
            // no ID has the prefix.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAXID, PreHead);
        }

    }
}
