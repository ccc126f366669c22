using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Windows.Login;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both must run before any window is created; the second throws otherwise.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The storage screen reads the rights of the user who signs in here.
            if (new LoginFrm().ShowDialog() != DialogResult.OK) return;
            Application.Run(new StorageManageFrm());
        }
    }
}
