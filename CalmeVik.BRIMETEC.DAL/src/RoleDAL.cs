using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 数据访问接口层(角色)
    /// </summary>
    public class RoleDAL
    {
        private const string SQL_INSERT = "INSERT INTO Role(ID,Name) VALUES(@ID,@Name)";
        private const string SQL_EDIT = "UPDATE  Role SET Name=@Name WHERE ID=@ID";
        private const string SQL_DELETE = "delete Role";
        private const string SQL_DELETE_ID = "delete Role where ID=@ID";
        private const string SQL_SELECT = "Select ID,Name from Role order by ID";
        private const string SQL_SELECT_ID = "Select ID,Name from Role where ID=@ID";
        private const string SQL_SELECT_NAME = "Select ID,Name from Role where Name=@Name";
        private const string SQL_SELECT_MAXID = "Select max(ID) as MaxID from  Role";

        private SqlParameter[] GetParamArr(Role role)
        {
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.Int) { Value = role.ID };
            SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar, 60) { Value = role.Name };
            return new SqlParameter[] { paramID, paramName };
        }

        private SqlParameter[] GetIDParam(int id)
        {
            return new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int) { Value = id } };
        }

        /// <summary>
        /// 按名称查找角色
        /// </summary>
        public DataTable GetRoleByName(string name)
        {
            SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar, 60) { Value = name ?? string.Empty };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, new SqlParameter[] { paramName });
        }

        public DataTable GetRole()
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT, null);
        }

        public DataTable GetRole(int id)
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, GetIDParam(id));
        }

        public int Insert(Role role)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(role));
        }

        public int Update(Role role)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(role));
        }

        /// <summary>
        /// 删除所有角色
        /// </summary>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        public int Delete(int id)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, GetIDParam(id));
        }

        /// <summary>
        /// One row, MaxID (DBNull when there is no role).
        /// </summary>
        public DataTable GetMaxID()
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAXID, null);
        }
    }
}
