using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 数据库操作类(SQL Server):备份、还原、收缩、单机版导入、空间优化
    /// </summary>
    public class SQLDatabase
    {
        #region 私有字段

        private string strServer; //服务器名
        private string strDatabase; //数据库名
        private string strUser; //用户名
        private string strPassword; //密码
        private const string TEMP = "Temp";  //空间优化时的备份表前缀
        public delegate void PercentCompleteEventHandler(int Percent);

        #endregion

        #region 公共属性

        public static string ID = "";
        public static string Ver = "";

        public string Server
        {
            get { return strServer; }
            set { strServer = value; }
        }

        public string Database
        {
            get { return strDatabase; }
            set { strDatabase = value; }
        }

        public string User
        {
            get { return strUser; }
            set { strUser = value; }
        }

        public string Password
        {
            get { return strPassword; }
            set { strPassword = value; }
        }

        public event PercentCompleteEventHandler PercentCompleting;

        #endregion

        #region 公共方法

        /// <summary>
        /// 收缩数据库
        /// </summary>
        public void ShrinkDB()
        {
            Execute(Database, "DBCC SHRINKDATABASE(" + Quote(Database) + ")", null);
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="fileName">备份文件</param>
        public bool DbBackup(string fileName)
        {
            PercentComplete(0);
            Execute("master", "BACKUP DATABASE " + Quote(Database) + " TO DISK = @File WITH INIT, STATS = 10", fileName);
            PercentComplete(100);
            return true;
        }

        /// <summary>
        /// 还原数据库
        /// </summary>
        /// <param name="fileName">备份文件</param>
        public bool DbRestore(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new Exception("备份数据库不存在");
            }
            PercentComplete(0);
            SqlConnection.ClearAllPools();
            Execute("master", "RESTORE DATABASE " + Quote(Database) + " FROM DISK = @File WITH REPLACE, STATS = 10", fileName);
            SqlConnection.ClearAllPools();
            PercentComplete(100);
            return true;
        }

        /// <summary>
        /// 判断单机版数据文件是否有效
        /// </summary>
        public bool IsAccessEffective(string fileName)
        {
            if (!File.Exists(fileName)) return false;
            return new SQLData().IsEffective(fileName, "");
        }

        /// <summary>
        /// 读取单机版数据库版本的SQL
        /// </summary>
        public string GetAccessVersionSql(string fileName)
        {
            return "select [Value] from " + GetAccessSource(fileName) + "...SysDisposition where KeyCode='DBVersion'";
        }

        /// <summary>
        /// 导入单机版前清空各表的SQL(delete from 表名)
        /// </summary>
        public string[] GetDeleteAccessTablesSql(string fileName)
        {
            return Format("delete from {0}", GetTables());
        }

        /// <summary>
        /// 从单机版导入各表的SQL,与 GetDeleteAccessTablesSql 同序
        /// </summary>
        public string[] GetExportAccessTablesSql(string fileName)
        {
            return Format("insert into {0} select * from " + GetAccessSource(fileName).Replace("{", "{{").Replace("}", "}}") + "...{0}", GetTables());
        }

        /// <summary>
        /// 各表备份到临时表的SQL
        /// </summary>
        public string[] GetBackUpTableSql()
        {
            return Format("select * into " + TEMP + "{0} from {0}", GetTables());
        }

        /// <summary>
        /// 截断各表的SQL
        /// </summary>
        public string[] GetTruncateTableSql()
        {
            return Format("truncate table {0}", GetTables());
        }

        /// <summary>
        /// 从临时表还原各表的SQL
        /// </summary>
        public string[] GetRestoreTableSql()
        {
            return Format("insert into {0} select * from " + TEMP + "{0}", GetTables());
        }

        /// <summary>
        /// 删除临时表的SQL
        /// </summary>
        public string[] GetDropTableSql()
        {
            return Format("if exists(select * from sysobjects where name='" + TEMP + "{0}' and xtype='U') drop table " + TEMP + "{0}", GetTables());
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化
        /// </summary>
        protected void Init()
        {
            string verDLL = "";
            byte[] bytes = new byte[13] { 0x5c, 0x4c, 0x6f, 0x67, 0x69, 0x6e, 0x4f, 0x75, 0x74, 0x2e, 0x64, 0x6c, 0x6c };
            verDLL = Application.StartupPath + System.Text.Encoding.ASCII.GetString(bytes);
            if (!System.IO.File.Exists(verDLL))
            {
                byte[] bytes1 = new byte[14] { 0x5c, 0x44, 0x69, 0x73, 0x6b, 0x44, 0x72, 0x69, 0x76, 0x65, 0x2e, 0x64, 0x6c, 0x6c };
                verDLL = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System) + System.Text.Encoding.ASCII.GetString(bytes1);
            }
            System.IO.StreamReader file = new System.IO.StreamReader(verDLL);
            string l = file.ReadLine();
            while (l != null)
            {
                string[] str = l.Split(':');
                if (str.Length == 2)
                {
                    if (str[0].Equals("IdentityNo")) ID = str[1];
                    if (str[0].Equals("Code")) Ver = str[1];
                }
                l = file.ReadLine();
            }
            file.Close();
        }

        private void PercentComplete(int Percent)
        {
            if (PercentCompleting != null)
            {
                PercentCompleting(Percent);
            }
        }

        /// <summary>
        /// 数据库中的用户表(不含空间优化的临时表)
        /// </summary>
        private string[] GetTables()
        {
            List<string> tables = new List<string>();
            DataTable table = Query(Database, "select name from sysobjects where xtype='U' and name not like '" + TEMP + "%' order by name");
            foreach (DataRow row in table.Rows) tables.Add(row[0].ToString());
            return tables.ToArray();
        }

        private static string[] Format(string format, string[] tables)
        {
            string[] sqls = new string[tables.Length];
            for (int i = 0; i < tables.Length; i++) sqls[i] = string.Format(format, tables[i]);
            return sqls;
        }

        /// <summary>
        /// 单机版数据文件作为数据源
        /// </summary>
        private static string GetAccessSource(string fileName)
        {
            string conn = string.Format(DataBaseInfo.ConnectionString, fileName, DataBaseInfo.Password);
            return "OPENDATASOURCE('Microsoft.Jet.OLEDB.4.0','" + conn.Substring(conn.IndexOf(';') + 1).Replace("'", "''") + "')";
        }

        private static string Quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        private SqlConnection Connect(string database)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = Server;
            builder.InitialCatalog = database;
            builder.UserID = User;
            builder.Password = Password;
            SqlConnection conn = new SqlConnection(builder.ConnectionString);
            // 备份和还原的进度消息(STATS):"10 percent processed."
            conn.InfoMessage += delegate(object sender, SqlInfoMessageEventArgs e)
            {
                Match m = Regex.Match(e.Message, @"^(\d+) percent");
                if (m.Success) PercentComplete(int.Parse(m.Groups[1].Value));
            };
            conn.Open();
            return conn;
        }

        private void Execute(string database, string sql, string fileName)
        {
            using (SqlConnection conn = Connect(database))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.CommandTimeout = 0;
                if (fileName != null) cmd.Parameters.AddWithValue("@File", fileName);
                cmd.ExecuteNonQuery();
            }
        }

        private DataTable Query(string database, string sql)
        {
            DataTable table = new DataTable();
            using (SqlConnection conn = Connect(database))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, conn))
            {
                adapter.Fill(table);
            }
            return table;
        }

        #endregion
    }
}
