/*
 * Reads and writes rows of the MdcChsBatch table, where a single row is addressed by an ID plus an
 * InStorageDate, by handing SQL text and typed SqlParameters to the static SQLHelper. The queries
 * return DataTables, most of them joining MdcChsRoom and turning code columns into display names
 * through scalar subqueries on BaseInfo. The writes return whatever SQLHelper.ExecuteNonQuery
 * returns. Insert and the full Update build their parameters in the same private method, so its
 * twelve parameter names must match both statements. PriceEditDate is written by UpdatePriceDate
 * and read back by the PriceEditDate range query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
	/// <summary>
	/// 基础数据批次信息数据访问层
	/// </summary>
	public class MdcChsBatchDAL
	{
        /// <summary>
        /// Lists batches joined to their room rows. The RIGHT OUTER JOIN keeps every MdcChsBatch
        /// row, so a batch with no matching MdcChsRoom ID still comes back, with NULL room columns.
        /// Each BaseInfo subquery yields NULL when no code matches. {0} is replaced with the
        /// caller's text just before ORDER BY, so that text must be a whole WHERE clause or empty.
        /// The dates come back as strings: a value equal to the CASE literal becomes '', and any
        /// other value becomes year-month-day without zero padding, so month 3 day 5 gives '-3-5'.
        /// </summary>
        private const string SQL_FIND = @"SELECT dbo.MdcChsRoom.ID, dbo.MdcChsRoom.TypeCode, dbo.MdcChsRoom.Name,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'FL' AND 
                                                               Code = MdcChsRoom.TypeCode)) AS Type,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'DW' AND 
                                                               Code = MdcChsRoom.UnitCode)) AS Unit,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'CD' AND 
                                                               Code = MdcChsRoom.ProductionAreaCode)) AS ProductionArea, 
                                                         (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'GY' AND 
                                                               Code = MdcChsBatch.SupplyFactoryCode)) AS SupplyFactory, 
                                                      dbo.MdcChsRoom.ChsCode, dbo.MdcChsRoom.Standards, 
                                                      dbo.MdcChsRoom.UnitCode, dbo.MdcChsRoom.ProductionAreaCode, 
                                                      dbo.MdcChsRoom.IsFraction, dbo.MdcChsRoom.MinStorage, 
                                                      dbo.MdcChsRoom.MaxStorage, dbo.MdcChsRoom.IsDiscount, 
                                                      dbo.MdcChsRoom.IsUnSell, dbo.MdcChsRoom.FractionBase, 
                                                      dbo.MdcChsRoom.Discount, dbo.MdcChsBatch.InPrice, dbo.MdcChsBatch.OutPrice, 
                                                      dbo.MdcChsBatch.SupplyFactoryCode, dbo.MdcChsBatch.InStorageDate, 
                                                      dbo.MdcChsBatch.[Count],BatchNumber,ProductionFactoryCode,Location,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end 
                                                FROM dbo.MdcChsRoom RIGHT OUTER JOIN
                                                      dbo.MdcChsBatch ON dbo.MdcChsRoom.ID = dbo.MdcChsBatch.ID {0} order by Name";


        /// <summary>
        /// Has the same columns as SQL_FIND minus SupplyFactory, plus PriceCode and InStorageID.
        /// InStorageID is read from InChsStorageHistory by matching both the batch ID and its
        /// InStorageDate, and is NULL when no history row matches. The filter on MdcChsRoom.ID
        /// drops batches without a room row, because NULL NOT LIKE evaluates to unknown. It also
        /// drops room IDs that end in '*'.
        /// </summary>
        private const string SQL_SCRAPS_ID = @"SELECT dbo.MdcChsRoom.ID, dbo.MdcChsRoom.TypeCode, dbo.MdcChsRoom.Name,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'FL' AND 
                                                               Code = MdcChsRoom.TypeCode)) AS Type,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'DW' AND 
                                                               Code = MdcChsRoom.UnitCode)) AS Unit,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'CD' AND 
                                                               Code = MdcChsRoom.ProductionAreaCode)) AS ProductionArea, 
                                                      dbo.MdcChsRoom.ChsCode, dbo.MdcChsRoom.Standards, 
                                                      dbo.MdcChsRoom.UnitCode, dbo.MdcChsRoom.ProductionAreaCode, 
                                                      dbo.MdcChsRoom.IsFraction, dbo.MdcChsRoom.MinStorage, 
                                                      dbo.MdcChsRoom.MaxStorage, dbo.MdcChsRoom.IsDiscount, 
                                                      dbo.MdcChsRoom.IsUnSell, dbo.MdcChsRoom.FractionBase, 
                                                      dbo.MdcChsRoom.Discount, dbo.MdcChsBatch.InPrice, dbo.MdcChsBatch.OutPrice, 
                                                      dbo.MdcChsBatch.SupplyFactoryCode, dbo.MdcChsBatch.InStorageDate, 
                                                      dbo.MdcChsBatch.[Count],PriceCode,
                                                        BatchNumber,ProductionFactoryCode,Location,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                      (select top 1 InStorageID from InChsStorageHistory where InChsStorageHistory.ChsMdcID=MdcChsBatch.ID and InStorageDate= MdcChsBatch.InStorageDate )  as InStorageID
                                                FROM dbo.MdcChsRoom RIGHT OUTER JOIN
                                                      dbo.MdcChsBatch ON dbo.MdcChsRoom.ID = dbo.MdcChsBatch.ID where dbo.MdcChsBatch.ID=@ID  and dbo.MdcChsRoom.ID not like '%*' order by Name";

       private const string SQL_SCRAPS_CHSCODE = @"SELECT dbo.MdcChsRoom.ID, dbo.MdcChsRoom.TypeCode, dbo.MdcChsRoom.Name,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'FL' AND 
                                                               Code = MdcChsRoom.TypeCode)) AS Type,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'DW' AND 
                                                               Code = MdcChsRoom.UnitCode)) AS Unit,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'CD' AND 
                                                               Code = MdcChsRoom.ProductionAreaCode)) AS ProductionArea, 
                                                      dbo.MdcChsRoom.ChsCode, dbo.MdcChsRoom.Standards, 
                                                      dbo.MdcChsRoom.UnitCode, dbo.MdcChsRoom.ProductionAreaCode, 
                                                      dbo.MdcChsRoom.IsFraction, dbo.MdcChsRoom.MinStorage, 
                                                      dbo.MdcChsRoom.MaxStorage, dbo.MdcChsRoom.IsDiscount, 
                                                      dbo.MdcChsRoom.IsUnSell, dbo.MdcChsRoom.FractionBase, 
                                                      dbo.MdcChsRoom.Discount, dbo.MdcChsBatch.InPrice, dbo.MdcChsBatch.OutPrice, 
                                                      dbo.MdcChsBatch.SupplyFactoryCode, dbo.MdcChsBatch.InStorageDate, 
                                                      dbo.MdcChsBatch.[Count],PriceCode,
                                                         BatchNumber,ProductionFactoryCode,Location,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                      (select top 1 InStorageID from InChsStorageHistory where InChsStorageHistory.ChsMdcID=MdcChsBatch.ID and InStorageDate= MdcChsBatch.InStorageDate )  as InStorageID
                                                FROM dbo.MdcChsRoom RIGHT OUTER JOIN
                                                      dbo.MdcChsBatch ON dbo.MdcChsRoom.ID = dbo.MdcChsBatch.ID where ChsCode like @ChsCode + '%' and dbo.MdcChsRoom.ID not like '%*' order by Name";

        /// <summary>
        /// Overwrites every editable column of one batch. ID and InStorageDate appear only in the
        /// WHERE clause, so this statement cannot change a batch's key. It matches no row when the
        /// date differs from the stored value, even by its time part.
        /// </summary>
        private const string SQL_EDIT = @"UPDATE  MdcChsBatch SET InPrice=@InPrice,OutPrice=@OutPrice,Count=@Count,
                                              SupplyFactoryCode=@SupplyFactoryCode,InCount=@InCount,PriceCode=@PriceCode
                                              ,BatchNumber=@BatchNumber,ProductionDate=@ProductionDate,EffectiveDate=@EffectiveDate,Location=@Location
                                              WHERE (ID=@ID AND InStorageDate=@InStorageDate)";


        /// <summary>
        /// Takes the same twelve parameter names as SQL_EDIT, which lets Insert reuse GetParamArr.
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO MdcChsBatch(ID,Count,InCount,SupplyFactoryCode,InPrice,PriceCode,OutPrice,BatchNumber,ProductionDate,EffectiveDate,InStorageDate,Location)
                                                                VALUES(@ID,@Count,@InCount,@SupplyFactoryCode,@InPrice,@PriceCode,@OutPrice,@BatchNumber,@ProductionDate,@EffectiveDate,@InStorageDate,@Location)";


        /// <summary>
        /// Removes the single batch that matches both key parts.
        /// </summary>
        private const string SQL_DELETE = @"DELETE MdcChsBatch  WHERE (ID=@ID and InStorageDate=@InStorageDate)";

        /// <summary>
        /// Removes every batch of the ID, whatever its InStorageDate.
        /// </summary>
        private const string SQL_DELETE_ID = @"DELETE MdcChsBatch  WHERE (ID=@ID )";

        /// <summary>
        /// Removes only the batches of the ID whose Count is zero or negative, and leaves stocked
        /// batches in place.
        /// </summary>
        private const string SQL_DELETE_INSTORAGE = @"DELETE MdcChsBatch  WHERE (ID=@ID ) and Count<=0";

        /// <summary>
        /// Empties the whole table and takes no parameters.
        /// </summary>
        private const string SQL_DELETE_ALL = @"truncate table MdcChsBatch";

        /// <summary>
        /// Lists all batches of one ID, oldest InStorageDate first, with the supplier name and the
        /// PriceCode name resolved from BaseInfo. InStorageDate is returned as a formatted string
        /// (an empty string for the CASE literal), so the raw value is not available in this
        /// result.
        /// </summary>
        private const string SQL_SELECT_CODE = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsBatch.SupplyFactoryCode)) as SupplyFactory,
                                                  (select Name from BaseInfo Where (MdsType='C' and NodeType='JG' and Code=MdcChsBatch.PriceCode)) as PriceName,
                                                 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
                                                 BatchNumber,                                                        
                                                  ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                   EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,                                                
                                                    ID,InPrice,OutPrice,Count,SupplyFactoryCode,InCount,PriceCode,Location
                                               FROM MdcChsBatch  WHERE (ID=@ID) order by InStorageDate";


        /// <summary>
        /// Fetches one batch by its full key. InStorageDate is returned raw here, unlike
        /// SQL_SELECT_CODE, and PriceName is not included.
        /// </summary>
        private const string SQL_SELECT_ITEM = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsBatch.SupplyFactoryCode)) as SupplyFactory,
                                                 BatchNumber,                                                        
                                                  ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                   EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,                                                
                                                    ID,InPrice,OutPrice,Count,SupplyFactoryCode,InCount,InStorageDate,Location
                                               FROM MdcChsBatch  WHERE (ID=@ID and InStorageDate=@InStorageDate) ";

        /// <summary>
        /// Returns the raw table columns for one ID, with no lookups, ordered by InStorageDate
        /// ascending.
        /// </summary>
        private const string SQL_SELECT_OUTSELL = @"select * from MdcChsBatch  WHERE ID=@ID order by InStorageDate";

        /// <summary>
        /// Sets Count to an absolute value. It does not add to the stored number.
        /// </summary>
        private const string SQL_EDIT_COUNT = @"UPDATE  MdcChsBatch SET Count=@Count
                                              WHERE (ID=@ID AND InStorageDate=@InStorageDate)";


        /// <summary>
        /// Stamps the time a price was edited. GetPriceInfo(start, end) filters on this column.
        /// </summary>
        private const string SQL_EDIT_PRICE_DATE = @"UPDATE  MdcChsBatch SET PriceEditDate =@PriceEditDate 
                                              WHERE (InStorageDate=@InStorageDate AND ID=@ID)";

        /// <summary>
        /// This and the next three price queries share one column list and differ only in their
        /// WHERE filter. This one matches a ChsCode prefix, so batches without a room row are
        /// excluded.
        /// </summary>
        private const string SQL_PRICE_CHSCODE = @"SELECT  MdcChsRoom.ID,   MdcChsRoom.Name,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'FL' AND 
                                                               Code = MdcChsRoom.TypeCode)) AS Type,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'DW' AND 
                                                               Code = MdcChsRoom.UnitCode)) AS Unit,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'CD' AND 
                                                               Code = MdcChsRoom.ProductionAreaCode)) AS ProductionArea, 
                                                       MdcChsRoom.ChsCode,  MdcChsRoom.Standards, 
                                                       MdcChsBatch.OutPrice, MdcChsBatch.InStorageDate ,Location                                                     
                                                FROM  MdcChsRoom RIGHT OUTER JOIN
                                                       MdcChsBatch ON  MdcChsRoom.ID =  MdcChsBatch.ID where ChsCode like @ChsCode + '%'  order by Name";
        /// <summary>
        /// Filters on MdcChsRoom.ID, so only batches that have a room row can match.
        /// </summary>
        private const string SQL_PRICE_ID = @"SELECT  MdcChsRoom.ID,   MdcChsRoom.Name,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'FL' AND 
                                                               Code = MdcChsRoom.TypeCode)) AS Type,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'DW' AND 
                                                               Code = MdcChsRoom.UnitCode)) AS Unit,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'CD' AND 
                                                               Code = MdcChsRoom.ProductionAreaCode)) AS ProductionArea, 
                                                       MdcChsRoom.ChsCode,  MdcChsRoom.Standards, 
                                                       MdcChsBatch.OutPrice, MdcChsBatch.InStorageDate ,Location                                                     
                                                FROM  MdcChsRoom RIGHT OUTER JOIN
                                                       MdcChsBatch ON  MdcChsRoom.ID =  MdcChsBatch.ID where MdcChsRoom.ID= @ID  order by Name";
        private const string SQL_PRICE_EDIT_DATE = @"SELECT  MdcChsRoom.ID,   MdcChsRoom.Name,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'FL' AND 
                                                               Code = MdcChsRoom.TypeCode)) AS Type,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'DW' AND 
                                                               Code = MdcChsRoom.UnitCode)) AS Unit,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'CD' AND 
                                                               Code = MdcChsRoom.ProductionAreaCode)) AS ProductionArea, 
                                                       MdcChsRoom.ChsCode,  MdcChsRoom.Standards, 
                                                       MdcChsBatch.OutPrice, MdcChsBatch.InStorageDate ,Location                                                     
                                                FROM  MdcChsRoom RIGHT OUTER JOIN
                                                       MdcChsBatch ON  MdcChsRoom.ID =  MdcChsBatch.ID where PriceEditDate >= @Start and PriceEditDate < @End  order by Name";
        /// <summary>
        /// Uses the same half-open range as SQL_PRICE_EDIT_DATE, but applied to InStorageDate.
        /// </summary>
        private const string SQL_PRICE_INSTORAGE_DATE = @"SELECT  MdcChsRoom.ID,   MdcChsRoom.Name,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'FL' AND 
                                                               Code = MdcChsRoom.TypeCode)) AS Type,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'DW' AND 
                                                               Code = MdcChsRoom.UnitCode)) AS Unit,
                                                          (SELECT Name
                                                         FROM BaseInfo
                                                         WHERE (MdsType = 'Z' AND NodeType = 'CD' AND 
                                                               Code = MdcChsRoom.ProductionAreaCode)) AS ProductionArea, 
                                                       MdcChsRoom.ChsCode,  MdcChsRoom.Standards, 
                                                       MdcChsBatch.OutPrice, MdcChsBatch.InStorageDate   ,Location                                                   
                                                FROM  MdcChsRoom RIGHT OUTER JOIN
                                                       MdcChsBatch ON  MdcChsRoom.ID =  MdcChsBatch.ID where InStorageDate >= @Start and InStorageDate < @End  order by Name";

        /// <summary>
        /// Selects price rows by the day their batch was stored. The time parts of both arguments
        /// are discarded.
        /// </summary>
        public DataTable GetPriceInfoByInStr(DateTime start, DateTime end) {
            SqlParameter parameterStart = new SqlParameter("@Start", SqlDbType.DateTime);
            parameterStart.Value = start.Date;
            SqlParameter parameterEnd = new SqlParameter("@End", SqlDbType.DateTime);
            // Moving the end to the next midnight makes the whole end day inclusive. Start and end
            // on the same day, at any times, cover exactly that day. An end day before the start
            // day gives an empty table.
            parameterEnd.Value = end.Date.AddDays(1);
            SqlParameter[] PARAM_ARR ={parameterStart, parameterEnd };
            return (SQLHelper.ExecuteDataTable(SQL_PRICE_INSTORAGE_DATE, PARAM_ARR));    
        }


        /// <summary>
        /// Selects price rows by the day their price was last stamped, using the same whole-day
        /// range as GetPriceInfoByInStr.
        /// </summary>
        public DataTable GetPriceInfo(DateTime start, DateTime end) {
            SqlParameter parameterStart = new SqlParameter("@Start", SqlDbType.DateTime);
            parameterStart.Value = start.Date;
            SqlParameter parameterEnd = new SqlParameter("@End", SqlDbType.DateTime);
            parameterEnd.Value = end.Date.AddDays(1);
            SqlParameter[] PARAM_ARR ={parameterStart, parameterEnd };
            return (SQLHelper.ExecuteDataTable(SQL_PRICE_EDIT_DATE, PARAM_ARR));
        }

        /// <summary>
        /// Price rows for one room ID. There is one row per batch, because every batch of the ID
        /// joins to the room.
        /// </summary>
        public DataTable GetPriceInfo(string id)
        {
            SqlParameter parameterID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterID.Value = id;
            SqlParameter[] PARAM_ARR ={parameterID };
            return (SQLHelper.ExecuteDataTable(SQL_PRICE_ID, PARAM_ARR));
        }

        /// <summary>
        /// Price rows for every ChsCode that starts with chs. No size is set on the parameter, so
        /// it takes the length of the value.
        /// </summary>
        public DataTable GetPriceInfoByChs(string chs)
        {
            SqlParameter parameterChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar);
            parameterChsCode.Value = chs;
            SqlParameter[] PARAM_ARR ={parameterChsCode };
            return (SQLHelper.ExecuteDataTable(SQL_PRICE_CHSCODE, PARAM_ARR));
        }

        /// <summary>
        /// Writes editDate into PriceEditDate for one batch, found by ID and exact InStorageDate.
        /// </summary>
        public int UpdatePriceDate(string id, DateTime inDate, DateTime editDate)
        {
            SqlParameter parameterID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterID.Value = id;
            SqlParameter parameterInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parameterInStorageDate.Value = inDate;
            SqlParameter parameterEditDate = new SqlParameter("@PriceEditDate", SqlDbType.DateTime);
            parameterEditDate.Value = editDate;
            // SqlClient binds parameters by name, so the order of this array does not have to
            // follow the SQL text.
            SqlParameter[] PARAM_ARR ={parameterEditDate,
                                   parameterInStorageDate,
                                   parameterID};
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_PRICE_DATE, PARAM_ARR);
        }

        /// <summary>
        /// 查询出院批次药品信息
        /// </summary>
        /// <param name="where">查询条件</param>
        public DataTable FindChsBatch(string where)
        {
            // The where text is pasted into the SQL unchanged, so it must be valid T-SQL that fits
            // before ORDER BY Name. An empty string returns every batch.
            return (SQLHelper.ExecuteDataTable(string.Format(SQL_FIND, where)));
        }

        /// <summary>
        /// 根据条码查找MdcChsBatch表中的数据
        /// </summary>
        /// <param name="id">起始药物条码</param>
        public DataTable GetScrapsMdcChsBatchByID(string id)
        {
            // Only batches whose ID equals id exactly, with a room row and a room ID not ending in
            // '*', are returned. There is one row per InStorageDate.
            SqlParameter parameterID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterID.Value = id;
            SqlParameter[] PARAM_ARR ={parameterID };
            return (SQLHelper.ExecuteDataTable(SQL_SCRAPS_ID, PARAM_ARR));
        }
        /// <summary>
        /// Prefix search on ChsCode, returning the same columns as GetScrapsMdcChsBatchByID.
        /// </summary>
        public DataTable GetScrapsMdcChsBatchByChsCode(string chsCode)
        {
            SqlParameter parameterChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar);
            parameterChsCode.Value = chsCode;
            SqlParameter[] PARAM_ARR ={parameterChsCode };
            return (SQLHelper.ExecuteDataTable(SQL_SCRAPS_CHSCODE, PARAM_ARR));
        }
        /// <summary>
        /// 入库删除
        /// </summary>
        public int InstorageDelete(string id)
        {
            SqlParameter parameterID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterID.Value = id;
            SqlParameter[] PARAM_ARR ={parameterID };
            // Only the batches of the ID whose Count is at most zero are removed. Calling
            // Update(barCode, date, 0) first therefore makes that batch removable here.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_INSTORAGE, PARAM_ARR);
        }
        /// <summary>
        /// 根据药品条码查找MdcChsBatch表中的数据
        /// </summary>
        /// <param name="barCode">起始条码</param>
        public DataTable GetOutSellGetMdcChsBatch(string barCode)
        {
            SqlParameter parameterID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterID.Value = barCode;

            SqlParameter[] PARAM_ARR ={parameterID };

            // Rows come back oldest InStorageDate first, so row 0 is the earliest stored batch of
            // the code.
            return (SQLHelper.ExecuteDataTable(SQL_SELECT_OUTSELL, PARAM_ARR));
        }

        /// <summary>
        /// 根据药品条码查找MdcChsBatch表中的数据
        /// </summary>
        /// <param name="barCode">起始条码</param>
        public DataTable GetMdcChsBatch(string barCode)
        {
            SqlParameter parameterID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterID.Value = barCode;

            SqlParameter[] PARAM_ARR ={parameterID };

            // Returns every batch of the code, ordered by InStorageDate, with the display names
            // and formatted dates of SQL_SELECT_CODE.
            return (SQLHelper.ExecuteDataTable(SQL_SELECT_CODE, PARAM_ARR));
        }




        /// <summary>
        /// 根据药品条码查找MdcChsBatch表中的数据
        /// </summary>
        /// <param name="barCode">起始条码</param>
        public DataTable GetMdcChsBatch(string barCode, DateTime inDate)
        {
            SqlParameter parameterID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterID.Value = barCode;
            SqlParameter parameterInstorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parameterInstorageDate.Value = inDate;
            SqlParameter[] PARAM_ARR ={parameterID, parameterInstorageDate };

            // inDate must equal the stored InStorageDate including its time part. Otherwise the
            // table is empty.
            return (SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM, PARAM_ARR));
        }

      

        /// <summary>
        /// Maps each MdcChsBatch property to a typed parameter for SQL_INSERT and SQL_EDIT. Both
        /// statements use all twelve names, so adding a column to one statement means adding it
        /// here and to the other statement too.
        /// </summary>
        private SqlParameter[] GetParamArr(MdcChsBatch mdcBatch)
        {
            // SqlDbType.Float is a double-precision value on the server side.
            SqlParameter parameterInPrice = new SqlParameter("@InPrice", SqlDbType.Float);
            parameterInPrice.Value = mdcBatch.InPrice;
            SqlParameter parameterOutrice = new SqlParameter("@OutPrice", SqlDbType.Float);
            parameterOutrice.Value = mdcBatch.OutPrice;

            SqlParameter parameterCount = new SqlParameter("@Count", SqlDbType.Int);
            parameterCount.Value = mdcBatch.Count;

            // When a string parameter has a fixed Size, SqlClient sends at most that many
            // characters. SupplyFactoryCode and PriceCode are sent as up to 8 characters, ID up to
            // 30, BatchNumber up to 40, and Location up to 16.
            SqlParameter parameterSupplyCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            parameterSupplyCode.Value = mdcBatch.SupplyFactoryCode;
            SqlParameter parameterInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parameterInStorageDate.Value = mdcBatch.InStorageDate;
            SqlParameter parameterChsMdcID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterChsMdcID.Value = mdcBatch.ID;
            SqlParameter parameterPriceCode = new SqlParameter("@PriceCode", SqlDbType.VarChar, 8);
            parameterPriceCode.Value = mdcBatch.PriceCode;
            SqlParameter parameterInCount = new SqlParameter("@InCount", SqlDbType.Int);
            parameterInCount.Value = mdcBatch.InCount;
            SqlParameter parameterBatchNumber = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40);
            parameterBatchNumber.Value = mdcBatch.BatchNumber;
            // ProductionDate and EffectiveDate are written exactly as the model holds them. The
            // read queries turn only the value equal to their CASE literal into an empty string.
            SqlParameter parameterProductionDate = new SqlParameter("@ProductionDate", SqlDbType.DateTime);
            parameterProductionDate.Value = mdcBatch.ProductionDate;
            SqlParameter parameterEffectiveDate = new SqlParameter("@EffectiveDate", SqlDbType.DateTime);
            parameterEffectiveDate.Value = mdcBatch.EffectiveDate;
            SqlParameter parameterLocation = new SqlParameter("@Location", SqlDbType.VarChar, 16);
            parameterLocation.Value = mdcBatch.Location;
            // The order of the array does not matter, because the parameters are bound by name.
            SqlParameter[] PARAM_ARR ={parameterInPrice,
                                   parameterOutrice,
                                   parameterCount,
                                   parameterSupplyCode,
                                   parameterInStorageDate,
                                   parameterPriceCode,
                                   parameterChsMdcID,parameterInCount,
                                   parameterBatchNumber,parameterProductionDate,parameterEffectiveDate,
                                   parameterLocation
                                   };

            return PARAM_ARR;
        }



        /// <summary>
        /// 增加基础数据批次信息
        /// </summary>
        /// <param name="mdcBatch">基础数据批次信息值</param>
        public int Insert(MdcChsBatch mdcBatch)
        {
            // Adds one batch row from every field of mdcBatch, including its ID and InStorageDate
            // key.
            return (SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(mdcBatch)));
        }

        /// <summary>
        /// 编辑基础数据批次信息
        /// </summary>
        /// <param name="mdcBatch">基础数据批次信息</param>
        public int Update(MdcChsBatch mdcBatch)
        {
            // Rewrites the batch whose ID and InStorageDate equal mdcBatch's. A model whose key
            // matches no stored row changes nothing.
            return (SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(mdcBatch)));
        }

        /// <summary>
        /// 删除基础数据批次信息批次信息对象
        /// </summary>
        /// <param name="id">条码</param>
        /// <param name="inDate">入库时间</param> 
        public int Delete(string id, DateTime inDate)
        {
            // Both key parts are needed, so only one batch of the ID is removed.
            SqlParameter parameterID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterID.Value = id;
            SqlParameter parameterInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parameterInStorageDate.Value = inDate;
            SqlParameter[] PARAM_ARR ={parameterID,parameterInStorageDate };

            return (SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, PARAM_ARR));
        }

        /// <summary>
        /// Removes all batches of the ID at once, with no check on their Count.
        /// </summary>
        public int Delete(string id)
        {
            SqlParameter parameterID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterID.Value = id;

            SqlParameter[] PARAM_ARR ={parameterID };

            return (SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, PARAM_ARR));
        }
        /// <summary>
        /// Runs TRUNCATE TABLE on MdcChsBatch, which removes every batch row of every ID.
        /// </summary>
        public int Delete()
        {

            return (SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL));
        }
        /// <summary>
        /// 编辑基础数据批次信息
        /// </summary>
        public int Update(string barCode, DateTime inStorageDate, int count)
        {
            // Changes only Count, leaving prices, dates and InCount as they are.
            SqlParameter parameterBarCode = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameterBarCode.Value = barCode;
            SqlParameter parameterInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parameterInStorageDate.Value = inStorageDate;
            SqlParameter parameterCount = new SqlParameter("@Count", SqlDbType.Int);
            parameterCount.Value = count;
            SqlParameter[] PARAM_ARR ={parameterBarCode,
                                              parameterInStorageDate,
                                              parameterCount}; 
            // A Count set to zero or below makes the batch eligible for InstorageDelete.
            return (SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_COUNT, PARAM_ARR));
        }
	}
}
