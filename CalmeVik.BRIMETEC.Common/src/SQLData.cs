/*
 * Validates database files and a licence marker file for the application. IsEffective and
 * IsExistTable open an OLE DB database through the shared format string in Common.DataBaseInfo and
 * read its table list from the schema. IsTableEffective checks a hex digit derived from ID and Ver
 * against text that Find decrypts from the marker file, and deletes that file on any failure.
 * IsEffective1 deletes the marker file and a given path.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Common
{
    public class SQLData : SQLDatabase
    {
        private DESInternal des;
        /// <summary>
        /// 放了锁的功能
        /// </summary>
        /// <returns></returns>
        public bool IsEffective(string fileName, string tbl)
        {
           

            // This rewrites the shared static connection string itself, so every later connection
            // in the process uses the replaced provider. Repeat calls change nothing.
            if (Tool.Is64System())
            {
                Common.DataBaseInfo.ConnectionString = Common.DataBaseInfo.ConnectionString.Replace("Microsoft.Jet.OLEDB.4.0", "Microsoft.Ace.OleDb.12.0");
            }

           
            // The format string is filled with the file name and the password. If Open fails it
            // throws rather than returning false.
            OleDbConnection con = new OleDbConnection(string.Format(Common.DataBaseInfo.ConnectionString, fileName, Common.DataBaseInfo.Password));
            con.Open();
            if (con.State == ConnectionState.Open)
            {
                OleDbCommand cmd = new OleDbCommand("select Value  from SysDisposition where KeyCode='DBType'", con);
                OleDbDataAdapter data = new OleDbDataAdapter(cmd);
                DataTable dt = new DataTable();
                data.Fill(dt);
                // A missing DBType row falls through to the table check. Only a non-empty value
                // other than "Person" rejects the file.
                if (dt.Rows.Count > 0)
                {
                    string typeval = dt.Rows[0]["Value"].ToString();
                    if (typeval.Length > 0 && !typeval.Equals("Person"))
                    {
                        con.Close();
                        con.Dispose();
                        return false;
                    }
                }
                // The fourth Tables restriction is TABLE_TYPE, so only user tables are listed, not
                // views or system tables.
                string[] x = new string[4];
                x[3] = "TABLE";
                DataTable DT = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, x);
                con.Close();
                con.Dispose();
                // Table names are unique within one database, so count reaching 4 means all four
                // named tables exist. The loop returns as soon as the fourth is seen.
                int count = 0;
                foreach (DataRow dr in DT.Rows)
                {
                    string tblName = dr["TABLE_NAME"].ToString();
                    if (tblName != null)
                    {
                        switch (tblName)
                        {
                            case "BaseInfo":
                                count++;
                                break;
                            case "MdcRoom":
                                count++;
                                break;
                            case "MemberCard":
                                count++;
                                break;
                            case "UserInfo":
                                count++;
                                break;
                            default:
                                break;
                        }
                    }
                    
                    if (count == 4)
                    {
                        return true;
                    }
                }
            }

           
            return false;
        }
        /// <summary>
        /// Holds the schema listing from the most recent IsExistTable call.
        /// </summary>
        private DataTable dbTable = null;
        public SQLData()
            : base()
        {
            Init();
            des = new DESInternal();
        }
        /// <summary>
        /// 判定表是否存在
        /// </summary>
        public bool IsExistTable(string tblName, string tbl)
        {
            // This opens the configured DataBasePath, not a path passed in. The name comparison
            // below is exact and case-sensitive.
            OleDbConnection con = new OleDbConnection(string.Format(Common.DataBaseInfo.ConnectionString, Common.DataBaseInfo.DataBasePath, Common.DataBaseInfo.Password));
            con.Open();
            if (con.State == ConnectionState.Open)
            {
                string[] x = new string[4];
                x[3] = "TABLE";
                dbTable = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, x);
                con.Close();
                con.Dispose();

                foreach (DataRow dbRow in dbTable.Rows)
                {
                    if (dbRow["TABLE_NAME"].ToString() == tblName)
                        return true;
                }
            }

            return false;
        }
        /// <summary>
        /// The file holds a 4-byte plaintext length num followed by 8-byte encrypted blocks. Each
        /// block is decrypted, and the last one is cut to num - j*8 bytes. For num=20: blocks 0 and
        /// 1 copy 8 bytes each and block 2 copies 4. The result is decoded as UTF-16, so num counts
        /// bytes, two per character. Returns "" when the file is absent.
        /// </summary>
        private string Find(string tableName,string type)
        {
            byte[] b = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            tableName = Application.StartupPath + "\\" + tableName;
            if (!File.Exists(tableName)) return "";

            FileStream stream = new FileStream(tableName, FileMode.Open, FileAccess.Read);
            des.SetKey(b);
            byte[] tempList = new byte[stream.Length];
            stream.Read(tempList, 0, Convert.ToInt32(stream.Length));

            if (tempList == null) return "";
            byte[] numByte = new byte[4];

            Array.Copy(tempList, 0, numByte, 0, 4);
            int num = IntAndBytesConverter.ConvertBytestoInt(numByte);

            byte[] fileTemp = new byte[num];

            try
            {
                // (Length - 4) / 8 drops any trailing partial block. An exception stops decryption
                // and leaves the remaining bytes zero.
                for (int j = 0; j < (tempList.Length - 4) / 8; j++)
                {
                    byte[] bEncrypt = new byte[8];
                    Array.Copy(tempList, 4 + j * 8, bEncrypt, 0, 8);

                    if (num > j * 8)
                    {
                        Array.Copy(des.Decrypt(bEncrypt), 0, fileTemp, j * 8, num > ((j + 1) * 8) ? 8 : num - j * 8);
                    }
                }
            }
            catch
            {

            }

            string tmp = Encoding.Unicode.GetString(fileTemp);
            stream.Close();
            return tmp;
        }

        /// <summary>
        /// 锁定
        /// </summary>
        /// <returns>bool</returns>
        public bool IsTableEffective(string value)
        {
            //BRIMETEC.vshost.pdb
            byte[] b = { 0x47, 0x42, 0x4D, 0x4D, 0x53, 0x2E, 0x76, 0x73, 0x68, 0x6F, 0x73, 0x74, 0x2E, 0x70, 0x64, 0x62 };
            string p = Encoding.ASCII.GetString(b);

            // True is returned, and the marker file deleted, when ID or Ver is empty or the digit
            // differs. False means the digit matched.
            if (string.IsNullOrEmpty(ID))
            {
                File.Delete(p);
                return true;
            }
            if (string.IsNullOrEmpty(Ver))
            {
                File.Delete(p);
                return true;
            }
            // Takes characters 3 to 7 of ID as a number, and throws if ID is shorter or not
            // numeric. Example: id 12 and Ver "1.0" give 49+46+48=143, then (143+12)%16=11, which
            // is "B". If Find returns "", the Substring call below throws.
            int id = int.Parse(ID.Substring(3, 5));
            int temp = (GetDBVer(Ver) + id) % 16;

            string tmp = Convert.ToString(temp, 16).ToUpper();
            if (!tmp.Equals(Find(p, "").Substring(1, 1)))
            {
                File.Delete(p);
                return true;
            }

            else
                return false;
        }
        /// <summary>
        /// Sums the ASCII codes of the name. Encoding.ASCII turns non-ASCII characters into '?'
        /// (63).
        /// </summary>
        private int GetDBVer(string verName)
        {
            int Ver = 0;
            byte[] vers = Encoding.ASCII.GetBytes(verName);
            
            foreach (byte i in vers)
            {
                Ver += i;
            }
            return Ver;
        }

        //是否存在gbmm数据库文件
        public bool IsExitsDBFile(string fileName, string tbl)
        {
            // When the file is missing, its parent folder is created and false is still returned.
            // A bare file name yields an empty directory, which makes CreateDirectory throw.
            if (File.Exists(fileName))
            {
                return true;
            }
            else
            {
                string tableStr = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(tableStr))
                    Directory.CreateDirectory(tableStr);
                return false;
            }
            
        }
        /// <summary>
        /// 锁定
        /// </summary>
        /// <returns>bool</returns>
        public bool IsEffective1(string value)
        {
            //BRIMETEC.vshost.pdb
            byte[] b = { 0x47, 0x42, 0x4D, 0x4D, 0x53, 0x2E, 0x76, 0x73, 0x68, 0x6F, 0x73, 0x74, 0x2E, 0x70, 0x64, 0x62 };
            string p = Encoding.ASCII.GetString(b);
            // Only the second deletion is inside the try. File.Delete does not throw for a missing
            // file, so true is also returned when value did not exist.
            File.Delete(p);
            try
            {
                File.Delete(value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        
    }
}
