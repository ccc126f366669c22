using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Windows.Login;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 收银程序启动画面：登陆后打开划价收费，托盘图标在程序运行期间显示
    /// </summary>
    public class SplashFrm : Form
    {
        /// <summary>
        /// 托盘图标
        /// </summary>
        public static NotifyIcon notifyIcon = new NotifyIcon();
        private Label lblVersion = new Label();

        public SplashFrm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 200);
            BackColor = BRIMETECColor.Info;
            Label lblTitle = new Label();
            lblTitle.Text = "划价收费";
            lblTitle.Font = new Font("宋体", 24f, FontStyle.Bold);
            lblTitle.SetBounds(20, 60, 380, 50);
            lblVersion.SetBounds(20, 120, 380, 30);
            Controls.Add(lblTitle);
            Controls.Add(lblVersion);
            notifyIcon.Icon = Icon;
            notifyIcon.Text = "划价收费";
            Shown += SplashFrm_Shown;
        }

        private void SplashFrm_Shown(object sender, EventArgs e)
        {
            try
            {
                DataBaseInfo.GetRegeditValue();
                lblVersion.Text = "V" + DataBaseInfo.Version + " " + DataBaseInfo.VersionType;
                Application.DoEvents();
                LoginFrm loginFrm = new LoginFrm();
                if (loginFrm.ShowDialog() == DialogResult.OK)
                {
                    loginFrm.Close();
                    notifyIcon.Visible = true;
                    SellMedicine sellMedicine = new SellMedicine();
                    sellMedicine.FormClosed += delegate
                    {
                        notifyIcon.Visible = false;
                        Application.Exit();
                    };
                    sellMedicine.Show();
                    Visible = false;
                }
                else
                {
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                notifyIcon.Visible = false;
                Application.Exit();
            }
        }
    }
}
