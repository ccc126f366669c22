/*
 * Reads and writes the Retail table through SQLHelper. Each public method runs one SQL statement,
 * built either from bound parameters or from a caller-supplied filter, and returns a DataTable or
 * the value from ExecuteNonQuery. Most queries join Retail to Consumption, InStorageHistory,
 * MdcRoom, OutContactShop or ConsumptionPay, and look up display names in BaseInfo by MdsType,
 * NodeType and Code. Batch lookups key on barcode plus in-storage date and use a ConsumptionID
 * prefix to pick the kind of document. Three lookups time themselves and store the rounded
 * duration in application settings for SQLHelper.SetOpenDBTime. The TempRetail methods copy rows
 * aside and insert them back, so they depend on being called in a fixed order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.DAL.Properties;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// Holds no instance state: every method builds fresh SqlParameter objects per call. The only
    /// shared state is in Settings.Default and whatever SQLHelper keeps.
    /// </summary>
    public class RetailDAL
    {
        /// <summary>
        /// Filter text is spliced in at {0}, directly after the LIKE test and inside its
        /// parentheses, so a non-empty filter must start with a connector such as " and ". The
        /// RIGHT JOIN keeps Retail rows that have no OutContactShop, but the WHERE test on
        /// Consumption.ID drops rows with no matching Consumption, because a NULL never satisfies
        /// LIKE. The CASE blocks turn the fixed sentinel date into an empty string and any other
        /// date into unpadded parts, so month 3, day 7 ends as "-3-7".
        /// </summary>
        private const string SQL_OUT_FIND = @"SELECT   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=Retail.UnitCode)) as Unit,
                                           (select Name from BaseInfo Where (MdsType='C' and NodeType='CK' and Code='0000'+Substring(Consumption.ID,3,2))) as OutStorageName,
                                           (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorageHistory.TypeCode)) as Type,
                                           (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode)) as ProductionFactory,
                                           (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory, 
                                           (select Name from BaseInfo Where (MdsType='X' and NodeType='WL' and Code=OutContactShop.ContactShopCode)) as ContactShopName,     
                                           ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                           EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,                                            
                                          dbo.Consumption.ID, dbo.Retail.BarCode, dbo.Retail.InStorageDate, 
                                          dbo.Retail.RetailDate, dbo.Retail.OutPrice, dbo.Retail.[Count], 
                                          dbo.InStorageHistory.TypeCode, dbo.InStorageHistory.Name, 
                                          dbo.InStorageHistory.LicenseTitle, 
                                           dbo.InStorageHistory.BatchNumber, 
                                          ( select top 1  Standards from  InStorageHistory where  Retail.BarCode =  InStorageHistory.BarCode and  Retail.InStorageDate=InStorageHistory.InStorageDate) as  Standards,
                                          dbo.InStorageHistory.ProductionFactoryCode, 
                                          dbo.InStorageHistory.SupplyFactoryCode, dbo.Consumption.Worker, dbo.Retail.OutPrice* dbo.Retail.[Count] as RealPay,
                                          dbo.Retail.ConsumptionID, dbo.OutContactShop.ContactShopCode,dbo.Retail.InPrice
                                    FROM dbo.OutContactShop RIGHT OUTER JOIN
                                          dbo.Retail ON 
                                          dbo.OutContactShop.ConsumptionID = dbo.Retail.ConsumptionID LEFT OUTER JOIN
                                          dbo.Consumption ON 
                                          dbo.Retail.ConsumptionID = dbo.Consumption.ID LEFT OUTER JOIN
                                          dbo.InStorageHistory ON dbo.Retail.BarCode = dbo.InStorageHistory.BarCode AND 
                                          dbo.Retail.InStorageDate = dbo.InStorageHistory.InStorageDate 
                                           WHERE (dbo.Consumption.ID LIKE 'CX%'{0}) order by dbo.Retail.RetailDate desc,dbo.Consumption.ID";

        /// <summary>
        /// Same {0} splice rule as SQL_OUT_FIND, filtered on the 'X%' prefix instead. Because
        /// ConsumptionPay is left-joined, a document with two pay rows repeats each retail line
        /// once per PayWay. DISTINCT only removes rows that match in every column, and
        /// ProductionFactoryCode is selected twice.
        /// </summary>
        private const string SQL_FIND = @"SELECT distinct  (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=Retail.UnitCode)) as Unit,
                                               (select Name from BaseInfo Where (MdsType='C' and NodeType='JS' and Code=ConsumptionPay.PayWay)) as PayWayName,
                                              (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorageHistory.TypeCode)) as Type,
                                              (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode)) as ProductionFactory,
                                             (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory,     
                                              ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                              EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,                                            
                                              dbo.Consumption.ID, dbo.Consumption.PayDate, dbo.Consumption.Worker, 
                                              dbo.Retail.BarCode, dbo.ConsumptionPay.PayWay, dbo.Retail.[Count], 
                                               dbo.Retail.InPrice, dbo.Retail.OutPrice, dbo.Retail.Discount, Retail.SNO, 
                                              dbo.Retail.RetailDate, dbo.InStorageHistory.TypeCode, dbo.InStorageHistory.Name, 
                                              dbo.InStorageHistory.LicenseTitle,  InStorageHistory.BatchNumber,
                                              InStorageHistory.ProductionFactoryCode,
                                               ( select top 1  Standards from  InStorageHistory where  Retail.BarCode =  InStorageHistory.BarCode and  Retail.InStorageDate=InStorageHistory.InStorageDate) as  Standards,
                                              dbo.InStorageHistory.ProductionFactoryCode,Retail.InStorageDate,
                                              dbo.Consumption.Cost,  dbo.Consumption.RealPay
                                        FROM dbo.Consumption LEFT OUTER JOIN
                                              dbo.ConsumptionPay ON 
                                              dbo.Consumption.ID = dbo.ConsumptionPay.ConsumptionID LEFT OUTER JOIN
                                              dbo.Retail ON dbo.Consumption.ID = dbo.Retail.ConsumptionID LEFT OUTER JOIN
                                              dbo.InStorageHistory ON dbo.Retail.BarCode = dbo.InStorageHistory.BarCode and dbo.Retail.InStorageDate=InStorageHistory.InStorageDate
                                        WHERE (dbo.Consumption.ID LIKE 'X%'{0}) order by dbo.Retail.RetailDate desc,dbo.Consumption.ID";
        /// <summary>
        /// Column names here are matched to parameters by name, so the order of the array from
        /// GetParamArr does not have to follow this VALUES list.
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO Retail(BarCode,Count,UnitCode,InPrice,OutPrice,ConsumptionID,Discount,PriceCode,SNO,RetailDate,InStorageDate)
                                                              VALUES(@BarCode,@Count,@UnitCode,@InPrice,@OutPrice,@ConsumptionID,@Discount,@PriceCode,@SNO,@RetailDate,@InStorageDate)";
        /// <summary>
        /// Gives every Retail row for one barcode, newest first. Name comes from MdcRoom through a
        /// scalar subquery, so it is NULL when MdcRoom has no row for that barcode.
        /// </summary>
        private const string SQL_SELECT_BARCODE = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=Retail.UnitCode)) as Unit,
                                                 (select Name from MdcRoom Where (BarCode=Retail.BarCode)) as Name,
                                                 BarCode,Count,UnitCode,InPrice,OutPrice,ConsumptionID,Discount,RetailDate,InStorageDate from Retail where BarCode=@BarCode order by RetailDate desc";
        /// <summary>
        /// Uses comma joins, so a Retail line appears only if its barcode exists in MdcRoom and its
        /// ConsumptionID exists in Consumption. PayWay is the name of the highest PayWay code for
        /// the document, while PayWayCode takes TOP 1 with no ORDER BY. [SUM] treats Discount as a
        /// percentage: Count 2, Discount 90 and OutPrice 10 give 2*90*10/100 = 18.
        /// </summary>
        private const string SQL_SELECT_CONSUMPID = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=Retail.UnitCode)) as Unit,
                                                           (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,                                                          
                                                           (select Name from BaseInfo Where (MdsType='C' and NodeType='JS' and Code=(select top 1 PayWay from ConsumptionPay where ConsumptionPay.ConsumptionID=Retail.ConsumptionID order by PayWay desc))) as PayWay,  
                                                           (select top 1 PayWay from ConsumptionPay where ConsumptionPay.ConsumptionID=Retail.ConsumptionID) as PayWayCode, SNO,                                       
                                                          InStorageDate,Consumption.Worker  as RetailWorker,  MdcRoom.Name as Name, MdcRoom.IsFraction as IsFraction,  MdcRoom.FractionBase as FractionBase,MedicalInsuranceID,Standards,[Count]*Retail.Discount*OutPrice/100 as [SUM],       
                                                 Retail.BarCode,Count,Retail.UnitCode,InPrice,OutPrice,Retail.ConsumptionID,Retail.Discount,RetailDate from Retail ,Consumption,MdcRoom where (Retail.BarCode = MdcRoom.BarCode and Consumption.ID=Retail.ConsumptionID) and ConsumptionID=@ConsumptionID";
        /// <summary>
        /// A row is located by four columns together (barcode, document, in-storage date and SNO);
        /// if they match no row, nothing changes and the count is 0.
        /// </summary>
        private const string SQL_UPDATE = @"UPDATE  Retail SET Count=@Count WHERE BarCode=@BarCode and ConsumptionID=@ConsumptionID  and InStorageDate=@InStorageDate and SNO=@SNO";
        /// <summary>
        /// Returns every document type for one batch, because there is no ConsumptionID filter.
        /// Worker is NULL when the document has no Consumption row.
        /// </summary>
        private const string SQL_SELECT_BATCH = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=Retail.UnitCode)) as Unit,
                                                       (select Worker from Consumption where ID=Retail.ConsumptionID) as Worker,
                                                        BarCode,Count,UnitCode,InPrice,OutPrice,ConsumptionID,Discount,RetailDate,InStorageDate from Retail where BarCode=@BarCode and InStorageDate=@InStorageDate";
        /// <summary>
        /// The INNER JOIN to Consumption drops lines without a header row, while the LEFT JOIN to
        /// MdcRoom keeps lines whose barcode is missing there, with NULL names.
        /// </summary>
        private const string SQL_SELECT_RETAILLIST = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=Retail.UnitCode)) as Unit,
                                                               (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                                (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,                                                              
                                                                Retail.BarCode, Retail.[Count],  Retail.InPrice, 
                                                              Retail.OutPrice, Retail.Discount, Retail.RetailDate, 
                                                               MdcRoom.Name, MdcRoom.LicenseTitle, ConsumptionID,
                                                              MdcRoom.Standards,Consumption.Amount, Consumption.Worker
                                                        FROM Retail INNER JOIN
                                                              Consumption ON 
                                                              Retail.ConsumptionID = Consumption.ID LEFT OUTER JOIN
                                                              MdcRoom ON Retail.BarCode = MdcRoom.BarCode
                                                          where ConsumptionID=@ConsumptionID";
        /// <summary>
        /// TRUNCATE empties the whole Retail table regardless of batch or document.
        /// </summary>
        private const string SQL_DELETE = @"truncate table Retail";
        private const string SQL_SELECT_TYPE_BATCH = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=Retail.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='C' and NodeType='JG' and Code=Retail.PriceCode)) as PriceName,
                                                       (select Worker from Consumption where ID=Retail.ConsumptionID) as Worker,
                                                       (select Name from MdcRoom Where (BarCode=Retail.BarCode)) as Name,  
                                                      BarCode,Count,UnitCode,InPrice,OutPrice,ConsumptionID,Discount,RetailDate,InStorageDate from Retail where BarCode=@BarCode and InStorageDate=@InStorageDate and ConsumptionID like @PreConsumptionIDCode + '%' order by RetailDate desc";
        /// <summary>
        /// Returns the negated Count as CheckCount, so a stored -4 reads as 4, and only rows whose
        /// ConsumptionID starts with 'PX' are included.
        /// </summary>
        private const string SQL_SELECT_CHECK_BATCH = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=Retail.UnitCode)) as Unit,
                                                       (select Worker from Consumption where ID=Retail.ConsumptionID) as Worker,
                                                       (select Name from MdcRoom Where (BarCode=Retail.BarCode)) as Name,
                                                        BarCode,-Count as CheckCount,UnitCode,InPrice,OutPrice,ConsumptionID,Discount,RetailDate,InStorageDate from Retail where BarCode=@BarCode and InStorageDate=@InStorageDate and ConsumptionID like 'PX%'";
        /// <summary>
        /// OutStorageName takes two characters of ConsumptionID starting at position 3 and prefixes
        /// four zeros. For example, "CX07..." looks up Code '000007' under NodeType 'CK'.
        /// </summary>
        private const string SQL_SELECT_OUT_BATCH = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=Retail.UnitCode)) as Unit,
                                                       (select Worker from Consumption where ID=Retail.ConsumptionID) as Worker,
                                                       (select Name from MdcRoom Where (BarCode=Retail.BarCode)) as Name,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='WL' and Code=OutContactShop.ContactShopCode)) as ContactShopName,  
                                                        (select Name from BaseInfo Where (MdsType='C' and NodeType='CK' and Code='0000'+Substring(Retail.ConsumptionID,3,2))) as OutStorageName,                                                        
                                                        BarCode,Count ,UnitCode,InPrice,OutPrice,Retail.ConsumptionID,RetailDate,InStorageDate 
                                                        from dbo.Retail LEFT OUTER JOIN    dbo.OutContactShop ON 
                                                        dbo.Retail.ConsumptionID = dbo.OutContactShop.ConsumptionID where BarCode=@BarCode and InStorageDate=@InStorageDate and Retail.ConsumptionID like 'CX%'";
        /// <summary>
        /// Always returns exactly one row. For two matching rows with Count 3 and 5 it gives
        /// SellCount 2 and SellSum 8; with no match, ISNULL turns the NULL sum into 0, giving 0 and
        /// 0.
        /// </summary>
        private const string SQL_SUM_TYPE_BATCH = @"SELECT count(* ) as SellCount,isnull(sum(Count),0) as SellSum from dbo.Retail where BarCode=@BarCode and InStorageDate=@InStorageDate and Retail.ConsumptionID like @PreConsumptionIDCode + '%'";

        /// <summary>
        /// SELECT INTO creates TempRetail and fails if that table already exists, so
        /// SQL_DROP_RETAIL_BATCH has to run first. DISTINCT removes repeats caused by several
        /// MdcBatch rows sharing one barcode and in-storage date.
        /// </summary>
        private const string SQL_BACKUP_RETAIL_BATCH = "select distinct Retail.* into TempRetail from Retail ,MdcBatch where Retail.BarCode=MdcBatch.BarCode and Retail.InStorageDate=MdcBatch.InStorageDate";
        /// <summary>
        /// The existence check makes this statement harmless when TempRetail is absent, so it can
        /// run both before a backup and after a restore.
        /// </summary>
        private const string SQL_DROP_RETAIL_BATCH = "if exists(select   *   from  sysobjects  where   name='TempRetail') drop table TempRetail";
        /// <summary>
        /// Inserts by column position with SELECT *. This lines up only because TempRetail was
        /// created from Retail.* and so has the same column order.
        /// </summary>
        private const string SQL_RESTORE_RETAIL_BATCH = "insert   into Retail   select *  from TempRetail";

        /// <summary>
        /// Caps the result at 80 rows, so any caller sees a value from 0 to 80 rather than a full
        /// total.
        /// </summary>
        private const string SQL_MAXCOUNT = "select top 80 *  from  Retail where RetailDate >='2018-10-01'";

        /// <summary>
        /// Counts rows from SQL_MAXCOUNT by fetching them into a DataTable rather than asking SQL
        /// for a count.
        /// </summary>
        public int GetUnSellCount()
        {
            DataTable resultTable = SQLHelper.ExecuteDataTable(SQL_MAXCOUNT);
            return resultTable.Rows.Count;
        }

        /// <summary>
        /// 获得销售统计数量
        /// </summary>
        /// <param name="barCode">药品条码</param>
        /// <param name="inDate">入库日期</param>
        /// <param name="preConsumptionIDCode">销售单类型</param>
        /// <returns></returns>
        public DataTable GetSumRetail(string barCode, DateTime inDate, string preConsumptionIDCode)
        {
            // Each parameter fixes the SQL type and length that the statement sees.
            SqlParameter parametrBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parametrBarCode.Value = barCode;

            SqlParameter parametrInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parametrInStorageDate.Value = inDate;

            SqlParameter parametrPreCode = new SqlParameter("@PreConsumptionIDCode", SqlDbType.VarChar, 18);
            // A null type code becomes an empty string, which turns the LIKE into a match on any
            // non-NULL ConsumptionID.
            parametrPreCode.Value = preConsumptionIDCode ?? string.Empty;
            SqlParameter[] paramArr = { parametrBarCode, parametrInStorageDate, parametrPreCode };
            return SQLHelper.ExecuteDataTable(SQL_SUM_TYPE_BATCH, paramArr);

        }
        //进销存查询出库根据条件
        public DataTable FindOutStorage(string where)
        {
            // The where text goes into the statement unchanged, with no parameter binding, so the
            // caller must pass well-formed SQL that starts with a connector, or an empty string
            // for no extra filter.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_OUT_FIND, where));
        }
        //进销存查询销售根据条件
        public DataTable FindSell(string where)
        {
            // Same contract as FindOutStorage, applied to the 'X%' documents of SQL_FIND.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_FIND, where));
        }

        /// <summary>
        /// 单药品明细查询根据传入参数销售单不同查询
        /// </summary>
        /// <param name="barCode">药品编码</param>
        /// <param name="inDate">入库日期</param>
        /// <param name="preConsumptionIDCode">销售code</param>
        /// <returns></returns>
        public DataTable GetRetail(string barCode, DateTime inDate, string preConsumptionIDCode)
        {
            // Hands the stored RetailTime to SQLHelper before the query. The value measured below
            // only takes effect from the next call onward.
            SQLHelper.SetOpenDBTime(Settings.Default.RetailTime);
            SqlParameter parametrBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parametrBarCode.Value = barCode;

            SqlParameter parametrInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parametrInStorageDate.Value = inDate;

            SqlParameter parametrPreCode = new SqlParameter("@PreConsumptionIDCode", SqlDbType.VarChar, 18);
            parametrPreCode.Value = preConsumptionIDCode ?? string.Empty;
            SqlParameter[] paramArr = { parametrBarCode, parametrInStorageDate, parametrPreCode };
            // Wall-clock timing around the query alone; parameter setup is not counted.
            DateTime dateNow = DateTime.Now;
            DataTable resultTable = SQLHelper.ExecuteDataTable(SQL_SELECT_TYPE_BATCH, paramArr);
            TimeSpan TimeSpan = DateTime.Now - dateNow;

            // Convert.ToInt32 rounds to the nearest whole number and sends halves to the even
            // value, so 2.5 s becomes 2 and 3.5 s becomes 4.
            int time = Convert.ToInt32(TimeSpan.TotalSeconds);
            // The stored value is kept only when it lies between time and time+1. With stored 3
            // and a 2 s run it stays at 3; a 2 s run with stored 5, or a 4 s run with stored 3,
            // rewrites it to the new time.
            if (Settings.Default.RetailTime < time || Settings.Default.RetailTime > time + 1)
            {
                Settings.Default.RetailTime = time;
                // Settings.Save persists the new value, so it outlasts the process, and
                // SetOpenDBTime then passes it to SQLHelper.
                Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Settings.Default.RetailTime);
            }
            return resultTable;
        }

        /// <summary>
        /// Returns all Retail history for a barcode across every batch and document type, newest
        /// first.
        /// </summary>
        public DataTable GetRetail(string barCode)
        {
            SqlParameter parametrBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parametrBarCode.Value = barCode;
            SqlParameter[] paramArr = { parametrBarCode };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_BARCODE, paramArr);
        }

        /// <summary>
        /// 根据药品编码和入库日期查询出批次数据
        /// </summary>
        /// <param name="barCode">药品编码</param>
        /// <param name="inDate">入库日期</param>
        /// <returns></returns>
        public DataTable GetRetail(string barCode, DateTime inDate)
        {
            SqlParameter parametrBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parametrBarCode.Value = barCode;

            SqlParameter parametrInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parametrInStorageDate.Value = inDate;
            SqlParameter[] paramArr = { parametrBarCode, parametrInStorageDate };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_BATCH, paramArr);
        }

        /// <summary>
        /// 根据药品编码批次和入库日期查询药品盘点单出库数据
        /// </summary>
        /// <param name="barCode">药品编码</param>
        /// <param name="inDate">入库日期</param>
        /// <returns></returns>
        public DataTable GetCheckRetail(string barCode, DateTime inDate)
        {
            // Uses its own CheckStorageTime setting, tuned by the same keep-or-replace rule as
            // GetRetail.
            SQLHelper.SetOpenDBTime(Settings.Default.CheckStorageTime);
            SqlParameter parametrBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parametrBarCode.Value = barCode;

            SqlParameter parametrInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parametrInStorageDate.Value = inDate;
            SqlParameter[] paramArr = { parametrBarCode, parametrInStorageDate };
            DateTime dateNow = DateTime.Now;
            DataTable resultTable = SQLHelper.ExecuteDataTable(SQL_SELECT_CHECK_BATCH, paramArr);
            TimeSpan TimeSpan = DateTime.Now - dateNow;

            int time = Convert.ToInt32(TimeSpan.TotalSeconds);
            // A stored value is kept only within one second above the measured time; anything
            // outside that range is replaced by the measured time.
            if (Settings.Default.CheckStorageTime < time || Settings.Default.CheckStorageTime > time + 1)
            {
                Settings.Default.CheckStorageTime = time;
                Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Settings.Default.CheckStorageTime);
            }
            return resultTable;
        }

        /// <summary>
        /// 根据药品编码批次和入库日期查询药品出库单出库数据
        /// </summary>
        /// <param name="barCode">药品编码</param>
        /// <param name="inDate">入库日期</param>
        /// <returns></returns>
        public DataTable GetOutRetail(string barCode, DateTime inDate)
        {
            // Uses the OutRetailTime setting, adjusted after the query exactly as in GetRetail.
            SQLHelper.SetOpenDBTime(Settings.Default.OutRetailTime);
            SqlParameter parametrBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parametrBarCode.Value = barCode;

            SqlParameter parametrInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parametrInStorageDate.Value = inDate;
            SqlParameter[] paramArr = { parametrBarCode, parametrInStorageDate };
            DateTime dateNow = DateTime.Now;
            // Only 'CX' documents are returned, each joined to its OutContactShop row if there is
            // one.
            DataTable resultTable = SQLHelper.ExecuteDataTable(SQL_SELECT_OUT_BATCH, paramArr);
            TimeSpan TimeSpan = DateTime.Now - dateNow;

            int time = Convert.ToInt32(TimeSpan.TotalSeconds);
            if (Settings.Default.OutRetailTime < time || Settings.Default.OutRetailTime > time + 1)
            {
                Settings.Default.OutRetailTime = time;
                Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Settings.Default.OutRetailTime);
            }
            return resultTable;
        }


        /// <summary>
        /// Returns the lines of one document with product data from MdcRoom and a computed [SUM].
        /// Lines whose barcode is missing from MdcRoom are left out because of the inner comma
        /// join.
        /// </summary>
        public DataTable GetReturnMedicine(string consumptionID)
        {
            SqlParameter parametrConsumptionID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            parametrConsumptionID.Value = consumptionID;
            SqlParameter[] paramArr = { parametrConsumptionID };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CONSUMPID, paramArr);
        }

        /// <summary>
        /// 获取零售单子类
        /// </summary>
        /// <param name="consumptionID">零售单号</param>
        /// <returns></returns>
        public DataTable GetRetailList(string consumptionID)
        {
            SqlParameter consumptionIDParam = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            consumptionIDParam.Value = consumptionID;
            SqlParameter[] paramArr = { consumptionIDParam };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_RETAILLIST, paramArr);
        }



        /// <summary>
        /// Inserts one row and returns what SQLHelper.ExecuteNonQuery returns for the statement,
        /// normally the number of rows affected.
        /// </summary>
        public int Insert(Retail retail)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(retail));
        }

        public int Update(string id, string barCode, string consumptionID, int count, DateTime inDate)
        {
            SqlParameter parametrBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parametrBarCode.Value = barCode;

            SqlParameter parametrConsumptionID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            parametrConsumptionID.Value = consumptionID;

            SqlParameter parametrCount = new SqlParameter("@Count", SqlDbType.Int);
            parametrCount.Value = count;
            //where条件加上出入库日期
            SqlParameter parametrInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parametrInStorageDate.Value = inDate;

            SqlParameter parametrSNO = new SqlParameter("@SNO", SqlDbType.VarChar, 4);
            // A null id becomes an empty string, so it can only match rows whose SNO is empty,
            // never rows where SNO is NULL.
            parametrSNO.Value = id ?? string.Empty;
            SqlParameter[] paramArr = { parametrBarCode, parametrConsumptionID, parametrCount, parametrInStorageDate, parametrSNO };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE, paramArr);
        }

        /// <summary>
        /// Maps each Retail property to a typed parameter whose name matches a placeholder in
        /// SQL_INSERT. Adding a column means adding both the placeholder and a parameter here.
        /// </summary>
        private SqlParameter[] GetParamArr(Retail retail)
        {
            SqlParameter parametrBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parametrBarCode.Value = retail.BarCode;

            SqlParameter parametrCount = new SqlParameter("@Count", SqlDbType.Int);
            parametrCount.Value = retail.Count;

            SqlParameter parametrUnitCode = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            parametrUnitCode.Value = retail.UnitCode;

            SqlParameter parametrInPrice = new SqlParameter("@InPrice", SqlDbType.Float);
            parametrInPrice.Value = retail.InPrice;

            SqlParameter parametrOutPrice = new SqlParameter("@OutPrice", SqlDbType.Float);
            parametrOutPrice.Value = retail.OutPrice;

            SqlParameter parametrConsumptionID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            parametrConsumptionID.Value = retail.ConsumptionID;

            SqlParameter parametrRetailDate = new SqlParameter("@RetailDate", SqlDbType.DateTime);
            parametrRetailDate.Value = retail.RetailDate;

            SqlParameter parametrInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parametrInStorageDate.Value = retail.InStorageDate;

            SqlParameter parametrDiscount = new SqlParameter("@Discount", SqlDbType.Float);
            parametrDiscount.Value = retail.Discount;

            SqlParameter parametrPriceCode = new SqlParameter("@PriceCode", SqlDbType.VarChar, 8);
            parametrPriceCode.Value = retail.PriceCode;

            SqlParameter parametrSNO = new SqlParameter("@SNO", SqlDbType.VarChar, 4);
            parametrSNO.Value = retail.SNO;

            // The array order differs from the INSERT column list; this does not matter because
            // SqlClient binds parameters by name.
            SqlParameter[] paramArr = {parametrBarCode, parametrCount, parametrUnitCode,parametrInPrice,
                                      parametrOutPrice, parametrConsumptionID, parametrRetailDate,parametrPriceCode, 
                                      parametrDiscount,parametrInStorageDate,parametrSNO};
            return paramArr;
        }

        /// <summary>
        /// Removes every Retail row. To keep batch-linked rows, call DropCurBatch and then
        /// BackUpCurBatch before this, and RestoreCurBatch after it.
        /// </summary>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE);
        }

        /// <summary>
        /// Creates TempRetail from the current batch-linked rows. It requires that TempRetail does
        /// not exist yet, which DropCurBatch ensures.
        /// </summary>
        public int BackUpCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_RETAIL_BATCH);
        }
        /// <summary>
        /// Appends TempRetail back into Retail without clearing it first. Running this twice, or
        /// without a prior truncate, duplicates rows, and it fails if TempRetail was never created.
        /// </summary>
        public int RestoreCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_RETAIL_BATCH);
        }

        /// <summary>
        /// Removes TempRetail if present. Call it before a backup and after a restore, so the next
        /// backup's SELECT INTO can create the table again.
        /// </summary>
        public int DropCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_RETAIL_BATCH);
        }
    }
}
