/*
 * Starts the WinForms application, pausing briefly when any command-line argument is given, then
 * running SplashFrm as the main form until it closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            #region 传入参数判断
            if (args.Length > 0)
            {
                // Only the argument count matters here; the values are never read, and any
                // argument delays startup by 800 ms.
                Thread.Sleep(800);
            }
            #endregion

            #region 启动
            Application.EnableVisualStyles();
            // This must run before any window is created, or WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SplashFrm());
            #endregion
        }
    }
}
