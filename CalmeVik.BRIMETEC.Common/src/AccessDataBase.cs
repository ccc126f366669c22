using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 数据库操作类
    /// </summary>
    public class AccessDataBase
    {

        #region 私有字段

        private string strServer; //服务器名
        private string strDatabase; //数据库名
        private string strUser; //用户名
        private string strPassword; //密码
        private string strDataPath; //数据文件路径
        private DataTable dbTable;//获取数据文件中的表集合
        private string temp = "";
        public delegate void PercentCompleteEventHandler(int Percent);

        #endregion

        #region 构造函数

        public AccessDataBase()
        {
            FileCopy.ProgressCompleted += new FileCopy.ProgressCompletedEventHandler(PercentComplete);
        }

        #endregion

        #region 公共属性

        public static string ID = "";
        public static string Ver = "";
        /// <summary>
        /// 数据库服务器名称
        /// </summary>
        public string Server
        {
            get { return strServer; }
            set { strServer = value; }
        }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string Database
        {
            get { return strDatabase; }
            set { strDatabase = value; }
        }

        /// <summary>
        /// 数据库登录名
        /// </summary>
        public string User
        {
            get { return strUser; }
            set { strUser = value; }
        }

        /// <summary>
        /// 数据库登录密码
        /// </summary>
        public string Password
        {
            get { return strPassword; }
            set { strPassword = value; }
        }

        /// <summary>
        /// 数据文件路径
        /// </summary>
        public string DataPath
        {
            get { return strDataPath; }
            set { strDataPath = value; }
        }

        /// <summary>
        /// 事件
        /// </summary>
        public event PercentCompleteEventHandler PercentCompleting;

        #endregion

        #region 公共方法

        /// <summary>
        /// 压缩数据库
        /// </summary>
        /// <param name="mdbPath">数据库路径</param>
        /// <param name="form">窗体</param>
        public void Compact(string mdbPath, Form form)
        {
            try
            {
                if (!System.IO.File.Exists(mdbPath))
                {
                    throw new Exception("目标数据库不存在,无法压缩");
                }
                if (Tool.Is64System())
                {
                    DataBaseInfo.ConnectionString = DataBaseInfo.ConnectionString.Replace("Microsoft.Jet.OLEDB.4.0", "Microsoft.Ace.OleDb.12.0");
                }
                temp = DateTime.Now.Year.ToString();
                temp += DateTime.Now.Month.ToString();
                temp += DateTime.Now.Day.ToString();
                temp += DateTime.Now.Hour.ToString();
                temp += DateTime.Now.Minute.ToString();
                temp += DateTime.Now.Second.ToString() + ".bak";
                temp = mdbPath.Substring(0, mdbPath.LastIndexOf("\\") + 1) + temp;
                string srcConnectionString = String.Format(DataBaseInfo.ConnectionString, temp, DataBaseInfo.Password);
                string desConnectionString = String.Format(DataBaseInfo.ConnectionString, mdbPath, DataBaseInfo.Password);
                // indicate source and destination databases.
                JRO.JetEngine enginetype = new JRO.JetEngineClass();
                enginetype.CompactDatabase(desConnectionString, srcConnectionString);
                // copy compacted file to source database name.
                System.IO.File.Copy(temp, mdbPath, true);
                // delete temporary file.
                System.IO.File.Delete(temp);
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(temp))
                {
                    File.Delete(temp);
                }
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="src_mdb1">源地址</param>
        /// <param name="dest_mdb2">目的地址</param>
        /// <param name="form">窗体</param>
        public void Backup(string src_mdb1, string dest_mdb2, Form form)
        {
            if (!System.IO.File.Exists(src_mdb1))
            {
                throw new Exception("源数据库不存在");
            }
            try
            {
                FileCopy.CopyFile(src_mdb1, dest_mdb2, form);
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        /// <summary>
        /// 恢复数据库
        /// </summary>
        /// <param name="src_mdb1">源地址</param>
        /// <param name="dest_mdb2">目的地址</param>
        /// <param name="form">窗口</param>
        public void Recover(string src_mdb1, string dest_mdb2, Form form)
        {
            if (!System.IO.File.Exists(src_mdb1))
            {
                throw new Exception("备份数据库不存在");
            }
            try
            {
                FileCopy.CopyFile(src_mdb1, dest_mdb2, form);
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        /// <summary>
        /// 判断数据文件是否是有效数据
        /// </summary>
        /// <param name="fileName">数据库位置</param>
        /// <returns>true:为有效数据</returns>
        public bool IsEffective(string fileName)
        {
            if (Tool.Is64System())
            {
                DataBaseInfo.ConnectionString = DataBaseInfo.ConnectionString.Replace("Microsoft.Jet.OLEDB.4.0", "Microsoft.Ace.OleDb.12.0");
            }
            OleDbConnection conn = new OleDbConnection(String.Format(DataBaseInfo.ConnectionString, fileName, DataBaseInfo.Password));
            conn.Open();
            if (conn.State != ConnectionState.Open) return false;
            OleDbCommand cmd = new OleDbCommand("select Value  from SysDisposition where KeyCode='DBType'", conn);
            OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
            DataTable table = new DataTable();
            adapter.Fill(table);
            if (table.Rows.Count > 0)
            {
                string vals = table.Rows[0]["Value"].ToString();
                if (vals.Length > 0 & !vals.Equals("HisPerson")) return false;
            }

            string[] sarray = new string[] {null, null, null, "TABLE"};
            DataTable dbTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, sarray);
            conn.Close();
            conn.Dispose();
            int i = 0;
            foreach (DataRow r1 in dbTable.Rows)
            {
                string t1 = r1["TABLE_NAME"].ToString();
                switch (t1)
                {
                    case "BaseInfo":
                        i++;
                        break;
                    case "MdcRoom":
                        i++;
                        break;
                    case "MemberCard":
                        i++;
                        break;
                    case "UserInfo":
                        i++;
                        break;
                }
                if (i == 4) return true;
            }
            return false;
        }

        /// <summary>
        /// 判断数据表是否存在
        /// </summary>
        /// <param name="tblName">要判断的数据表名</param>
        /// <returns>true:存在</returns>
        public bool IsExistTable(string tblName)
        {
            OleDbConnection conn = new OleDbConnection(String.Format(DataBaseInfo.ConnectionString, DataBaseInfo.DataBasePath, DataBaseInfo.Password));
            conn.Open();
            if (conn.State != ConnectionState.Open) return false;
            string[] sarray = new string[] {null, null, null, "TABLE"};
            dbTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, sarray);
            conn.Close();
            conn.Dispose();
            foreach (DataRow r1 in dbTable.Rows)
            {
                if (r1["TABLE_NAME"].ToString() == tblName) return true;
            }
            return false;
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
        public bool IsExitsDBFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                return true;
            }
            else
            {
                string path = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return false;
            }

        }
        #endregion

    }
}
