/*
 * Reads and writes the Consumption table and its GuideRecord rows through SQLHelper, always as SQL
 * text. Insert and ReturnConsumption build their parameters by hand or through GetParamArr, and
 * the SQL matches those parameters by name. A refund either subtracts the given amounts from a row
 * or sets them to zero, and the row itself stays. The batch methods copy into TempConsumption the
 * Consumption rows named by tempRetail and tempRetailChs, and the GuideRecord rows named by
 * tempRetail, then copy them back or drop the copies. Because SELECT INTO creates its target
 * table, the drop methods must run before the next backup.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DBUtility;
using System.Data.SqlClient;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    ///  消费帐
    /// </summary>
    public class ConsumptionDAL
    {

        #region 定义SQL常量字符

        /// <summary>
        /// Parameters are bound by name, so the order of the column list only has to match the
        /// VALUES list, not the order of the GetParamArr array.
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO Consumption(ID,Cost,RealPay,PayDate,Amount,Worker,IsPrescribe)
                                                                VALUES(@ID,@Cost,@RealPay,@PayDate,@Amount,@Worker,@IsPrescribe)";
        /// <summary>
        /// The prefix match compares varchar IDs as strings. For example, the prefix "A01" matches
        /// "A0100" and "A0199" and returns "A0199". If no ID matches, the one row holds a NULL
        /// MaxID.
        /// </summary>
        private const string SQL_SELECT_MAXID = "select max(ID) as MaxID from Consumption where ID like @SubPreID + '%'";

        /// <summary>
        /// 退款
        /// </summary>
        private const string SQL_UPDATE_RETURN = @"UPDATE  Consumption SET Cost=Cost-@Cost,RealPay=RealPay-@RealPay,Amount=Amount-@Amount where ID=@ID ";

        /// <summary>
        /// 处方全部退款
        /// </summary>
        private const string SQL_UPDATE_RETURN_ALL = "UPDATE  Consumption SET Cost=0,RealPay=0,Amount=0 where ID=@ID ";
        /// <summary>
        /// 删除当前批次
        /// </summary>
        private const string SQL_DELETE = "truncate table Consumption";

        #region 备份病人信息

        /// <summary>
        /// 备份中间方案
        /// </summary>
        private const string SQL_BACKUP_CONP = @"SELECT distinct Consumption.* into TempConsumption  FROM Consumption  where ID in (select distinct ConsumptionID from  tempRetail)";

        /// <summary>
        /// 备份中间方案 备份中草药
        /// </summary>
        private const string SQL_BACKUP_CHS_CONP = @"insert   into TempConsumption select Consumption.* FROM Consumption  where ID in (select distinct ConsumptionID from  tempRetailChs)";
                
        /// <summary>
        /// 恢复临时表
        /// </summary>
        private const string SQL_RESTORE_CONP = "insert   into Consumption   select *  from TempConsumption";

        /// <summary>
        /// 消除临时表 
        /// </summary>
        private const string SQL_DROP_CONP = "if exists(select   *   from  sysobjects  where   name='TempConsumption') drop table TempConsumption";
        #endregion

        #region 指导记录
        /// <summary>
        /// 新增一条指导记录
        /// </summary>
        private const string ISERT_STR = "Insert Into GuideRecord(ConsumptionID,Guider) VALUES(@ConsumptionID,@Guider) ";
        /// <summary>
        /// 删除所有记录
        /// </summary>
        private const string DELETE_STR = "delete from GuideRecord";

        /// <summary>
        /// 备份生成表
        /// </summary>
        private const string SQL_BACKUP_GUIDE = @"select distinct GuideRecord.* into TempGuideRecord from GuideRecord where ConsumptionID in (select distinct ConsumptionID from  tempRetail)";
        /// <summary>
        /// 消除临时表 
        /// </summary>
        private const string SQL_DROP_GUIDE = "if exists(select   *   from  sysobjects  where   name='TempGuideRecord') drop table TempGuideRecord";

        /// <summary>
        /// 恢复临时表
        /// </summary>
        private const string SQL_RESTORE_GUIDE = "insert   into GuideRecord   select *  from TempGuideRecord";
        #endregion
        #endregion



        #region 公共方法


        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            // TRUNCATE empties the whole Consumption table, not only the rows of one batch.
            // GuideRecord rows are left alone.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE);
        }

        #region 备份/恢复/擦除当前批次 

        #region 病人



        /// <summary>
        /// 获取字典参数数组
        /// </summary>
        /// <param name="consumption"></param>
        /// <returns></returns>
        private SqlParameter[] GetParamArr(Consumption consumption)
        {
            // The ID is sent as varchar(18) to match the key column that the refund statements
            // filter on.
            SqlParameter spID = new SqlParameter("@ID", SqlDbType.VarChar, 18);
            spID.Value = consumption.ID;
            SqlParameter spCost = new SqlParameter("@Cost", SqlDbType.Float);
            spCost.Value = consumption.Cost;
            SqlParameter spRealPay = new SqlParameter("@RealPay", SqlDbType.Float);
            spRealPay.Value = consumption.RealPay;
            SqlParameter spPayDate = new SqlParameter("@PayDate", SqlDbType.DateTime);
            spPayDate.Value = consumption.PayDate;
            // Amount goes out as SmallInt, so its value must fit from -32768 to 32767.
            SqlParameter spAmount = new SqlParameter("@Amount", SqlDbType.SmallInt);
            spAmount.Value = consumption.Amount;
            SqlParameter spWorker = new SqlParameter("@Worker", SqlDbType.VarChar, 20);
            spWorker.Value = consumption.Worker;
            SqlParameter spIsPrescribe = new SqlParameter("@IsPrescribe", SqlDbType.Bit);
            spIsPrescribe.Value = consumption.IsPrescribe;

            // Each name in this array is a placeholder in SQL_INSERT. Insert sends all seven
            // parameters, and the other callers use none of them.
            return new SqlParameter[] { spID, spCost, spRealPay, spPayDate, spAmount, spWorker,spIsPrescribe };
        }

        #endregion
        #endregion

        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="consumptionId"></param>
        /// <returns></returns>
        public int ReturnALL(string consumptionId)
        {
            // A null id becomes an empty string because a parameter with a null Value is not sent
            // at all. With an empty string the update matches no row unless an ID is empty.
            SqlParameter spID = new SqlParameter("@ID", SqlDbType.VarChar);
            spID.Value = consumptionId ?? string.Empty;
            // Cost, RealPay and Amount are set to zero, but the row and its PayDate, Worker and
            // IsPrescribe stay. The result is the number of rows changed, 0 when the ID is
            // unknown.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE_RETURN_ALL, spID);
        }


        /// <summary>
        /// 获取病人卡号最大值
        /// </summary>
        /// <param name="subPreID"></param>
        /// <returns></returns>
        public DataTable GetMaxID(string subPreID)
        {
            // A null prefix becomes an empty string, and LIKE '%' then matches every row, so the
            // overall maximum ID comes back.
            SqlParameter spSubPreID = new SqlParameter("@SubPreID", SqlDbType.VarChar);
            spSubPreID.Value = subPreID ?? string.Empty;
            // The result is a one-row table whose MaxID column may be DBNull.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAXID, spSubPreID);
        }




        /// <summary>
        /// 新增
        /// </summary>
        /// <returns></returns>
        public int Insert(Consumption consumption)
        {
            // The result is the count of inserted rows, normally 1.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(consumption));
        }


        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="consumption"></param>
        /// <returns></returns>
        public int ReturnConsumption(Consumption consumption)
        {
            // Cost, RealPay and Amount here are the amounts to take away, not new totals. A row
            // with Cost 100 and a refund Cost of 30 ends at 70. PayDate, Worker and IsPrescribe of
            // the argument are not used.
            SqlParameter spID = new SqlParameter("@ID", SqlDbType.VarChar, 18);
            spID.Value = consumption.ID;
            SqlParameter spCost = new SqlParameter("@Cost", SqlDbType.Float);
            spCost.Value = consumption.Cost;
            SqlParameter spRealPay = new SqlParameter("@RealPay", SqlDbType.Float);
            spRealPay.Value = consumption.RealPay;
            SqlParameter spAmount = new SqlParameter("@Amount", SqlDbType.SmallInt);
            spAmount.Value = consumption.Amount;
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE_RETURN, spID, spCost, spRealPay, spAmount);
        }

        #endregion



        #region 备份恢复擦除最后提交的批次

        /// <summary>
        /// 备份最后提交的批次
        /// </summary>
        /// 
        /// <returns></returns>
        public int BackUpCurBatch(bool isMdc)
        {
            // With true, SELECT INTO creates TempConsumption from the rows that tempRetail refers
            // to, so the table must not exist yet. With false, INSERT INTO appends the rows that
            // tempRetailChs refers to, so the table must already exist. For both sets, call with
            // true first.
            if (isMdc)
            {
                return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_CONP);
            }
            else
            {
                return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_CHS_CONP);

            }
        }

        /// <summary>
        /// 恢复最后提交的批次
        /// </summary>
        /// <returns></returns>
        public int RestoreCurBatch()
        {
            // Rows are appended with SELECT *, so the column layout of TempConsumption must still
            // match Consumption. Rows already in Consumption are not removed first.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_CONP);
        }

        /// <summary>
        /// 删除最后提交的批次
        /// </summary>
        /// <returns></returns>
        public int DropCurBatch()
        {
            // The sysobjects check means nothing happens when TempConsumption does not exist.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_CONP);
        }

        #endregion

        #region 指导记录 
        /// <summary>
        /// 增加一条指导记录
        /// </summary>
        /// <param name="ConsumptionID">ConsumptionID</param>

        public int InsertGuideRecord(string ConsumptionID,int guider)
        {
            // A null ID is replaced by an empty string so that the parameter is still sent.
            SqlParameter spConsumptionID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar);
            spConsumptionID.Value = ConsumptionID ?? string.Empty;
            SqlParameter spGuider = new SqlParameter("@Guider", SqlDbType.Int);
            spGuider.Value = guider;
            return SQLHelper.ExecuteNonQuery(CommandType.Text, ISERT_STR, spConsumptionID, spGuider);

        }
        /// <summary>
        /// 删除所有记录
        /// </summary>
        /// <returns></returns>
        public int DeleteGuideRecord()
        {
            // Every GuideRecord row is removed, whatever batch it belongs to.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, DELETE_STR);

        }

        /// <summary>
        /// 备份最后提交的批次
        /// </summary>
        /// 
        /// <returns></returns>
        public int BackUpCurBatchGuideRecord()
        {
                // SELECT INTO creates TempGuideRecord, so DropCurBatchGuideRecord must run first
                // if the table is left from an earlier backup. Only the IDs in tempRetail are
                // copied, not those in tempRetailChs.
                return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_GUIDE);         
        }

        /// <summary>
        /// 恢复最后提交的批次
        /// </summary>
        /// <returns></returns>
        public int RestoreCurBatchGuideRecord()
        {
            // The rows are appended as they are, so the columns of TempGuideRecord must line up
            // with GuideRecord.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_GUIDE);
        }

        /// <summary>
        /// 删除最后提交的批次
        /// </summary>
        /// <returns></returns>
        public int DropCurBatchGuideRecord()
        {
            // Nothing happens when TempGuideRecord is absent, so this can run before each backup.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_GUIDE);
        }

        #endregion
    }
}
