/*
 * Entry point for the patch: it reads the installed state through SetupInfo and stops with a
 * message box at the first failed check, in this order: no install path, installed version newer
 * than the patch, installed version below the patch's minimum, then a variant mismatch. Once every
 * check passes, it either shows UpdateFrm or runs the update with no window.
 */
using System;
using System.Windows.Forms;

namespace UpdateBRIMETEC
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // Called before the checks below, because they all read SetupInfo values.
                SetupInfo.GetRegeditValue();
                if (SetupInfo.CurSetupPath == "")
                {
                    MessageBox.Show("未安装[龙脑通]系统，请安装后升级！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // An installed version equal to UPDATE_VER passes this check, so the same patch
                // can be run again; for example, installed 3.50 with patch 3.50 carries on.
                if (SetupInfo.CurVerson > SetupInfo.UPDATE_VER)
                {
                    MessageBox.Show("该补丁版本较低！", "版本警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (SetupInfo.CurVerson < SetupInfo.UPDATE_MIN_VER)
                {
                    MessageBox.Show(string.Format("该补丁需要在版本V{0}上运行。\n请先将龙脑通软件升级到V{0}版本后，再使用本补丁升级！"
                        , SetupInfo.UPDATE_MIN_VER.ToString("0.00")), "版本警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (SetupInfo.GetVerType() != SetupInfo.UPDATE_TYPE)
                {
                    MessageBox.Show("请下载[" + SetupInfo.GetVerType() + "]补丁升级！\n本补丁为   [" + SetupInfo.UPDATE_TYPE + "]！", "版本错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                UpdateFrm updateFrm = new UpdateFrm();
                // When ShowForm is false, no message loop runs. The form is built, which fills its
                // labels, but it is never shown, and StartUpdate runs directly, so its exceptions
                // reach the catch below.
                if (SetupInfo.ShowForm)
                    Application.Run(updateFrm);
                else
                {
                    updateFrm.StartUpdate();
                    Application.Exit();
                }
            }
            catch (Exception error)
            {
                // Every failure, including those from the windowless update path, ends in this one
                // error box before Main returns.
                MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
