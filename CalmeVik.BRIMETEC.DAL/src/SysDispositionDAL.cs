/*
 * Reads and writes key/value settings in SysDisposition through SQLHelper. Each row carries an
 * integer ID, a KeyCode, a Name and a Value. Settings are read and changed by KeyCode, so Update
 * touches every row that shares a code. A setting must be added with Insert before Update can
 * change it.
 */
namespace CalmeVik.BRIMETEC.DAL
{
    using System.Data;
    using System.Data.SqlClient;
    using CalmeVik.BRIMETEC.Model;
    using CalmeVik.BRIMETEC.DBUtility;

    public class SysDispositionDAL
    {
        private const string SQL_INSERT = "INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(@ID,@KeyCode,@Name,@Value)";
        private const string SQL_SELECT = "Select * from  SysDisposition ";
        private const string SQL_SELECT_CODE = "Select * from  SysDisposition  WHERE KeyCode=@KeyCode";
        private const string SQL_UPDATE_VALUE = "UPDATE  SysDisposition SET Value=@Value WHERE KeyCode=@KeyCode";

        /// <summary>
        /// Inserts a full row including ID, so the caller has to supply the ID value.
        /// </summary>
        public int Insert(SysDisposition sysDisp)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(@ID,@KeyCode,@Name,@Value)", this.GetParamArr(sysDisp));
        }

        private SqlParameter[] GetParamArr(SysDisposition sysDisp)
        {
            SqlParameter parameter = new SqlParameter("@ID", SqlDbType.Int) {
                Value = sysDisp.ID
            };
            SqlParameter parameter2 = new SqlParameter("@KeyCode", SqlDbType.VarChar, 20) {
                Value = sysDisp.KeyCode
            };
            SqlParameter parameter3 = new SqlParameter("@Name", SqlDbType.VarChar, 20) {
                Value = sysDisp.Name
            };
            SqlParameter parameter4 = new SqlParameter("@Value", SqlDbType.VarChar, 50) {
                Value = sysDisp.Value
            };
            return new SqlParameter[] { parameter, parameter2, parameter3, parameter4 };
        }

        /// <summary>
        /// Returns every settings row, with no filter or ordering.
        /// </summary>
        public DataTable GetSysDisposition()
        {
            return SQLHelper.ExecuteDataTable("Select * from  SysDisposition ", null);
        }

        /// <summary>
        /// Returns the rows whose KeyCode matches, or an empty table when the key is absent.
        /// </summary>
        public DataTable GetSysDisposition(string keyCode)
        {
            SqlParameter parameter = new SqlParameter("@KeyCode", SqlDbType.VarChar, 20) {
                Value = keyCode
            };
            return SQLHelper.ExecuteDataTable("Select * from  SysDisposition  WHERE KeyCode=@KeyCode", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// Changes only Value for the key and returns the number of rows changed, which is 0 when
        /// the key has no row. It never creates the key.
        /// </summary>
        public int Update(string keyCode, string value)
        {
            SqlParameter parameter = new SqlParameter("@keyCode", SqlDbType.VarChar, 20) {
                Value = keyCode
            };
            SqlParameter parameter2 = new SqlParameter("@value", SqlDbType.VarChar, 50) {
                Value = value
            };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "UPDATE  SysDisposition SET Value=@Value WHERE KeyCode=@KeyCode", new SqlParameter[] { parameter, parameter2 });
        }
    }
}
