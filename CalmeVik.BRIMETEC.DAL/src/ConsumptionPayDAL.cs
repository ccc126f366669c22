/*
 * Reads and writes ConsumptionPay rows, each holding one amount paid for one consumption under one
 * pay-way code. Rows are inserted one at a time, updated by the pair of consumption ID and pay
 * way, and read back per consumption. Both GetPay overloads fill one grouped query with a WHERE
 * clause and total the payments per pay-way name over the joined Consumption rows. BackUpCurBatch,
 * RestoreCurBatch and DropCurBatch move rows through TempConsumptionPay, matching them against a
 * TempConsumption table this class does not create.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DBUtility;

namespace CalmeVik.BRIMETEC.DAL
{
    public class ConsumptionPayDAL
    {

        #region SQL语句

        private const string SQL_INSERT = "INSERT INTO ConsumptionPay(ConsumptionID,Pay,PayWay) VALUES(@ConsumptionID,@Pay,@PayWay)";
        /// <summary>
        /// Both ConsumptionID and PayWay pick the row, so only that pay way's amount changes; if no
        /// row has the pair, nothing is updated or added.
        /// </summary>
        private const string SQL_UPDATE = "UPDATE  ConsumptionPay SET Pay=@Pay where ConsumptionID=@ConsumptionID and PayWay=@PayWay";
        private const string SQL_SELECT = "SELECT * FROM ConsumptionPay where ConsumptionID=@ConsumptionID order by PayWay";
        private const string SQL_DELETE = "truncate table ConsumptionPay";
        /// <summary>
        /// The name comes from the BaseInfo entry with MdsType 'C' and NodeType 'JS' whose Code is
        /// the pay way. The inner join drops payments with no Consumption row. {0} must be empty or
        /// a full WHERE clause.
        /// </summary>
        private const string SQL_PAY = @"SELECT (select Name from BaseInfo Where (MdsType='C' and NodeType='JS' and Code=ConsumptionPay.PayWay)) as PayWayName,
                                         isnull(sum(dbo.ConsumptionPay.Pay),0) as PaySum
                                        FROM dbo.Consumption INNER JOIN
                                              dbo.ConsumptionPay ON dbo.Consumption.ID = dbo.ConsumptionPay.ConsumptionID
                                       {0} group by ConsumptionPay.PayWay ";
        private const string SQL_PAY_WORKER = "where Consumption.PayDate>=@PayDate and Consumption.PayDate<@NextDate and Consumption.Worker=@Worker and Consumption.ID like @PreID+'%'";
        /// <summary>
        /// SELECT INTO creates TempConsumptionPay, so it fails if that table already exists;
        /// distinct keeps a payment from being copied twice when TempConsumption repeats an ID.
        /// </summary>
        private const string SQL_BACKUP_CONPPAY = "SELECT distinct ConsumptionPay.* into TempConsumptionPay  FROM ConsumptionPay ,TempConsumption where   ConsumptionPay.ConsumptionID= TempConsumption.ID";
        /// <summary>
        /// Both sides use select *, so TempConsumptionPay must keep ConsumptionPay's column order.
        /// </summary>
        private const string SQL_RESTORE_CONPPAY = "insert   into ConsumptionPay   select *  from TempConsumptionPay";
        /// <summary>
        /// Checking sysobjects first keeps the drop from failing when the table is absent, which
        /// makes way for the next backup.
        /// </summary>
        private const string SQL_DROP_CONPPAY = "if exists(select   *   from  sysobjects  where   name='TempConsumptionPay') drop table TempConsumptionPay";
        #endregion

        /// <summary>
        /// Truncates the whole table, not the rows of a single consumption.
        /// </summary>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);

        }

        /// <summary>
        /// 生成其参数数组
        /// </summary>
        /// <param name="consumptionPay">消费支付实体</param>
        /// <returns>参数数组</returns>
        private SqlParameter[] GetParamArr(ConsumptionPay  consumptionPay)
        {
            SqlParameter paraPayID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            paraPayID.Value = consumptionPay.ConsumptionID;

            SqlParameter paramPayAccount = new SqlParameter("@Pay", SqlDbType.Float);
            paramPayAccount.Value = consumptionPay.Pay;

            SqlParameter paramPayCreateDateTime = new SqlParameter("@PayWay", SqlDbType.VarChar, 8);
            paramPayCreateDateTime.Value = consumptionPay.PayWay;

            // 生成数组
            SqlParameter[] parameterArr = { paraPayID, paramPayAccount,paramPayCreateDateTime};

            return parameterArr;
        }

        public DataTable GetConsumptionPayDAL(string consumptionID)
        {
            //解析参数
            SqlParameter paraPayID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            paraPayID.Value = consumptionID;

            SqlParameter[] pubparamArr = { paraPayID};

            return SQLHelper.ExecuteDataTable(SQL_SELECT, pubparamArr);

        }

        public int Insert(ConsumptionPay consumptionPay)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(consumptionPay));
        }

        public int Update(string consumptionID,float pay,string payWay)
        {
            //解析参数
            SqlParameter paraPayID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            paraPayID.Value = consumptionID;

            SqlParameter paramPayPay = new SqlParameter("@Pay", SqlDbType.Float);
            paramPayPay.Value = pay;

            SqlParameter paramPayWay = new SqlParameter("@PayWay", SqlDbType.VarChar, 8);
            paramPayWay.Value = payWay;

            // 生成数组
            SqlParameter[] parameterArr = { paraPayID, paramPayPay,paramPayWay };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE, parameterArr);
        }

        /// <summary>
        /// 按支付方式汇总。
        /// </summary>
        public DataTable GetPay(string where)
        {

            // The text in where goes into the {0} slot as it is, and no parameters are sent.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_PAY,where), null);
        }

        /// <summary>
        /// 按支付方式汇总某人某天的收款; preID 为消费流水号头 (X 西药, Z 中药)
        /// </summary>
        public DataTable GetPay(System.DateTime payDate, string worker, string preID)
        {
            // The day becomes a half-open range: any payDate, whatever its time of day, gives its
            // own midnight as @PayDate and the next midnight as @NextDate, so every time in that
            // day matches. A null worker is sent as an empty string. preID "X" matches IDs such as
            // "X0001".
            SqlParameter[] parms = { new SqlParameter("@PayDate", SqlDbType.DateTime) { Value = payDate.Date },
                new SqlParameter("@NextDate", SqlDbType.DateTime) { Value = payDate.Date.AddDays(1) },
                new SqlParameter("@Worker", SqlDbType.VarChar, 20) { Value = worker ?? string.Empty },
                new SqlParameter("@PreID", SqlDbType.VarChar, 18) { Value = preID } };
            return SQLHelper.ExecuteDataTable(string.Format(SQL_PAY, SQL_PAY_WORKER), parms);
        }

        public int BackUpCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_CONPPAY, null);
        }

        public int RestoreCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_CONPPAY, null);
        }

        public int DropCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_CONPPAY, null);
        }
    }
}
