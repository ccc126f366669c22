using System;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.Windows.Login
{
    /// <summary>
    /// 注销：当前用户退出登录，再由(另一)用户登录
    /// </summary>
    public class LogoutFrm : LoginFrm
    {
        public LogoutFrm()
        {
            this.Text = "注销登录";
            UserLogin.UserID = -1;
            UserLogin.UserName = "";
            UserLogin.RoleID = -1;
            UserLogin.RoleName = "";
        }
    }
}
