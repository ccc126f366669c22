using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 数据库连接及系统版本信息。连接信息取自程序目录下的设置文件 BaseInfo.dll (SettingsXml)
    /// </summary>
    public static class DataBaseInfo
    {
        private const string APP_FILE = "BaseInfo.dll";     //系统设置文件
        private const string REG_SETUP = "Software\\CalmeVik\\BRIMETEC\\Setup";

        public static string Server;
        public static string Database;
        public static string User;
        public static string Password;
        public static string DataBasePath;
        /// <summary>
        /// 单机版数据文件连接串:{0}数据文件,{1}密码
        /// </summary>
        public static string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}";
        public static string Version = "1.00";
        public static string VersionType = "多机版";
        public static float DBVersion = 1.00f;
        public static bool IsRegister = false;

        static DataBaseInfo()
        {
            SettingsXml.Read(AppPath() + APP_FILE);
            Server = SettingsXml.Server;
            Database = SettingsXml.Database;
            User = SettingsXml.User;
            Password = SettingsXml.Password;
            DataBasePath = SettingsXml.DataPath;
        }

        /// <summary>
        /// SQL Server 连接串
        /// </summary>
        public static string SqlConnectionString
        {
            get
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = Server;
                builder.InitialCatalog = Database;
                builder.UserID = User;
                builder.Password = Password;
                return builder.ConnectionString;
            }
        }

        /// <summary>
        /// 版本类型:多机版
        /// </summary>
        public static string GetVerType()
        {
            return "Computers";
        }

        /// <summary>
        /// 读取安装时写入注册表的安装路径及版本
        /// </summary>
        public static void GetRegeditValue()
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(REG_SETUP);
            if (regKey == null) return;
            Version = Convert.ToString(regKey.GetValue("Version", Version));
            VersionType = Convert.ToString(regKey.GetValue("VersionType", VersionType));
            DBVersion = Convert.ToSingle(regKey.GetValue("DBVersion", DBVersion), CultureInfo.InvariantCulture);
            regKey.Close();
        }

        /// <summary>
        /// 程序目录(以\结尾)
        /// </summary>
        public static string AppPath()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            return path.EndsWith("\\") || path.EndsWith("/") ? path : path + "\\";
        }

        /// <summary>
        /// 系统目录(以\结尾)
        /// </summary>
        public static string GetSysPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\";
        }

        /// <summary>
        /// 新安装方式:注册文件放在程序目录下
        /// </summary>
        public static bool IsNewSetup()
        {
            return System.IO.File.Exists(AppPath() + "LoginOut.dll");
        }

        /// <summary>
        /// 按名称取输入法,找不到时为默认输入法
        /// </summary>
        public static InputLanguage GetUserLanguage(string name)
        {
            foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
            {
                if (language.LayoutName == name) return language;
            }
            return InputLanguage.DefaultInputLanguage;
        }

        /// <summary>
        /// 数据库连接检查
        /// </summary>
        public static class DatabaseInfo
        {
            public static bool IsConnect()
            {
                try
                {
                    using (SqlConnection conn = new SqlConnection(SqlConnectionString))
                    {
                        conn.Open();
                        return true;
                    }
                }
                catch (SqlException)
                {
                    return false;
                }
            }
        }
    }
}
