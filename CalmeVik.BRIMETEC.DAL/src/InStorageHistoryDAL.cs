/*
 * Reads and writes the InStorageHistory table through SQLHelper. SQL is kept in constant strings
 * and values go in as typed SqlParameter objects, except in FindInStorage, which splices its
 * argument into the query text. The list queries join each history row to BaseInfo names for its
 * code columns and turn the date columns into year-month-day text, while the existence checks, the
 * sum and the count queries return raw rows or aggregates. Insert and Update(InStorageHistory)
 * share one 21-parameter builder, and the MdcRoom and MdcBatch updates each touch only some of the
 * columns. GetInStorage() and GetInStorageByBarCode share a query-duration value kept in the
 * application settings. Three methods copy matching rows to TempInStorageHistory and back; these
 * must run in drop, backup, restore order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
  /// <summary>
  /// Holds no instance state: each call builds its own parameter objects and runs a single
  /// statement, so one instance can serve any number of calls.
  /// </summary>
  public class InStorageHistoryDAL
    {
        /// <summary>
        /// Returns the lines of one InStorageID. Each code column becomes a name through a
        /// correlated subquery on BaseInfo, with MdsType 'X' and one NodeType per column, giving
        /// NULL where no BaseInfo row matches. A date equal to 1753-01-01 midnight, the lowest
        /// value SQL Server datetime accepts, comes back as an empty string. Other dates become
        /// year-month-day text without zero padding, so month 3 and day 5 end in '-3-5'. Rows whose
        /// BarCode ends in '*' are dropped, InSum is Price times Count (2.5 × 4 = 10), and rows
        /// sort by Name.
        /// </summary>
        private const string SQL_SELECT_INSTOREID = @"SELECT  (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                         InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,                                                        
                                                        BarCode,TypeCode ,ChsCode,Price,Count,Price*[Count] as InSum ,  Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,Worker,BatchNumber,Location,PriceState
                                                    FROM InStorageHistory  WHERE (InStorageID=@InStorageID and BarCode not like '%*') order by Name";

        /// <summary>
        /// Same name lookups and date text as the receipt query, but over the whole table, with no
        /// '*' filter and no InSum, PriceState or InStorageID, sorted by TypeCode. Each BaseInfo
        /// subquery needs at most one row per MdsType, NodeType and Code, because SQL Server
        /// rejects a scalar subquery that returns more than one.
        /// </summary>
        private const string SQL_SELECT_ALL = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                         InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,                                                        
                                                        BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,Worker,BatchNumber,Location
                                                       FROM InStorageHistory order by TypeCode";

        /// <summary>
        /// Has the same column set as SQL_SELECT_ALL, filtered by TypeCode, but has no ORDER BY, so
        /// rows come back in whatever order SQL Server produces.
        /// </summary>
        private const string SQL_SELECT_ITEM = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                         InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
　　　　　　　　　　　　　　　　　　　　　　　　　　　　　(select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,                                                        　　　　　　　　　　　　　　　　　　　　　　　　　　　　　
                                                            BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,Worker,BatchNumber,Location
                                                   FROM InStorageHistory WHERE TypeCode=@TypeCode";

        /// <summary>
        /// Returns the history rows for one BarCode. It is the only list here that carries
        /// InStorageID, Location and PriceState together, which ties each row to its receipt ID.
        /// </summary>
        private const string SQL_SELECT_BARCODE = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                         InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,                                                                                                                
                                                        BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,Worker,BatchNumber,InStorageID,Location,PriceState
                                                       FROM InStorageHistory where BarCode=@BarCode order by InStorageDate desc";

        /// <summary>
        /// Matches rows on BarCode and Name only, so every row sharing both, across different
        /// receipt dates, receives the same values, InStorageDate included. BarCode and Name
        /// themselves are never changed by this statement.
        /// </summary>
        private const string SQL_EDIT = @"UPDATE  InStorageHistory SET TypeCode=@TypeCode ,ChsCode=@ChsCode,Price=@Price,Count=@Count,InStorageDate=@InStorageDate,Worker=@Worker,BatchNumber=@BatchNumber,ProductionDate=@ProductionDate,EffectiveDate=@EffectiveDate,
                                              UnitCode=@UnitCode,LicenseTitle=@LicenseTitle,Standards=@Standards,ProductionFactoryCode=@ProductionFactoryCode,SupplyFactoryCode=@SupplyFactoryCode,InDate=@InDate,DrugFormCode=@DrugFormCode,InStorageID=@InStorageID,Location=@Location,PriceState=@PriceState
                                              WHERE (BarCode=@BarCode AND Name=@Name)";

        /// <summary>
        /// Rewrites the descriptive columns for one BarCode, Name included, but only on rows whose
        /// InStorageDate also appears in MdcBatch for that BarCode. History rows for dates with no
        /// MdcBatch row keep their old values, and price, count, dates and receipt fields are left
        /// alone.
        /// </summary>
        private const string SQL_EDIT_ROOM = @"UPDATE  InStorageHistory SET TypeCode=@TypeCode ,ChsCode=@ChsCode, UnitCode=@UnitCode,LicenseTitle=@LicenseTitle,Standards=@Standards,ProductionFactoryCode=@ProductionFactoryCode,DrugFormCode=@DrugFormCode,Name=@Name
                                              WHERE InStorageHistory.BarCode=@BarCode and InStorageDate in (select distinct InStorageDate from MdcBatch where BarCode=@BarCode)";
        /// <summary>
        /// Targets the rows of one batch, identified by BarCode plus the exact InStorageDate value,
        /// and changes only the price, count, batch number, dates, location and supplier fields.
        /// </summary>
        private const string SQL_EDIT_BATCH = @"UPDATE  InStorageHistory SET Price=@Price,Count=@Count,BatchNumber=@BatchNumber,ProductionDate=@ProductionDate,EffectiveDate=@EffectiveDate,Location=@Location,
                                              SupplyFactoryCode=@SupplyFactoryCode  WHERE (BarCode=@BarCode AND InStorageDate=@InStorageDate)";
        /// <summary>
        /// The column list and the VALUES list run in the same order. A new column needs a matching
        /// entry in both and a parameter from GetParameterArr.
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO InStorageHistory(BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,InDate,InStorageDate,Worker,BatchNumber,ProductionDate,EffectiveDate,DrugFormCode,Location,PriceState,InStorageID)
                                                                VALUES(@BarCode,@TypeCode ,@ChsCode,@Price,@Count,@Name,@UnitCode,@LicenseTitle,@Standards,@ProductionFactoryCode,@SupplyFactoryCode,@InDate,@InStorageDate,@Worker,@BatchNumber,@ProductionDate,@EffectiveDate,@DrugFormCode,@Location,@PriceState,@InStorageID)";

        /// <summary>
        /// Removes a row only when BarCode and Name both match exactly.
        /// </summary>
        private const string SQL_DELETE_CODE_NAME = "DELETE  InStorageHistory  WHERE (BarCode=@BarCode AND Name=@Name)";
        /// <summary>
        /// Uses an exact match, so rows whose BarCode is the same code plus a '*' suffix are not
        /// removed.
        /// </summary>
        private const string SQL_DELETE_CODE = "DELETE  InStorageHistory  WHERE (BarCode=@BarCode)";
        /// <summary>
        /// TRUNCATE empties the whole table in one statement and cannot take a WHERE clause.
        /// </summary>
        private const string SQL_DELETE = "truncate table  InStorageHistory ";
        /// <summary>
        /// Removes one batch, keyed like SQL_EDIT_BATCH on BarCode and the exact InStorageDate.
        /// </summary>
        private const string SQL_DELETE_BATCH = "DELETE  InStorageHistory  WHERE (BarCode=@BarCode AND InStorageDate=@InStorageDate)";
        /// <summary>
        /// Serves IsExistName as an existence test; it fetches full rows, though only the row count
        /// is read.
        /// </summary>
        private const string SQL_SELECT_NAME = "SELECT * FROM InStorageHistory  WHERE (BarCode=@BarCode AND Name=@Name)";
        /// <summary>
        /// Keyed on InStorageDate; used by IsInStore.
        /// </summary>
        private const string SQL_SELECT_INSTORE = "SELECT * FROM InStorageHistory  WHERE (BarCode=@BarCode AND InStorageDate=@InStorageDate)";
        /// <summary>
        /// Keyed on InDate rather than InStorageDate; used by IsPlanInStore.
        /// </summary>
        private const string SQL_SELECT_INSTORE_PLAN = "SELECT * FROM InStorageHistory  WHERE (BarCode=@BarCode AND InDate=@InDate)";
        /// <summary>
        /// Builds tracking rows for one BarCode and InStorageDate. Count is MdcBatch.InCount and
        /// CurCount is MdcBatch.Count for the same pair: NULL when MdcBatch has no such row, an
        /// error when it has more than one. OutCount, CheckCount and SellCount sum Retail.Count for
        /// that pair by ConsumptionID prefix 'CX', 'PX' and 'X', with isnull giving 0 when nothing
        /// matches. CheckCount is negated, so a PX sum of 3 shows as -3. ScrapsCount counts
        /// same-date rows whose BarCode is the code plus '*', and DISTINCT merges identical rows.
        /// </summary>
        private const string SQL_SELECT_BATCH = @"SELECT distinct (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,                                                                                                              
                                                        ProductionDate=case InStorageHistory.ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageHistory.ProductionDate) as varchar (4))+'-'+ cast( month(InStorageHistory.ProductionDate) as varchar (2))+ '-'+ cast(day(InStorageHistory.ProductionDate) as varchar (2))  end ,
                                                       EffectiveDate=case InStorageHistory.EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageHistory.EffectiveDate) as varchar (4))+'-'+ cast( month(InStorageHistory.EffectiveDate) as varchar (2))+ '-'+ cast( day(InStorageHistory.EffectiveDate) as varchar (2))  end ,
                                                     InStorageHistory.BarCode, InStorageHistory.Name, 
                                                    InStorageHistory.LicenseTitle, InStorageHistory.Standards, 
                                                    InStorageHistory.InDate, 
                                                    InStorageHistory.Worker, 
                                                    InStorageHistory.BatchNumber, 
                                                    InStorageHistory.InStorageDate, 
                                                    InStorageHistory.Price as  InPrice, Location,
                                                   (select  InCount from MdcBatch where MdcBatch.BarCode=InStorageHistory.BarCode and MdcBatch.InStorageDate=InStorageHistory.InStorageDate ) AS [Count],
                                                   (select   [Count] from MdcBatch where  MdcBatch.BarCode =InStorageHistory.BarCode and MdcBatch.InStorageDate=InStorageHistory.InStorageDate ) AS CurCount,
                                                    (select isnull(sum(Count),0) from Retail where Retail.BarCode=InStorageHistory.BarCode and Retail.InStorageDate= InStorageHistory.InStorageDate and ConsumptionID like 'CX%') AS OutCount,
                                                     -(select isnull(sum(Count),0) from Retail where Retail.BarCode=InStorageHistory.BarCode and Retail.InStorageDate= InStorageHistory.InStorageDate and ConsumptionID like 'PX%') AS CheckCount,
                                                    (select isnull(sum(Count),0) from Retail where Retail.BarCode=InStorageHistory.BarCode and Retail.InStorageDate= InStorageHistory.InStorageDate and ConsumptionID like 'X%') AS SellCount,
                                                     (select count(*) from InStorageHistory where InStorageHistory.BarCode=@BarCode+'*' and InStorageHistory.InStorageDate=@InStorageDate) AS ScrapsCount
                                                FROM InStorageHistory                                                    
                                                where InStorageHistory.BarCode=@BarCode  and InStorageHistory.InStorageDate=@InStorageDate";

        /// <summary>
        /// Template whose {0} slot FindInStorage fills with the caller's text, placed between FROM
        /// and ORDER BY. The filled text must therefore be empty or a complete clause, such as a
        /// WHERE with its keyword. Rows sort by TypeCode, then BarCode.
        /// </summary>
        private const string SQL_INSTORAGE_FIND = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=InStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                          (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,DrugFormCode,      Location,                                                                                                         
                                                        InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                         InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
                                                         BarCode,TypeCode ,ChsCode,Price,Count,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,Worker,BatchNumber,InStorageID
                                                       FROM InStorageHistory {0} order by TypeCode,BarCode";

        /// <summary>
        /// An aggregate without GROUP BY always returns exactly one row. A BarCode with no history
        /// gives count 0 and, through isnull, sum 0 instead of NULL; three rows with Count 10, 5
        /// and 5 give 3 and 20.
        /// </summary>
        private const string SQL_SUM_BARCODE = "SELECT count(* ) as InStorageCount, isnull(sum(Count),0) as InStorageSum  FROM InStorageHistory where BarCode=@BarCode";
        /// <summary>
        /// SELECT INTO creates TempInStorageHistory, so it fails while that table still exists. It
        /// copies only history rows that join to MdcBatch on BarCode and InStorageDate. Two
        /// MdcBatch rows for the same pair copy each joined history row twice.
        /// </summary>
        private const string SQL_BACKUP_INSTORAGE_BATCH = @"SELECT  InStorageHistory.* into TempInStorageHistory FROM MdcBatch,InStorageHistory where MdcBatch.BarCode=InStorageHistory.BarCode and MdcBatch.InStorageDate=InStorageHistory.InStorageDate";
        /// <summary>
        /// Looks the table up by name in sysobjects, so it runs without error whether or not
        /// TempInStorageHistory exists.
        /// </summary>
        private const string SQL_DROP_INSTORAGE_BATCH = @"if exists(select   *   from  sysobjects  where   name='TempInStorageHistory') drop table TempInStorageHistory ";
        /// <summary>
        /// Inserts by column position through SELECT *, so TempInStorageHistory must have the same
        /// columns in the same order as InStorageHistory, as it does when made by
        /// SQL_BACKUP_INSTORAGE_BATCH. The temp table is left in place afterwards.
        /// </summary>
        private const string SQL_RESTORE_INSTORAGE_BATCH = @"insert   into InStorageHistory   select *  from TempInStorageHistory";
        /// <summary>
        /// TOP 90 without ORDER BY caps the result at 90 arbitrary rows whose InStorageDate is on
        /// or after the given date.
        /// </summary>
        private const string SQL_SELECT_INSTORE_COUNT = "SELECT top 90 * FROM InStorageHistory  WHERE ( InStorageDate>=@Date)";


        /// <summary>
        ///  取出前90条数据
        /// </summary>
        /// <returns></returns>
        public int GetInInStorageCount(string date)
        {
            // The date arrives as text and is sent as VarChar, so SQL Server converts it to
            // datetime to compare it with InStorageDate; text it cannot convert makes the query
            // fail.
            SqlParameter parameter1 = new SqlParameter("@Date", SqlDbType.VarChar);
            // A null argument is sent as an empty string rather than as a null parameter value.
            parameter1.Value = (object)date ?? string.Empty;
            SqlParameter[] parameterArr = new SqlParameter[1] { parameter1 };
            DataTable table = SQLHelper.ExecuteDataTable(SQL_SELECT_INSTORE_COUNT, parameterArr);
            // Returns the size of the capped result, from 0 to 90; a value of 90 means at least 90
            // rows qualify.
            return table.Rows.Count;
        }

        //根据入库单号查询入库信息
        public DataTable GetInStorageByID(string id)
        {
            SqlParameter parameter1 = new SqlParameter("@InStorageID", SqlDbType.VarChar);
            // A null id is sent as an empty string instead of a null value.
            parameter1.Value = (object)id ?? string.Empty;
            SqlParameter[] parameterArr = new SqlParameter[1] { parameter1 };
            // Returns the table as produced. It is empty when the receipt has no lines or all its
            // lines have a '*' barcode.
            DataTable table = SQLHelper.ExecuteDataTable(SQL_SELECT_INSTOREID, parameterArr);
            return table;
        }

        /// <summary>
        ///  修改药品基本信息
        /// </summary>
        /// <param name="mdcRoom"></param>
        /// <returns></returns>
        public int Update(MdcRoom mdcRoom)
        {
            // Builds the nine parameters named in SQL_EDIT_ROOM. The variable numbers follow
            // GetParameterArr and have gaps, and array order does not matter because SqlClient
            // binds text-command parameters by name.
            SqlParameter parameter1 = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            parameter1.Value = mdcRoom.TypeCode;
            SqlParameter parameter3 = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            parameter3.Value = mdcRoom.ChsCode;
                
            // Name is in the SET list of SQL_EDIT_ROOM, so this update can rename every matching
            // row of the barcode.
            SqlParameter parameter6 = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            parameter6.Value = mdcRoom.Name;

            SqlParameter parameter7 = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            parameter7.Value = mdcRoom.UnitCode;
            SqlParameter parameter8 = new SqlParameter("@LicenseTitle", SqlDbType.VarChar, 60);
            parameter8.Value = mdcRoom.LicenseTitle;
            SqlParameter parameter9 = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            parameter9.Value = mdcRoom.Standards;
            SqlParameter parameter12 = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
            parameter12.Value = mdcRoom.ProductionFactoryCode;
          
            // DrugFormCode is sized 20 here but 8 in GetParameterArr, so SqlClient cuts a longer
            // code to 8 characters on Insert and on the full update, but not here.
            SqlParameter parameter21 = new SqlParameter("@DrugFormCode", SqlDbType.VarChar, 20);
            parameter21.Value = mdcRoom.DrugFormCode;

            SqlParameter parameter29 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            // Only BarCode is given a null fallback (an empty string); the other model fields are
            // passed as they are.
            parameter29.Value = (object)mdcRoom.BarCode ?? string.Empty;

            // Nine entries, one per @name in SQL_EDIT_ROOM. @BarCode appears twice in that SQL but
            // needs only one parameter.
            SqlParameter[] parameterArr = new SqlParameter[9];
            parameterArr[0] = parameter1;
            parameterArr[1] = parameter3;
            parameterArr[2] = parameter7;
            parameterArr[3] = parameter8;
            parameterArr[4] = parameter9;
            parameterArr[5] = parameter12;
            parameterArr[6] = parameter21;
            parameterArr[7] = parameter6;
            parameterArr[8] = parameter29;

            // Returns SQLHelper's result unchanged. No row changes when none of the barcode's
            // history dates appear in MdcBatch.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_ROOM, parameterArr);
        }

        /// <summary>
        /// Copies one batch's InPrice and InCount into Price and Count on the history rows with the
        /// same BarCode and InStorageDate, along with batch number, dates, location and supplier,
        /// and returns SQLHelper's result for SQL_EDIT_BATCH.
        /// </summary>
        public int Update(MdcBatch mdcBatch)
        {
            SqlParameter parameter13 = new SqlParameter("@Price", SqlDbType.Float);
            parameter13.Value = mdcBatch.InPrice;
            SqlParameter parameter14 = new SqlParameter("@Count", SqlDbType.Int);
            parameter14.Value = mdcBatch.InCount;
            SqlParameter parameter15 = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            parameter15.Value = mdcBatch.SupplyFactoryCode;
            
            SqlParameter parameter29 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter29.Value = mdcBatch.BarCode;
            // InStorageDate is a match key and is not itself updated. It must equal the stored
            // datetime, which SQL Server keeps to about a three-hundredth of a second, or no row
            // changes.
            SqlParameter parameter30 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parameter30.Value = mdcBatch.InStorageDate;
            SqlParameter parameter31 = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40);
            parameter31.Value = mdcBatch.BatchNumber;
            SqlParameter parameter32 = new SqlParameter("@ProductionDate", SqlDbType.DateTime);
            parameter32.Value = mdcBatch.ProductionDate;
            SqlParameter parameter33 = new SqlParameter("@EffectiveDate", SqlDbType.DateTime);
            parameter33.Value = mdcBatch.EffectiveDate;

            SqlParameter parameter34 = new SqlParameter("@Location", SqlDbType.VarChar, 16);
            parameter34.Value = mdcBatch.Location;


            // Nine parameters, one for each @name in SQL_EDIT_BATCH.
            SqlParameter[] parameterArr = new SqlParameter[9];
       
            parameterArr[0] = parameter13;
            parameterArr[1] = parameter14;
            parameterArr[2] = parameter15;
            parameterArr[3] = parameter30;
            parameterArr[4] = parameter29;
            parameterArr[5] = parameter31;
            parameterArr[6] = parameter32;
            parameterArr[7] = parameter33;
            parameterArr[8] = parameter34;

            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_BATCH, parameterArr);
        }

        /// <summary>
        /// Deletes the history rows of one BarCode and InStorageDate. The ExecuteNonQuery result is
        /// discarded, so the caller cannot tell whether any row was removed.
        /// </summary>
        public void DeleteBatch(string barCode, DateTime inStorageDate)
        {
            SqlParameter parameter1 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter1.Value = barCode;
            SqlParameter parameter2 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parameter2.Value = inStorageDate;
            SqlParameter[] parameterArr = new SqlParameter[2] { parameter1, parameter2 };
            SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_BATCH, parameterArr);
        }

        /// <summary>
        /// 依据条码统计入库次数及入库数量
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public DataTable GetSumInStorageByBarCode(string barCode)
        {
            // Only exact BarCode matches are counted and summed, so '*'-suffixed rows for the same
            // code stay out of both totals.
            SqlParameter parameter1 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter1.Value =barCode;
            SqlParameter[] parameterArr = new SqlParameter[1] { parameter1 };
            return SQLHelper.ExecuteDataTable(SQL_SUM_BARCODE, parameterArr);
        
        }

        /// <summary>
        /// Formats the caller's text into the {0} slot of SQL_INSTORAGE_FIND and runs it with no
        /// parameters, so any values in the filter must already be written into that text.
        /// string.Format treats a null argument as empty, so null or empty text gives the
        /// unfiltered list.
        /// </summary>
        public DataTable FindInStorage(string sqlWhere)
        {
            string sql = string.Format(SQL_INSTORAGE_FIND, sqlWhere);
            DataTable table = SQLHelper.ExecuteDataTable(sql, null);
            return table;
        }

        /// <summary>
        /// Returns the SQL_SELECT_BATCH tracking rows for one batch. The same BarCode and
        /// InStorageDate also drive the '*' scrap count, so both must match stored values exactly.
        /// </summary>
        public DataTable GetTrackBatch(string barCode,DateTime inStorageDate)
        {
            SqlParameter parameter1 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter1.Value = barCode;
            SqlParameter parameter2 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parameter2.Value =inStorageDate;
            SqlParameter[] parameterArr = new SqlParameter[2] { parameter1,parameter2 };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_BATCH, parameterArr);

        }

        //查询数据集
        public DataTable GetInStorage()
        {
             // Hands the last stored duration, in whole seconds, to SQLHelper.SetOpenDBTime before
             // the full-table query runs.
             SQLHelper.SetOpenDBTime(Properties.Settings.Default.InStorageHistoryTime);
            DateTime startTime = DateTime.Now;
            DataTable dataTable = SQLHelper.ExecuteDataTable(SQL_SELECT_ALL, null);
            TimeSpan diffTime = DateTime.Now - startTime;
            // Convert.ToInt32 rounds to the nearest whole second with ties to even, so 2.5 s gives
            // 2 and 3.5 s gives 4.
            int seconds = Convert.ToInt32(diffTime.TotalSeconds);
            // The stored value is kept only when it equals seconds or seconds + 1. Stored 5 and
            // measured 3 gives 5 > 4, so 3 is saved; stored 4 and measured 3 keeps 4. The single |
            // evaluates both comparisons, which has no effect here because neither has side
            // effects.
            if (Properties.Settings.Default.InStorageHistoryTime < seconds | Properties.Settings.Default.InStorageHistoryTime >seconds+1)
            {
                // The new value is written to the settings and saved so it persists across runs,
                // then passed to SetOpenDBTime again for later calls.
                Properties.Settings.Default.InStorageHistoryTime = seconds;
                Properties.Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.InStorageHistoryTime);
            }
            return dataTable;
        }

        //根据药品编号查询药品信息
        public DataTable GetInStorageByBarCode(string barCode)
        {
             // Repeats the timing routine of GetInStorage() line for line, writing the same
             // InStorageHistoryTime setting. The stored value therefore reflects whichever of the
             // two queries last changed it, and a change to the rule must be made in both places.
             SQLHelper.SetOpenDBTime(Properties.Settings.Default.InStorageHistoryTime);
            SqlParameter parameter1 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter1.Value = barCode;      
            SqlParameter[] parameterArr = new SqlParameter[1] { parameter1 };
            DateTime startTime = DateTime.Now;
            DataTable dataTable= SQLHelper.ExecuteDataTable(SQL_SELECT_BARCODE, parameterArr);
            TimeSpan diffTime = DateTime.Now - startTime;
            int seconds = Convert.ToInt32(diffTime.TotalSeconds);
            // Same keep-or-replace rule as in GetInStorage(): the setting stays only when it
            // equals seconds or seconds + 1.
            if (Properties.Settings.Default.InStorageHistoryTime < seconds | Properties.Settings.Default.InStorageHistoryTime > seconds+1)
            {
                Properties.Settings.Default.InStorageHistoryTime = seconds;
                Properties.Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.InStorageHistoryTime);
            }
            return dataTable;
        }

         //根据药品类别查询药品信息
        public DataTable GetInStorage(string typeCode)
        {
            // Applies the stored duration before querying but never measures or updates it, unlike
            // the other two methods that use the setting.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.InStorageHistoryTime);
            SqlParameter parameter1 = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            parameter1.Value = typeCode;
            SqlParameter[] parameterArr = new SqlParameter[1] { parameter1 };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM, parameterArr);
        }


        private SqlParameter[] GetParameterArr(InStorageHistory inStorage)
        {
            // VarChar sizes cap the text sent: SqlClient cuts longer input values to Size, so a
            // 45-character Name keeps its first 40.
            SqlParameter parameter1 = new SqlParameter("@TypeCode", SqlDbType.VarChar,8);
            parameter1.Value = inStorage.TypeCode;
            SqlParameter parameter3 = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            parameter3.Value = inStorage.ChsCode;
            SqlParameter parameter4 = new SqlParameter("@Price", SqlDbType.Float);
            parameter4.Value = inStorage.Price;
            SqlParameter parameter5 = new SqlParameter("@Count", SqlDbType.Int);
            parameter5.Value = inStorage.Count;
            SqlParameter parameter6 = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            parameter6.Value = inStorage.Name;
            SqlParameter parameter7 = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            parameter7.Value = inStorage.UnitCode;
            SqlParameter parameter8 = new SqlParameter("@LicenseTitle", SqlDbType.VarChar, 60);
            parameter8.Value = inStorage.LicenseTitle;
            SqlParameter parameter9 = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            parameter9.Value = inStorage.Standards;
            SqlParameter parameter12 = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
            parameter12.Value = inStorage.ProductionFactoryCode;
            SqlParameter parameter13 = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            parameter13.Value = inStorage.SupplyFactoryCode;
            // The four date fields go as SQL datetime, which does not accept values before
            // 1753-01-01, so a DateTime earlier than that makes the command fail.
            SqlParameter parameter17 = new SqlParameter("@InDate", SqlDbType.DateTime);
            parameter17.Value = inStorage.InDate;
            SqlParameter parameter29 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter29.Value = inStorage.BarCode;
            SqlParameter parameter30 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parameter30.Value = inStorage.InStorageDate;
            SqlParameter parameter31 = new SqlParameter("@Worker", SqlDbType.VarChar, 20);
            parameter31.Value = inStorage.Worker;
            SqlParameter parameter32 = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40);
            parameter32.Value = inStorage.BatchNumber;
            SqlParameter parameter33 = new SqlParameter("@ProductionDate", SqlDbType.DateTime);
            parameter33.Value = inStorage.ProductionDate;
            SqlParameter parameter34 = new SqlParameter("@EffectiveDate", SqlDbType.DateTime);
            parameter34.Value = inStorage.EffectiveDate;

            SqlParameter parameter35 = new SqlParameter("@DrugFormCode", SqlDbType.VarChar,8);
            parameter35.Value = inStorage.DrugFormCode;
            SqlParameter parameter36 = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20);
            parameter36.Value = inStorage.InStorageID;

            SqlParameter parameter37 = new SqlParameter("@Location", SqlDbType.VarChar, 16);
            parameter37.Value = inStorage.Location;

            // PriceState is written as an int and is read back by the receipt and barcode queries.
            SqlParameter parameter38 = new SqlParameter("@PriceState", SqlDbType.Int);
            parameter38.Value = inStorage.PriceState;

            // Order does not matter to SQL Server since binding is by name, but C# requires
            // exactly 21 initializers for the declared length.
            SqlParameter[] parameterArr = new SqlParameter[21] { parameter1, parameter3, parameter4, 
                                                               parameter5, parameter6, parameter7,
                                                               parameter8,parameter9,parameter12, parameter13, 
                                                               parameter17,parameter29, parameter30, parameter31, parameter32, 
                                                               parameter33, parameter34,parameter35,parameter36,parameter37,parameter38
                                                             };
            return parameterArr;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(InStorageHistory inStorage)
        {
            // Adds one history row with all 21 fields and returns SQLHelper's result for the
            // INSERT.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, this.GetParameterArr(inStorage));                             
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        public int Update(InStorageHistory inStorage)
        {
            // Applies every field of the model to all rows matching its BarCode and Name, as
            // described at SQL_EDIT.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, this.GetParameterArr(inStorage));
                                        
        }

        /// <summary>
        ///  通过条码删除
        /// </summary>
        public int Delete(string barCode)
        {
            // Removes every history row for the BarCode, whatever its Name or date.
            SqlParameter parameter0 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter0.Value = barCode;
            SqlParameter[] parameterArr = new SqlParameter[1] { parameter0 };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_CODE, parameterArr);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string barCode, string name)
        {
            // Removes rows only when both values match, leaving other names under the same
            // barcode.
            SqlParameter parameter0 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter0.Value =barCode;
            SqlParameter parameter1 = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            parameter1.Value = name;
            SqlParameter[] parameterArr = new SqlParameter[2] { parameter0, parameter1 };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_CODE_NAME, parameterArr);
        }

        /// <summary>
        /// 删除所有数据
        /// </summary>
        public int Delete()
        {
            // Clears the whole table; it takes no filter or argument.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        /// <summary>
        ///  检查药品是否已存在
        /// </summary>
        public  bool IsExistName(string barCode, string name)
        {
            // True when at least one row has this BarCode and Name. Both use SQL equality, so case
            // sensitivity follows the column collation.
            SqlParameter parameter0 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter0.Value = barCode;
            SqlParameter parameter1 = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            parameter1.Value = name;
            SqlParameter[] parameterArr = new SqlParameter[2] { parameter0, parameter1 };
            DataTable instorageTable = SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, parameterArr);
            return (instorageTable.Rows.Count > 0);
        }

        /// <summary>
        /// 检查当日药品是否已被进药
        /// </summary>
        public bool IsPlanInStore(string barCode, DateTime inDate)
        {
            // Checks InDate, not InStorageDate. The DateTime must equal the stored value including
            // its time part, so a date-only value finds only rows stored at midnight.
            SqlParameter parameter0 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter0.Value = barCode;
            SqlParameter parameter1 = new SqlParameter("@InDate", SqlDbType.DateTime);
            parameter1.Value = inDate;
            SqlParameter[] parameterArr = new SqlParameter[2] { parameter0, parameter1 };
            DataTable instorageTable = SQLHelper.ExecuteDataTable(SQL_SELECT_INSTORE_PLAN, parameterArr);
            return (instorageTable.Rows.Count > 0);
        }

        /// <summary>
        /// 检查当日药品是否已被进药
        /// </summary>
        public bool IsInStore(string barCode, DateTime inDate)
        {
            // Same test as IsPlanInStore but keyed on InStorageDate; the argument named inDate is
            // compared with that column.
            SqlParameter parameter0 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parameter0.Value = barCode;
            SqlParameter parameter1 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parameter1.Value = inDate;
            SqlParameter[] parameterArr = new SqlParameter[2] { parameter0, parameter1 };
            DataTable instorageTable = SQLHelper.ExecuteDataTable(SQL_SELECT_INSTORE, parameterArr);
            return (instorageTable.Rows.Count > 0);
        }

        /// <summary>
        /// 备份当批次入库表
        /// </summary>
        public int BackUpCurBatch()
        {
            // Copies the history rows that still have an MdcBatch row into a new
            // TempInStorageHistory table. Call DropCurBatch first if an earlier copy may remain.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_INSTORAGE_BATCH, null);
        }

        public int RestoreCurBatch()
        {
            // Appends every row of TempInStorageHistory to InStorageHistory without clearing
            // either table first, so calling it twice inserts the rows twice.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_INSTORAGE_BATCH, null);
        }

        public int DropCurBatch()
        {
            // Drops TempInStorageHistory if it exists and runs without error when it does not.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_INSTORAGE_BATCH, null);
        }
    }
}
