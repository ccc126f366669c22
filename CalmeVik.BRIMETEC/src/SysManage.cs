/*
 * Hosts the database maintenance window. Buttons, enabled by role, start a full data reset, a
 * cleanup of sold-out history, a data clear, a shrink, a backup, a restore, a parameter dialog or
 * an import from a standalone Access file; the public AutoBackUp and OptimizeSpase methods run a
 * scheduled backup and a table rebuild. The constructor builds the controls, routes progress
 * events from the SQLDatabase helper and the SysManageFCD facade through PercentComplete to the
 * public Completed event, copies connection settings into the helper, then reads and applies the
 * role's permissions in that order. All work runs synchronously while ActiveFrom shows the wait
 * cursor, and several handlers send 100 through Completed after their work or in their catch
 * block. IsBackup is the only state shared between handlers: it links a manual backup to the
 * restore prompt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using CalmeVik.BRIMETEC.DBUtility;
namespace CalmeVik.BRIMETEC
{
    /// <summary>
    /// 系统管理
    /// </summary>
    public class SysManage : System.Windows.Forms.Form
    {
        /// <summary>
        /// The designer starts btnDisposition, btnExport and btnClear hidden. Only role 0 makes
        /// btnDisposition visible again; the other five buttons stay visible and get their Enabled
        /// state from CheckRolePermission.
        /// </summary>
        private System.Windows.Forms.Button btnOptimize;
        private System.Windows.Forms.Button btnBackUp;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnDisposition;
        private System.Windows.Forms.SaveFileDialog sfdBackUp;
        private System.Windows.Forms.OpenFileDialog ofdRestore;
        private System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.Button btnAdjust;
        private System.Windows.Forms.ImageList imgButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblOptimize;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblDBPath;
        private System.Windows.Forms.Label lblDBName;
        private System.Windows.Forms.Label lblDBVer;
        private System.Windows.Forms.Label lblDBVersion;
        private System.Windows.Forms.GroupBox gpbDBInfo;
        private System.Windows.Forms.GroupBox gpbProvise;
        private System.Windows.Forms.Button btnExport;
        /// <summary>
        /// Holds the image list created in InitializeComponent, so Dispose releases it along with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 完成委托
        /// </summary>
        /// <param name="present"></param>
        public delegate void CompleteHandler(int present);

        #region 成员变量
        /// <summary>
        /// Facade that runs the reset, adjust and clear operations; its progress event is forwarded
        /// to Completed in the constructor.
        /// </summary>
        private CalmeVik.BRIMETEC.Facade.SysManageFCD sysManageFCD = new CalmeVik.BRIMETEC.Facade.SysManageFCD();
        /// <summary>
        /// Helper used for backup, restore and shrink, and as the source of the SQL text for the
        /// import and the table rebuild. The constructor fills its connection settings once, so
        /// later changes to DataBaseInfo are not picked up by an open form.
        /// </summary>
        private CalmeVik.BRIMETEC.Common.SQLDatabase sqlDatabase = new CalmeVik.BRIMETEC.Common.SQLDatabase();
        /// <summary>
        /// Used only to read the role's permission codes in GetRolePermission.
        /// </summary>
        private CalmeVik.BRIMETEC.Facade.UserFCD userFCD = new CalmeVik.BRIMETEC.Facade.UserFCD();
        /// <summary>
        /// Starts as the parameterless permission set. GetRolePermission either replaces it (role
        /// 0) or switches individual flags on it.
        /// </summary>
        private CalmeVik.BRIMETEC.Model.SysManagePermission sysManagePermission = new CalmeVik.BRIMETEC.Model.SysManagePermission();
        /// <summary>
        /// Set to true only after a successful manual backup and never cleared while the form
        /// lives, so one backup silences the restore warning for the rest of the session.
        /// </summary>
        private bool IsBackup = false;
        /// <summary>
        /// Target of every wait-cursor change. The initializer's throwaway form is replaced by this
        /// form in the constructor; because the field is public, a caller can point it at another
        /// form so the cursor changes there instead.
        /// </summary>
        public System.Windows.Forms.Form ActiveFrom = new Form();
        #endregion

        public SysManage()
        {
            // Must run first, because the permission code and the two label assignments below use
            // controls it creates.
            InitializeComponent();
            ActiveFrom = this;
            // Both progress sources feed the same PercentComplete, so listeners on Completed
            // cannot tell which operation a percentage came from.
            sqlDatabase.PercentCompleting += new CalmeVik.BRIMETEC.Common.SQLDatabase.PercentCompleteEventHandler(this.PercentComplete);
            sysManageFCD.PercentCompleting += new CalmeVik.BRIMETEC.Facade.SysManageFCD.PercentCompleteEventHandler(this.PercentComplete);
            // Copies the connection settings before any handler can call backup, restore or shrink
            // on the helper.
            sqlDatabase.Server = CalmeVik.BRIMETEC.Common.DataBaseInfo.Server;
            sqlDatabase.Database = CalmeVik.BRIMETEC.Common.DataBaseInfo.Database;
            sqlDatabase.User = CalmeVik.BRIMETEC.Common.DataBaseInfo.User;
            sqlDatabase.Password = CalmeVik.BRIMETEC.Common.DataBaseInfo.Password;
            // Order matters: CheckRolePermission only copies flags, so calling it first would show
            // the default set.
            GetRolePermission();
            CheckRolePermission();
            lblDBName.Text = CalmeVik.BRIMETEC.Common.DataBaseInfo.DataBasePath;
            // Formats with one decimal, so a version of 1 shows as "DB_V1.0" and 1.2 as "DB_V1.2".
            // The import prompt shows the same value with two decimals.
            lblDBVersion.Text = "DB_V" + CalmeVik.BRIMETEC.Facade.SysDispositionFCD.DBVersion.ToString("0.0");
        }

        #region 系统权限及界面
        /// <summary>
        /// 清理资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal; the base call runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysManage));
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.sfdBackUp = new System.Windows.Forms.SaveFileDialog();
            this.ofdRestore = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnInit = new System.Windows.Forms.Button();
            this.btnDisposition = new System.Windows.Forms.Button();
            this.btnAdjust = new System.Windows.Forms.Button();
            this.btnOptimize = new System.Windows.Forms.Button();
            this.btnBackUp = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblOptimize = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDBPath = new System.Windows.Forms.Label();
            this.lblDBName = new System.Windows.Forms.Label();
            this.lblDBVer = new System.Windows.Forms.Label();
            this.lblDBVersion = new System.Windows.Forms.Label();
            this.gpbDBInfo = new System.Windows.Forms.GroupBox();
            this.gpbProvise = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.gpbDBInfo.SuspendLayout();
            this.gpbProvise.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "");
            this.imgButton.Images.SetKeyName(1, "");
            this.imgButton.Images.SetKeyName(2, "");
            this.imgButton.Images.SetKeyName(3, "");
            this.imgButton.Images.SetKeyName(4, "");
            this.imgButton.Images.SetKeyName(5, "");
            this.imgButton.Images.SetKeyName(6, "Clean.ico");
            this.imgButton.Images.SetKeyName(7, "00264.ico");
            // 
            // sfdBackUp
            // 
            this.sfdBackUp.DefaultExt = "bak";
            this.sfdBackUp.Filter = "备份文件(*.bak)|*.bak|所有文件(*.*)|*.*";
            this.sfdBackUp.RestoreDirectory = true;
            // 
            // ofdRestore
            // 
            this.ofdRestore.Filter = "备份文件(*.bak)|*.bak|所有文件(*.*)|*.*";
            this.ofdRestore.RestoreDirectory = true;
            this.ofdRestore.Title = "选择备份数据";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnInit);
            this.panel1.Controls.Add(this.btnDisposition);
            this.panel1.Controls.Add(this.btnAdjust);
            this.panel1.Controls.Add(this.btnOptimize);
            this.panel1.Controls.Add(this.btnBackUp);
            this.panel1.Controls.Add(this.btnRestore);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(130, 395);
            this.panel1.TabIndex = 7;
            // 
            // btnExport
            // 
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExport.ImageIndex = 7;
            this.btnExport.ImageList = this.imgButton;
            this.btnExport.Location = new System.Drawing.Point(82, -2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 41);
            this.btnExport.TabIndex = 17;
            this.btnExport.Text = "导入单机版";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClear.ImageIndex = 6;
            this.btnClear.ImageList = this.imgButton;
            this.btnClear.Location = new System.Drawing.Point(94, 164);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(51, 40);
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "清理数据";
            this.btnClear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnInit
            // 
            this.btnInit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnInit.ImageIndex = 1;
            this.btnInit.ImageList = this.imgButton;
            this.btnInit.Location = new System.Drawing.Point(21, 17);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(75, 41);
            this.btnInit.TabIndex = 5;
            this.btnInit.Text = "初始化数据";
            this.btnInit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // btnDisposition
            // 
            this.btnDisposition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDisposition.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDisposition.ImageIndex = 5;
            this.btnDisposition.ImageList = this.imgButton;
            this.btnDisposition.Location = new System.Drawing.Point(21, 326);
            this.btnDisposition.Name = "btnDisposition";
            this.btnDisposition.Size = new System.Drawing.Size(75, 38);
            this.btnDisposition.TabIndex = 3;
            this.btnDisposition.Text = "参数设置";
            this.btnDisposition.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDisposition.UseVisualStyleBackColor = true;
            this.btnDisposition.Visible = false;
            this.btnDisposition.Click += new System.EventHandler(this.btnDisposition_Click);
            // 
            // btnAdjust
            // 
            this.btnAdjust.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdjust.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAdjust.ImageIndex = 3;
            this.btnAdjust.ImageList = this.imgButton;
            this.btnAdjust.Location = new System.Drawing.Point(21, 120);
            this.btnAdjust.Name = "btnAdjust";
            this.btnAdjust.Size = new System.Drawing.Size(75, 40);
            this.btnAdjust.TabIndex = 6;
            this.btnAdjust.Text = "整理数据";
            this.btnAdjust.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAdjust.UseVisualStyleBackColor = true;
            this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
            // 
            // btnOptimize
            // 
            this.btnOptimize.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOptimize.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOptimize.ImageIndex = 4;
            this.btnOptimize.ImageList = this.imgButton;
            this.btnOptimize.Location = new System.Drawing.Point(21, 68);
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.Size = new System.Drawing.Size(75, 41);
            this.btnOptimize.TabIndex = 0;
            this.btnOptimize.Text = "数据库优化";
            this.btnOptimize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOptimize.UseVisualStyleBackColor = true;
            this.btnOptimize.Click += new System.EventHandler(this.btnoptimize_Click);
            // 
            // btnBackUp
            // 
            this.btnBackUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBackUp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBackUp.ImageIndex = 2;
            this.btnBackUp.ImageList = this.imgButton;
            this.btnBackUp.Location = new System.Drawing.Point(21, 211);
            this.btnBackUp.Name = "btnBackUp";
            this.btnBackUp.Size = new System.Drawing.Size(75, 40);
            this.btnBackUp.TabIndex = 1;
            this.btnBackUp.Text = "数据备份";
            this.btnBackUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBackUp.UseCompatibleTextRendering = true;
            this.btnBackUp.UseVisualStyleBackColor = true;
            this.btnBackUp.Click += new System.EventHandler(this.btnBackUp_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRestore.ImageIndex = 0;
            this.btnRestore.ImageList = this.imgButton;
            this.btnRestore.Location = new System.Drawing.Point(21, 261);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(75, 41);
            this.btnRestore.TabIndex = 2;
            this.btnRestore.Text = "数据还原";
            this.btnRestore.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRestore.UseCompatibleTextRendering = true;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMsg.Location = new System.Drawing.Point(15, 30);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(284, 62);
            this.lblMsg.TabIndex = 8;
            this.lblMsg.Text = "１．初始化数据是将数据库中所有数据清除，建立新的数据库。初始化数据后，Admin的登陆密码为：111111。一般用于用户注册后建立自己的数据库，以及系统使用几年后需要重新建立数据库。该功能需慎用。";
            // 
            // lblOptimize
            // 
            this.lblOptimize.ForeColor = System.Drawing.Color.Black;
            this.lblOptimize.Location = new System.Drawing.Point(15, 101);
            this.lblOptimize.Name = "lblOptimize";
            this.lblOptimize.Size = new System.Drawing.Size(284, 40);
            this.lblOptimize.TabIndex = 10;
            this.lblOptimize.Text = "２．数据优化是在数据库文件很大时，释放剩余空间，以提高性能。优化数据库后对数据库数据无任何影响。该功能推荐使用。";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(15, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(284, 80);
            this.label2.TabIndex = 12;
            this.label2.Text = "３．整理数据是将数据库中已售完的药品的历史记录清除。如入库记录，零售记录等，整理后，当前库存记录无改变，并保留相关的出售历史记录，出库历史记录等，但报表不能准确统计过去数据．一般用于年末统计完数据后，重新进入下一年的数据统计，以保持数据库的高效率运行。该功能根据各自情况使用。";
            // 
            // lblDBPath
            // 
            this.lblDBPath.AutoSize = true;
            this.lblDBPath.Location = new System.Drawing.Point(15, 55);
            this.lblDBPath.Name = "lblDBPath";
            this.lblDBPath.Size = new System.Drawing.Size(53, 12);
            this.lblDBPath.TabIndex = 13;
            this.lblDBPath.Text = "默认路径";
            // 
            // lblDBName
            // 
            this.lblDBName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDBName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDBName.Location = new System.Drawing.Point(73, 54);
            this.lblDBName.Name = "lblDBName";
            this.lblDBName.Size = new System.Drawing.Size(216, 48);
            this.lblDBName.TabIndex = 14;
            // 
            // lblDBVer
            // 
            this.lblDBVer.AutoSize = true;
            this.lblDBVer.Location = new System.Drawing.Point(39, 21);
            this.lblDBVer.Name = "lblDBVer";
            this.lblDBVer.Size = new System.Drawing.Size(29, 12);
            this.lblDBVer.TabIndex = 15;
            this.lblDBVer.Text = "版本";
            // 
            // lblDBVersion
            // 
            this.lblDBVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDBVersion.Location = new System.Drawing.Point(73, 21);
            this.lblDBVersion.Name = "lblDBVersion";
            this.lblDBVersion.Size = new System.Drawing.Size(77, 21);
            this.lblDBVersion.TabIndex = 16;
            this.lblDBVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gpbDBInfo
            // 
            this.gpbDBInfo.Controls.Add(this.lblDBPath);
            this.gpbDBInfo.Controls.Add(this.lblDBVersion);
            this.gpbDBInfo.Controls.Add(this.lblDBVer);
            this.gpbDBInfo.Controls.Add(this.lblDBName);
            this.gpbDBInfo.Location = new System.Drawing.Point(158, 7);
            this.gpbDBInfo.Name = "gpbDBInfo";
            this.gpbDBInfo.Size = new System.Drawing.Size(305, 117);
            this.gpbDBInfo.TabIndex = 17;
            this.gpbDBInfo.TabStop = false;
            this.gpbDBInfo.Text = "数据库信息";
            // 
            // gpbProvise
            // 
            this.gpbProvise.Controls.Add(this.lblOptimize);
            this.gpbProvise.Controls.Add(this.lblMsg);
            this.gpbProvise.Controls.Add(this.label2);
            this.gpbProvise.ForeColor = System.Drawing.Color.DarkRed;
            this.gpbProvise.Location = new System.Drawing.Point(158, 130);
            this.gpbProvise.Name = "gpbProvise";
            this.gpbProvise.Size = new System.Drawing.Size(305, 277);
            this.gpbProvise.TabIndex = 18;
            this.gpbProvise.TabStop = false;
            this.gpbProvise.Text = "注意";
            // 
            // SysManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 419);
            this.Controls.Add(this.gpbProvise);
            this.Controls.Add(this.gpbDBInfo);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统管理";
            this.panel1.ResumeLayout(false);
            this.gpbDBInfo.ResumeLayout(false);
            this.gpbDBInfo.PerformLayout();
            this.gpbProvise.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Role 0 gets a permission set built with `true`, and only that role sees the options
        /// button. Every other role starts from the default set and gains a flag only for each
        /// matching code returned under the "01" group.
        /// </summary>
        private void GetRolePermission()
        {
            if (CalmeVik.BRIMETEC.Facade.UserLogin.RoleID == 0)
            {
                sysManagePermission = new CalmeVik.BRIMETEC.Model.SysManagePermission(true);
                btnDisposition.Visible = true;
                // Both branches leave the import button hidden, as the designer already does, so
                // no role sees it through this code.
                btnExport.Visible = false;
            }
            else
            {
                // An empty result leaves every flag at its default, so the role gets no extra
                // buttons.
                DataTable dt = userFCD.GetRolePermissionSubCode(CalmeVik.BRIMETEC.Facade.UserLogin.RoleID, "01");
                string per;
                foreach (DataRow row in dt.Rows)
                {
                    // A DBNull code becomes an empty string and matches none of the constants.
                    per = row["Code"].ToString();
                    if (PermissionConst.SysManage_Init.Equals(per))
                    {
                        sysManagePermission.Init = true;
                    }
                    // Codes are compared as strings, so a code stored in the table with different
                    // spacing or case never enables its button.
                    if (PermissionConst.SysManage_Adjust.ToString().Equals(per))
                    {
                        sysManagePermission.Adjust = true;
                    }
                    if (PermissionConst.SysManage_BackUp.ToString().Equals(per))
                    {
                        sysManagePermission.BackUp = true;
                    }
                    if (PermissionConst.SysManage_Optimize.ToString().Equals(per))
                    {
                        sysManagePermission.Optimize = true;
                    }
                    if (PermissionConst.SysManage_Restore.ToString().Equals(per))
                    {
                        sysManagePermission.Restore = true;
                    }
                }
            }
        }
        /// <summary>
        /// Must run after GetRolePermission; the buttons only mirror whatever flags that method
        /// left set.
        /// </summary>
        private void CheckRolePermission()
        {
            // btnClear, btnDisposition and btnExport are not covered here; their visibility alone
            // decides whether they can be used.
            btnInit.Enabled = sysManagePermission.Init;
            btnOptimize.Enabled = sysManagePermission.Optimize;
            btnAdjust.Enabled = sysManagePermission.Adjust;
            btnBackUp.Enabled = sysManagePermission.BackUp;
            btnRestore.Enabled = sysManagePermission.Restore;
        }
        #endregion

        #region 事件
        /// <summary>
        /// Starts with an empty delegate, so raising the event before anyone subscribes does not
        /// throw.
        /// </summary>
        public event CompleteHandler Completed = delegate { };

        /// <summary>
        /// 百分比
        /// </summary>
        /// <param name="Percent">百分比</param>
        private void PercentComplete(int Percent)
        {
            // Used both as the target of the two progress events and directly by handlers that
            // report 100 themselves.
            Completed(Percent);
        }
        #endregion

        //检验备份数量是否超过限制
        private void CheckBackUpFull(string path,int maxFileCount)
        {
            // Creating the folder first means a configured but missing backup path does not make
            // GetFiles throw; Create does nothing when the folder exists.
            DirectoryInfo folder = new DirectoryInfo(path);
            folder.Create();
            FileInfo[] fileInfos;
            // Only .bak files directly in the folder are counted and sorted, including any not
            // named by date.
            fileInfos = folder.GetFiles("*.bak", SearchOption.TopDirectoryOnly);
            // yyMMdd names: in name order the oldest come first (GetFiles gives no order on every system).
            Array.Sort(fileInfos, delegate(FileInfo x, FileInfo y) { return string.CompareOrdinal(x.Name, y.Name); });
            // When the folder already holds fewer than maxFileCount files, this is zero or
            // negative and nothing is deleted.
            int otherFileCount = fileInfos.Length - maxFileCount + 1;
            // The "+1" in the count keeps one slot free for the file about to be written. With
            // maxFileCount 5 and 7 files, 7 - 5 + 1 = 3 of the oldest are deleted, leaving 4, and
            // the new backup brings the folder to 5.
            for (int i = 0; i < otherFileCount; i++)
            {
                fileInfos[i].Delete();
            }
        }
        /// <summary>
        /// 自动备份
        /// </summary>
        public void AutoBackUp()
        {
            // Automatic backup needs both a backup path and a backup time to be configured;
            // otherwise it does nothing.
            if (!Facade.SysDispositionFCD.BackUpPathIs) return;
            if (!Facade.SysDispositionFCD.BackUpTimeIs) return;

            // The due moment is the date of the last backup plus BackUpPerDay days, combined with
            // the configured time of day. For example, a last backup three days ago with a step of
            // 3 and a time of 02:00 makes it due today at 02:00.
            DateTime backUpTime = DateTime.Parse(Facade.SysDispositionFCD.BackUpLastTime.AddDays(Facade.SysDispositionFCD.BackUpPerDay).ToString("yyyy-MM-dd") + Facade.SysDispositionFCD.BackUpTime.ToString(" HH:mm"));
            // Not yet due: return without changing any saved state.
            if (backUpTime > DateTime.Now) return;
            // With a step of zero the due date is the last backup's own day. This check skips the
            // run when the last backup already happened today, later than the configured time,
            // so the schedule fires at most once per day.
            if (Facade.SysDispositionFCD.BackUpPerDay == 0)
            {
                if (Facade.SysDispositionFCD.BackUpLastTime.Date == DateTime.Today && Facade.SysDispositionFCD.BackUpTime.TimeOfDay.TotalMinutes < Facade.SysDispositionFCD.BackUpLastTime.TimeOfDay.TotalMinutes)
                {
                    return;
                }
            }
            // The last-backup time is updated in memory before the backup starts but is persisted
            // only after DbBackup returns.
            Facade.SysDispositionFCD.BackUpLastTime = DateTime.Now;
            // Backups are named by day (yyMMdd), so a second backup on the same day writes to the
            // same file. The pruning only runs when that file does not exist yet, so overwriting
            // never deletes an older backup.
            string filename = Facade.SysDispositionFCD.BackUpPath + "\\" + DateTime.Now.ToString("yyMMdd") + ".bak";
            if (!File.Exists(filename))
            {
                CheckBackUpFull(Facade.SysDispositionFCD.BackUpPath, Facade.SysDispositionFCD.BackUpFileMax);
            }
            
            // Lets the form repaint before the blocking backup call so the wait cursor shows.
            Application.DoEvents();
            ActiveFrom.Cursor = Cursors.WaitCursor;

            // The result of DbBackup is not checked here, and there is no try block. If the call
            // throws, the exception reaches the caller with the wait cursor still set and the
            // in-memory last time advanced, while the saved time is unchanged.
            sqlDatabase.DbBackup(filename);

            ActiveFrom.Cursor = Cursors.Default;
            // The saved value keeps only minutes, so the next due time is computed from the minute
            // of this run.
            Facade.SysDispositionFCD.Save("BackUpLastTime", Facade.SysDispositionFCD.BackUpLastTime.ToString("yyyy-MM-dd HH:mm"));

        }

        #region 功能事件
        /// <summary>
        ///动备份按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnBackUp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Default name uses the same daily yyMMdd pattern as AutoBackUp. With a configured
                // path it goes there directly; otherwise the user picks a location and may rename
                // it.
                string filename = System.DateTime.Now.ToString("yyMMdd") + ".bak";

                // With a configured path, no dialog is shown, and the same pruning as AutoBackUp
                // runs before a new day's file is created.
                if (CalmeVik.BRIMETEC.Facade.SysDispositionFCD.BackUpPathIs)
                {
                    filename = CalmeVik.BRIMETEC.Facade.SysDispositionFCD.BackUpPath + "\\" + filename;
                    if (!File.Exists(filename))
                    {
                        CheckBackUpFull(CalmeVik.BRIMETEC.Facade.SysDispositionFCD.BackUpPath, CalmeVik.BRIMETEC.Facade.SysDispositionFCD.BackUpFileMax);
                    }
                }
                else
                {
                    sfdBackUp.Title = "数据备份到";
                    sfdBackUp.FileName = filename;
                    // Cancelling returns before the cursor changes, so nothing needs resetting.
                    if (sfdBackUp.ShowDialog() == DialogResult.OK)
                    {
                        filename = sfdBackUp.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
                
                Application.DoEvents();
                ActiveFrom.Cursor = Cursors.WaitCursor;

                // Only a true result updates IsBackup and the last-backup time and shows a success
                // message; a false result falls through without either.
                if (sqlDatabase.DbBackup(filename))
                {
                    ActiveFrom.Cursor = Cursors.Default;
                    // Records a backup in this session so restoring afterward skips the "back up
                    // first" prompt.
                    IsBackup = true;
                    // The saved and in-memory last-backup times are written from two separate
                    // reads of the clock. AutoBackUp compares the in-memory one on its next run.
                    CalmeVik.BRIMETEC.Facade.SysDispositionFCD.Save("BackUpLastTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                    CalmeVik.BRIMETEC.Facade.SysDispositionFCD.BackUpLastTime = System.DateTime.Now;
                    if (CalmeVik.BRIMETEC.Facade.SysDispositionFCD.BackUpPathIs)
                    {
                        // With a configured path, the message names the full file written, because
                        // the user did not choose it.
                        MessageBox.Show(string.Format("[{0}]文件备份成功！", filename), "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("备份数据成功", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    
                }
            }
            catch (System.Exception ex)
            {
                ActiveFrom.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Sends 100 on Completed after a failure so listeners see the operation end.
                Completed(100);
            }
        }

        /// <summary>
        /// 还原数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnRestore_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The warning appears only if no manual backup succeeded while this form was open.
                if (!IsBackup)
                    if (MessageBox.Show("在还原数据库前，建议备份当前数据库。\n是否确定现在还原数据库？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                        return;
                // Restores the process working directory after the dialog closes, whatever folder
                // the user browsed.
                ofdRestore.RestoreDirectory = true;
                if (CalmeVik.BRIMETEC.Facade.SysDispositionFCD.BackUpPathIs)
                {
                    // Pre-selects today's backup file in the configured folder. The user can still
                    // choose any other file.
                    string filename = CalmeVik.BRIMETEC.Facade.SysDispositionFCD.BackUpPath + "\\" + System.DateTime.Now.ToString("yyMMdd") + ".bak";
                    ofdRestore.FileName = filename;
                }
                if (ofdRestore.ShowDialog() == DialogResult.OK)
                {
                    Application.DoEvents();
                    ActiveFrom.Cursor = Cursors.WaitCursor;
                    // The wait cursor is already set while this question is shown. Answering No
                    // skips the restore, and the cursor is reset below.
                    if (MessageBox.Show("还原数据库需要重新登陆应用程序。\n是否重新登陆应用程序？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // A restore happens only after the user agrees to log in again. Once it
                        // succeeds, registration is marked off and the application starts anew at
                        // its login; this process then ends (Application.Exit inside this modal
                        // dialog leaves it running under Mono).
                        if (sqlDatabase.DbRestore(ofdRestore.FileName))
                        {
                            // Clears the registration flag in memory just before restarting; the
                            // process exits on the next lines.
                            CalmeVik.BRIMETEC.Common.DataBaseInfo.IsRegister = false;

                            Application.Restart();
                            Environment.Exit(0);
                        }
                    }
                }
                // Reached when the file dialog or the relogin question is declined, or when
                // DbRestore returns false; none of these shows a message.
                ActiveFrom.Cursor = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                ActiveFrom.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Completed(100);
            }
        }
        /// <summary>
        /// /优化数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnoptimize_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only shrinks the database. Unlike OptimizeSpase, there is no confirmation and no
                // table rebuild.
                ActiveFrom.Cursor = Cursors.WaitCursor;

                sqlDatabase.ShrinkDB();

                ActiveFrom.Cursor = Cursors.Default;
                MessageBox.Show("数据库优化完毕！", "完毕", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception ex)
            {
                ActiveFrom.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnInit_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (MessageBox.Show("初始化数据会将当前所有数据都清空，建立新的数据！\n确定初始化数据吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Wait cursor for the reset; the facade's own progress events also reach
                    // Completed while it runs.
                    ActiveFrom.Cursor = Cursors.WaitCursor;
                    // The reset is followed by a shrink so the freed space is returned to the
                    // file.
                    sysManageFCD.InitDataBase();
                    
                    sqlDatabase.ShrinkDB();
                    // Goes through PercentComplete, so listeners get the same Completed(100) as
                    // from the progress events.
                    PercentComplete(100);
                    MessageBox.Show("初始化数据完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // After a reset, IsSysDB is cleared both in memory and in the saved settings.
                    CalmeVik.BRIMETEC.Facade.SysDispositionFCD.IsSysDB = false;
                    // Saved as the text "false", matching the in-memory flag set on the line
                    // above.
                    CalmeVik.BRIMETEC.Facade.SysDispositionFCD.Save("IsSysDB", "false");
                }
                // Resets the cursor whether or not the user confirmed.
                ActiveFrom.Cursor = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                ActiveFrom.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Completed(100);
            }
        }
        /// <summary>
        /// 整理数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnAdjust_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (MessageBox.Show("整理数据将已出售完的药品历史记录都清空，只保留当前正在出售药品批次的历史记录！\n确定整理数据吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    ActiveFrom.Cursor = Cursors.WaitCursor;
                    // Same pattern as the reset: the facade operation, then a shrink, then 100
                    // reported on Completed.
                    sysManageFCD.AdjustData();
                    sqlDatabase.ShrinkDB();
                    PercentComplete(100);
                    ActiveFrom.Cursor = Cursors.Default;
                    MessageBox.Show("整理数据完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                ActiveFrom.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Completed(100);
            }
        }
        /// <summary>
        /// 参数设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnDisposition_Click(object sender, System.EventArgs e)
        {
            // Opens the parameter dialog modally. The database path and version labels are set
            // only in the constructor, so this form does not refresh them when the dialog closes.
            DispositionFrm dispositionFrm = new DispositionFrm();
            dispositionFrm.ShowDialog();
        }

        /// <summary>
        /// 清理销售及出库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (MessageBox.Show("清理数据将当前所有历史记录清空，重新保存新的数据！\n确定整理数据吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    
                    // This path never changes the cursor, unlike the other maintenance actions.
                    sysManageFCD.ClearData();
                    sqlDatabase.ShrinkDB();
                    PercentComplete(100);
                    MessageBox.Show("清理数据完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Completed(100);
            }
        }

        

        /// <summary>
        /// 导出，从结构相等的MDB文件导入数据，到SQLServer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnExport_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.RestoreDirectory = true;
                ofd.Title = "选择单机版数据库";
                ofd.Filter = "单机版数据库文件(*.mdb)|*.mdb|单机版备份文件(*.bak)|*.bak";
                ofd.RestoreDirectory = true;
                // Any result other than Cancel continues with the chosen file.
                if (ofd.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string filename = ofd.FileName;
                // The file is checked by the helper before any prompt about data loss is shown.
                if (!sqlDatabase.IsAccessEffective(filename))
                {
                    ActiveFrom.Cursor = System.Windows.Forms.Cursors.Default;
                    MessageBox.Show("该文件不是系统有效数据库文件！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (MessageBox.Show("导入单机版会使当前数据全部清除；导入完毕后，系统需要重新登陆！（登陆用户名和密码为单机版）\n确定导入吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }                

                // Defaults to version 1 when the Access file has no version row.
                float DBVerIn = 1f;
                DataTable dt = SQLHelper.ExecuteDataTable(sqlDatabase.GetAccessVersionSql(filename));
                if (dt.Rows.Count>0)
                {
                    // Parses the first column of the first row with the current culture's number
                    // format; a value like "1.2" becomes 1.2.
                    DBVerIn = float.Parse(dt.Rows[0][0].ToString());
                }

                // The versions must match exactly for the warning to be skipped; any difference
                // asks the user before continuing.
                if (DBVerIn != CalmeVik.BRIMETEC.Facade.SysDispositionFCD.DBVersion)
                {
                    if (MessageBox.Show(string.Format("导入数据库版本不同(单机为V{0}多机版为V{1}，建议都升级到同一版本后再导入)，\n如果继续，某些字段可能无法正确导入！\n确定导入吗？", DBVerIn.ToString("0.00"), CalmeVik.BRIMETEC.Facade.SysDispositionFCD.DBVersion.ToString("0.00")), "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                
                Application.DoEvents();
                // Raises the command timeout used by SQLHelper before the long table copies, as
                // OptimizeSpase does with 1000.
                SQLHelper.SetTime(1800);
                string[] deleteTablesSqls = sqlDatabase.GetDeleteAccessTablesSql(filename);
                // The import runs per table: for each table index, the delete statement runs, then
                // the export statement.
                string[] exportTablesSqls = sqlDatabase.GetExportAccessTablesSql(filename);
                // The delete and export arrays are used pairwise by index, so both must list the
                // tables in the same order.
                for (int i = 0; i < deleteTablesSqls.Length; i++)
                {
                    // Each pass of this loop tries one table once; only the Retry answer repeats
                    // it.
                    while (true)
                    {
                        try
                        {
                            ActiveFrom.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                            // Progress is reported before each table. For example, table index 3
                            // of 12 reports 25.
                            Completed(i * 100 / deleteTablesSqls.Length);
                            SQLHelper.ExecuteNonQuery(CommandType.Text, deleteTablesSqls[i]);
                            SQLHelper.ExecuteNonQuery(CommandType.Text, exportTablesSqls[i]);
                        }
                        catch (System.Exception exp)
                        {
                            ActiveFrom.Cursor = System.Windows.Forms.Cursors.Default;

                            // The third space-separated token of the delete statement is shown as
                            // the table name in the error prompt.
                            string[] strArrays = deleteTablesSqls[i].Split(new Char[] { ' ' });

                            // Retry reruns both the delete and the export for the same table.
                            // Ignore moves on to the next table. Abort stops the import with the
                            // earlier tables already replaced.
                            DialogResult sresult = MessageBox.Show(exp.Message + "\n导入表[" + strArrays[2] + "]时，发生错误！是否继续导入？", "错误", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);

                            // If the delete statement has fewer than three space-separated tokens,
                            // the index above throws inside this catch, and the outer catch ends
                            // the import.
                            if (sresult == DialogResult.Ignore)
                            {
                                break;
                            }
                            else if (sresult == DialogResult.Retry)
                            {
                                continue;
                            }
                            else if (sresult == DialogResult.Abort)
                            {
                                ActiveFrom.Cursor = System.Windows.Forms.Cursors.Default;

                                Completed(100);
                                return;
                            }
                        }
                        // Reached after a successful table, or after Ignore, leaving the retry
                        // loop.
                        break;
                    }
                }

                //把数据库版本改为当前库版本
                float ver = 1f;
                // Stores the lower of the two versions. An imported 1.20 into a current 1.10 is
                // saved as 1.10, and an imported 1.00 is saved as 1.00.
                if (DBVerIn > CalmeVik.BRIMETEC.Facade.SysDispositionFCD.DBVersion)
                {
                    ver = CalmeVik.BRIMETEC.Facade.SysDispositionFCD.DBVersion;
                }
                else
                {
                    ver = DBVerIn;
                }
                // The lower version is saved as text with two decimals, e.g. "1.10".
                Facade.SysDispositionFCD.Save("DBVersion", ver.ToString("0.00"));
                // Marks the database as the networked type, then forces a restart so the login
                // uses the imported users.
                Facade.SysDispositionFCD.Save("DBType", "Computers");

                ActiveFrom.Cursor = System.Windows.Forms.Cursors.Default;
                Completed(100);
                // Clears registration, then restarts so the next login uses the imported data.
                CalmeVik.BRIMETEC.Common.DataBaseInfo.IsRegister = false;
                Application.Restart();
                Environment.Exit(0);
            }
            catch (System.Exception ex)
            {
                ActiveFrom.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Completed(100);
            }
        }
        #endregion

        /// <summary>
        /// 空间优化 (空间优化此过程原理为先备份数据，再截断数据表，最后将备份数据还原到原数据表。截断数据表不产生日志，其执行速度比Delete快)
        /// </summary>
        public void OptimizeSpase()
        {
            try
            {                
                // Cancelling returns before the cursor or the timeout is changed.
                if (MessageBox.Show("空间优化可能需要很长一段时间，优化过程中请不要随意退出优化。优化前建议备份数据！\n确定现在优化空间吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return;

                ActiveFrom.Cursor = Cursors.WaitCursor;

                #region 优化空间
                // The four arrays are used by the same index i, and the loop length comes from the
                // backup array, so all four must list the tables in the same order and be at least
                // that long.
                string[] backUpTableSqls = sqlDatabase.GetBackUpTableSql();
                string[] truncateTablesSqls = sqlDatabase.GetTruncateTableSql();
                string[] restoreTableSqls = sqlDatabase.GetRestoreTableSql();
                string[] dropTableSqls = sqlDatabase.GetDropTableSql();

                //限定命令执行时间，设置此连接的命令超时值。
                SQLHelper.SetTime(1000);
                for (int i = 0; i < backUpTableSqls.Length; i++)
                {
                    // Each table takes a band of ten percent. For example, index 2 reports 22, 23,
                    // 25, 26 and 28.
                    Completed(2 + i * 10);
                    // Dropping first removes any copy left over from an earlier run, so creating
                    // the copy does not fail.
                    CalmeVik.BRIMETEC.DBUtility.SQLHelper.ExecuteNonQuery(CommandType.Text, dropTableSqls[i]);
                    // With more than ten tables the reported numbers pass 100; for example index
                    // 10 reports 102 here.
                    Completed(3 + i * 10);
                    CalmeVik.BRIMETEC.DBUtility.SQLHelper.ExecuteNonQuery(CommandType.Text, backUpTableSqls[i]);
                    Completed(5 + i * 10);
                    // The table is truncated only after its copy exists. If a step throws, the
                    // catch stops the loop and later tables are left untouched.
                    CalmeVik.BRIMETEC.DBUtility.SQLHelper.ExecuteNonQuery(CommandType.Text, truncateTablesSqls[i]);
                    Completed(6 + i * 10);
                    CalmeVik.BRIMETEC.DBUtility.SQLHelper.ExecuteNonQuery(CommandType.Text, restoreTableSqls[i]);
                    Completed(8 + i * 10);
                    // Removes the copy once its rows are back in the original table.
                    CalmeVik.BRIMETEC.DBUtility.SQLHelper.ExecuteNonQuery(CommandType.Text, dropTableSqls[i]);
                }

                // After every table is rebuilt, the shrink releases the space freed by the
                // truncates.
                sqlDatabase.ShrinkDB();

                ActiveFrom.Cursor = Cursors.Default;
                // Final 100 after the shrink, so listeners see the end even when the last table's
                // band stopped at 98.
                Completed(100);
                MessageBox.Show("数据库优化完毕！", "完毕", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                #endregion
            }
            catch (System.Exception ex)
            {
                ActiveFrom.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failure stops the loop at the current table; any table already truncated at
                // that point keeps only what its restore step had put back.
                Completed(100);
            }
        }
    }
}
