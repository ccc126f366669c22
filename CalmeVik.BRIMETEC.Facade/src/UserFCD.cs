using System.Data;
using CalmeVik.BRIMETEC.BLL;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 用户与权限业务层
    /// </summary>
    public class UserFCD
    {
        private RolePermissionBLL rolePermissionBLL = new RolePermissionBLL();

        /// <summary>
        /// 取得角色在某权限节点下的子权限
        /// </summary>
        /// <param name="roleID">角色编号</param>
        /// <param name="preCode">父权限编码</param>
        public DataTable GetRolePermissionSubCode(int roleID, string preCode)
        {
            return rolePermissionBLL.GetSubCode(roleID, preCode);
        }
    }
}
