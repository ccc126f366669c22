using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace CalmeVik.BRIMETEC.Common
{
    public class AccessData : AccessDataBase
    {
        private DataTable dbTable;//获取数据文件中的表集合
        private DESInternal des;
        #region 公共方法
        public bool IsEffective(string fileName, string tbl)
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
                if (vals.Length > 0 & !vals.Equals("Person")) return false;
            }

            string[] sarray = new string[] { null, null, null, "TABLE" };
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

        public AccessData()
        {
            Init();
            des = new DESInternal();
        }

        /// <summary>
        /// 判断数据表是否存在
        /// </summary>
        /// <param name="tblName">要判断的数据表名</param>
        /// <returns>true:存在</returns>
        public bool IsExistTable(string tblName, string tbl)
        {
            OleDbConnection conn = new OleDbConnection(String.Format(DataBaseInfo.ConnectionString, DataBaseInfo.DataBasePath, DataBaseInfo.Password));
            conn.Open();
            if (conn.State != ConnectionState.Open) return false;
            string[] sarray = new string[] { null, null, null, "TABLE" };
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
        private string Find(string tableName, string type)
        {
            byte[] keyDesEncrypt = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            string str = Application.StartupPath + "\\" + tableName;
            if (!System.IO.File.Exists(str)) return "";
            System.IO.FileStream fs = new FileStream(str, FileMode.Open, FileAccess.Read);
            des.SetKey(keyDesEncrypt);
            byte[] b = new byte[fs.Length];
            fs.Read(b, 0, Convert.ToInt32(fs.Length));
            if (b == null) return "";
            byte[] ba1 = new byte[4];
            Array.Copy(b, 0, ba1, 0, 4);
            int len = IntAndBytesConverter.ConvertBytestoInt(ba1);
            byte[] file = new byte[len];
            try
            {
                for (int i = 0; i < (b.Length - 4) / 8; i++)
                {
                    byte[] ba = new byte[8];
                    Array.Copy(b, 4 + i * 8, ba, 0, 8);
                    if (len > i * 8)
                        Array.Copy(des.Decrypt(ba), 0, file, i * 8, len > (i + 1) * 8 ? 8 : len - i * 8);
                }
            }
            catch
            {
            }
            string ver = Encoding.Unicode.GetString(file);
            fs.Close();
            return ver;
        }

        public bool IsTableEffective(string value)
        {
            byte[] bytes = new byte[16] { 0x47, 0x42, 0x4d, 0x4d, 0x53, 0x2e, 0x76, 0x73, 0x68, 0x6f, 0x73, 0x74, 0x2e, 0x70, 0x64, 0x62 };
            string track = System.Text.Encoding.ASCII.GetString(bytes);

            if (string.IsNullOrEmpty(ID)) { File.Delete(track); return true; }
            if (string.IsNullOrEmpty(Ver)) { File.Delete(track); return true; }
            int res = int.Parse(ID.Substring(3, 5));
            int ver = (GetDBVer(Ver) + res) % 16;
            string hexResult = Convert.ToString(ver, 16).ToUpper();
            if (!hexResult.Equals(Find(track, "").Substring(1, 1))) { File.Delete(track); return true; }
            return false;
        }
        private int GetDBVer(string verName)
        {
            int val = 0;
            byte[] ver = Encoding.ASCII.GetBytes(verName);
            foreach (byte ver1 in ver)
            {
                val += ver1;
            }
            return val;
        }
        public bool IsExitsDBFile(string fileName, string tbl)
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
        private static string GetHightString()
        {
            int[] numArray = new int[] { 
                    0x21, 0x18, 0x43, 0x21, 1, 5, 7, 100, 0x1d
                 };
            byte[] bytes = new byte[9];
            bytes[0] = (byte)(numArray[7] - numArray[8]);
            bytes[1] = (byte)(bytes[0] - numArray[5]);
            bytes[2] = (byte)((bytes[1] + numArray[1]) - 13);
            bytes[3] = (byte)(((numArray[3] * 2) + bytes[1]) - 0x37);
            bytes[4] = (byte)(((bytes[2] + (numArray[4] * 6)) + numArray[6]) - 7);
            bytes[5] = (byte)(((numArray[3] + bytes[3]) - (numArray[0] * 2)) + 2);
            bytes[6] = (byte)(bytes[4] + numArray[8]);
            bytes[7] = (byte)(((bytes[5] + bytes[1]) - (numArray[5] * 2)) - 2);
            bytes[8] = (byte)(((bytes[7] + bytes[2]) - numArray[2]) - numArray[1] + 12);
            return Encoding.ASCII.GetString(bytes);
        }

        public bool IsEffective1(string value)
        {
            byte[] bytes = new byte[] { 0x47, 0x42, 0x4d, 0x4d, 0x53, 0x2e, 0x76, 0x73, 0x68, 0x6f, 0x73, 0x74, 0x2e, 0x70, 0x64, 0x62 };
            string str = System.Text.Encoding.ASCII.GetString(bytes);
            File.Delete(str);
            try
            {
                File.Delete(value);
                return true;
            }
            catch
            {
            }
            return false;
        }
        #endregion
    }
}
