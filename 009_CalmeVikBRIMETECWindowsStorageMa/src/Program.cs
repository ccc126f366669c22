using System;
using System.Windows.Forms;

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

            Application.Run(new StorageManageFrm());
        }
    }
}
