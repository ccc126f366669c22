/*
 * Reads and writes payment rows in the ItemFees table through SQLHelper, and each public method
 * runs one fixed SQL statement. Lookups and the two amount updates bind string keys through
 * GetQueryParam and amounts through GetPayParam. Insert binds a whole record built by GetParamArr.
 * GetMaxID finds the largest ID sharing a prefix, GetItemFeesPaySum totals payments per pay way
 * under a clause the caller supplies, and the two delete methods remove rows either all at once or
 * by date.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    public class ItemFeesDAL
    {
        #region SQL体

        private const string SQL_INSERT = "INSERT INTO ItemFees(Pay ,PayDate ,Worker ,PayWay,PatientName,PatientID,ID )\r\n                                                                VALUES(@Pay ,@PayDate ,@Worker ,@PayWay,@PatientName,@PatientID,@ID)";
        private const string SQL_SELECT_MAXID = "select max(ID) as MaxID from ItemFees  where ID like @SubPreID + '%'";
        private const string SQL_DELETE = "delete  from ItemFees";
        private const string SQL_DELETE_DATE = "delete  from ItemFees where PayDate<@PayDate";
        /// <summary>
        /// string.Format fills the {0} slot before GROUP BY, so it must hold a complete WHERE
        /// clause or nothing. Each pay way gives one row with its summed Pay and the Name of the
        /// BaseInfo row that has MdsType 'C', NodeType 'JS' and a Code equal to PayWay. PayWayName
        /// is NULL when no such row exists.
        /// </summary>
        private const string SQL_PAY = @"SELECT (select Name from BaseInfo Where (MdsType='C' and NodeType='JS' and Code=ItemFees.PayWay)) as PayWayName,
                                         sum( ItemFees.Pay) as PaySum
                                        FROM  ItemFees {0} group by ItemFees.PayWay ";
        /// <summary>
        /// Subtracts from the stored amount instead of overwriting it: a stored Pay of 100 with a
        /// return of 30 leaves 70.
        /// </summary>
        private const string SQL_EDIT_RETURN = "update ItemFees set Pay=Pay-@Pay where ID=@ID";
        /// <summary>
        /// Overwrites the amount outright, unlike SQL_EDIT_RETURN.
        /// </summary>
        private const string SQL_EDIT_PAY = "update ItemFees set Pay=@Pay where ID=@ID";
        private const string SQL_SELECT = "select * from ItemFees  where ID=@ID";
        /// <summary>
        /// Adds the same pay-way name lookup as SQL_PAY in front of every ItemFees column, for all
        /// rows of one patient.
        /// </summary>
        private const string SQL_SELECT_PID = "select (select Name from BaseInfo Where (MdsType='C' and NodeType='JS' and Code=ItemFees.PayWay)) as PayWayName, * from ItemFees  where PatientID=@PatientID";
        #endregion

        /// <summary>
        /// 获取查询条件参数
        /// </summary>
        /// <param name="parameterName">参数名</param>
        /// <param name="value">参数值</param>
        /// <returns></returns>
        private SqlParameter GetQueryParam(string parameterName, string value)
        {
            // No size is given, so the parameter's size follows the value it carries. A null value
            // is sent as the empty string so that the command always has a value. A null key
            // therefore matches rows whose column is ''.
            SqlParameter param = new SqlParameter(parameterName, SqlDbType.VarChar);
            param.Value = value ?? string.Empty;
            return param;
        }

        /// <summary>
        /// 获取金额参数
        /// </summary>
        /// <param name="pay">金额</param>
        /// <returns></returns>
        private SqlParameter GetPayParam(float pay)
        {
            // The C# float argument is sent as the server's float type.
            SqlParameter param = new SqlParameter("@Pay", SqlDbType.Float);
            param.Value = pay;
            return param;
        }

        #region 取病人的缴费记录
        /// <summary>
        /// 取病人的缴费记录
        /// </summary>
        /// <param name="patientID">病人编码</param>
        /// <returns>数据</returns>
        public DataTable GetItemFeesByPatientID(string patientID)
        {
            // Returns one row per payment of the patient, with PayWayName prepended, and zero rows
            // when the ID has no payments.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_PID, GetQueryParam("@PatientID", patientID));
        }
        #endregion

        #region 修改某条缴费记录
        /// <summary>
        /// 修改某条缴费记录
        /// </summary>
        /// <param name="itemID">缴费编码</param>
        /// <param name="pay">实缴费多少</param>
        /// <returns></returns>
        public int EditItemFeesPay(string itemID, float pay)
        {
            // SqlClient binds text-command parameters by name, so passing @Pay before @ID does not
            // have to follow their order in the statement.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_PAY, GetPayParam(pay), GetQueryParam("@ID", itemID));
        }
        #endregion
        #region 退款操作
        /// <summary>
        /// 退款操作
        /// </summary>
        /// <param name="itemID">缴费编码</param>
        /// <param name="pay">退款金额</param>
        /// <returns></returns>
        public int ReturnItemFees(string itemID, float pay)
        {
            // Takes the same two parameters as EditItemFeesPay but runs the relative update, so
            // calling it twice with the same amount deducts that amount twice.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_RETURN, GetPayParam(pay), GetQueryParam("@ID", itemID));
        }
        #endregion

        #region 分类付款金额统计
        /// <summary>
        /// 分类付款金额统计
        /// </summary>
        /// <param name="sqlWhere">统计条件</param>
        /// <returns></returns>
        public DataTable GetItemFeesPaySum(string sqlWhere)
        {
            // sqlWhere goes into the statement text verbatim and no parameters are bound, so any
            // values in it must already be written as SQL literals. An empty string totals every
            // row.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_PAY, sqlWhere));
        }
        #endregion
        #region 删除选中日期的缴费记录
        /// <summary>
        /// 删除选中日期的缴费记录
        /// </summary>
        /// <param name="date">日期</param>
        /// <returns>成功为0</returns>
        public int DeleteDateBefore(DateTime date)
        {
            // date.Date drops the time of day and the comparison is strictly less-than. For any
            // time on a given day, rows dated before midnight of that day are removed and rows
            // from that day itself are kept.
            SqlParameter payDate = new SqlParameter("@PayDate", SqlDbType.DateTime);
            payDate.Value = date.Date;
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_DATE, payDate);
        }
        #endregion

        #region 删除缴费记录
        /// <summary>
        /// 删除缴费记录
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            // The statement has no WHERE clause, so it removes every payment row.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE);
        }
        #endregion

        #region 获取缴费参数数组

        /// <summary>
        /// 获取缴费参数数组
        /// </summary>
        /// <param name="itemFees">门诊缴费实体类</param>
        /// <returns></returns>
        private SqlParameter[] GetParamArr(ItemFees itemFees)
        {
            // Declared sizes are ID 18, Worker 20, PayWay 8, PatientName 20 and PatientID 20.
            // SqlParameter cuts longer input values down to these sizes before sending them.
            SqlParameter id = new SqlParameter("@ID", SqlDbType.VarChar, 18);
            id.Value = itemFees.ID;

            SqlParameter pay = new SqlParameter("@Pay", SqlDbType.Float);
            pay.Value = itemFees.Pay;

            SqlParameter payDate = new SqlParameter("@PayDate", SqlDbType.DateTime);
            payDate.Value = itemFees.PayDate;

            SqlParameter worker = new SqlParameter("@Worker", SqlDbType.VarChar, 20);
            worker.Value = itemFees.Worker;

            SqlParameter payWay = new SqlParameter("@PayWay", SqlDbType.VarChar, 8);
            payWay.Value = itemFees.PayWay;

            SqlParameter patientName = new SqlParameter("@PatientName", SqlDbType.VarChar, 20);
            patientName.Value = itemFees.PatientName;

            SqlParameter patentID = new SqlParameter("@PatientID", SqlDbType.VarChar, 20);
            patentID.Value = itemFees.PatientID;
           

            // The array follows the INSERT column list, although binding itself is by name.
            SqlParameter[] para =
            {
               pay, 
               payDate, 
               worker,
               payWay,
               patientName,
               patentID,
               id
            };

            return para;
            
        }
        #endregion

        #region 取缴费单信息

        /// <summary>
        /// 取缴费单信息
        /// </summary>
        /// <param name="id">缴费单编号</param>
        /// <returns>数据表</returns>
        public DataTable GetItemFees(string id)
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT, GetQueryParam("@ID", id));
        }
        #endregion

        #region 某日的最大缴费单编号
        /// <summary>
        /// 某日的最大缴费单编号
        /// </summary>
        /// <param name="subPreID">某年月日</param>
        /// <returns>数据表</returns>
        public DataTable GetMaxID(string subPreID)
        {
            // The single result row carries MaxID, which is NULL when no ID starts with subPreID.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAXID, GetQueryParam("@SubPreID", subPreID));
        }
        #endregion

        #region 增加门诊缴费记录
        /// <summary>
        /// 增加门诊缴费记录
        /// </summary>
        /// <param name="itemFees">门诊缴费实体类</param>
        /// <returns>小于0失败，等于0成功</returns>
        public int Insert(ItemFees itemFees)
        {
            // ID must already be set on the entity, because this method does not generate one.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(itemFees));
        }
        #endregion
    }
}
