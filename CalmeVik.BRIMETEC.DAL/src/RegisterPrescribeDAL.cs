/*
 * Stores prescription registration records in RegisterPrescribe, keyed by ConsumptionID, and reads
 * the retail lines for a consumption ID from the Retail and RetailChs tables joined to their
 * storage history. Insert and Update share the fourteen-parameter array from GetParamArr, and
 * every ID lookup binds through GetConsumptionIDParam. BackUpCurBatch copies registrations whose
 * ConsumptionID appears in TempConsumption into a new TempRegisterPrescribe table. RestoreCurBatch
 * inserts those copies back, and DropCurBatch removes the table. A second backup can only succeed
 * after a drop.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    public class RegisterPrescribeDAL
    {
        #region SQL体

        /// <summary>
        /// Returns every registration column for one ConsumptionID.
        /// </summary>
        private const string SQL_SELECT_ID = "SELECT * from RegisterPrescribe where ConsumptionID=@ConsumptionID";

        /// <summary>
        /// Writes all fourteen columns. ConsumptionID is the key that Update, both deletes and the
        /// lookups match on.
        /// </summary>
        private const string SQL_INSERT = "INSERT INTO RegisterPrescribe(Illness,Checker,Taker,Doctor,RegPartType,RegAddress,RegDate,Address,Telephone,[Memo],Age,Sex,Name,ConsumptionID)\r\n                                                                VALUES(@Illness,@Checker,@Taker,@Doctor,@RegPartType,@RegAddress,@RegDate,@Address,@Telephone,@Memo,@Age,@Sex,@Name,@ConsumptionID)";

        /// <summary>
        /// Overwrites the other thirteen columns for the row with the given ConsumptionID, and
        /// never changes the ID itself.
        /// </summary>
        private const string SQL_EDIT = "UPDATE RegisterPrescribe SET Illness=@Illness,Checker=@Checker,Taker=@Taker,Doctor=@Doctor,RegPartType=@RegPartType,RegAddress=@RegAddress,RegDate=@RegDate,Address=@Address,Telephone=@Telephone,[Memo]=@Memo,Age=@Age,Sex=@Sex,Name=@Name where ConsumptionID=@ConsumptionID";

        private const string SQL_DEL = "Delete from RegisterPrescribe where ConsumptionID=@ConsumptionID";

        /// <summary>
        /// Joins each Retail line to InStorageHistory on both BarCode and InStorageDate. DISTINCT
        /// collapses identical rows that the join can repeat. Standards comes from a TOP 1 subquery
        /// on the same key, so each row carries a single value. Unit, ProductionFactory and
        /// SupplyFactory are names from BaseInfo rows with MdsType 'X' and NodeType 'DW', 'SC' or
        /// 'GY', and a missing entry gives NULL.
        /// </summary>
        private const string SQL_FINDBATCH = @"SELECT distinct (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=Retail.UnitCode)) as Unit,
                                              (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode)) as ProductionFactory,
                                              (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory,                                             
                                               Retail.BarCode,   Retail.[Count], 
                                               Retail.UnitCode,  Retail.InPrice,  Retail.OutPrice,  Retail.Discount, ConsumptionID,
                                               Retail.RetailDate,  InStorageHistory.TypeCode,  InStorageHistory.Name, 
                                               InStorageHistory.LicenseTitle,   InStorageHistory.BatchNumber,
                                              (select top 1   Standards from   InStorageHistory where Retail.BarCode =  InStorageHistory.BarCode and  Retail.InStorageDate=InStorageHistory.InStorageDate ) as Standards,
                                               InStorageHistory.ProductionFactoryCode,
                                               InStorageHistory.ProductionFactoryCode,Retail.InStorageDate                                              
                                        FROM   Retail, InStorageHistory where  Retail.BarCode =  InStorageHistory.BarCode and  Retail.InStorageDate=InStorageHistory.InStorageDate and ConsumptionID=@ConsumptionID";



        /// <summary>
        /// Joins RetailChs to InChsStorageHistory on InStorageDate and ChsMdcID. It has no
        /// DISTINCT, so each matching history row yields its own output row. Four BaseInfo lookups
        /// with MdsType 'Z' supply Unit, Type, ProductionArea and SupplyFactory, and each is NULL
        /// when no entry matches.
        /// </summary>
        private const string SQL_FIND_CHSBATCH = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode)) as Unit,
                                        (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorageHistory.TypeCode)) as Type,
                                         (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorageHistory.ProductionAreaCode)) as ProductionArea, 
                                        (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory, 
                                         RetailChs.ChsMdcID,   InChsStorageHistory.TypeCode, 
                                               InChsStorageHistory.Name,  InChsStorageHistory.Standards, 
                                               InChsStorageHistory.ProductionAreaCode, RetailChs.InStorageDate,
                                               InChsStorageHistory.SupplyFactoryCode,  RetailChs.UnitCode, 
                                               RetailChs.InPrice,  RetailChs.OutPrice,  RetailChs.Discount, 
                                               RetailChs.RetailDate,  RetailChs.[Count],ConsumptionID
                                        FROM  RetailChs ,InChsStorageHistory where
                                               RetailChs.InStorageDate =  InChsStorageHistory.InStorageDate AND 
                                               RetailChs.ChsMdcID =  InChsStorageHistory.ChsMdcID and
                                               RetailChs.ConsumptionID=@ConsumptionID";




        /// <summary>
        /// The statement has no WHERE clause, so every registration row is removed.
        /// </summary>
        private const string SQL_DELETE = @"Delete from RegisterPrescribe";

        /// <summary>
        /// SELECT INTO creates TempRegisterPrescribe, so it fails if that table already exists.
        /// Only registrations whose ConsumptionID equals some TempConsumption.ID are copied.
        /// DISTINCT keeps one copy when TempConsumption holds that ID more than once.
        /// </summary>
        private const string SQL_BACKUP_INSTORAGE_BATCH = @"SELECT distinct RegisterPrescribe.* into TempRegisterPrescribe FROM RegisterPrescribe,TempConsumption where RegisterPrescribe.ConsumptionID=TempConsumption.ID";
        /// <summary>
        /// Inserts by position through SELECT *. The column order lines up because the temporary
        /// table was built from RegisterPrescribe.*. Running this twice inserts the rows twice.
        /// </summary>
        private const string SQL_RESTORE_INSTORAGE_BATCH = @"insert   into RegisterPrescribe  select *  from TempRegisterPrescribe";
        /// <summary>
        /// Looks the table up by name in sysobjects, so this does nothing when no backup table
        /// exists.
        /// </summary>
        private const string SQL_DROP_RETAIL_BATCH = @"if exists(select   *   from  sysobjects  where   name='TempRegisterPrescribe') drop table TempRegisterPrescribe";
        #endregion
          #region 备份当前批次内容

        /// <summary>
        /// 备份当前批次内容
        /// </summary>
        /// <returns></returns>
        public int BackUpCurBatch()
        {
            // TempConsumption must exist when this runs, because the statement reads from it. The
            // call fails while an earlier TempRegisterPrescribe is still present.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_INSTORAGE_BATCH, null);
        }

        /// <summary>
        /// 还原当前批次内容
        /// </summary>
        /// <returns></returns>
        public int RestoreCurBatch()
        {
            // Requires the table created by BackUpCurBatch. Without that table the statement
            // fails.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_INSTORAGE_BATCH, null);
        }

        /// <summary>
        /// 删除当前批次备份
        /// </summary>
        /// <returns></returns>
        public int DropCurBatch()
        {
            // Removes the backup table. Afterwards RestoreCurBatch has nothing to read and
            // BackUpCurBatch can run again.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_RETAIL_BATCH, null);
        }
        #endregion
        #region 删除记录
        /// <summary>
        /// 删除记录
        /// </summary>
        public int Delete()
        {
            // Clears the whole table. A prior BackUpCurBatch keeps copies only of the rows tied to
            // TempConsumption.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }
        #endregion
        /// <summary>
        /// 获取处方登记参数数组
        /// </summary>
        /// <param name="registerPrescribe"></param>
        /// <returns></returns>
        private SqlParameter[] GetParamArr(RegisterPrescribe registerPrescribe)
        {
            // Declared sizes are Illness 50; Checker, Taker, Doctor and Name 20; RegPartType 40;
            // RegAddress and Address 30; Telephone 16; Memo 100; and ConsumptionID 20.
            // SqlParameter cuts longer input values to these sizes.
            SqlParameter illness = new SqlParameter("@Illness", SqlDbType.VarChar, 50);
            illness.Value = registerPrescribe.Illness;

            SqlParameter checker = new SqlParameter("@Checker", SqlDbType.VarChar, 20);
            checker.Value = registerPrescribe.Checker;

            SqlParameter taker = new SqlParameter("@Taker", SqlDbType.VarChar, 20);
            taker.Value = registerPrescribe.Taker;

            SqlParameter doctor = new SqlParameter("@Doctor", SqlDbType.VarChar, 20);
            doctor.Value = registerPrescribe.Doctor;

            SqlParameter loginName = new SqlParameter("@RegPartType", SqlDbType.VarChar, 40);
            loginName.Value = registerPrescribe.RegPartType;

            SqlParameter regAddress = new SqlParameter("@RegAddress", SqlDbType.VarChar, 30);
            regAddress.Value = registerPrescribe.RegAddress;

            SqlParameter regDate = new SqlParameter("@RegDate", SqlDbType.DateTime);
            regDate.Value = registerPrescribe.RegDate;
            SqlParameter address = new SqlParameter("@Address", SqlDbType.VarChar, 30);
            address.Value = registerPrescribe.Address;

            SqlParameter Telephone = new SqlParameter("@Telephone", SqlDbType.VarChar,16);
            Telephone.Value = registerPrescribe.Telephone;

            SqlParameter memo = new SqlParameter("@Memo", SqlDbType.VarChar, 100);
            memo.Value = registerPrescribe.Memo;

            // Age is sent as an Int and Sex as a Bit.
            SqlParameter age = new SqlParameter("@Age", SqlDbType.Int);
            age.Value = registerPrescribe.Age;

            SqlParameter sex = new SqlParameter("@Sex", SqlDbType.Bit);
            sex.Value = registerPrescribe.Sex;
            
            SqlParameter name = new SqlParameter("@Name", SqlDbType.VarChar, 20);
            name.Value = registerPrescribe.Name;
            SqlParameter consumptionID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 20);
            consumptionID.Value = registerPrescribe.ConsumptionID;
            
            // The array follows the INSERT column list. Binding is by name, so SQL_EDIT, which
            // uses ConsumptionID only in its WHERE clause, takes the same array.
            SqlParameter[] para =
            {  illness,
               checker,
               taker,
               doctor,
               loginName,
               regAddress,
               regDate,
               address,
               Telephone,
               memo,
               age,
               sex,
               name,
               consumptionID
            };
            return para;
        }

        /// <summary>
        /// 获取消费单编号参数
        /// </summary>
        /// <param name="consumptionID">消费单编号</param>
        /// <returns></returns>
        private SqlParameter GetConsumptionIDParam(string consumptionID)
        {
            // No size is set, so the size follows the value. A null ID is sent as '' and so
            // matches only rows whose ConsumptionID is empty.
            SqlParameter param = new SqlParameter("@ConsumptionID", SqlDbType.VarChar);
            param.Value = consumptionID ?? string.Empty;
            return param;
        }

        #region 增加一条记录
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="registerPrescribe">处方登记信息</param>
        /// <returns>小于0失败，等于0成功</returns>
        public int Insert(RegisterPrescribe registerPrescribe)
        {
            // ConsumptionID must be set on the entity, because the reads, Update and Delete all
            // locate the row by it.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(registerPrescribe));
        }
        #endregion

        #region 修改一条记录
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="registerPrescribe">处方登记信息</param>
        /// <returns>小于0失败，等于0成功</returns>
        public int Update(RegisterPrescribe registerPrescribe)
        {
            // Matches on ConsumptionID. When no row has that ID, nothing changes.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(registerPrescribe));
        }
        #endregion

        #region 取处方登记信息
        /// <summary>
        /// 取处方登记信息
        /// </summary>
        /// <param name="id">消费单编号</param>
        /// <returns>数据表</returns>
        public DataTable GetRegisterPrescribe(string id)
        {
            // Returns zero rows when no registration has this ConsumptionID.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, GetConsumptionIDParam(id));
        }
        #endregion
        #region 删除处方登记信息
        /// <summary>
        /// 删除处方登记信息
        /// </summary>
        /// <param name="id">消费单编号</param>
        /// <returns></returns>
        public int Delete(string id)
        {
            // Removes only the registration for this ID, while the parameterless overload clears
            // the whole table.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DEL, GetConsumptionIDParam(id));
        }
        #endregion
     
        #region 获取零售西药单一单
        /// <summary>
        /// Returns the Retail lines of one consumption, with item, batch and supplier details from
        /// InStorageHistory. The join is inner, so a line with no history row matching on both
        /// BarCode and InStorageDate is left out.
        /// </summary>
        public DataTable GetRetailBatch(string consumptionID)
        {
            return SQLHelper.ExecuteDataTable(SQL_FINDBATCH, GetConsumptionIDParam(consumptionID));
        }
        #endregion

        #region 获取零售中草药单一单

        /// <summary>
        /// 取零售中草药单
        /// </summary>
        /// <param name="consumptionID">消费单编号</param>
        /// <returns>数据表</returns>
        public DataTable GetRetailChsBatch(string consumptionID)
        {
            // Works like GetRetailBatch but for RetailChs lines matched to InChsStorageHistory.
            // Lines with no history match on both InStorageDate and ChsMdcID are left out.
            return SQLHelper.ExecuteDataTable(SQL_FIND_CHSBATCH, GetConsumptionIDParam(consumptionID));
        }
        #endregion
    }
}
