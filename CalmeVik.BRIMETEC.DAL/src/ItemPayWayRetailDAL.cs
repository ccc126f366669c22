/*
 * Stores and reads payment rows in ItemPayWayRetail, each with an amount, a pay-way code, a worker
 * and an ID string. Insert writes one row stamped with the current date, and GetPayWayItem returns
 * every row that has a given ID.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

using System.Data;
using CalmeVik.BRIMETEC.DBUtility;

namespace CalmeVik.BRIMETEC.DAL
{
    //包厢未结账项目明细表支付方式表
    //用于计算营业款
    public class ItemPayWayRetailDAL
    {
        #region SQL语句

        private const string SQL_INSERT = @"INSERT INTO [ItemPayWayRetail]
                                                   ([Pay],[PayDate],[Worker],[PayWayCode],[ID])
                                             VALUES
                                                   (@Pay,@PayDate,@Worker,@PayWayCode,@ID)";
        private const string SQL_SELECT_ID = @"select * from [ItemPayWayRetail]
                                                  where id=@ID";

        #endregion

        /// <summary>
        /// PayDate comes from the local clock, not from the caller, and both .Date and
        /// SqlDbType.Date drop the time of day. The array order differs from the column order,
        /// which is harmless because the parameters are matched by name.
        /// </summary>
        public int Insert(string mid, decimal pay,string payCode,string worker)
        {
            //解析参数
            SqlParameter paraPayID = new SqlParameter("@ID", SqlDbType.VarChar, 18);
            paraPayID.Value = mid;

            SqlParameter paramPayPay = new SqlParameter("@Pay", SqlDbType.Decimal);
            paramPayPay.Value = pay;

            SqlParameter paramPayWay = new SqlParameter("@PayDate", SqlDbType.Date);
            paramPayWay.Value =DateTime.Now.Date;
            
            SqlParameter paramWorker = new SqlParameter("@Worker", SqlDbType.VarChar, 20);
            paramWorker.Value = worker;

            SqlParameter paramPayWayCode = new SqlParameter("@PayWayCode", SqlDbType.VarChar, 8);
            paramPayWayCode.Value = payCode;

            // 生成数组
            SqlParameter[] parameterArr = { paramPayPay, paramPayWay, paramWorker, paramPayWayCode ,paraPayID};

            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, parameterArr);
        }

        public DataTable GetPayWayItem(string mid)
        {
            SqlParameter paraPayID = new SqlParameter("@ID", SqlDbType.VarChar);
            // A null mid is sent as an empty string, so the query looks for rows with an empty id
            // instead of comparing against NULL, which would match no row.
            paraPayID.Value = (object)mid ?? string.Empty;

            SqlParameter[] parameterArr = { paraPayID };

            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, parameterArr);
        }
    }
}
