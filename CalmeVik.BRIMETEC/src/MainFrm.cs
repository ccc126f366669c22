using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Register;
using CalmeVik.BRIMETEC.StatisticalReport;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using CalmeVik.BRIMETEC.Windows.EnterStorage;
using CalmeVik.BRIMETEC.Windows.Login;
using CalmeVik.BRIMETEC.Windows.Member;
using CalmeVik.BRIMETEC.Windows.OutStorage;
using CalmeVik.BRIMETEC.Windows.StorageManage;

namespace CalmeVik.BRIMETEC
{
    /// <summary>
    /// 系统主界面
    /// </summary>
    public class MainFrm : Form
    {
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuSystem;
        private System.Windows.Forms.ToolStripMenuItem mnuSysManage;
        private System.Windows.Forms.ToolStripMenuItem mnuDisposition;
        private System.Windows.Forms.ToolStripMenuItem mnuEditPassword;
        private System.Windows.Forms.ToolStripMenuItem mnuLogout;
        private System.Windows.Forms.ToolStripMenuItem mnuRegister;
        private System.Windows.Forms.ToolStripMenuItem mnuOnLineUpdate;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuBaseInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuInStorage;
        private System.Windows.Forms.ToolStripMenuItem mnuStorageManage;
        private System.Windows.Forms.ToolStripMenuItem mnuOutStorage;
        private System.Windows.Forms.ToolStripMenuItem mnuSellOut;
        private System.Windows.Forms.ToolStripMenuItem mnuMember;
        private System.Windows.Forms.ToolStripMenuItem mnuReport;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel lblRegister;
        private System.Windows.Forms.ToolStripStatusLabel lblUser;
        private System.Windows.Forms.ToolStripStatusLabel lblRole;
        private System.Windows.Forms.ToolStripStatusLabel lblDate;
        private System.Windows.Forms.ToolStripProgressBar pgbComplete;
        private System.ComponentModel.IContainer components = null;

        #region 成员变量
        private RolePermissionBLL rolePermissionBLL = new RolePermissionBLL();
        #endregion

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
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSysManage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisposition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOnLineUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBaseInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInStorage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStorageManage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutStorage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSellOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMember = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblRegister = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRole = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.pgbComplete = new System.Windows.Forms.ToolStripProgressBar();
            this.mnuMain.SuspendLayout();
            this.stsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSystem,
            this.mnuBaseInfo,
            this.mnuInStorage,
            this.mnuStorageManage,
            this.mnuOutStorage,
            this.mnuSellOut,
            this.mnuMember,
            this.mnuReport});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(800, 25);
            this.mnuMain.TabIndex = 0;
            // 
            // mnuSystem
            // 
            this.mnuSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSysManage,
            this.mnuDisposition,
            new System.Windows.Forms.ToolStripSeparator(),
            this.mnuEditPassword,
            this.mnuLogout,
            new System.Windows.Forms.ToolStripSeparator(),
            this.mnuRegister,
            this.mnuOnLineUpdate,
            new System.Windows.Forms.ToolStripSeparator(),
            this.mnuExit});
            this.mnuSystem.Name = "mnuSystem";
            this.mnuSystem.Text = "系统(&S)";
            // 
            // mnuSysManage
            // 
            this.mnuSysManage.Name = "mnuSysManage";
            this.mnuSysManage.Text = "系统管理";
            this.mnuSysManage.Click += new System.EventHandler(this.mnuSysManage_Click);
            // 
            // mnuDisposition
            // 
            this.mnuDisposition.Name = "mnuDisposition";
            this.mnuDisposition.Text = "参数设置";
            this.mnuDisposition.Click += new System.EventHandler(this.mnuDisposition_Click);
            // 
            // mnuEditPassword
            // 
            this.mnuEditPassword.Name = "mnuEditPassword";
            this.mnuEditPassword.Text = "修改密码";
            this.mnuEditPassword.Click += new System.EventHandler(this.mnuEditPassword_Click);
            // 
            // mnuLogout
            // 
            this.mnuLogout.Name = "mnuLogout";
            this.mnuLogout.Text = "注销";
            this.mnuLogout.Click += new System.EventHandler(this.mnuLogout_Click);
            // 
            // mnuRegister
            // 
            this.mnuRegister.Name = "mnuRegister";
            this.mnuRegister.Text = "注册激活";
            this.mnuRegister.Click += new System.EventHandler(this.mnuRegister_Click);
            // 
            // mnuOnLineUpdate
            // 
            this.mnuOnLineUpdate.Name = "mnuOnLineUpdate";
            this.mnuOnLineUpdate.Text = "在线升级";
            this.mnuOnLineUpdate.Click += new System.EventHandler(this.mnuOnLineUpdate_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "退出(&X)";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuBaseInfo
            // 
            this.mnuBaseInfo.Name = "mnuBaseInfo";
            this.mnuBaseInfo.Text = "基础信息(&B)";
            // 
            // mnuInStorage
            // 
            this.mnuInStorage.Name = "mnuInStorage";
            this.mnuInStorage.Text = "药品入库(&I)";
            this.mnuInStorage.Click += new System.EventHandler(this.mnuInStorage_Click);
            // 
            // mnuStorageManage
            // 
            this.mnuStorageManage.Name = "mnuStorageManage";
            this.mnuStorageManage.Text = "库存管理(&M)";
            this.mnuStorageManage.Click += new System.EventHandler(this.mnuStorageManage_Click);
            // 
            // mnuOutStorage
            // 
            this.mnuOutStorage.Name = "mnuOutStorage";
            this.mnuOutStorage.Text = "药品出库(&O)";
            // 
            // mnuSellOut
            // 
            this.mnuSellOut.Name = "mnuSellOut";
            this.mnuSellOut.Text = "销售(&P)";
            this.mnuSellOut.Click += new System.EventHandler(this.mnuSellOut_Click);
            // 
            // mnuMember
            // 
            this.mnuMember.Name = "mnuMember";
            this.mnuMember.Text = "会员管理(&C)";
            this.mnuMember.Click += new System.EventHandler(this.mnuMember_Click);
            // 
            // mnuReport
            // 
            this.mnuReport.Name = "mnuReport";
            this.mnuReport.Text = "统计报表(&R)";
            this.mnuReport.Click += new System.EventHandler(this.mnuReport_Click);
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblRegister,
            this.lblUser,
            this.lblRole,
            this.lblDate,
            this.pgbComplete});
            this.stsMain.Location = new System.Drawing.Point(0, 578);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(800, 22);
            this.stsMain.TabIndex = 1;
            // 
            // lblRegister
            // 
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.Spring = true;
            this.lblRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUser
            // 
            this.lblUser.Name = "lblUser";
            // 
            // lblRole
            // 
            this.lblRole.Name = "lblRole";
            // 
            // lblDate
            // 
            this.lblDate.Name = "lblDate";
            // 
            // pgbComplete
            // 
            this.pgbComplete.Name = "pgbComplete";
            this.pgbComplete.Size = new System.Drawing.Size(150, 16);
            this.pgbComplete.Visible = false;
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药店管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.MainFrm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrm_FormClosed);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MainFrm()
        {
            InitializeComponent();
            mnuBaseInfo.DropDownItems.Add("西药基础信息", null, mnuBaseInfo_Click).Tag = true;
            mnuBaseInfo.DropDownItems.Add("中药基础信息", null, mnuBaseInfo_Click).Tag = false;
            mnuOutStorage.DropDownItems.Add("西药出库", null, mnuOutStorage_Click).Tag = true;
            mnuOutStorage.DropDownItems.Add("中药出库", null, mnuOutStorage_Click).Tag = false;
            ShowStatus();
            CheckRolePermission();
        }

        #region 权限及状态栏
        /// <summary>
        /// 按登录角色的根权限启用各功能菜单；角色0(超级管理员)拥有全部权限，且只有它能设置参数
        /// </summary>
        private void CheckRolePermission()
        {
            ToolStripMenuItem[] menus = { mnuSysManage, mnuBaseInfo, mnuInStorage, mnuStorageManage, mnuOutStorage, mnuSellOut, mnuMember, mnuReport };
            string[] codes = { PermissionConst.SysManage, PermissionConst.BaseInfo, PermissionConst.InStorage, PermissionConst.MdcRoom, PermissionConst.OutStorage, PermissionConst.SellOut, PermissionConst.Member, PermissionConst.Report };
            bool isAdmin = UserLogin.RoleID == 0;
            DataTable dt = isAdmin ? null : rolePermissionBLL.GetRootCode(UserLogin.RoleID);
            for (int i = 0; i < menus.Length; i++)
            {
                menus[i].Enabled = isAdmin || dt.Select("Code='" + codes[i] + "'").Length > 0;
            }
            mnuDisposition.Enabled = isAdmin;
        }

        /// <summary>
        /// 状态栏：注册药店(未注册)、用户、角色、日期
        /// </summary>
        private void ShowStatus()
        {
            lblRegister.Text = DataBaseInfo.IsRegister ? RegisterInfo.Drugstore : "未注册";
            lblUser.Text = "用户：" + UserLogin.UserName;
            lblRole.Text = "角色：" + UserLogin.RoleName;
            lblDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 进度(各功能界面的完成事件)，100时隐藏进度条
        /// </summary>
        private void Completing(int percent)
        {
            pgbComplete.Value = Math.Max(0, Math.Min(100, percent));
            pgbComplete.Visible = percent < 100;
            stsMain.Refresh();
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// 启动时的自动任务：会员自动返款、自动备份
        /// </summary>
        private void MainFrm_Shown(object sender, EventArgs e)
        {
            try
            {
                AutoTimer.Completeing += new AutoTimer.CompleteHandler(Completing);
                AutoTimer.AutoMemberReturnMoney();
                Completing(100);

                SysManage sysManage = new SysManage();
                sysManage.Completed += new SysManage.CompleteHandler(Completing);
                sysManage.ActiveFrom = this;
                sysManage.AutoBackUp();
                sysManage.Dispose();
            }
            catch (Exception ex)
            {
                Completing(100);
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 主界面关闭即退出系统(消息循环属于隐藏的启动界面)
        /// </summary>
        private void MainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
        #endregion

        #region 菜单
        /// <summary>
        /// 显示功能界面；已打开的界面只激活
        /// </summary>
        private void ShowChild(Form form)
        {
            foreach (Form owned in this.OwnedForms)
            {
                if (owned.GetType() == form.GetType())
                {
                    form.Dispose();
                    owned.WindowState = FormWindowState.Normal;
                    owned.Activate();
                    return;
                }
            }
            form.Owner = this;
            form.Show();
        }

        private void mnuSysManage_Click(object sender, EventArgs e)
        {
            try
            {
                SysManage sysManage = new SysManage();
                sysManage.Completed += new SysManage.CompleteHandler(Completing);
                sysManage.ShowDialog();
                sysManage.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuDisposition_Click(object sender, EventArgs e)
        {
            try
            {
                DispositionFrm dispositionFrm = new DispositionFrm();
                dispositionFrm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuEditPassword_Click(object sender, EventArgs e)
        {
            try
            {
                EditPasswordFrm ePFrm = new EditPasswordFrm(UserLogin.UserID);
                ePFrm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 注销：关闭已打开的功能界面，重新登录；不登录则退出系统
        /// </summary>
        private void mnuLogout_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Form owned in this.OwnedForms)
                {
                    owned.Close();
                }
                LogoutFrm logoutFrm = new LogoutFrm();
                if (logoutFrm.ShowDialog() == DialogResult.OK)
                {
                    ShowStatus();
                    CheckRolePermission();
                }
                else
                {
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuRegister_Click(object sender, EventArgs e)
        {
            try
            {
                RegisterCodeFrm registerCodeFrm = new RegisterCodeFrm();
                registerCodeFrm.ShowDialog();
                ShowStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuOnLineUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(DataBaseInfo.AppPath() + "OnLineUpdate.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuInStorage_Click(object sender, EventArgs e)
        {
            try
            {
                ShowChild(new InStorageFrm());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuStorageManage_Click(object sender, EventArgs e)
        {
            try
            {
                ShowChild(new StorageManageFrm());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 销售：启动收银程序
        /// </summary>
        private void mnuSellOut_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(DataBaseInfo.AppPath() + "BRIMETECPos.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuMember_Click(object sender, EventArgs e)
        {
            try
            {
                MemberCardFrm memberCardFrm = new MemberCardFrm();
                memberCardFrm.Completed += new MemberCardFrm.CompleteHandler(Completing);
                ShowChild(memberCardFrm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuBaseInfo_Click(object sender, EventArgs e)
        {
            try
            {
                ShowChild(new BaseInfoFrm((bool)((ToolStripItem)sender).Tag, "字典目录"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuOutStorage_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem item = (ToolStripItem)sender;
                OutStorageFrm outStorageFrm = new OutStorageFrm((bool)item.Tag, "", item.Text, new MdcRoomPermission(true));
                outStorageFrm.Completed += new OutStorageFrm.CompleteHandler(Completing);
                ShowChild(outStorageFrm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuReport_Click(object sender, EventArgs e)
        {
            try
            {
                ReportHubFrm reportHubFrm = new ReportHubFrm();
                reportHubFrm.Completed += new CalmeVik.BRIMETEC.StatisticalReport.Common.CompleteHandler(Completing);
                ShowChild(reportHubFrm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
