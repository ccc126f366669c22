using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using CalmeVik.BRIMETEC.Common;

namespace UpdateBRIMETEC
{
    /// <summary>
    /// 升级用的数据库和文件操作。
    /// </summary>
    public static class Tool
    {
        private const string APP_FILE = "BaseInfo.dll";     //系统配置文件，在安装目录下
        private const string SQL_DB_VER = "select [Value] from SysDisposition where KeyCode=@KeyCode";
        private static SqlConnection conn;

        /// <summary>
        /// 创建文件所在的目录
        /// </summary>
        public static void CreateDir(string fileName)
        {
            string dir = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// 由安装目录的配置文件取得数据库连接
        /// </summary>
        public static string GetDBConnect(string setupPath)
        {
            SettingsXml.Read(setupPath + APP_FILE);
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = SettingsXml.Server;
            builder.InitialCatalog = SettingsXml.Database;
            builder.UserID = SettingsXml.User;
            builder.Password = SettingsXml.Password;
            return builder.ConnectionString;
        }

        public static void Connect(string connect)
        {
            conn = new SqlConnection(connect);
            conn.Open();
        }
        public static void ConnectClose()
        {
            if (conn != null)
                conn.Close();
        }
        public static void RunSql(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 当前数据库版本(SysDisposition.DBVersion)
        /// </summary>
        public static float GetBRIMETECVerDB()
        {
            SqlCommand cmd = new SqlCommand(SQL_DB_VER, conn);
            cmd.Parameters.AddWithValue("@KeyCode", "DBVersion");
            object value = cmd.ExecuteScalar();
            if (value == null || value == DBNull.Value)
                return 0;
            return float.Parse(value.ToString());
        }

        /// <summary>
        /// 目录下的 *.sql 脚本按文件名顺序读出，脚本中以 GO 行分成多条语句
        /// </summary>
        public static string[] GetDB_SQL(string path)
        {
            if (!Directory.Exists(path))
                return new string[0];
            string[] files = Directory.GetFiles(path, "*.sql");
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            System.Collections.Generic.List<string> sqls = new System.Collections.Generic.List<string>();
            foreach (string file in files)
            {
                foreach (string sql in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (sql.Trim() != "")
                        sqls.Add(sql);
                }
            }
            return sqls.ToArray();
        }

        /// <summary>
        /// 目录及子目录下的全部文件
        /// </summary>
        public static FileInfo[] GetFiles(string path)
        {
            if (!Directory.Exists(path))
                return new FileInfo[0];
            return new DirectoryInfo(path).GetFiles("*", SearchOption.AllDirectories);
        }
    }
}
