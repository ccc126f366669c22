namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 当前登录用户；未登录时编号为-1
    /// </summary>
    public static class UserLogin
    {
        /// <summary>
        /// 用户编号
        /// </summary>
        public static int UserID = -1;

        /// <summary>
        /// 用户名称
        /// </summary>
        public static string UserName = "";

        /// <summary>
        /// 角色编号（0为超级管理员）
        /// </summary>
        public static int RoleID = -1;

        /// <summary>
        /// 角色名称
        /// </summary>
        public static string RoleName = "";
    }
}
