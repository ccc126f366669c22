namespace CalmeVik.BRIMETEC.Windows.Member
{
    partial class MemberCardFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberCardFrm));
            this.tabMember = new System.Windows.Forms.TabControl();
            this.tabMemberCardPage = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dgveMemberCard = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCardCash = new System.Windows.Forms.Label();
            this.lblCardInfo = new System.Windows.Forms.Label();
            this.lblRecord = new System.Windows.Forms.Label();
            this.tabMemberFillCashPage = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dgvMemberFillCash = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblFillSum = new System.Windows.Forms.Label();
            this.lblFillTimes = new System.Windows.Forms.Label();
            this.tabMemberConsumptionPage = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.dgvMemberConsumption = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnReport = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblConsumption = new System.Windows.Forms.Label();
            this.lblFraction = new System.Windows.Forms.Label();
            this.lblConsumptionTimes = new System.Windows.Forms.Label();
            this.imlTable = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClearFunction = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpBegain = new System.Windows.Forms.DateTimePicker();
            this.chkCreateDate = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEndCash = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.txtStartCash = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEndFraction = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.txtStartFraction = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.rdoCash = new System.Windows.Forms.RadioButton();
            this.rdoFraction = new System.Windows.Forms.RadioButton();
            this.txtID = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtIdentityCard = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtName = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.btnFind = new System.Windows.Forms.Button();
            this.rdoName = new System.Windows.Forms.RadioButton();
            this.rdoIdentityCard = new System.Windows.Forms.RadioButton();
            this.rdoID = new System.Windows.Forms.RadioButton();
            this.btnReturnMoney = new System.Windows.Forms.Button();
            this.btnEffective = new System.Windows.Forms.Button();
            this.btnFill = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnLost = new System.Windows.Forms.Button();
            this.btnLogout = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmsMember = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemFill = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemLost = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemEffective = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReturnMoney = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsConsumption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuConsumExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsFill = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFillExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMember.SuspendLayout();
            this.tabMemberCardPage.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgveMemberCard)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabMemberFillCashPage.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberFillCash)).BeginInit();
            this.panel5.SuspendLayout();
            this.tabMemberConsumptionPage.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberConsumption)).BeginInit();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cmsMember.SuspendLayout();
            this.cmsConsumption.SuspendLayout();
            this.cmsFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMember
            // 
            this.tabMember.Controls.Add(this.tabMemberCardPage);
            this.tabMember.Controls.Add(this.tabMemberFillCashPage);
            this.tabMember.Controls.Add(this.tabMemberConsumptionPage);
            this.tabMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMember.Location = new System.Drawing.Point(0, 0);
            this.tabMember.Name = "tabMember";
            this.tabMember.SelectedIndex = 0;
            this.tabMember.Size = new System.Drawing.Size(1024, 266);
            this.tabMember.TabIndex = 0;
            this.tabMember.SelectedIndexChanged += new System.EventHandler(this.tabMember_SelectedIndexChanged);
            // 
            // tabMemberCardPage
            // 
            this.tabMemberCardPage.Controls.Add(this.panel4);
            this.tabMemberCardPage.Controls.Add(this.panel3);
            this.tabMemberCardPage.Location = new System.Drawing.Point(4, 22);
            this.tabMemberCardPage.Name = "tabMemberCardPage";
            this.tabMemberCardPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMemberCardPage.Size = new System.Drawing.Size(1016, 240);
            this.tabMemberCardPage.TabIndex = 0;
            this.tabMemberCardPage.Text = "诊疗卡";
            this.tabMemberCardPage.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dgveMemberCard);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1010, 189);
            this.panel4.TabIndex = 2;
            // 
            // dgveMemberCard
            // 
            this.dgveMemberCard.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Green;
            this.dgveMemberCard.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgveMemberCard.BackgroundColor = System.Drawing.Color.White;
            this.dgveMemberCard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgveMemberCard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgveMemberCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgveMemberCard.Location = new System.Drawing.Point(0, 0);
            this.dgveMemberCard.MultiSelect = false;
            this.dgveMemberCard.Name = "dgveMemberCard";
            this.dgveMemberCard.ReadOnly = true;
            this.dgveMemberCard.RowTemplate.Height = 23;
            this.dgveMemberCard.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgveMemberCard.Size = new System.Drawing.Size(1010, 189);
            this.dgveMemberCard.TabIndex = 0;
            this.dgveMemberCard.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgveMemberCard_CellClick);
            this.dgveMemberCard.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgveMemberCard_CellDoubleClick);
            this.dgveMemberCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgveMemberCard_KeyDown);
            this.dgveMemberCard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgveMemberCard_MouseDown);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.lblCardCash);
            this.panel3.Controls.Add(this.lblCardInfo);
            this.panel3.Controls.Add(this.lblRecord);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 192);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1010, 45);
            this.panel3.TabIndex = 1;
            // 
            // lblCardCash
            // 
            this.lblCardCash.AutoSize = true;
            this.lblCardCash.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCardCash.ForeColor = System.Drawing.Color.Navy;
            this.lblCardCash.Location = new System.Drawing.Point(188, 15);
            this.lblCardCash.Name = "lblCardCash";
            this.lblCardCash.Size = new System.Drawing.Size(31, 12);
            this.lblCardCash.TabIndex = 3;
            this.lblCardCash.Text = "金额";
            // 
            // lblCardInfo
            // 
            this.lblCardInfo.AutoSize = true;
            this.lblCardInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCardInfo.ForeColor = System.Drawing.Color.Navy;
            this.lblCardInfo.Location = new System.Drawing.Point(349, 15);
            this.lblCardInfo.Name = "lblCardInfo";
            this.lblCardInfo.Size = new System.Drawing.Size(31, 12);
            this.lblCardInfo.TabIndex = 1;
            this.lblCardInfo.Text = "状态";
            // 
            // lblRecord
            // 
            this.lblRecord.AutoSize = true;
            this.lblRecord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecord.ForeColor = System.Drawing.Color.Navy;
            this.lblRecord.Location = new System.Drawing.Point(44, 15);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(57, 12);
            this.lblRecord.TabIndex = 0;
            this.lblRecord.Text = "诊疗卡数";
            // 
            // tabMemberFillCashPage
            // 
            this.tabMemberFillCashPage.Controls.Add(this.panel6);
            this.tabMemberFillCashPage.Controls.Add(this.panel5);
            this.tabMemberFillCashPage.Location = new System.Drawing.Point(4, 22);
            this.tabMemberFillCashPage.Name = "tabMemberFillCashPage";
            this.tabMemberFillCashPage.Size = new System.Drawing.Size(1016, 240);
            this.tabMemberFillCashPage.TabIndex = 2;
            this.tabMemberFillCashPage.Text = "充值记录";
            this.tabMemberFillCashPage.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dgvMemberFillCash);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(803, 196);
            this.panel6.TabIndex = 2;
            // 
            // dgvMemberFillCash
            // 
            this.dgvMemberFillCash.AllowUserToAddRows = false;
            this.dgvMemberFillCash.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Green;
            this.dgvMemberFillCash.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMemberFillCash.BackgroundColor = System.Drawing.Color.White;
            this.dgvMemberFillCash.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMemberFillCash.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMemberFillCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMemberFillCash.Location = new System.Drawing.Point(0, 0);
            this.dgvMemberFillCash.MultiSelect = false;
            this.dgvMemberFillCash.Name = "dgvMemberFillCash";
            this.dgvMemberFillCash.ReadOnly = true;
            this.dgvMemberFillCash.RowTemplate.Height = 23;
            this.dgvMemberFillCash.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMemberFillCash.Size = new System.Drawing.Size(803, 196);
            this.dgvMemberFillCash.TabIndex = 0;
            this.dgvMemberFillCash.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvMemberFillCash_MouseDown);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.lblFillSum);
            this.panel5.Controls.Add(this.lblFillTimes);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 196);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(803, 45);
            this.panel5.TabIndex = 1;
            // 
            // lblFillSum
            // 
            this.lblFillSum.AutoSize = true;
            this.lblFillSum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFillSum.ForeColor = System.Drawing.Color.Navy;
            this.lblFillSum.Location = new System.Drawing.Point(240, 17);
            this.lblFillSum.Name = "lblFillSum";
            this.lblFillSum.Size = new System.Drawing.Size(57, 12);
            this.lblFillSum.TabIndex = 1;
            this.lblFillSum.Text = "充值总额";
            // 
            // lblFillTimes
            // 
            this.lblFillTimes.AutoSize = true;
            this.lblFillTimes.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFillTimes.ForeColor = System.Drawing.Color.Navy;
            this.lblFillTimes.Location = new System.Drawing.Point(59, 17);
            this.lblFillTimes.Name = "lblFillTimes";
            this.lblFillTimes.Size = new System.Drawing.Size(57, 12);
            this.lblFillTimes.TabIndex = 0;
            this.lblFillTimes.Text = "充值次数";
            // 
            // tabMemberConsumptionPage
            // 
            this.tabMemberConsumptionPage.Controls.Add(this.panel10);
            this.tabMemberConsumptionPage.Controls.Add(this.panel8);
            this.tabMemberConsumptionPage.Controls.Add(this.panel7);
            this.tabMemberConsumptionPage.Location = new System.Drawing.Point(4, 22);
            this.tabMemberConsumptionPage.Name = "tabMemberConsumptionPage";
            this.tabMemberConsumptionPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMemberConsumptionPage.Size = new System.Drawing.Size(1016, 240);
            this.tabMemberConsumptionPage.TabIndex = 1;
            this.tabMemberConsumptionPage.Text = "消费记录";
            this.tabMemberConsumptionPage.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.dgvMemberConsumption);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 74);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(797, 119);
            this.panel10.TabIndex = 3;
            // 
            // dgvMemberConsumption
            // 
            this.dgvMemberConsumption.AllowUserToAddRows = false;
            this.dgvMemberConsumption.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Green;
            this.dgvMemberConsumption.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMemberConsumption.BackgroundColor = System.Drawing.Color.White;
            this.dgvMemberConsumption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMemberConsumption.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMemberConsumption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMemberConsumption.Location = new System.Drawing.Point(0, 0);
            this.dgvMemberConsumption.MultiSelect = false;
            this.dgvMemberConsumption.Name = "dgvMemberConsumption";
            this.dgvMemberConsumption.ReadOnly = true;
            this.dgvMemberConsumption.RowTemplate.Height = 23;
            this.dgvMemberConsumption.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMemberConsumption.Size = new System.Drawing.Size(797, 119);
            this.dgvMemberConsumption.TabIndex = 0;
            this.dgvMemberConsumption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvMemberConsumption_MouseDown);
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel8.Controls.Add(this.btnReport);
            this.panel8.Controls.Add(this.label3);
            this.panel8.Controls.Add(this.lblName);
            this.panel8.Controls.Add(this.label2);
            this.panel8.Controls.Add(this.btnSearch);
            this.panel8.Controls.Add(this.label4);
            this.panel8.Controls.Add(this.dtpEnd);
            this.panel8.Controls.Add(this.dtpStart);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(797, 71);
            this.panel8.TabIndex = 2;
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(590, 35);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(75, 23);
            this.btnReport.TabIndex = 40;
            this.btnReport.Text = "报表";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(224, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 39;
            this.label3.Text = "至";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.Color.Navy;
            this.lblName.Location = new System.Drawing.Point(82, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(120, 23);
            this.lblName.TabIndex = 38;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(14, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 12);
            this.label2.TabIndex = 33;
            this.label2.Text = "姓   名";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(505, 35);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 37;
            this.btnSearch.Text = "统计";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 34;
            this.label4.Text = "消费日期";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(259, 37);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(125, 21);
            this.dtpEnd.TabIndex = 36;
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(85, 37);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(117, 21);
            this.dtpStart.TabIndex = 35;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel7.Controls.Add(this.lblConsumption);
            this.panel7.Controls.Add(this.lblFraction);
            this.panel7.Controls.Add(this.lblConsumptionTimes);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(3, 193);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(797, 45);
            this.panel7.TabIndex = 1;
            // 
            // lblConsumption
            // 
            this.lblConsumption.AutoSize = true;
            this.lblConsumption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConsumption.ForeColor = System.Drawing.Color.Navy;
            this.lblConsumption.Location = new System.Drawing.Point(476, 20);
            this.lblConsumption.Name = "lblConsumption";
            this.lblConsumption.Size = new System.Drawing.Size(57, 12);
            this.lblConsumption.TabIndex = 2;
            this.lblConsumption.Text = "消费总额";
            // 
            // lblFraction
            // 
            this.lblFraction.AutoSize = true;
            this.lblFraction.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFraction.ForeColor = System.Drawing.Color.Navy;
            this.lblFraction.Location = new System.Drawing.Point(271, 20);
            this.lblFraction.Name = "lblFraction";
            this.lblFraction.Size = new System.Drawing.Size(44, 12);
            this.lblFraction.TabIndex = 1;
            this.lblFraction.Text = "总积分";
            // 
            // lblConsumptionTimes
            // 
            this.lblConsumptionTimes.AutoSize = true;
            this.lblConsumptionTimes.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConsumptionTimes.ForeColor = System.Drawing.Color.Navy;
            this.lblConsumptionTimes.Location = new System.Drawing.Point(59, 20);
            this.lblConsumptionTimes.Name = "lblConsumptionTimes";
            this.lblConsumptionTimes.Size = new System.Drawing.Size(57, 12);
            this.lblConsumptionTimes.TabIndex = 0;
            this.lblConsumptionTimes.Text = "消费次数";
            // 
            // imlTable
            // 
            this.imlTable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTable.ImageStream")));
            this.imlTable.TransparentColor = System.Drawing.Color.Transparent;
            this.imlTable.Images.SetKeyName(0, "User-Password.ico");
            this.imlTable.Images.SetKeyName(1, "User-Delete.ico");
            this.imlTable.Images.SetKeyName(2, "User-New.ico");
            this.imlTable.Images.SetKeyName(3, "User-Options.ico");
            this.imlTable.Images.SetKeyName(4, "User-Add.ico");
            this.imlTable.Images.SetKeyName(5, "returnMoney.ico");
            this.imlTable.Images.SetKeyName(6, "Number_010.png");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClearFunction);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.btnReturnMoney);
            this.panel1.Controls.Add(this.btnEffective);
            this.panel1.Controls.Add(this.btnFill);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.btnLost);
            this.panel1.Controls.Add(this.btnLogout);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1028, 148);
            this.panel1.TabIndex = 15;
            // 
            // btnClearFunction
            // 
            this.btnClearFunction.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClearFunction.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClearFunction.ImageIndex = 6;
            this.btnClearFunction.ImageList = this.imlTable;
            this.btnClearFunction.Location = new System.Drawing.Point(370, 3);
            this.btnClearFunction.Name = "btnClearFunction";
            this.btnClearFunction.Size = new System.Drawing.Size(62, 44);
            this.btnClearFunction.TabIndex = 28;
            this.btnClearFunction.Text = "积分清零";
            this.btnClearFunction.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClearFunction.UseVisualStyleBackColor = true;
            this.btnClearFunction.Click += new System.EventHandler(this.btnClearFunction_Click);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel9.Controls.Add(this.dtpEndDate);
            this.panel9.Controls.Add(this.label6);
            this.panel9.Controls.Add(this.dtpBegain);
            this.panel9.Controls.Add(this.chkCreateDate);
            this.panel9.Controls.Add(this.label5);
            this.panel9.Controls.Add(this.txtEndCash);
            this.panel9.Controls.Add(this.txtStartCash);
            this.panel9.Controls.Add(this.label1);
            this.panel9.Controls.Add(this.txtEndFraction);
            this.panel9.Controls.Add(this.txtStartFraction);
            this.panel9.Controls.Add(this.rdoCash);
            this.panel9.Controls.Add(this.rdoFraction);
            this.panel9.Controls.Add(this.txtID);
            this.panel9.Controls.Add(this.txtIdentityCard);
            this.panel9.Controls.Add(this.txtName);
            this.panel9.Controls.Add(this.btnFind);
            this.panel9.Controls.Add(this.rdoName);
            this.panel9.Controls.Add(this.rdoIdentityCard);
            this.panel9.Controls.Add(this.rdoID);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 59);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1028, 89);
            this.panel9.TabIndex = 26;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(711, 52);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(108, 21);
            this.dtpEndDate.TabIndex = 44;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(691, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 43;
            this.label6.Text = "到";
            // 
            // dtpBegain
            // 
            this.dtpBegain.Location = new System.Drawing.Point(577, 52);
            this.dtpBegain.Name = "dtpBegain";
            this.dtpBegain.Size = new System.Drawing.Size(108, 21);
            this.dtpBegain.TabIndex = 42;
            // 
            // chkCreateDate
            // 
            this.chkCreateDate.AutoSize = true;
            this.chkCreateDate.Checked = true;
            this.chkCreateDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreateDate.Location = new System.Drawing.Point(506, 55);
            this.chkCreateDate.Name = "chkCreateDate";
            this.chkCreateDate.Size = new System.Drawing.Size(72, 16);
            this.chkCreateDate.TabIndex = 41;
            this.chkCreateDate.Text = "申请时间";
            this.chkCreateDate.UseVisualStyleBackColor = true;
            this.chkCreateDate.CheckedChanged += new System.EventHandler(this.chkCreateDate_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(419, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 40;
            this.label5.Text = "至";
            // 
            // txtEndCash
            // 
            this.txtEndCash.DecimalLength = 2;
            this.txtEndCash.Enabled = false;
            this.txtEndCash.FoucDownContrl = null;
            this.txtEndCash.FoucEnterContrl = null;
            this.txtEndCash.FoucLeftContrl = null;
            this.txtEndCash.FoucRightContrl = null;
            this.txtEndCash.FoucUpContrl = null;
            this.txtEndCash.Location = new System.Drawing.Point(446, 50);
            this.txtEndCash.Name = "txtEndCash";
            this.txtEndCash.Size = new System.Drawing.Size(52, 21);
            this.txtEndCash.TabIndex = 39;
            this.txtEndCash.Text = "0.00";
            // 
            // txtStartCash
            // 
            this.txtStartCash.DecimalLength = 2;
            this.txtStartCash.Enabled = false;
            this.txtStartCash.FoucDownContrl = null;
            this.txtStartCash.FoucEnterContrl = null;
            this.txtStartCash.FoucLeftContrl = null;
            this.txtStartCash.FoucRightContrl = null;
            this.txtStartCash.FoucUpContrl = null;
            this.txtStartCash.IsPositiveNumber = false;
            this.txtStartCash.Location = new System.Drawing.Point(351, 50);
            this.txtStartCash.Name = "txtStartCash";
            this.txtStartCash.Size = new System.Drawing.Size(54, 21);
            this.txtStartCash.TabIndex = 38;
            this.txtStartCash.Text = "0.00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(164, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 37;
            this.label1.Text = "至";
            // 
            // txtEndFraction
            // 
            this.txtEndFraction.Enabled = false;
            this.txtEndFraction.FoucDownContrl = null;
            this.txtEndFraction.FoucEnterContrl = null;
            this.txtEndFraction.FoucLeftContrl = null;
            this.txtEndFraction.FoucRightContrl = null;
            this.txtEndFraction.FoucUpContrl = null;
            this.txtEndFraction.Location = new System.Drawing.Point(188, 50);
            this.txtEndFraction.Name = "txtEndFraction";
            this.txtEndFraction.Size = new System.Drawing.Size(78, 21);
            this.txtEndFraction.TabIndex = 36;
            // 
            // txtStartFraction
            // 
            this.txtStartFraction.Enabled = false;
            this.txtStartFraction.FoucDownContrl = null;
            this.txtStartFraction.FoucEnterContrl = null;
            this.txtStartFraction.FoucLeftContrl = null;
            this.txtStartFraction.FoucRightContrl = null;
            this.txtStartFraction.FoucUpContrl = null;
            this.txtStartFraction.Location = new System.Drawing.Point(79, 50);
            this.txtStartFraction.Name = "txtStartFraction";
            this.txtStartFraction.Size = new System.Drawing.Size(78, 21);
            this.txtStartFraction.TabIndex = 35;
            // 
            // rdoCash
            // 
            this.rdoCash.AutoSize = true;
            this.rdoCash.Location = new System.Drawing.Point(298, 55);
            this.rdoCash.Name = "rdoCash";
            this.rdoCash.Size = new System.Drawing.Size(47, 16);
            this.rdoCash.TabIndex = 34;
            this.rdoCash.TabStop = true;
            this.rdoCash.Text = "余额";
            this.rdoCash.UseVisualStyleBackColor = true;
            this.rdoCash.CheckedChanged += new System.EventHandler(this.rdoCash_CheckedChanged);
            // 
            // rdoFraction
            // 
            this.rdoFraction.AutoSize = true;
            this.rdoFraction.Location = new System.Drawing.Point(25, 53);
            this.rdoFraction.Name = "rdoFraction";
            this.rdoFraction.Size = new System.Drawing.Size(47, 16);
            this.rdoFraction.TabIndex = 33;
            this.rdoFraction.TabStop = true;
            this.rdoFraction.Text = "积分";
            this.rdoFraction.UseVisualStyleBackColor = true;
            this.rdoFraction.CheckedChanged += new System.EventHandler(this.rdoFraction_CheckedChanged);
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.FoucDownContrl = null;
            this.txtID.FoucEnterContrl = null;
            this.txtID.FoucLeftContrl = null;
            this.txtID.FoucRightContrl = null;
            this.txtID.FoucUpContrl = null;
            this.txtID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtID.Location = new System.Drawing.Point(78, 19);
            this.txtID.MaxLength = 20;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(133, 21);
            this.txtID.TabIndex = 15;
            this.txtID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            // 
            // txtIdentityCard
            // 
            this.txtIdentityCard.Enabled = false;
            this.txtIdentityCard.FoucDownContrl = null;
            this.txtIdentityCard.FoucEnterContrl = null;
            this.txtIdentityCard.FoucLeftContrl = null;
            this.txtIdentityCard.FoucRightContrl = null;
            this.txtIdentityCard.FoucUpContrl = null;
            this.txtIdentityCard.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIdentityCard.Location = new System.Drawing.Point(304, 19);
            this.txtIdentityCard.MaxLength = 18;
            this.txtIdentityCard.Name = "txtIdentityCard";
            this.txtIdentityCard.Size = new System.Drawing.Size(125, 21);
            this.txtIdentityCard.TabIndex = 18;
            this.txtIdentityCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIdentityCard_KeyDown);
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.FoucDownContrl = null;
            this.txtName.FoucEnterContrl = null;
            this.txtName.FoucLeftContrl = null;
            this.txtName.FoucRightContrl = null;
            this.txtName.FoucUpContrl = null;
            this.txtName.Location = new System.Drawing.Point(489, 17);
            this.txtName.MaxLength = 10;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 21);
            this.txtName.TabIndex = 24;
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyDown);
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(759, 16);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 19;
            this.btnFind.Text = "查找";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // rdoName
            // 
            this.rdoName.AutoSize = true;
            this.rdoName.Location = new System.Drawing.Point(436, 22);
            this.rdoName.Name = "rdoName";
            this.rdoName.Size = new System.Drawing.Size(47, 16);
            this.rdoName.TabIndex = 23;
            this.rdoName.TabStop = true;
            this.rdoName.Text = "姓名";
            this.rdoName.UseVisualStyleBackColor = true;
            this.rdoName.CheckedChanged += new System.EventHandler(this.rdoName_CheckedChanged);
            // 
            // rdoIdentityCard
            // 
            this.rdoIdentityCard.AutoSize = true;
            this.rdoIdentityCard.Location = new System.Drawing.Point(227, 24);
            this.rdoIdentityCard.Name = "rdoIdentityCard";
            this.rdoIdentityCard.Size = new System.Drawing.Size(71, 16);
            this.rdoIdentityCard.TabIndex = 21;
            this.rdoIdentityCard.TabStop = true;
            this.rdoIdentityCard.Text = "身份证号";
            this.rdoIdentityCard.UseVisualStyleBackColor = true;
            this.rdoIdentityCard.CheckedChanged += new System.EventHandler(this.rdoIdentityCard_CheckedChanged);
            // 
            // rdoID
            // 
            this.rdoID.AutoSize = true;
            this.rdoID.Location = new System.Drawing.Point(25, 23);
            this.rdoID.Name = "rdoID";
            this.rdoID.Size = new System.Drawing.Size(47, 16);
            this.rdoID.TabIndex = 22;
            this.rdoID.TabStop = true;
            this.rdoID.Text = "卡号";
            this.rdoID.UseVisualStyleBackColor = true;
            this.rdoID.CheckedChanged += new System.EventHandler(this.rdoID_CheckedChanged);
            // 
            // btnReturnMoney
            // 
            this.btnReturnMoney.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReturnMoney.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReturnMoney.ImageIndex = 5;
            this.btnReturnMoney.ImageList = this.imlTable;
            this.btnReturnMoney.Location = new System.Drawing.Point(303, 3);
            this.btnReturnMoney.Name = "btnReturnMoney";
            this.btnReturnMoney.Size = new System.Drawing.Size(62, 44);
            this.btnReturnMoney.TabIndex = 25;
            this.btnReturnMoney.Text = "积分返利";
            this.btnReturnMoney.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReturnMoney.UseVisualStyleBackColor = true;
            this.btnReturnMoney.Click += new System.EventHandler(this.btnReturnMoney_Click);
            // 
            // btnEffective
            // 
            this.btnEffective.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEffective.ImageIndex = 3;
            this.btnEffective.ImageList = this.imlTable;
            this.btnEffective.Location = new System.Drawing.Point(180, 3);
            this.btnEffective.Name = "btnEffective";
            this.btnEffective.Size = new System.Drawing.Size(50, 44);
            this.btnEffective.TabIndex = 20;
            this.btnEffective.Text = "启用";
            this.btnEffective.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEffective.UseVisualStyleBackColor = true;
            this.btnEffective.Click += new System.EventHandler(this.btnEffective_Click);
            // 
            // btnFill
            // 
            this.btnFill.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFill.ImageIndex = 4;
            this.btnFill.ImageList = this.imlTable;
            this.btnFill.Location = new System.Drawing.Point(68, 3);
            this.btnFill.Name = "btnFill";
            this.btnFill.Size = new System.Drawing.Size(50, 44);
            this.btnFill.TabIndex = 11;
            this.btnFill.Text = "充值";
            this.btnFill.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFill.UseVisualStyleBackColor = true;
            this.btnFill.Click += new System.EventHandler(this.btnFill_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLogin.ImageIndex = 2;
            this.btnLogin.ImageList = this.imlTable;
            this.btnLogin.Location = new System.Drawing.Point(12, 3);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(50, 44);
            this.btnLogin.TabIndex = 14;
            this.btnLogin.Text = "申请";
            this.btnLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnLost
            // 
            this.btnLost.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLost.ImageIndex = 0;
            this.btnLost.ImageList = this.imlTable;
            this.btnLost.Location = new System.Drawing.Point(124, 3);
            this.btnLost.Name = "btnLost";
            this.btnLost.Size = new System.Drawing.Size(50, 44);
            this.btnLost.TabIndex = 12;
            this.btnLost.Text = "挂失";
            this.btnLost.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLost.UseVisualStyleBackColor = true;
            this.btnLost.Click += new System.EventHandler(this.btnLost_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLogout.ImageIndex = 1;
            this.btnLogout.ImageList = this.imlTable;
            this.btnLogout.Location = new System.Drawing.Point(236, 3);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(50, 44);
            this.btnLogout.TabIndex = 13;
            this.btnLogout.Text = "注销";
            this.btnLogout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.tabMember);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 148);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1028, 270);
            this.panel2.TabIndex = 16;
            // 
            // cmsMember
            // 
            this.cmsMember.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemLogin,
            this.mnuItemFill,
            this.mnuItemLost,
            this.mnuItemEffective,
            this.mnuItemLogout,
            this.mnuReturnMoney,
            this.toolStripMenuItem4,
            this.mnuItemEdit,
            this.mnuItemDelete,
            this.toolStripMenuItem2,
            this.mnuExcel,
            this.toolStripMenuItem1,
            this.mnuItemRefresh});
            this.cmsMember.Name = "cmsMember";
            this.cmsMember.Size = new System.Drawing.Size(137, 242);
            // 
            // mnuItemLogin
            // 
            this.mnuItemLogin.Name = "mnuItemLogin";
            this.mnuItemLogin.Size = new System.Drawing.Size(136, 22);
            this.mnuItemLogin.Text = "申请";
            this.mnuItemLogin.Click += new System.EventHandler(this.mnuItemLogin_Click);
            // 
            // mnuItemFill
            // 
            this.mnuItemFill.Name = "mnuItemFill";
            this.mnuItemFill.Size = new System.Drawing.Size(136, 22);
            this.mnuItemFill.Text = "充值";
            this.mnuItemFill.Click += new System.EventHandler(this.mnuItemFill_Click);
            // 
            // mnuItemLost
            // 
            this.mnuItemLost.Name = "mnuItemLost";
            this.mnuItemLost.Size = new System.Drawing.Size(136, 22);
            this.mnuItemLost.Text = "挂失";
            this.mnuItemLost.Click += new System.EventHandler(this.mnuItemLost_Click);
            // 
            // mnuItemEffective
            // 
            this.mnuItemEffective.Name = "mnuItemEffective";
            this.mnuItemEffective.Size = new System.Drawing.Size(136, 22);
            this.mnuItemEffective.Text = "启用";
            this.mnuItemEffective.Click += new System.EventHandler(this.mnuItemEffective_Click);
            // 
            // mnuItemLogout
            // 
            this.mnuItemLogout.Name = "mnuItemLogout";
            this.mnuItemLogout.Size = new System.Drawing.Size(136, 22);
            this.mnuItemLogout.Text = "注销";
            this.mnuItemLogout.Click += new System.EventHandler(this.mnuItemLogout_Click);
            // 
            // mnuReturnMoney
            // 
            this.mnuReturnMoney.Name = "mnuReturnMoney";
            this.mnuReturnMoney.Size = new System.Drawing.Size(136, 22);
            this.mnuReturnMoney.Text = "积分返利";
            this.mnuReturnMoney.Click += new System.EventHandler(this.mnuReturnMoney_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuItemEdit
            // 
            this.mnuItemEdit.Image = global::CalmeVik.BRIMETEC.Windows.Member.Properties.Resources.FORMATED;
            this.mnuItemEdit.Name = "mnuItemEdit";
            this.mnuItemEdit.Size = new System.Drawing.Size(136, 22);
            this.mnuItemEdit.Text = "修改";
            this.mnuItemEdit.Click += new System.EventHandler(this.mnuItemEdit_Click);
            // 
            // mnuItemDelete
            // 
            this.mnuItemDelete.Image = global::CalmeVik.BRIMETEC.Windows.Member.Properties.Resources.Delete1;
            this.mnuItemDelete.Name = "mnuItemDelete";
            this.mnuItemDelete.Size = new System.Drawing.Size(136, 22);
            this.mnuItemDelete.Text = "删除";
            this.mnuItemDelete.Click += new System.EventHandler(this.mnuItemDelete_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuExcel
            // 
            this.mnuExcel.Image = global::CalmeVik.BRIMETEC.Windows.Member.Properties.Resources._02586;
            this.mnuExcel.Name = "mnuExcel";
            this.mnuExcel.Size = new System.Drawing.Size(136, 22);
            this.mnuExcel.Text = "导出到Excel";
            this.mnuExcel.Click += new System.EventHandler(this.mnuExcel_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuItemRefresh
            // 
            this.mnuItemRefresh.Image = global::CalmeVik.BRIMETEC.Windows.Member.Properties.Resources.refresh;
            this.mnuItemRefresh.Name = "mnuItemRefresh";
            this.mnuItemRefresh.Size = new System.Drawing.Size(136, 22);
            this.mnuItemRefresh.Text = "刷新";
            this.mnuItemRefresh.Click += new System.EventHandler(this.mnuItemRefresh_Click);
            // 
            // cmsConsumption
            // 
            this.cmsConsumption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemDetail,
            this.toolStripMenuItem3,
            this.mnuConsumExcel});
            this.cmsConsumption.Name = "cmsConsumption";
            this.cmsConsumption.Size = new System.Drawing.Size(137, 54);
            // 
            // mnuItemDetail
            // 
            this.mnuItemDetail.Name = "mnuItemDetail";
            this.mnuItemDetail.Size = new System.Drawing.Size(136, 22);
            this.mnuItemDetail.Text = "消费清单";
            this.mnuItemDetail.Click += new System.EventHandler(this.mnuItemDetail_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(133, 6);
            // 
            // mnuConsumExcel
            // 
            this.mnuConsumExcel.Image = global::CalmeVik.BRIMETEC.Windows.Member.Properties.Resources._02586;
            this.mnuConsumExcel.Name = "mnuConsumExcel";
            this.mnuConsumExcel.Size = new System.Drawing.Size(136, 22);
            this.mnuConsumExcel.Text = "导出到Excel";
            this.mnuConsumExcel.Click += new System.EventHandler(this.mnuConsumExcel_Click);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Column3";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Column4";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Column5";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Column6";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // cmsFill
            // 
            this.cmsFill.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFillExcel});
            this.cmsFill.Name = "cmsFill";
            this.cmsFill.Size = new System.Drawing.Size(137, 26);
            // 
            // mnuFillExcel
            // 
            this.mnuFillExcel.Image = global::CalmeVik.BRIMETEC.Windows.Member.Properties.Resources._02586;
            this.mnuFillExcel.Name = "mnuFillExcel";
            this.mnuFillExcel.Size = new System.Drawing.Size(136, 22);
            this.mnuFillExcel.Text = "导出到Excel";
            this.mnuFillExcel.Click += new System.EventHandler(this.mnuFillExcel_Click);
            // 
            // MemberCardFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 418);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MemberCardFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "诊疗卡";
            this.Load += new System.EventHandler(this.MemberCardFrm_Load);
            this.tabMember.ResumeLayout(false);
            this.tabMemberCardPage.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgveMemberCard)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabMemberFillCashPage.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberFillCash)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabMemberConsumptionPage.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberConsumption)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.cmsMember.ResumeLayout(false);
            this.cmsConsumption.ResumeLayout(false);
            this.cmsFill.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabMember;
        private System.Windows.Forms.TabPage tabMemberCardPage;
        private System.Windows.Forms.TabPage tabMemberConsumptionPage;
        private System.Windows.Forms.TabPage tabMemberFillCashPage;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.ImageList imlTable;
        private System.Windows.Forms.Button btnLogout;
        private System.Windows.Forms.Button btnLost;
        private System.Windows.Forms.Button btnFill;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtIdentityCard;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnEffective;
        private System.Windows.Forms.RadioButton rdoName;
        private System.Windows.Forms.RadioButton rdoID;
        private System.Windows.Forms.RadioButton rdoIdentityCard;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtName;
        private System.Windows.Forms.ContextMenuStrip cmsMember;
        private System.Windows.Forms.ToolStripMenuItem mnuItemLogin;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFill;
        private System.Windows.Forms.ToolStripMenuItem mnuItemLost;
        private System.Windows.Forms.ToolStripMenuItem mnuItemEffective;
        private System.Windows.Forms.ToolStripMenuItem mnuItemLogout;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuItemRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuItemDelete;
        private System.Windows.Forms.ContextMenuStrip cmsConsumption;
        private System.Windows.Forms.ToolStripMenuItem mnuItemDetail;
        private System.Windows.Forms.Button btnReturnMoney;
        private System.Windows.Forms.ToolStripMenuItem mnuReturnMoney;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblRecord;
        private System.Windows.Forms.Label lblCardInfo;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblFillSum;
        private System.Windows.Forms.Label lblFillTimes;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblConsumption;
        private System.Windows.Forms.Label lblFraction;
        private System.Windows.Forms.Label lblConsumptionTimes;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgveMemberCard;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuExcel;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgvMemberConsumption;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuConsumExcel;
        private System.Windows.Forms.ContextMenuStrip cmsFill;
        private System.Windows.Forms.ToolStripMenuItem mnuFillExcel;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgvMemberFillCash;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblCardCash;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label5;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtEndCash;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtStartCash;
        private System.Windows.Forms.Label label1;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtEndFraction;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtStartFraction;
        private System.Windows.Forms.RadioButton rdoCash;
        private System.Windows.Forms.RadioButton rdoFraction;
        private System.Windows.Forms.Button btnClearFunction;
        private System.Windows.Forms.CheckBox chkCreateDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpBegain;
    }
}
