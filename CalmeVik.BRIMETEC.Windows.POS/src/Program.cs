using System;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    static class Program
    {
        /// <summary>
        /// 收银程序入口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SplashFrm());
        }
    }
}
