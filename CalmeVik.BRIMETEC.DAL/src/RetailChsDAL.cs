/*
 * Reads and writes drug retail rows in the RetailChs table through SQL text kept in private
 * constants, each method binding typed SqlParameters and passing them to
 * SQLHelper.ExecuteDataTable for queries or ExecuteNonQuery for changes. FindOutChsStorage and
 * FindRetailChs splice caller text into a {0} slot of the WHERE clause instead of using
 * parameters. Three batch readers time their query, store the elapsed seconds in the project
 * settings and hand that figure to SQLHelper.SetOpenDBTime. BackUpCurBatch, Delete,
 * RestoreCurBatch and DropCurBatch all work on the whole table and on the TempRetailChs copy, so
 * their order decides which rows survive: SELECT INTO fails while TempRetailChs exists, and the
 * restore needs it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 库存药品零售
    /// </summary>
    public class RetailChsDAL
    {
        #region ????????
        //查找病人药品记录
        private const string SQL_OUT_FIND = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode)) as Unit,
                                                   (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorageHistory.TypeCode)) as Type,
                                                   (select Name from BaseInfo Where (MdsType='C' and NodeType='CK' and Code='0000'+Substring(Consumption.ID,3,2))) as OutStorageName,
                                                   (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorageHistory.ProductionAreaCode)) as ProductionArea,
                                                   (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory, 
                                                   (select Name from BaseInfo Where (MdsType='Z' and NodeType='WL' and Code=OutContactShop.ContactShopCode)) as ContactShopName,     
                                                  dbo.Consumption.ID, dbo.RetailChs.InStorageDate, dbo.RetailChs.ConsumptionID, 
                                                  dbo.OutContactShop.ContactShopCode, dbo.Consumption.Worker, 
                                                  dbo.RetailChs.[Count], dbo.RetailChs.ChsMdcID, dbo.RetailChs.InPrice, 
                                                  dbo.RetailChs.OutPrice, dbo.RetailChs.RetailDate, dbo.InChsStorageHistory.Name, 
                                                  dbo.InChsStorageHistory.TypeCode, dbo.InChsStorageHistory.Standards,dbo.RetailChs.[Count]*dbo.RetailChs.OutPrice as RealPay
                                             FROM dbo.OutContactShop RIGHT OUTER JOIN
                                                  dbo.RetailChs ON 
                                                  dbo.OutContactShop.ConsumptionID = dbo.RetailChs.ConsumptionID LEFT OUTER JOIN
                                                  dbo.InChsStorageHistory ON 
                                                  dbo.RetailChs.ChsMdcID = dbo.InChsStorageHistory.ChsMdcID AND 
                                                  dbo.RetailChs.InStorageDate = dbo.InChsStorageHistory.InStorageDate LEFT OUTER JOIN
                                                  dbo.Consumption ON dbo.RetailChs.ConsumptionID = dbo.Consumption.ID
                                                   WHERE (dbo.Consumption.ID LIKE 'CZ%'{0} ) order by dbo.RetailChs.RetailDate desc,dbo.RetailChs.ConsumptionID";

        /// <summary>
        /// 查询患者药品零售信息
        /// </summary>
        private const string SQL_FIND = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode)) as Unit,
                                        (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorageHistory.TypeCode)) as Type,
                                        (select Name from BaseInfo Where (MdsType='C' and NodeType='JS' and Code=ConsumptionPay.PayWay)) as PayWayName,
                                        (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorageHistory.ProductionAreaCode)) as ProductionArea,
                                        (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory, 
                                        dbo.RetailChs.ChsMdcID, dbo.Consumption.Worker,Consumption.IsPrescribe, 
                                              dbo.RetailChs.ConsumptionID, dbo.InChsStorageHistory.TypeCode, 
                                              dbo.InChsStorageHistory.Name, dbo.InChsStorageHistory.Standards, 
                                              dbo.InChsStorageHistory.ProductionAreaCode, RetailChs.InStorageDate,
                                              dbo.InChsStorageHistory.SupplyFactoryCode, dbo.RetailChs.UnitCode, 
                                              dbo.RetailChs.InPrice, dbo.RetailChs.OutPrice, dbo.RetailChs.Discount, 
                                              dbo.RetailChs.RetailDate, dbo.ConsumptionPay.PayWay, dbo.RetailChs.[Count]
                                        FROM dbo.ConsumptionPay RIGHT OUTER JOIN
                                              dbo.Consumption LEFT OUTER JOIN
                                              dbo.RetailChs LEFT OUTER JOIN
                                              dbo.InChsStorageHistory ON 
                                              dbo.RetailChs.InStorageDate = dbo.InChsStorageHistory.InStorageDate AND 
                                              dbo.RetailChs.ChsMdcID = dbo.InChsStorageHistory.ChsMdcID ON 
                                              dbo.Consumption.ID = dbo.RetailChs.ConsumptionID ON 
                                              dbo.ConsumptionPay.ConsumptionID = dbo.Consumption.ID
                                        WHERE (dbo.Consumption.ID LIKE 'Z%'{0} ) order by dbo.RetailChs.RetailDate desc,dbo.RetailChs.ConsumptionID";

        /// <summary>
        /// SQL插入
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO RetailChs(ChsMdcID,Count,UnitCode,InPrice,OutPrice,ConsumptionID,Discount,PriceCode,RetailDate,InStorageDate)
                                                              VALUES(@ChsMdcID,@Count,@UnitCode,@InPrice,@OutPrice,@ConsumptionID,@Discount,@PriceCode,@RetailDate,@InStorageDate)";

        /// <summary>
        /// 按药品编码查询零售记录
        /// </summary>
        private const string SQL_SELECT_ID = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode)) as Unit,
                                                 (select Name from MdcChsRoom Where (ID=RetailChs.ChsMdcID)) as Name,
                                                 ChsMdcID,Count,UnitCode,InPrice,OutPrice,ConsumptionID,Discount,RetailDate,InStorageDate from RetailChs where ChsMdcID=@ChsMdcID order by RetailDate desc";

        /// <summary>
        /// 查询明细
        /// </summary>
        private const string SQL_SELECT_CONSUMPID = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode)) as Unit,                                                          
                                                           (select Name from BaseInfo Where (MdsType='C' and NodeType='JS' and Code=(select top 1 PayWay from ConsumptionPay where ConsumptionPay.ConsumptionID=RetailChs.ConsumptionID order by PayWay desc))) as PayWay,                                       
                                                            (select top 1 PayWay from ConsumptionPay where ConsumptionPay.ConsumptionID=RetailChs.ConsumptionID) as PayWayCode,                                                            
                                                            Consumption.Worker  as RetailWorker,  MdcChsRoom.Name as Name, MdcChsRoom.IsFraction as IsFraction,  MdcChsRoom.FractionBase as FractionBase, MedicalInsuranceID,  Standards, [Count]*RetailChs.Discount*OutPrice/100 as [SUM],      
                                                 RetailChs.ChsMdcID,Count,RetailChs.UnitCode,InPrice,OutPrice,RetailChs.ConsumptionID,RetailChs.Discount,RetailDate,InStorageDate from RetailChs ,Consumption,MdcChsRoom where (RetailChs.ChsMdcID = MdcChsRoom.ID and Consumption.ID=RetailChs.ConsumptionID) and ConsumptionID=@ConsumptionID";

        /// <summary>
        /// Changes only Count. The row is picked by drug ID, consumption ID and in-storage date
        /// together, so every row sharing all three is updated, and none is if nothing matches.
        /// </summary>
        private const string SQL_UPDATE = "UPDATE  RetailChs SET Count=@Count WHERE ChsMdcID=@ChsMdcID and ConsumptionID=@ConsumptionID  and InStorageDate=@InStorageDate";

        /// <summary>
        /// 系统查询批次药品信息
        /// </summary>
        private const string SQL_SELECT_CHSBATCH = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode)) as Unit,
                                                       (select Worker from Consumption where ID=RetailChs.ConsumptionID) as Worker,
                                                        ChsMdcID,Count,UnitCode,InPrice,OutPrice,ConsumptionID,Discount,RetailDate,InStorageDate from RetailChs where ChsMdcID=@ChsMdcID and InStorageDate=@InStorageDate";

        /// <summary>
        /// 查询零售单明细记录
        /// </summary>
        private const string SQL_SELECT_RETAILLIST = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode)) as Unit,
                                                               (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                                (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,                                                              
                                                                RetailChs.ChsMdcID, RetailChs.[Count],  RetailChs.InPrice, 
                                                              RetailChs.OutPrice, RetailChs.Discount, RetailChs.RetailDate, 
                                                               MdcChsRoom.Name, ConsumptionID,
                                                              MdcChsRoom.Standards,Consumption.Amount, Consumption.Worker
                                                        FROM RetailChs INNER JOIN
                                                              Consumption ON 
                                                              RetailChs.ConsumptionID = Consumption.ID LEFT OUTER JOIN
                                                              MdcChsRoom ON RetailChs.ChsMdcID = MdcChsRoom.ID
                                                        where ConsumptionID=@ConsumptionID";
        //清除零售记录
        private const string SQL_DELETE = "truncate table RetailChs";

        /// <summary>
        /// 系统查询查询药品【单据类型】信息
        /// </summary>
        private const string SQL_SELECT_TYPE_CHSBATCH = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode)) as Unit,
                                                          (select Name from BaseInfo Where (MdsType='C' and NodeType='JG' and Code=RetailChs.PriceCode)) as PriceName,
                                                          (select Worker from Consumption where ID=RetailChs.ConsumptionID) as Worker,
                                                          (select Name from MdcChsRoom Where (ID=RetailChs.ChsMdcID)) as Name,
                                                        ChsMdcID,Count,UnitCode,InPrice,OutPrice,ConsumptionID,Discount,RetailDate,InStorageDate from RetailChs where ChsMdcID=@ChsMdcID and InStorageDate=@InStorageDate and ConsumptionID like @PreConsumptionIDCode+'%'";

        /// <summary>
        /// Returns the batch rows whose ConsumptionID starts with 'PZ', with Count negated as
        /// CheckCount, so a stored Count of -3 comes back as 3 and a Count of 2 as -2.
        /// </summary>
        private const string SQL_SELECT_CHECK_CHSBATCH = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode)) as Unit,
                                                       (select Worker from Consumption where ID=RetailChs.ConsumptionID) as Worker,
                                                        (select Name from MdcChsRoom Where (ID=RetailChs.ChsMdcID)) as Name,
                                                        ChsMdcID,-Count as CheckCount,UnitCode,InPrice,OutPrice,ConsumptionID,Discount,RetailDate,InStorageDate from RetailChs where ChsMdcID=@ChsMdcID and InStorageDate=@InStorageDate and ConsumptionID like 'PZ%'";

        /// <summary>
        /// Returns the batch rows whose ConsumptionID starts with 'CZ'. OutStorageName looks up
        /// '0000' plus the two characters at positions 3 and 4 of the ID (Substring is 1-based), so
        /// 'CZ05…' looks up '000005'. The LEFT JOIN keeps rows with no OutContactShop match,
        /// leaving ContactShopName null, and repeats a row for each matching contact-shop row.
        /// </summary>
        private const string SQL_SELECT_OUT_CHSBATCH = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode)) as Unit,
                                                       (select Worker from Consumption where ID=RetailChs.ConsumptionID) as Worker,
                                                        (select Name from MdcChsRoom Where (ID=RetailChs.ChsMdcID)) as Name,
                                                          (select Name from BaseInfo Where (MdsType='C' and NodeType='CK' and Code='0000'+Substring(RetailChs.ConsumptionID,3,2))) as OutStorageName,                                                       
                                                           (select Name from BaseInfo Where (MdsType='Z' and NodeType='WL' and Code=OutContactShop.ContactShopCode)) as ContactShopName, 
                                                        ChsMdcID,Count,UnitCode,InPrice,OutPrice,RetailChs.ConsumptionID,Discount,RetailDate,InStorageDate 
                                                        FROM dbo.RetailChs LEFT OUTER JOIN   dbo.OutContactShop ON 
                                                        dbo.RetailChs.ConsumptionID = dbo.OutContactShop.ConsumptionID where ChsMdcID=@ChsMdcID and InStorageDate=@InStorageDate and dbo.RetailChs.ConsumptionID like 'CZ%'";
        /// <summary>
        /// 查询批次药品汇总信息
        /// </summary>
        private const string SQL_SUM_TYPE_CHSBATCH = @"SELECT count(* ) as SellCount, isnull(sum(Count),0) as SellSum  from RetailChs where  ChsMdcID=@ChsMdcID and InStorageDate=@InStorageDate and ConsumptionID like @PreConsumptionIDCode+'%'";

        //复制结转批次零售数据
        const string SQL_BACKUP_RETAIL_BATCH = @"select distinct RetailChs.* into TempRetailChs from RetailChs ,MdcChsBatch where RetailChs.ChsMdcID=MdcChsBatch.ID and RetailChs.InStorageDate=MdcChsBatch.InStorageDate";

        //删除临时结转数据
        const string SQL_DROP_RETAIL_BATCH = @" if exists(select   *   from  sysobjects  where   name='TempRetailChs') drop table TempRetailChs";

        //新月恢复数据
        const string SQL_RESTORE_RETAIL_BATCH = @"insert   into RetailChs   select *  from TempRetailChs";

        #endregion

        #region ====================

        /// <summary>
        /// 获取批次药品汇总信息
        /// </summary>
        /// <param name="chsMdcID">药品编码</param>
        /// <param name="inDate">入库时间</param>
        /// <returns></returns>
        public DataTable GetSumRetailChs(string chsMdcID, DateTime inDate,string preConsumptionIDCode)
        {
             // The drug ID is sent as VarChar 30, the same width used for @ChsMdcID throughout
             // this class.
             SqlParameter param1 = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
             param1.Value = chsMdcID;

             // The DateTime is matched by equality against InStorageDate, so it has to be the
             // exact stored value, time part included, or no rows are counted.
             SqlParameter param2 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
             param2.Value = inDate;

             SqlParameter param3 = new SqlParameter("@PreConsumptionIDCode", SqlDbType.VarChar, 18);
             // SqlClient treats a parameter whose Value is null as not supplied and fails the
             // query, so a null prefix is sent as string.Empty. The pattern then becomes just '%',
             // and the sum covers every non-null ConsumptionID of the batch.
             param3.Value = preConsumptionIDCode ?? string.Empty;

            SqlParameter[] param = { param1, param2, param3 };

            // Yields exactly one row. SellCount is the number of matching rows and SellSum the
            // total of their Count, which isnull turns into 0 when nothing matches. For example,
            // rows with Count 2 and 5 give 2 and 7.
            return SQLHelper.ExecuteDataTable(SQL_SUM_TYPE_CHSBATCH, param);
        }

        /// <summary>
        /// 查询出库药品信息
        /// </summary>
        /// <param name="where">条件语句</param>
        /// <returns></returns>
        public DataTable FindOutChsStorage(string where)
        {
            // The where text lands inside the parentheses right after ID LIKE 'CZ%', so it has to
            // start with a connector such as " and …". A null or empty value leaves only the
            // prefix filter. Rows come back newest RetailDate first, then by ConsumptionID, and
            // RealPay is Count times OutPrice with no discount applied: 3 × 2.5 gives 7.5.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_OUT_FIND, where), null);
        }

        /// <summary>
        /// 查询病人药品零售信息
        /// </summary>
        /// <param name="where">搜索条件：支持 时间，记账员，维护员，结算方式，结算状态进行搜索</param>
        /// <returns></returns>
        public DataTable FindRetailChs(string where)
        {
            // Same splicing as FindOutChsStorage, but the prefix filter is 'Z%', which does not
            // match IDs that start with 'CZ'. Consumption rows with no retail lines still appear
            // with null retail columns. ConsumptionPay is outer-joined, so an order with two
            // payment rows lists each of its lines twice.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_FIND, where), null);
        }

        /// <summary>
        /// 查询零售药品单据明细记录
        /// </summary>
        /// <param name="consumptionID">挂号号</param>
        /// <returns></returns>
        public DataTable GetRetailChsList(string consumptionID)
        {
            // The consumption ID is bound as VarChar 18, the same width used for @ConsumptionID
            // elsewhere in this class.
            SqlParameter param = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            param.Value = consumptionID;

            // The INNER JOIN drops retail rows that have no Consumption record. The LEFT JOIN to
            // MdcChsRoom keeps lines whose drug is missing, with a null Name. Consumption.Amount
            // and Worker repeat on every line of the order.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_RETAILLIST, new SqlParameter[] { param });
        }

        /// <summary>
        /// 查询指定药品批次信息
        /// </summary>
        /// <param name="ChsMdcID">药品编码</param>
        /// <param name="inDate">入库时间</param>
        /// <returns></returns>
        public DataTable GetRetailChs(string chsMdcID, DateTime inDate)
        {
            // Unlike the three-argument overload, no consumption-prefix filter is applied, so
            // sales, 'PZ' and 'CZ' rows of the batch all come back, in no set order.
            SqlParameter param1 = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            param1.Value = chsMdcID;

            SqlParameter param2 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param2.Value = inDate;

            SqlParameter[] param = { param1, param2 };

            // Runs with whatever SetOpenDBTime value the last timed query left in SQLHelper,
            // because this overload does not set its own.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHSBATCH, param);
        }

       


        /// <summary>
        /// 查询指定药品批次指定售药单号的信息
        /// </summary>
        /// <param name="ChsMdcID">药品编码</param>
        /// <param name="inDate">入库时间</param>
        /// <returns></returns>
        public DataTable GetCheckRetailChs(string chsMdcID, DateTime inDate)
        {
            // Passes the seconds figure that the last run of this query stored in settings to
            // SQLHelper before the query starts.
            SQLHelper.SetOpenDBTime(CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.CheckChsStorageTime);

            SqlParameter param1 = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            param1.Value = chsMdcID;

            SqlParameter param2 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param2.Value = inDate;

            SqlParameter[] param = { param1, param2 };

            // The duration is wall-clock time around the call, so it includes connection and
            // transfer time, not only server time.
            DateTime dt = DateTime.Now;
            DataTable res = SQLHelper.ExecuteDataTable(SQL_SELECT_CHECK_CHSBATCH, param);
            TimeSpan ts = DateTime.Now - dt;
            // Convert.ToInt32 rounds to the nearest whole second, with halves going to the even
            // number: 2.4 s gives 2, 2.5 s gives 2 and 3.5 s gives 4.
            int times = Convert.ToInt32(ts.TotalSeconds);
            // The stored figure S stays as it is while times ≤ S ≤ times + 1, and otherwise
            // becomes the new measurement. With S = 5 and a 3 s run, 5 > 4, so S becomes 3. With S
            // = 3 and a 4 s run, S becomes 4. With S = 4 and a 3 s run, nothing changes and no
            // Save happens.
            if (CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.CheckChsStorageTime < times || CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.CheckChsStorageTime > (times + 1))
            {
                CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.CheckChsStorageTime = times;
                // Save writes the new figure to the settings store so later runs of the program
                // start from it.
                CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.Save();
                // Passes the updated figure to SQLHelper, so calls made after this one use the new
                // measurement rather than the one read at the top.
                SQLHelper.SetOpenDBTime(CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.CheckChsStorageTime);
            }
            return res;
        }

        /// <summary>
        /// 查询指定药品批次出库单据明细记录
        /// </summary>
        /// <param name="ChsMdcID">药品编码</param>
        /// <param name="inDate">入库时间</param>
        /// <returns></returns>
        public DataTable GetOutRetailChs(string chsMdcID, DateTime inDate)
        {
            // Uses its own setting, OutRetailChsTime, so the timing of this 'CZ' query is tracked
            // apart from the check and retail queries.
            SQLHelper.SetOpenDBTime(CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.OutRetailChsTime);

            SqlParameter param1 = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            param1.Value = chsMdcID;

            SqlParameter param2 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param2.Value = inDate;

            SqlParameter[] param = { param1, param2 };

            // Times the query in the same way as GetCheckRetailChs: wall-clock seconds, rounded by
            // Convert.ToInt32.
            DateTime dt = DateTime.Now;
            DataTable res = SQLHelper.ExecuteDataTable(SQL_SELECT_OUT_CHSBATCH, param);
            TimeSpan ts = DateTime.Now - dt;
            int times = Convert.ToInt32(ts.TotalSeconds);
            // The stored value is replaced only when it is below the new duration or more than one
            // second above it, and only then are Save and SetOpenDBTime called again.
            if (CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.OutRetailChsTime < times || CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.OutRetailChsTime > (times + 1))
            {
                CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.OutRetailChsTime = times;
                CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.Save();
                SQLHelper.SetOpenDBTime(CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.OutRetailChsTime);
            }
            return res;
        }
        /// <summary>
        /// 查询指定药品批次指定售药单号的信息
        /// </summary>
        /// <param name="ChsMdcID">药品编码</param>
        /// <param name="inDate">入库时间</param>
        /// <returns></returns>
        public DataTable GetRetailChs(string chsMdcID, DateTime inDate,string preConsumptionIDCode)
        {
            // RetailChsTime is the third separate timing setting. It is read before the query and
            // adjusted afterwards by the same one-second tolerance rule.
            SQLHelper.SetOpenDBTime(CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.RetailChsTime);

            SqlParameter param1 = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            param1.Value = chsMdcID;

            SqlParameter param2 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param2.Value = inDate;

            SqlParameter param3 = new SqlParameter("@PreConsumptionIDCode", SqlDbType.VarChar, 18);
            // As in GetSumRetailChs, a null prefix becomes string.Empty, so every row of the batch
            // matches instead of the query failing on an unsupplied parameter.
            param3.Value = preConsumptionIDCode ?? string.Empty;

            SqlParameter[] param = { param1, param2, param3 };

            DateTime dt = DateTime.Now;
            // Besides the batch columns, each row carries PriceName, Worker and the drug Name from
            // per-row subqueries. Any of these is null when the lookup finds nothing.
            DataTable res = SQLHelper.ExecuteDataTable(SQL_SELECT_TYPE_CHSBATCH, param);
            TimeSpan ts = DateTime.Now - dt;
            int times = Convert.ToInt32(ts.TotalSeconds);
            // S stays put while it lies between the measured seconds and one more than that, for
            // example S = 6 after a 5 s or 6 s run. Anything else overwrites it.
            if (CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.RetailChsTime < times || CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.RetailChsTime > (times + 1))
            {
                CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.RetailChsTime = times;
                CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.Save();
                SQLHelper.SetOpenDBTime(CalmeVik.BRIMETEC.DAL.Properties.Settings.Default.RetailChsTime);
            }
            return res;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="chsMdcID">药品代码</param>
        /// <param name="consumptionID">挂号号</param>
        /// <param name="count">数量</param>
        /// <param name="inDate">入库时间</param>
        /// <returns></returns>
        public int Update(string chsMdcID, string consumptionID, int count, DateTime inDate)
        {
            // The four parameters are bound by name in SQL_UPDATE, so their order in the array
            // does not matter.
            SqlParameter param1 = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            param1.Value = chsMdcID;

            SqlParameter param2 = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            param2.Value = consumptionID;

            // Count is sent as Int and replaces the stored value outright. Adding to or
            // subtracting from the old count is up to the caller.
            SqlParameter param3 = new SqlParameter("@Count", SqlDbType.Int);
            param3.Value = count;

            SqlParameter param4 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param4.Value = inDate;

            SqlParameter[] param = { param1,param2,param3,param4 };

            // Returns the number of rows SQL Server reports as changed: 0 when the drug,
            // consumption and date triple matches nothing.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE, param);
        }
        /// <summary>
        /// Builds a new set of ten parameters for SQL_INSERT from the model each time it is called.
        /// A SqlParameter can belong to only one command's parameter collection, so every Insert
        /// call needs fresh objects.
        /// </summary>
        private SqlParameter[] GetParamArr(CalmeVik.BRIMETEC.Model.RetailChs retail)
        {
            SqlParameter param0 = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            param0.Value = retail.ChsMdcID;

            SqlParameter param1 = new SqlParameter("@Count", SqlDbType.Int);
            param1.Value = retail.Count;

            SqlParameter param2 = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            param2.Value = retail.UnitCode;

            // InPrice, OutPrice and Discount are sent as SQL Float, which is an 8-byte double.
            SqlParameter param3 = new SqlParameter("@InPrice", SqlDbType.Float);
            param3.Value = retail.InPrice;

            SqlParameter param4 = new SqlParameter("@OutPrice", SqlDbType.Float);
            param4.Value = retail.OutPrice;

            SqlParameter param5 = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            param5.Value = retail.ConsumptionID;

            SqlParameter param6 = new SqlParameter("@RetailDate", SqlDbType.DateTime);
            param6.Value = retail.RetailDate;

            SqlParameter param7 = new SqlParameter("@Discount", SqlDbType.Float);
            param7.Value = retail.Discount;

            SqlParameter param8 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            param8.Value = retail.InStorageDate;

            SqlParameter param9 = new SqlParameter("@PriceCode", SqlDbType.VarChar, 8);
            param9.Value = retail.PriceCode;


            // The array order (PriceCode before Discount) differs from the column list, which does
            // no harm because SqlClient binds parameters to the text by name.
            SqlParameter[] paramArr ={
                                         param0,
                                         param1,
                                         param2,
                                         param3,
                                         param4,
                                         param5,
                                         param6,
                                         param9,
                                         param7,
                                         param8
                                     };
            return paramArr;
        }

        /// <summary>
        /// 查询药品零售信息
        /// </summary>
        /// <param name="chsMdcID">药品编码</param>
        /// <returns></returns>
        public DataTable GetRetailChs(string chsMdcID)
        {
            // Returns every sale of one drug across all its batches, newest RetailDate first. The
            // drug Name comes from a per-row subquery and is null when MdcChsRoom has no matching
            // ID.
            SqlParameter param1 = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            param1.Value = chsMdcID;

            SqlParameter[] param = { param1 };

            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, param);
        }

        /// <summary>
        /// 退回药品明细
        /// </summary>
        /// <param name="consumptionID">挂号号</param>
        /// <returns></returns>
        public DataTable GetReturnMedicine(string consumptionID)
        {
            // The lines returned depend on the ConsumptionID given. Rows without a matching
            // Consumption or MdcChsRoom are dropped by the join in the WHERE clause.
            SqlParameter param1 = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            param1.Value = consumptionID;

            // SUM is Count × Discount × OutPrice / 100, so Discount acts as a percentage: 4 × 90 ×
            // 12.5 / 100 gives 45. The PayWay name uses the highest PayWay code among the order's
            // payments, while PayWayCode takes whichever payment row SQL Server returns first,
            // with no ordering.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CONSUMPID, new SqlParameter[] { param1 });
        }

        /// <summary>
        /// 添加药品零售信息
        /// </summary>
        /// <param name="retail">药品实体信息</param>
        /// <returns></returns>
        public int Insert(CalmeVik.BRIMETEC.Model.RetailChs retail)
        {
            // Returns the affected-row count from SQLHelper, which is 1 when the single-row insert
            // succeeds.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(retail));
        }
        /// <summary>
        /// 清除零售
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            // TRUNCATE empties the whole RetailChs table with no filter. Rows that should survive
            // have to be copied into TempRetailChs by BackUpCurBatch before this call.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        /// <summary>
        /// /备份结转批次药品零售数据
        /// </summary>
        /// <returns></returns>
        public int BackUpCurBatch()
        {
            // SELECT INTO creates TempRetailChs from scratch, so it fails if the table already
            // exists. It keeps only retail rows whose drug ID and in-storage date match a
            // MdcChsBatch row, and DISTINCT removes the repeats that appear when several batch
            // rows match the same retail row.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_RETAIL_BATCH, null);
        }

        /// <summary>
        /// 恢复结转批次药品零售数据
        /// </summary>
        /// <returns></returns>
        public int RestoreCurBatch()
        {
            // INSERT … SELECT * works by column position, which lines up because TempRetailChs was
            // created from RetailChs.*. It fails if TempRetailChs is absent, so it has to run
            // before DropCurBatch.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_RETAIL_BATCH, null);
        }

        /// <summary>
        /// 删除临时备份结转批次药品零售数据
        /// </summary>
        /// <returns></returns>
        public int DropCurBatch()
        {
            // The sysobjects name check makes this a no-op when TempRetailChs is absent, so it can
            // be called both before a backup and after a restore.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_RETAIL_BATCH, null);
        }
        #endregion
    }
}
