using System;
using System.Windows.Forms;

namespace CalmeVik.Windows.OnLineUpdate
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数含 "ReStart" 时为重启后直接升级。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new OnUpdateFrm(Array.IndexOf(args, "ReStart") > -1));
        }
    }
}
