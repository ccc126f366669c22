/*
 * Shows a borderless start-up screen and drives the login before the main window opens. When
 * shown, it may swap in a background image from LoginImage.jpg and loads version values from the
 * registry into two labels. It then opens the login dialog modally: on OK the main window is shown
 * and this form is hidden, otherwise the application exits. If start-up fails because the
 * configuration system could not initialize, it offers to delete the user.config files under the
 * user's local application data and then exits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Windows.Login;
using CalmeVik.BRIMETEC.Common;
using System.IO;

namespace CalmeVik.BRIMETEC
{
    /// <summary>
    /// 系统启动界面
    /// </summary>
    public class SplashFrm : Form
    {
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblVerType;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashFrm));
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblVerType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.ForeColor = System.Drawing.Color.Maroon;
            this.lblVersion.Location = new System.Drawing.Point(427, 12);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(53, 19);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "V0.0";
            // 
            // lblVerType
            // 
            this.lblVerType.BackColor = System.Drawing.Color.Transparent;
            this.lblVerType.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVerType.ForeColor = System.Drawing.Color.Maroon;
            this.lblVerType.Location = new System.Drawing.Point(184, 6);
            this.lblVerType.Name = "lblVerType";
            this.lblVerType.Size = new System.Drawing.Size(236, 24);
            this.lblVerType.TabIndex = 5;
            this.lblVerType.Text = "多机版";
            this.lblVerType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(70, 281);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 18);
            this.label1.TabIndex = 7;
            this.label1.Text = "    本软件受版权法和国际法保护。";
            // 
            // SplashFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.BackgroundImage = CalmeVik.BRIMETEC.Properties.Resources.HisSlash;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(533, 318);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblVerType);
            this.Controls.Add(this.lblVersion);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "SplashFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.SplashFrm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public SplashFrm()
        {
            InitializeComponent();
            // Replaces the transparent back colour set by the designer with the shared info
            // colour.
            this.lblVersion.BackColor = BRIMETECColor.Info;
        }
        /// <summary>
        /// 初始化系统启动时图片
        /// </summary>
        private Bitmap btm = CalmeVik.BRIMETEC.Properties.Resources.HisSlash;

        /// <summary>
        /// 系统初始化
        /// </summary>
        private void SplashFrm_Shown(object sender, EventArgs e)
        {
            try
            {
                #region -...-
                //系统启动图片
                SplashBitmap("LoginImage.jpg");
                //系统类型
                CalmeVik.BRIMETEC.Common.DataBaseInfo.GetRegeditValue();
                this.lblVersion.Text = "V" + Common.DataBaseInfo.Version;
                this.lblVerType.Text = Common.DataBaseInfo.VersionType;
                // DoEvents lets the splash paint its updated labels before the modal login dialog
                // blocks this handler.
                Application.DoEvents();
                LoginFrm childForm = new LoginFrm();
                Application.DoEvents();
                if (childForm.ShowDialog() == DialogResult.OK)
                {
                    childForm.Close();
                    MainFrm mainForm = new MainFrm();
                    mainForm.Show();
                    this.Visible = false;
                    btm.Dispose();
                }
                else
                {
                    Application.Exit();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Messages without the configuration-failure phrase are shown as a plain error.
                if (ex.Message.IndexOf("配置系统未能初始化") < 0)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "异常",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    if (System.Windows.Forms.MessageBox.Show("配置系统未能初始化，初始化后系统需要重新配置参数，是否初试化？", "错误",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error)
                        ==System.Windows.Forms.DialogResult.Yes)
                    {
                        string s = Application.UserAppDataPath;
                        string[] allSection = s.Split(new char[] { '\\' });
                        string sectionFile = allSection[0];
                        for (int i = 1; i < allSection.Length - 2; i++)
                        {
                            sectionFile = sectionFile + "\\" + allSection[i];
                        }

                        // This moves the path from the roaming application data folder to the
                        // local application data folder.
                        sectionFile = sectionFile.Replace(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));                        
                        string[] Files = Directory.GetFiles(sectionFile.Trim(), "user.config", SearchOption.AllDirectories);
                        foreach (string File in Files)
                        { 
                            System.IO.File.Delete(File);
                        }
                        System.Windows.Forms.MessageBox.Show("初试化完成，请重新登陆！", "完成");
                        Application.Exit();
                    }
                }
                // Exit is reached on every error path, whether or not the settings were reset.
                Application.Exit();                
            }
        }
        /// <summary>
        /// 设置启动时的背景图
        /// </summary>
        /// <param name="fileName"></param>
        private void SplashBitmap(string fileName)
        {
            try
            {
                // A missing or unreadable file leaves the resource image and the labels as they
                // are; any load error is swallowed.
                if (File.Exists(fileName))
                {
                    btm = new System.Drawing.Bitmap(fileName);
                    this.BackgroundImage = btm;
                    // The labels are hidden only when a custom image replaces the default
                    // background.
                    this.lblVersion.Visible = false;
                    this.lblVerType.Visible = false;
                    this.label1.Visible = false;
                }
            }
            catch
            {
            }
        }
    }
}
