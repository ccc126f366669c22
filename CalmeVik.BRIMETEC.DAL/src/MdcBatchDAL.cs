/*
 * Reads and writes MdcBatch rows through SQLHelper, using SQL text held in constants, and returns
 * DataTables for queries and the helper's ExecuteNonQuery result for writes. Each stock batch is
 * addressed by its bar code together with its in-storage date. Listing queries join MdcBatch to
 * MdcRoom on BarCode and turn stored codes into names with correlated BaseInfo lookups keyed by
 * MdsType, NodeType and Code. Insert and the full Update share GetParamArr, which fills every
 * MdcBatch column from one model object, while the narrower updates, deletes and lookups build
 * only the parameters their own statement names. No state is kept between calls, so the methods
 * can be called in any order.
 */
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;
using System;
using System.Data;
using System.Data.SqlClient;
namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// MdcBatch数据操作
    /// </summary>
    public class MdcBatchDAL
    {
        #region 常量
        #region 查询，真实使用：批量查询
        /// <summary>
        /// Lists batches with their MdcRoom product details, ordered by product type and then bar
        /// code. FindBatch places its text at {0}, directly after the join condition and before
        /// ORDER BY, so that text must be empty or begin with WHERE. The RIGHT OUTER JOIN keeps
        /// batches that have no MdcRoom row, leaving their product columns null. A date equal to
        /// the 1753-01-01 value in each CASE comes back as an empty string. Any other date comes
        /// back as year-month-day text with no zero padding and no time. InStorageDate is listed
        /// twice: once as that formatted text and once as the raw column.
        /// </summary>
        private const string SQL_FIND = @"SELECT  dbo.MdcRoom.BarCode, dbo.MdcRoom.TypeCode, 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,
                                                   ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                   EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                   InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,       
                                                   dbo.MdcRoom.Name, dbo.MdcRoom.UnitCode, dbo.MdcRoom.LicenseTitle, 
                                                   dbo.MdcRoom.Standards, dbo.MdcRoom.ProductionFactoryCode, 
                                                   dbo.MdcRoom.IsFraction, dbo.MdcRoom.FractionBase, dbo.MdcRoom.IsDiscount, dbo.MdcRoom.MinStorage,dbo.MdcRoom.MaxStorage,dbo.MdcRoom.IsUnSell,
                                                   dbo.MdcRoom.Discount, dbo.MdcBatch.InPrice, dbo.MdcBatch.OutPrice, 
                                                   dbo.MdcBatch.BatchNumber, dbo.MdcBatch.SupplyFactoryCode, 
                                                   dbo.MdcBatch.[Count], dbo.MdcRoom.ChsCode,InStorageDate,Location                                               
                                            FROM dbo.MdcRoom RIGHT OUTER JOIN
                                                  dbo.MdcBatch ON dbo.MdcRoom.BarCode = dbo.MdcBatch.BarCode  {0}
                                            ORDER BY dbo.MdcRoom.TypeCode, dbo.MdcRoom.BarCode";
        #endregion
        #region 退药作废
        /// <summary>
        /// Finds batches of one exact bar code for the return and scrap flow. The filters on
        /// MdcRoom.BarCode drop batches without a product row and any bar code ending in '*'.
        /// ScrapsUnit and ScrapsCount come from a single (TOP 1) InStorageHistory row whose BarCode
        /// is the batch's bar code with '*' appended and whose InStorageDate equals the batch's.
        /// For bar code ABC that lookup uses ABC*, and both columns are null when no such row
        /// exists. InStorageID uses the plain bar code with the same date match.
        /// </summary>
        private const string SQL_BATCH_BARCODE = @"SELECT  dbo.MdcRoom.BarCode, dbo.MdcRoom.TypeCode, 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,
                                                   ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                   EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                   InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,       
                                                   dbo.MdcRoom.Name, dbo.MdcRoom.UnitCode, dbo.MdcRoom.LicenseTitle, 
                                                   dbo.MdcRoom.Standards, dbo.MdcRoom.ProductionFactoryCode, 
                                                   dbo.MdcRoom.IsFraction, dbo.MdcRoom.FractionBase, dbo.MdcRoom.IsDiscount, 
                                                   dbo.MdcRoom.Discount, dbo.MdcBatch.InPrice, dbo.MdcBatch.OutPrice, 
                                                   dbo.MdcBatch.BatchNumber, dbo.MdcBatch.SupplyFactoryCode, PriceCode,
                                                   dbo.MdcBatch.[Count], dbo.MdcRoom.ChsCode,Location,
                                                    (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode,
                                                    ( select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=( select top 1 UnitCode from InStorageHistory where BarCode=MdcRoom.BarCode+'*' and InStorageDate=MdcBatch.InStorageDate))) as ScrapsUnit,
                                                    (select top 1 Count from InStorageHistory where BarCode=MdcRoom.BarCode+'*' and InStorageDate=MdcBatch.InStorageDate) as ScrapsCount,
                                                    ( select Top 1 InStorageID from InStorageHistory where BarCode=MdcBatch.BarCode and InStorageDate=MdcBatch.InStorageDate) as InStorageID
                                            FROM dbo.MdcRoom RIGHT OUTER JOIN
                                                  dbo.MdcBatch ON dbo.MdcRoom.BarCode = dbo.MdcBatch.BarCode where dbo.MdcBatch.BarCode=@BarCode and dbo.MdcRoom.BarCode not like '%*'
                                            ORDER BY dbo.MdcRoom.BarCode";

        private const string SQL_BATCH_CHSCODE = @"SELECT  dbo.MdcRoom.BarCode, dbo.MdcRoom.TypeCode, 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,
                                                   ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                   EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                   InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,       
                                                   dbo.MdcRoom.Name, dbo.MdcRoom.UnitCode, dbo.MdcRoom.LicenseTitle, 
                                                   dbo.MdcRoom.Standards, dbo.MdcRoom.ProductionFactoryCode, 
                                                   dbo.MdcRoom.IsFraction, dbo.MdcRoom.FractionBase, dbo.MdcRoom.IsDiscount, 
                                                   dbo.MdcRoom.Discount, dbo.MdcBatch.InPrice, dbo.MdcBatch.OutPrice, 
                                                   dbo.MdcBatch.BatchNumber,dbo.MdcBatch.SupplyFactoryCode, PriceCode,
                                                   dbo.MdcBatch.[Count], dbo.MdcRoom.ChsCode,Location,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=( select top 1 UnitCode from InStorageHistory where BarCode=MdcRoom.BarCode+'*' and InStorageDate=MdcBatch.InStorageDate))) as ScrapsUnit,
                                                   (select top 1 Count from InStorageHistory where BarCode=MdcRoom.BarCode+'*' and InStorageDate=MdcBatch.InStorageDate) as ScrapsCount,
                                                    ( select Top 1 InStorageID from InStorageHistory where BarCode=MdcBatch.BarCode and InStorageDate=MdcBatch.InStorageDate) as InStorageID
                                            FROM dbo.MdcRoom RIGHT OUTER JOIN
                                                  dbo.MdcBatch ON dbo.MdcRoom.BarCode = dbo.MdcBatch.BarCode where dbo.MdcRoom.ChsCode like @ChsCode+'%' and dbo.MdcRoom.BarCode not like '%*'
                                            ORDER BY dbo.MdcRoom.BarCode";
        #endregion

        #region 改、增、删、查
        /// <summary>
        /// Overwrites every batch column except the two key columns. The row is located by BarCode
        /// together with the exact InStorageDate, time included. A date that differs from the
        /// stored one in any part updates nothing, and neither key column can be changed through
        /// this statement.
        /// </summary>
        private const string SQL_EDIT = @"UPDATE  MdcBatch SET InPrice=@InPrice,OutPrice=@OutPrice,Count=@Count,BatchNumber=@BatchNumber,ProductionDate=@ProductionDate,EffectiveDate=@EffectiveDate,
                                              SupplyFactoryCode=@SupplyFactoryCode,InCount=@InCount,PriceCode=@PriceCode,Location=@Location
                                              WHERE (BarCode=@BarCode AND InStorageDate=@InStorageDate)";
        /// <summary>
        /// Adds one batch row. Its twelve placeholders match, one for one, the parameter names
        /// GetParamArr builds, so a column added here needs a matching parameter there.
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO MdcBatch(BarCode,Count,InCount,SupplyFactoryCode,BatchNumber,ProductionDate,EffectiveDate,InPrice,PriceCode,OutPrice,InStorageDate,Location)
                                                                VALUES(@BarCode,@Count,@InCount,@SupplyFactoryCode,@BatchNumber,@ProductionDate,@EffectiveDate,@InPrice,@PriceCode,@OutPrice,@InStorageDate,@Location)";
        /// <summary>
        /// Removes a single batch by its bar code and exact in-storage date, leaving the bar code's
        /// other batches in place.
        /// </summary>
        private const string SQL_DELETE_CODE = @"DELETE MdcBatch  WHERE (BarCode=@BarCode and InStorageDate=@InStorageDate)";
        /// <summary>
        /// Removes every batch of a bar code, whatever stock the batches still hold.
        /// </summary>
        private const string SQL_DELETE_BARCODE = @"DELETE MdcBatch  WHERE (BarCode=@BarCode)";
        /// <summary>
        /// Removes only those batches of the bar code whose Count is zero or below, negative counts
        /// included, and keeps any batch that still has stock.
        /// </summary>
        private const string SQL_DELETE_INSTORAGE = @"DELETE MdcBatch  WHERE (BarCode=@BarCode) and Count<=0";
        /// <summary>
        /// Empties the whole MdcBatch table. TRUNCATE takes no filter and no parameters, so it
        /// cannot be limited to one bar code.
        /// </summary>
        private const string SQL_DELETE = @"truncate table MdcBatch  ";
        /// <summary>
        /// Lists every batch of one bar code, ordered by InStorageDate, with the supplier name and
        /// the price name added. The price name uses MdsType 'C', unlike the other lookups. Here
        /// InStorageDate comes back only as formatted text without time, so it cannot be passed
        /// back as the exact key to Update or Delete. SQL_SELECT_ITEM returns the raw value
        /// instead.
        /// </summary>
        private const string SQL_SELECT_CODE = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,
                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='JG' and Code=MdcBatch.PriceCode)) as PriceName,
                                                 ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
                                                 BarCode,InPrice,OutPrice,Count,SupplyFactoryCode,BatchNumber,InCount,PriceCode,Location
                                               FROM MdcBatch  WHERE (BarCode=@BarCode) order by InStorageDate ";
        //按入库批次查询药品信息
        private const string SQL_SELECT_ITEM = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,
                                                 ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                 BarCode,InPrice,OutPrice,Count,SupplyFactoryCode,BatchNumber,InCount,InStorageDate,Location
                                               FROM MdcBatch  WHERE (BarCode=@BarCode and InStorageDate=@InStorageDate) ";
        //按入库批次号查询药品信息
        private const string SQL_SELECT_BATCH = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,
                                                 ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                 BarCode,InPrice,OutPrice,Count,SupplyFactoryCode,InStorageDate,InCount,Location
                                               FROM MdcBatch  WHERE (BarCode=@BarCode and BatchNumber=@BatchNumber)";
        //出库流水中用，先入先出策略
        private const string SQL_SELECT_OUTSELL = @"select * from MdcBatch  WHERE BarCode=@BarCode order by InStorageDate";
        /// <summary>
        /// Sets Count to the given value rather than adding to it, so the caller must work out the
        /// new stock figure first.
        /// </summary>
        private const string SQL_EDIT_COUNT = @"UPDATE  MdcBatch SET Count=@Count
                                              WHERE (BarCode=@BarCode AND InStorageDate=@InStorageDate)";

        /// <summary>
        /// Stamps a batch's PriceEditDate. SQL_PRICE_TAG_DATE later filters on this column to pick
        /// the batches whose price tags need printing.
        /// </summary>
        private const string SQL_EDIT_PRICE_DATE = @"UPDATE  MdcBatch SET PriceEditDate =@PriceEditDate 
                                              WHERE (InStorageDate=@InStorageDate AND BarCode=@BarCode)";

        #endregion

        #region 价签打印
        /// <summary>
        /// Price-tag rows for one exact bar code. Unlike the listing queries, InStorageDate is
        /// returned raw, not formatted. The filter on MdcRoom.BarCode drops batches that have no
        /// product row.
        /// </summary>
        private const string SQL_PRICE_TAG_BAR = @"SELECT   MdcRoom.BarCode,  MdcRoom.TypeCode, 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,
                                                    InStorageDate ,       
                                                    MdcRoom.Name,    MdcRoom.LicenseTitle, 
                                                    MdcRoom.Standards,    MdcBatch.OutPrice, 
                                                    MdcBatch.BatchNumber, 
                                                    MdcBatch.[Count], 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm ,Location                                                  
                                                 
                                                FROM  MdcRoom RIGHT OUTER JOIN
                                                   MdcBatch ON  MdcRoom.BarCode =  MdcBatch.BarCode where   MdcRoom.BarCode =@BarCode
                                            ORDER BY  MdcRoom.BarCode";

        /// <summary>
        /// Price-tag rows matched by ChsCode prefix. An empty code matches every batch whose
        /// product has a non-null ChsCode, and bar codes ending in '*' are not excluded here.
        /// </summary>
        private const string SQL_PRICE_TAG_CHS = @"SELECT   MdcRoom.BarCode,  MdcRoom.TypeCode, 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,
                                                    InStorageDate ,       
                                                    MdcRoom.Name,    MdcRoom.LicenseTitle, 
                                                    MdcRoom.Standards,    MdcBatch.OutPrice, 
                                                    MdcBatch.BatchNumber, 
                                                    MdcBatch.[Count], 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm  ,Location                                                 
                                                 
                                                FROM  MdcRoom RIGHT OUTER JOIN
                                                   MdcBatch ON  MdcRoom.BarCode =  MdcBatch.BarCode where   MdcRoom.ChsCode like @ChsCode+'%'
                                            ORDER BY  MdcRoom.BarCode";

        /// <summary>
        /// Price-tag rows whose PriceEditDate lies in a range. {0} and {1} receive formatted date
        /// text rather than parameters, and both bounds are inclusive.
        /// </summary>
        private const string SQL_PRICE_TAG_DATE = @"SELECT   MdcRoom.BarCode,  MdcRoom.TypeCode, 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,
                                                    InStorageDate ,       
                                                    MdcRoom.Name,    MdcRoom.LicenseTitle, 
                                                    MdcRoom.Standards,    MdcBatch.OutPrice, 
                                                    MdcBatch.BatchNumber, 
                                                    MdcBatch.[Count], 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm ,Location                                                  
                                                 
                                                FROM  MdcRoom RIGHT OUTER JOIN
                                                   MdcBatch ON  MdcRoom.BarCode =  MdcBatch.BarCode where   PriceEditDate >='{0}' and PriceEditDate <='{1}' 
                                            ORDER BY  MdcRoom.BarCode";


        /// <summary>
        /// Price-tag rows whose InStorageDate lies in a range. {0} and {1} receive formatted date
        /// text rather than parameters, and both bounds are inclusive.
        /// </summary>
        private const string SQL_PRICE_TAG_INSTR = @"SELECT   MdcRoom.BarCode,  MdcRoom.TypeCode, 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,
                                                    InStorageDate ,       
                                                    MdcRoom.Name,    MdcRoom.LicenseTitle, 
                                                    MdcRoom.Standards,    MdcBatch.OutPrice, 
                                                    MdcBatch.BatchNumber, 
                                                    MdcBatch.[Count], 
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm  ,Location                                                 
                                                 
                                                FROM  MdcRoom RIGHT OUTER JOIN
                                                   MdcBatch ON  MdcRoom.BarCode =  MdcBatch.BarCode where   InStorageDate >='{0}' and InStorageDate <='{1}' 
                                            ORDER BY  MdcRoom.BarCode";
        /// <summary>
        /// Returns price-tag rows for batches stored between two days, inclusive.
        /// </summary>
        public DataTable GetBatchPriceInfoInStr(DateTime start, DateTime end)
        {
            // start.Date and end.Date are midnight values, written into the SQL with DateTime's
            // default string form for the current culture. For example, with start and end on the
            // same day, a batch stored after midnight that day falls past the upper bound.
            return SQLHelper.ExecuteDataTable(string.Format(MdcBatchDAL.SQL_PRICE_TAG_INSTR, start.Date, end.Date), null);
        }
        /// <summary>
        /// Returns price-tag rows for batches whose prices were stamped by UpdatePriceDate between
        /// two days.
        /// </summary>
        public DataTable GetBatchPriceInfo(DateTime start, DateTime end)
        {
            // Uses the same midnight bounds as GetBatchPriceInfoInStr, so an edit stamped later on
            // the end day falls outside the range.
            return SQLHelper.ExecuteDataTable(string.Format(MdcBatchDAL.SQL_PRICE_TAG_DATE, start.Date, end.Date), null);
        }
        /// <summary>
        /// Returns price-tag rows for products whose ChsCode starts with the given text.
        /// </summary>
        public DataTable GetBatchPriceInfoByChs(string chs)
        {
            SqlParameter param = new SqlParameter("@ChsCode", SqlDbType.VarChar);
            // A null chs becomes an empty string, which the prefix LIKE turns into a match on
            // every non-null ChsCode.
            param.Value = chs ?? string.Empty;

            return SQLHelper.ExecuteDataTable(MdcBatchDAL.SQL_PRICE_TAG_CHS, new SqlParameter[] { param });
        }
        /// <summary>
        /// Returns price-tag rows for one exact bar code.
        /// </summary>
        public DataTable GetBatchPriceInfo(string barCode)
        {
            SqlParameter param = new SqlParameter("@BarCode", SqlDbType.VarChar);
            // A null barCode becomes an empty string, so the query then matches only a product
            // whose bar code is empty.
            param.Value = barCode ?? string.Empty;

            return SQLHelper.ExecuteDataTable(MdcBatchDAL.SQL_PRICE_TAG_BAR, new SqlParameter[] { param });
        }

        /// <summary>
        /// Stamps editDate on the one batch keyed by bar code and in-storage date, so that batch
        /// appears in the date-range price-tag query.
        /// </summary>
        public int UpdatePriceDate(string barCode, DateTime inDate, DateTime editDate)
        {
            SqlParameter param = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param.Value = barCode;

            SqlParameter param2 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param2.Value = inDate;

            SqlParameter param3 = new SqlParameter("@PriceEditDate", SqlDbType.DateTime);
            param3.Value = editDate;
            // The parameters are listed in the reverse of their order in the SQL. SqlClient binds
            // them by name, so their order in the array does not matter.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_PRICE_DATE, new SqlParameter[] { param3, param2, param });
        }
        #endregion
        #endregion
        #region 查询、更改、增加、删除
        /// <summary>
        /// 按条件查询批次信息
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable FindBatch(string where)
        {
            // where is inserted verbatim at {0}. An empty or null value lists all batches, since
            // string.Format writes a null argument as an empty string. Otherwise the value must be
            // a complete clause such as WHERE dbo.MdcBatch.[Count]>0, with table-qualified names
            // wherever a column exists in both tables.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_FIND, where), null);
        }
        /// <summary>
        /// 按国家码查询是否有对应的批次
        /// </summary>
        /// <param name="barCode">国家码</param>
        /// <returns></returns>
        public DataTable GetOutSellGetMdcBatch(string barCode)
        {
            SqlParameter param = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param.Value = barCode;

            // Returns the raw MdcBatch columns ordered by InStorageDate ascending, so the first
            // row is the oldest batch to take stock from. An empty table means the bar code has no
            // batches.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_OUTSELL, new SqlParameter[] { param });
        }
        /// <summary>
        /// 获取药品批次具体信息！（入库流水）
        /// </summary>
        /// <param name="barCode">国家码</param>
        /// <param name="inDate">入库日期</param>
        /// <returns></returns>
        public DataTable GetMdcBatch(string barCode, DateTime inDate)
        {
            SqlParameter param = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param.Value = barCode;

            SqlParameter param2 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param2.Value = inDate;

            // Matches on both bar code and exact in-storage date, so it returns at most the
            // batches under that key. InStorageDate stays a raw DateTime in the result, which
            // suits later calls to Update or Delete.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM, new SqlParameter[] { param, param2 });
        }
        /// <summary>
        /// 获取药品批次具体信息！
        /// </summary>
        /// <param name="barCode">国家码</param>
        /// <returns></returns>
        public DataTable GetMdcBatch(string barCode)
        {
            SqlParameter param = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param.Value = barCode;

            // Returns every batch of the bar code with formatted dates and price names.
            // InStorageDate comes back as text only, so use GetMdcBatch(barCode, inDate) or
            // GetOutSellGetMdcBatch to get a value that can key a later update.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CODE, new SqlParameter[] { param });
        }

        /// <summary>
        /// Builds the twelve parameters shared by SQL_INSERT and SQL_EDIT from one model object,
        /// and each statement uses every name. The array order differs from the SQL because binding
        /// is by name. Text sizes follow the VarChar widths declared here: for example, 30 for
        /// BarCode, 8 for supplier and price codes, and 16 for Location.
        /// </summary>
        SqlParameter[] GetParamArr(MdcBatch mdcBatch)
        {
            SqlParameter param3 = new SqlParameter("@InPrice", SqlDbType.Float);
            param3.Value = mdcBatch.InPrice;

            SqlParameter param4 = new SqlParameter("@OutPrice", SqlDbType.Float);
            param4.Value = mdcBatch.OutPrice;

            SqlParameter param9 = new SqlParameter("@Count", SqlDbType.Int);
            param9.Value = mdcBatch.Count;

            SqlParameter param10 = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            param10.Value = mdcBatch.SupplyFactoryCode;

            SqlParameter param11 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param11.Value = mdcBatch.InStorageDate;

            SqlParameter param = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param.Value = mdcBatch.BarCode;

            SqlParameter param6 = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40);
            param6.Value = mdcBatch.BatchNumber;

            SqlParameter param7 = new SqlParameter("@ProductionDate", SqlDbType.DateTime);
            param7.Value = mdcBatch.ProductionDate;

            SqlParameter param8 = new SqlParameter("@EffectiveDate", SqlDbType.DateTime);
            param8.Value = mdcBatch.EffectiveDate;

            SqlParameter param12 = new SqlParameter("@InCount", SqlDbType.Int);
            param12.Value = mdcBatch.InCount;

            SqlParameter param13=new SqlParameter("@PriceCode", SqlDbType.VarChar, 8);
            param13.Value = mdcBatch.PriceCode;

            SqlParameter param14 = new SqlParameter("@Location", SqlDbType.VarChar, 16);
            param14.Value = mdcBatch.Location;
            // New parameter objects are built on every call because a SqlParameter can belong to
            // only one command's parameter collection at a time.
            SqlParameter[] par = new SqlParameter[] { param3, param4, param9, param10, param11, param, param6, param7, param13, param8, param12, param14 };
            return par;
        }
        /// <summary>
        /// 插入一条入库批次信息
        /// </summary>
        /// <param name="mdcBatch"></param>
        /// <returns></returns>
        public int Insert(MdcBatch mdcBatch)
        {
            // Adds the batch described by mdcBatch and returns the helper's ExecuteNonQuery result
            // for that single INSERT.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(mdcBatch));
        }
        /// <summary>
        /// 删除条码下面为0的
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public int InStorageDelete(string barCode)
        {
            SqlParameter param6 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param6.Value = barCode;
            // Deletes only the bar code's batches whose stock is zero or less, so it can be called
            // after stock changes to tidy up exhausted batches.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_INSTORAGE, new SqlParameter[]{param6});
        }
        /// <summary>
        /// 更新一条入库批次信息
        /// </summary>
        /// <param name="mdcBatch"></param>
        /// <returns></returns>
        public int Update(MdcBatch mdcBatch)
        {
            // Uses the model's BarCode and InStorageDate only to find the row. Every other field,
            // Count and InCount included, replaces what is stored.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(mdcBatch));
        }
        /// <summary>
        /// 依据入库批次信息条码和入库时间删除药品批次信息
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="inDate"></param>
        /// <returns></returns>
        public int Delete(string barCode, DateTime inDate)
        {
            SqlParameter param6 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param6.Value = barCode;

            SqlParameter param7 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param7.Value = inDate;
            // Deletes nothing when inDate differs from the stored value, even in time of day, so
            // pass the raw InStorageDate read back from the table.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_CODE, new SqlParameter[]{param6,param7});
        }

        /// <summary>
        /// 删除所有批次信息！！
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            // Removes all batches of all bar codes at once, through TRUNCATE.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE,null);
        }

        /// <summary>
        /// 依据条码信息删除所有药品批次信息
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public int Delete(string barCode)
        {
            SqlParameter param6 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param6.Value = barCode;
            // Drops every batch for the bar code, including batches with stock left.
            // InStorageDelete removes only the empty ones.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_BARCODE, new SqlParameter[] { param6 });
        }
        /// <summary>
        /// 依据条码和批号查询批次信息，（药品退运时用到）
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="batchNumber"></param>
        /// <returns></returns>
        public DataTable GetMdcBatch(string barCode, string batchNumber)
        {
            SqlParameter param = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param.Value = barCode;

            SqlParameter param2 = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40);
            param2.Value = batchNumber;

            // Several rows can come back, because the batch number is not part of the key: two
            // in-storage dates under the same bar code may share one batch number.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_BATCH, new SqlParameter[] { param, param2 });
        }
        /// <summary>
        /// 更新批次库存数量
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="inStorageDate"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public int Update(string barCode, DateTime inStorageDate, int count)
        {
            SqlParameter param = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param.Value = barCode;
            SqlParameter param2 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param2.Value = inStorageDate;

            SqlParameter param3 = new SqlParameter("@Count", SqlDbType.Int);
            param3.Value = count;

            // Count is replaced rather than added to. For example, a batch holding 10 that is
            // given count 7 ends at 7, not 17. The parameters are bound by name, so their order
            // here does not matter.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_COUNT, new SqlParameter[] { param, param2, param3 });
        }
        /// <summary>
        /// 作退药作废用，寻找作废药品的批次信息
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public DataTable GetScrapsMdcBatchByBarCode(string barCode)
        {
            SqlParameter param = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param.Value = barCode;

            // Returns the scrap view for one exact bar code. A bar code ending in '*' returns no
            // rows, because the query excludes such products.
            return SQLHelper.ExecuteDataTable(SQL_BATCH_BARCODE, new SqlParameter[] { param });
        }
        /// <summary>
        /// 作退药作废用，寻找作废药品的批次信息
        /// </summary>
        /// <param name="chsCode"></param>
        /// <returns></returns>
        public DataTable GetScrapsMdcBatchByChsCode(string chsCode)
        {
            SqlParameter param = new SqlParameter("@ChsCode", SqlDbType.VarChar);
            // A null chsCode becomes an empty string, so the prefix match then returns every batch
            // whose product has a non-null ChsCode and a bar code not ending in '*'.
            param.Value = chsCode ?? string.Empty;

            return SQLHelper.ExecuteDataTable(SQL_BATCH_CHSCODE, new SqlParameter[] { param });
        }
        #endregion
    }
}
