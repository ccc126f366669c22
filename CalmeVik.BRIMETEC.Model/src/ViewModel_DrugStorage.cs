namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// UserInfo 的摘要说明
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 码号
        /// </summary>
        public int ID;

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name;

        /// <summary>
        /// 密码
        /// </summary>
        public string Password;

        /// <summary>
        /// 角色
        /// </summary>
        public int RoleID;

        /// <summary>
        /// 有效
        /// </summary>
        public bool IsEffective;

        /// <summary>
        /// 科室编码
        /// </summary>
        public string SubjectTypeCode = "";

        /// <summary>
        /// 用户类型
        /// </summary>
        public bool UserType;
    }

    /// <summary>
    /// UserInfoView 的摘要说明
    /// </summary>
    public class UserInfoView
    {
        /// <summary>
        /// 码号
        /// </summary>
        public int ID;

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name;

        /// <summary>
        /// 角色
        /// </summary>
        public string RoleName;

        /// <summary>
        /// 角色
        /// </summary>
        public int RoleID;

        /// <summary>
        /// 有效
        /// </summary>
        public bool IsEffective;
    }

    /// <summary>
    /// Role 的摘要说明
    /// </summary>
    public class Role
    {
        /// <summary>
        /// 码号
        /// </summary>
        public int ID;

        /// <summary>
        /// 角色名称
        /// </summary>
        public string Name;
    }

    /// <summary>
    /// RolePermission 的摘要说明
    /// </summary>
    public class RolePermission
    {
        /// <summary>
        /// 角色Id
        /// </summary>
        public int RoleID;

        /// <summary>
        /// 权限代码
        /// </summary>
        public string Code;
    }

    /// <summary>
    /// Permission 的摘要说明
    /// </summary>
    public class Permission
    {
        /// <summary>
        /// 权限代码
        /// </summary>
        public string Code;

        /// <summary>
        /// 权限名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 权限分类
        /// </summary>
        public string Key;
    }
}
