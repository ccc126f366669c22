using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 数据访问接口层(角色权限). A row is a role and one permission code; a root code has 2 characters.
    /// </summary>
    public class RolePermissionDAL
    {
        private const string SQL_INSERT = "INSERT INTO RolePermission(RoleID,Code) VALUES(@RoleID,@Code)";
        /// <summary>
        /// (RoleID, Code) is the whole row, so an update can only confirm the row (rows matched).
        /// </summary>
        private const string SQL_EDIT = "UPDATE  RolePermission SET Code=@Code WHERE RoleID=@RoleID and Code=@Code";
        private const string SQL_DELETE = "delete RolePermission";
        private const string SQL_DELETE_ROLE = "delete RolePermission where RoleID=@RoleID";
        private const string SQL_SELECT = "Select RoleID,Code from RolePermission order by RoleID,Code";
        private const string SQL_SELECT_ROLE = "Select RoleID,Code from RolePermission where RoleID=@RoleID order by Code";
        private const string SQL_SELECT_ROOT = "Select Code from RolePermission where RoleID=@RoleID and len(Code)=2 order by Code";
        private const string SQL_SELECT_SUB = "Select Code from RolePermission where RoleID=@RoleID and Code like @PreCode+'%' order by Code";

        private SqlParameter[] GetParamArr(RolePermission rolePermission)
        {
            SqlParameter paramRoleID = new SqlParameter("@RoleID", SqlDbType.Int) { Value = rolePermission.RoleID };
            SqlParameter paramCode = new SqlParameter("@Code", SqlDbType.VarChar, 10) { Value = rolePermission.Code };
            return new SqlParameter[] { paramRoleID, paramCode };
        }

        private SqlParameter[] GetRoleParam(int roleID)
        {
            return new SqlParameter[] { new SqlParameter("@RoleID", SqlDbType.Int) { Value = roleID } };
        }

        /// <summary>
        /// 角色在某一权限代码下的权限(列Code)
        /// </summary>
        public DataTable GetSubCode(int roleID, string preCode)
        {
            SqlParameter paramRoleID = new SqlParameter("@RoleID", SqlDbType.Int) { Value = roleID };
            SqlParameter paramPreCode = new SqlParameter("@PreCode", SqlDbType.VarChar, 10) { Value = preCode ?? string.Empty };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_SUB, new SqlParameter[] { paramRoleID, paramPreCode });
        }

        public DataTable GetRolePermission()
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT, null);
        }

        /// <summary>
        /// 角色的权限根代码
        /// </summary>
        public DataTable GetRootCode(int roleID)
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ROOT, GetRoleParam(roleID));
        }

        /// <summary>
        /// 角色的全部权限
        /// </summary>
        public DataTable GetRolePermission(int roleID)
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ROLE, GetRoleParam(roleID));
        }

        public int Insert(RolePermission rolePermission)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(rolePermission));
        }

        public int Update(RolePermission rolePermission)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(rolePermission));
        }

        /// <summary>
        /// 删除所有角色权限
        /// </summary>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        /// <summary>
        /// 删除角色的全部权限
        /// </summary>
        public int Delete(int roleID)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ROLE, GetRoleParam(roleID));
        }
    }
}
