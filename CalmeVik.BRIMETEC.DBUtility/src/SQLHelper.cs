using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using CalmeVik.BRIMETEC.Common;

namespace CalmeVik.BRIMETEC.DBUtility
{
    /// <summary>
    /// 数据库访问类(SQL Server),连接信息取自 DataBaseInfo。失败时抛出异常
    /// </summary>
    public static class SQLHelper
    {
        public delegate void DBCompletedEventHandler(int value);
        /// <summary>
        /// 打开数据库的进度(0-100)
        /// </summary>
        public static event DBCompletedEventHandler DBCompleted;

        private static int openDBTime = 2;      //打开数据库的预计响应时间(秒)
        private static int commandTimeout = 30; //命令超时(秒)

        /// <summary>
        /// 设置打开数据库的预计响应时间(秒),用于进度显示
        /// </summary>
        public static void SetOpenDBTime(int seconds)
        {
            openDBTime = seconds;
        }

        /// <summary>
        /// 设置此连接的命令超时值(秒)
        /// </summary>
        public static void SetTime(int seconds)
        {
            commandTimeout = seconds;
        }

        /// <summary>
        /// 重新连接数据库
        /// </summary>
        public static bool ReConnect()
        {
            SqlConnection.ClearAllPools();
            try
            {
                using (SqlConnection conn = new SqlConnection(DataBaseInfo.SqlConnectionString))
                {
                    conn.Open();
                    return conn.State == ConnectionState.Open;
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// 执行查询,返回结果表(无结果时为空表)
        /// </summary>
        public static DataTable ExecuteDataTable(string cmdText, params SqlParameter[] cmdParms)
        {
            return ExecuteDataTable(cmdText, false, cmdParms);
        }

        /// <summary>
        /// 执行查询或存储过程,返回结果表(无结果时为空表)
        /// </summary>
        public static DataTable ExecuteDataTable(string cmdText, bool isProcedure, params SqlParameter[] cmdParms)
        {
            DataTable table = new DataTable();
            DateTime start = DateTime.Now;
            Timer timer = null;
            if (DBCompleted != null)
            {
                timer = new Timer(delegate
                {
                    double percent = (DateTime.Now - start).TotalMilliseconds / (Math.Max(openDBTime, 1) * 10.0);
                    OnDBCompleted((int)Math.Min(percent, 99));
                }, null, 100, 100);
            }
            try
            {
                using (SqlConnection conn = new SqlConnection(DataBaseInfo.SqlConnectionString))
                using (SqlCommand cmd = PrepareCommand(conn, isProcedure ? CommandType.StoredProcedure : CommandType.Text, cmdText, cmdParms))
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    try
                    {
                        adapter.Fill(table);
                    }
                    finally
                    {
                        cmd.Parameters.Clear();
                    }
                }
            }
            finally
            {
                if (timer != null) timer.Dispose();
            }
            OnDBCompleted(100);
            return table;
        }

        /// <summary>
        /// 执行命令,返回受影响的行数
        /// </summary>
        public static int ExecuteNonQuery(CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            using (SqlConnection conn = new SqlConnection(DataBaseInfo.SqlConnectionString))
            using (SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, cmdParms))
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
        }

        private static SqlCommand PrepareCommand(SqlConnection conn, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            cmd.CommandTimeout = commandTimeout;
            if (cmdParms != null)
            {
                foreach (SqlParameter parm in cmdParms)
                {
                    if (parm.Value == null) parm.Value = DBNull.Value;
                    cmd.Parameters.Add(parm);
                }
            }
            return cmd;
        }

        private static void OnDBCompleted(int value)
        {
            DBCompletedEventHandler handler = DBCompleted;
            if (handler != null) handler(value);
        }
    }
}
