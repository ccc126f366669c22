using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 数据访问接口层(权限). A root code has 2 characters; the sub items of root R are the longer codes
    /// whose last 4 characters begin with R (X1101 and Z1101 are both under 11).
    /// </summary>
    public class PermissionDAL
    {
        private const string SQL_INSERT = "INSERT INTO Permission(Code,Name,[Key]) VALUES(@Code,@Name,@Key)";
        private const string SQL_EDIT = "UPDATE  Permission SET Name=@Name,[Key]=@Key WHERE Code=@Code";
        private const string SQL_DELETE = "delete Permission";
        private const string SQL_DELETE_CODE = "delete Permission where Code=@Code";
        private const string SQL_SELECT = "Select Code,Name,[Key] from Permission order by Code";
        private const string SQL_SELECT_CODE = "Select Code,Name,[Key] from Permission where Code=@Code";
        private const string SQL_SELECT_ROOT = "Select Code,Name,[Key] from Permission where len(Code)=2 order by Code";
        private const string SQL_SELECT_SUB = "Select Code,Name,[Key] from Permission where len(Code)>2 and substring(Code,len(Code)-3,2)=@PreCode order by Code";

        private SqlParameter[] GetParamArr(Permission permission)
        {
            SqlParameter paramCode = new SqlParameter("@Code", SqlDbType.VarChar, 10) { Value = permission.Code };
            SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar, 40) { Value = permission.Name };
            SqlParameter paramKey = new SqlParameter("@Key", SqlDbType.VarChar, 40) { Value = permission.Key };
            return new SqlParameter[] { paramCode, paramName, paramKey };
        }

        private SqlParameter[] GetCodeParam(string code)
        {
            return new SqlParameter[] { new SqlParameter("@Code", SqlDbType.VarChar, 10) { Value = code ?? string.Empty } };
        }

        /// <summary>
        /// 某一权限根下的权限
        /// </summary>
        public DataTable GetPermissionSubItem(string preCode)
        {
            SqlParameter paramPreCode = new SqlParameter("@PreCode", SqlDbType.VarChar, 10) { Value = preCode ?? string.Empty };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_SUB, new SqlParameter[] { paramPreCode });
        }

        public DataTable GetPermissionRoot()
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ROOT, null);
        }

        public DataTable GetPermission()
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT, null);
        }

        /// <summary>
        /// A numeric code is written with its digit pairs: 1 is "01", 101 is "0101".
        /// </summary>
        public DataTable GetPermission(int code)
        {
            string strCode = code.ToString();
            if (strCode.Length % 2 == 1) strCode = "0" + strCode;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CODE, GetCodeParam(strCode));
        }

        public int Insert(Permission permission)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(permission));
        }

        public int Update(Permission permission)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(permission));
        }

        /// <summary>
        /// 删除所有权限
        /// </summary>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        public int Delete(string code)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_CODE, GetCodeParam(code));
        }
    }
}
