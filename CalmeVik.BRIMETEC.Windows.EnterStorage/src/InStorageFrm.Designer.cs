namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    partial class InStorageFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InStorageFrm));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlOrder = new System.Windows.Forms.Panel();
            this.pnlCreateDB = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboSupplyFactory = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.cboInStorageType = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.dtpVoucherDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnInStorageFind = new System.Windows.Forms.Button();
            this.btnInStorageOder = new System.Windows.Forms.Button();
            this.btnEditOrder = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.lblList = new System.Windows.Forms.Label();
            this.btnDictionary = new System.Windows.Forms.Button();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.rdoInStorage = new System.Windows.Forms.RadioButton();
            this.rdoAppendInStorage = new System.Windows.Forms.RadioButton();
            this.rdoDictionary = new System.Windows.Forms.RadioButton();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.lblChsCode = new System.Windows.Forms.Label();
            this.txtChsCode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpInStorage = new System.Windows.Forms.DateTimePicker();
            this.chkNewDataBase = new System.Windows.Forms.CheckBox();
            this.btnLoadInPlan = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnInStorage = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnInExcel = new System.Windows.Forms.Button();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.tbcMedicine = new System.Windows.Forms.TabControl();
            this.tabMdcPage = new System.Windows.Forms.TabPage();
            this.spcMdc = new System.Windows.Forms.SplitContainer();
            this.tvwMedicine = new System.Windows.Forms.TreeView();
            this.dgveInStorage = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.tabChsMdcPage = new System.Windows.Forms.TabPage();
            this.spcMdcChs = new System.Windows.Forms.SplitContainer();
            this.tvwChsMedicine = new System.Windows.Forms.TreeView();
            this.dgveInChsStorage = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblSum = new System.Windows.Forms.Label();
            this.lblIsIn = new System.Windows.Forms.Label();
            this.cmsInStorage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemInStorage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.spcMdc)).BeginInit();
            this.spcMdc.Panel1.SuspendLayout();
            this.spcMdc.Panel2.SuspendLayout();
            this.spcMdc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMdcChs)).BeginInit();
            this.spcMdcChs.Panel1.SuspendLayout();
            this.spcMdcChs.Panel2.SuspendLayout();
            this.spcMdcChs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgveInStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgveInChsStorage)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlOrder.SuspendLayout();
            this.pnlCreateDB.SuspendLayout();
            this.pnlTool.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.tbcMedicine.SuspendLayout();
            this.tabMdcPage.SuspendLayout();
            this.tabChsMdcPage.SuspendLayout();
            this.cmsInStorage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlCreateDB);
            this.pnlTop.Controls.Add(this.pnlOrder);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Size = new System.Drawing.Size(1000, 64);
            this.pnlTop.Name = "pnlTop";
            // 
            // pnlOrder
            // 
            this.pnlOrder.Controls.Add(this.btnReport);
            this.pnlOrder.Controls.Add(this.btnCancel);
            this.pnlOrder.Controls.Add(this.btnEditOrder);
            this.pnlOrder.Controls.Add(this.btnInStorageOder);
            this.pnlOrder.Controls.Add(this.btnInStorageFind);
            this.pnlOrder.Controls.Add(this.btnLast);
            this.pnlOrder.Controls.Add(this.btnNext);
            this.pnlOrder.Controls.Add(this.btnPrevious);
            this.pnlOrder.Controls.Add(this.btnFirst);
            this.pnlOrder.Controls.Add(this.txtMemo);
            this.pnlOrder.Controls.Add(this.label7);
            this.pnlOrder.Controls.Add(this.txtUser);
            this.pnlOrder.Controls.Add(this.label6);
            this.pnlOrder.Controls.Add(this.dtpVoucherDate);
            this.pnlOrder.Controls.Add(this.label5);
            this.pnlOrder.Controls.Add(this.cboInStorageType);
            this.pnlOrder.Controls.Add(this.label4);
            this.pnlOrder.Controls.Add(this.cboSupplyFactory);
            this.pnlOrder.Controls.Add(this.label3);
            this.pnlOrder.Controls.Add(this.txtNo);
            this.pnlOrder.Controls.Add(this.label2);
            this.pnlOrder.Controls.Add(this.txtId);
            this.pnlOrder.Controls.Add(this.label1);
            this.pnlOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrder.Name = "pnlOrder";
            // 
            // pnlCreateDB
            // 
            this.pnlCreateDB.Controls.Add(this.btnDictionary);
            this.pnlCreateDB.Controls.Add(this.lblList);
            this.pnlCreateDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCreateDB.Visible = false;
            this.pnlCreateDB.Name = "pnlCreateDB";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Text = "入库单号";
            this.label1.Name = "label1";
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(66, 5);
            this.txtId.Size = new System.Drawing.Size(120, 21);
            this.txtId.ReadOnly = true;
            this.txtId.Name = "txtId";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(196, 9);
            this.label2.Text = "发票单号";
            this.label2.Name = "label2";
            // 
            // txtNo
            // 
            this.txtNo.Location = new System.Drawing.Point(254, 5);
            this.txtNo.Size = new System.Drawing.Size(110, 21);
            this.txtNo.ReadOnly = true;
            this.txtNo.Name = "txtNo";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(374, 9);
            this.label3.Text = "供应厂商";
            this.label3.Name = "label3";
            // 
            // cboSupplyFactory
            // 
            this.cboSupplyFactory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSupplyFactory.Location = new System.Drawing.Point(432, 5);
            this.cboSupplyFactory.Size = new System.Drawing.Size(180, 20);
            this.cboSupplyFactory.Name = "cboSupplyFactory";
            this.cboSupplyFactory.SelectedIndexChanged += new System.EventHandler(this.cboSupplyFactory_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(622, 9);
            this.label4.Text = "入库类型";
            this.label4.Name = "label4";
            // 
            // cboInStorageType
            // 
            this.cboInStorageType.Enabled = false;
            this.cboInStorageType.Location = new System.Drawing.Point(680, 5);
            this.cboInStorageType.Size = new System.Drawing.Size(100, 20);
            this.cboInStorageType.Name = "cboInStorageType";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 39);
            this.label5.Text = "单据日期";
            this.label5.Name = "label5";
            // 
            // dtpVoucherDate
            // 
            this.dtpVoucherDate.Enabled = false;
            this.dtpVoucherDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVoucherDate.Location = new System.Drawing.Point(66, 35);
            this.dtpVoucherDate.Size = new System.Drawing.Size(120, 21);
            this.dtpVoucherDate.Name = "dtpVoucherDate";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(196, 39);
            this.label6.Text = "入库人员";
            this.label6.Name = "label6";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(254, 35);
            this.txtUser.Size = new System.Drawing.Size(110, 21);
            this.txtUser.ReadOnly = true;
            this.txtUser.Name = "txtUser";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(374, 39);
            this.label7.Text = "备    注";
            this.label7.Name = "label7";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(432, 35);
            this.txtMemo.Size = new System.Drawing.Size(180, 21);
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Name = "txtMemo";
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(622, 34);
            this.btnFirst.Size = new System.Drawing.Size(28, 25);
            this.btnFirst.Text = "|<";
            this.btnFirst.UseVisualStyleBackColor = true;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(652, 34);
            this.btnPrevious.Size = new System.Drawing.Size(28, 25);
            this.btnPrevious.Text = "<";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(682, 34);
            this.btnNext.Size = new System.Drawing.Size(28, 25);
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Name = "btnNext";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Location = new System.Drawing.Point(712, 34);
            this.btnLast.Size = new System.Drawing.Size(28, 25);
            this.btnLast.Text = ">|";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Name = "btnLast";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnInStorageFind
            // 
            this.btnInStorageFind.Location = new System.Drawing.Point(742, 34);
            this.btnInStorageFind.Size = new System.Drawing.Size(70, 25);
            this.btnInStorageFind.Text = "查找单据";
            this.btnInStorageFind.UseVisualStyleBackColor = true;
            this.btnInStorageFind.Name = "btnInStorageFind";
            this.btnInStorageFind.Click += new System.EventHandler(this.btnInStorageFind_Click);
            // 
            // btnInStorageOder
            // 
            this.btnInStorageOder.Location = new System.Drawing.Point(818, 4);
            this.btnInStorageOder.Size = new System.Drawing.Size(80, 25);
            this.btnInStorageOder.Text = "新建单据";
            this.btnInStorageOder.UseVisualStyleBackColor = true;
            this.btnInStorageOder.Name = "btnInStorageOder";
            this.btnInStorageOder.Click += new System.EventHandler(this.btnInStorageOder_Click);
            // 
            // btnEditOrder
            // 
            this.btnEditOrder.Location = new System.Drawing.Point(904, 4);
            this.btnEditOrder.Size = new System.Drawing.Size(80, 25);
            this.btnEditOrder.Text = "修改单据";
            this.btnEditOrder.UseVisualStyleBackColor = true;
            this.btnEditOrder.Name = "btnEditOrder";
            this.btnEditOrder.Click += new System.EventHandler(this.btnEditOrder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(818, 34);
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.Text = "取消单据";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(904, 34);
            this.btnReport.Size = new System.Drawing.Size(80, 25);
            this.btnReport.Text = "打印单据";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Name = "btnReport";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // lblList
            // 
            this.lblList.AutoSize = true;
            this.lblList.Location = new System.Drawing.Point(8, 24);
            this.lblList.Text = "建库：从药品字典中选择药品，修改后直接入库。";
            this.lblList.Name = "lblList";
            // 
            // btnDictionary
            // 
            this.btnDictionary.Location = new System.Drawing.Point(400, 19);
            this.btnDictionary.Size = new System.Drawing.Size(80, 25);
            this.btnDictionary.Text = "字典目录";
            this.btnDictionary.UseVisualStyleBackColor = true;
            this.btnDictionary.Name = "btnDictionary";
            this.btnDictionary.Click += new System.EventHandler(this.btnDictionary_Click);
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.btnInExcel);
            this.pnlTool.Controls.Add(this.btnExcel);
            this.pnlTool.Controls.Add(this.btnFind);
            this.pnlTool.Controls.Add(this.btnInStorage);
            this.pnlTool.Controls.Add(this.btnCheck);
            this.pnlTool.Controls.Add(this.btnLoadInPlan);
            this.pnlTool.Controls.Add(this.chkNewDataBase);
            this.pnlTool.Controls.Add(this.dtpInStorage);
            this.pnlTool.Controls.Add(this.label8);
            this.pnlTool.Controls.Add(this.txtChsCode);
            this.pnlTool.Controls.Add(this.lblChsCode);
            this.pnlTool.Controls.Add(this.txtBarCode);
            this.pnlTool.Controls.Add(this.lblBarCode);
            this.pnlTool.Controls.Add(this.rdoDictionary);
            this.pnlTool.Controls.Add(this.rdoAppendInStorage);
            this.pnlTool.Controls.Add(this.rdoInStorage);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTool.Size = new System.Drawing.Size(1000, 34);
            this.pnlTool.Name = "pnlTool";
            // 
            // rdoInStorage
            // 
            this.rdoInStorage.AutoSize = true;
            this.rdoInStorage.Location = new System.Drawing.Point(8, 9);
            this.rdoInStorage.Text = "入库药品";
            this.rdoInStorage.Checked = true;
            this.rdoInStorage.TabStop = true;
            this.rdoInStorage.Name = "rdoInStorage";
            // 
            // rdoAppendInStorage
            // 
            this.rdoAppendInStorage.AutoSize = true;
            this.rdoAppendInStorage.Location = new System.Drawing.Point(80, 9);
            this.rdoAppendInStorage.Text = "追加入库";
            this.rdoAppendInStorage.Name = "rdoAppendInStorage";
            this.rdoAppendInStorage.CheckedChanged += new System.EventHandler(this.rdoAppendInStorage_CheckedChanged);
            // 
            // rdoDictionary
            // 
            this.rdoDictionary.AutoSize = true;
            this.rdoDictionary.Location = new System.Drawing.Point(152, 9);
            this.rdoDictionary.Text = "药品字典";
            this.rdoDictionary.Name = "rdoDictionary";
            this.rdoDictionary.CheckedChanged += new System.EventHandler(this.rdoAppendInStorage_CheckedChanged);
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(226, 11);
            this.lblBarCode.Text = "条形码";
            this.lblBarCode.Name = "lblBarCode";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(272, 7);
            this.txtBarCode.Size = new System.Drawing.Size(110, 21);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarCode_KeyDown);
            // 
            // lblChsCode
            // 
            this.lblChsCode.AutoSize = true;
            this.lblChsCode.Location = new System.Drawing.Point(390, 11);
            this.lblChsCode.Text = "拼音码";
            this.lblChsCode.Name = "lblChsCode";
            // 
            // txtChsCode
            // 
            this.txtChsCode.Location = new System.Drawing.Point(436, 7);
            this.txtChsCode.Size = new System.Drawing.Size(80, 21);
            this.txtChsCode.Name = "txtChsCode";
            this.txtChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChsCode_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(524, 11);
            this.label8.Text = "入库日期";
            this.label8.Name = "label8";
            // 
            // dtpInStorage
            // 
            this.dtpInStorage.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInStorage.Value = System.DateTime.Today;
            this.dtpInStorage.Location = new System.Drawing.Point(582, 7);
            this.dtpInStorage.Size = new System.Drawing.Size(110, 21);
            this.dtpInStorage.Name = "dtpInStorage";
            // 
            // chkNewDataBase
            // 
            this.chkNewDataBase.AutoSize = true;
            this.chkNewDataBase.Location = new System.Drawing.Point(700, 9);
            this.chkNewDataBase.Text = "建库";
            this.chkNewDataBase.Name = "chkNewDataBase";
            this.chkNewDataBase.CheckedChanged += new System.EventHandler(this.chkNewDataBase_CheckedChanged);
            // 
            // btnLoadInPlan
            // 
            this.btnLoadInPlan.Location = new System.Drawing.Point(750, 4);
            this.btnLoadInPlan.Size = new System.Drawing.Size(70, 25);
            this.btnLoadInPlan.Text = "载入计划";
            this.btnLoadInPlan.UseVisualStyleBackColor = true;
            this.btnLoadInPlan.Name = "btnLoadInPlan";
            this.btnLoadInPlan.Click += new System.EventHandler(this.btnLoadInPlan_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(822, 4);
            this.btnCheck.Size = new System.Drawing.Size(50, 25);
            this.btnCheck.Text = "审核";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnInStorage
            // 
            this.btnInStorage.Location = new System.Drawing.Point(874, 4);
            this.btnInStorage.Size = new System.Drawing.Size(50, 25);
            this.btnInStorage.Text = "入库";
            this.btnInStorage.UseVisualStyleBackColor = true;
            this.btnInStorage.Name = "btnInStorage";
            this.btnInStorage.Click += new System.EventHandler(this.btnInStorage_Click);
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(926, 4);
            this.btnFind.Size = new System.Drawing.Size(50, 25);
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Name = "btnFind";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(978, 4);
            this.btnExcel.Size = new System.Drawing.Size(50, 25);
            this.btnExcel.Text = "导出";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnInExcel
            // 
            this.btnInExcel.Location = new System.Drawing.Point(1030, 4);
            this.btnInExcel.Size = new System.Drawing.Size(50, 25);
            this.btnInExcel.Text = "导入";
            this.btnInExcel.UseVisualStyleBackColor = true;
            this.btnInExcel.Name = "btnInExcel";
            this.btnInExcel.Click += new System.EventHandler(this.btnInExcel_Click);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblIsIn);
            this.pnlStatus.Controls.Add(this.lblSum);
            this.pnlStatus.Controls.Add(this.lblMsg);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Size = new System.Drawing.Size(1000, 24);
            this.pnlStatus.Name = "pnlStatus";
            // 
            // tbcMedicine
            // 
            this.tbcMedicine.Controls.Add(this.tabMdcPage);
            this.tbcMedicine.Controls.Add(this.tabChsMdcPage);
            this.tbcMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMedicine.SelectedIndex = 0;
            this.tbcMedicine.Name = "tbcMedicine";
            this.tbcMedicine.SelectedIndexChanged += new System.EventHandler(this.tbcMedicine_SelectedIndexChanged);
            // 
            // tabMdcPage
            // 
            this.tabMdcPage.Controls.Add(this.spcMdc);
            this.tabMdcPage.Text = "西药入库";
            this.tabMdcPage.UseVisualStyleBackColor = true;
            this.tabMdcPage.Name = "tabMdcPage";
            // 
            // spcMdc
            // 
            this.spcMdc.Panel1.Controls.Add(this.tvwMedicine);
            this.spcMdc.Panel2.Controls.Add(this.dgveInStorage);
            this.spcMdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMdc.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcMdc.Size = new System.Drawing.Size(992, 470);
            this.spcMdc.SplitterDistance = 160;
            this.spcMdc.Name = "spcMdc";
            // 
            // tvwMedicine
            // 
            this.tvwMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMedicine.HideSelection = false;
            this.tvwMedicine.Name = "tvwMedicine";
            this.tvwMedicine.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwMedicine_AfterSelect);
            // 
            // dgveInStorage
            // 
            this.dgveInStorage.AllowUserToAddRows = false;
            this.dgveInStorage.AllowUserToDeleteRows = false;
            this.dgveInStorage.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgveInStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgveInStorage.MultiSelect = false;
            this.dgveInStorage.ReadOnly = true;
            this.dgveInStorage.RowTemplate.Height = 23;
            this.dgveInStorage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgveInStorage.Name = "dgveInStorage";
            this.dgveInStorage.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgveInStorage_CellClick);
            this.dgveInStorage.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgveInStorage_CellDoubleClick);
            this.dgveInStorage.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgveInStorage_CellFormatting);
            this.dgveInStorage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgveInStorage_KeyDown);
            this.dgveInStorage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgveInStorage_MouseDown);
            // 
            // tabChsMdcPage
            // 
            this.tabChsMdcPage.Controls.Add(this.spcMdcChs);
            this.tabChsMdcPage.Text = "中药入库";
            this.tabChsMdcPage.UseVisualStyleBackColor = true;
            this.tabChsMdcPage.Name = "tabChsMdcPage";
            // 
            // spcMdcChs
            // 
            this.spcMdcChs.Panel1.Controls.Add(this.tvwChsMedicine);
            this.spcMdcChs.Panel2.Controls.Add(this.dgveInChsStorage);
            this.spcMdcChs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMdcChs.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcMdcChs.Size = new System.Drawing.Size(992, 470);
            this.spcMdcChs.SplitterDistance = 160;
            this.spcMdcChs.Name = "spcMdcChs";
            // 
            // tvwChsMedicine
            // 
            this.tvwChsMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwChsMedicine.HideSelection = false;
            this.tvwChsMedicine.Name = "tvwChsMedicine";
            this.tvwChsMedicine.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwChsMedicine_AfterSelect);
            // 
            // dgveInChsStorage
            // 
            this.dgveInChsStorage.AllowUserToAddRows = false;
            this.dgveInChsStorage.AllowUserToDeleteRows = false;
            this.dgveInChsStorage.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgveInChsStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgveInChsStorage.MultiSelect = false;
            this.dgveInChsStorage.ReadOnly = true;
            this.dgveInChsStorage.RowTemplate.Height = 23;
            this.dgveInChsStorage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgveInChsStorage.Name = "dgveInChsStorage";
            this.dgveInChsStorage.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgveInChsStorage_CellClick);
            this.dgveInChsStorage.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgveInChsStorage_CellDoubleClick);
            this.dgveInChsStorage.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgveInChsStorage_CellFormatting);
            this.dgveInChsStorage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgveInChsStorage_KeyDown);
            this.dgveInChsStorage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgveInChsStorage_MouseDown);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(8, 6);
            this.lblMsg.Text = "";
            this.lblMsg.Name = "lblMsg";
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.Location = new System.Drawing.Point(400, 6);
            this.lblSum.Text = "";
            this.lblSum.ForeColor = System.Drawing.Color.Blue;
            this.lblSum.Name = "lblSum";
            // 
            // lblIsIn
            // 
            this.lblIsIn.AutoSize = true;
            this.lblIsIn.Location = new System.Drawing.Point(700, 6);
            this.lblIsIn.Text = "已入库";
            this.lblIsIn.ForeColor = System.Drawing.Color.Red;
            this.lblIsIn.Visible = false;
            this.lblIsIn.Name = "lblIsIn";
            // 
            // cmsInStorage
            // 
            this.cmsInStorage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemAdd,
            this.mnuItemEdit,
            this.mnuItemDelete,
            this.mnuItemInStorage,
            this.mnuItemRefresh,
            this.mnuFind});
            this.cmsInStorage.Size = new System.Drawing.Size(101, 136);
            this.cmsInStorage.Name = "cmsInStorage";
            // 
            // mnuItemAdd
            // 
            this.mnuItemAdd.Size = new System.Drawing.Size(100, 22);
            this.mnuItemAdd.Text = "添加";
            this.mnuItemAdd.Name = "mnuItemAdd";
            this.mnuItemAdd.Click += new System.EventHandler(this.mnuItemAdd_Click);
            // 
            // mnuItemEdit
            // 
            this.mnuItemEdit.Size = new System.Drawing.Size(100, 22);
            this.mnuItemEdit.Text = "修改";
            this.mnuItemEdit.Name = "mnuItemEdit";
            this.mnuItemEdit.Click += new System.EventHandler(this.mnuItemEdit_Click);
            // 
            // mnuItemDelete
            // 
            this.mnuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.mnuItemDelete.Text = "删除";
            this.mnuItemDelete.Name = "mnuItemDelete";
            this.mnuItemDelete.Click += new System.EventHandler(this.mnuItemDelete_Click);
            // 
            // mnuItemInStorage
            // 
            this.mnuItemInStorage.Size = new System.Drawing.Size(100, 22);
            this.mnuItemInStorage.Text = "入库";
            this.mnuItemInStorage.Name = "mnuItemInStorage";
            this.mnuItemInStorage.Click += new System.EventHandler(this.mnuItemInStorage_Click);
            // 
            // mnuItemRefresh
            // 
            this.mnuItemRefresh.Size = new System.Drawing.Size(100, 22);
            this.mnuItemRefresh.Text = "刷新";
            this.mnuItemRefresh.Name = "mnuItemRefresh";
            this.mnuItemRefresh.Click += new System.EventHandler(this.mnuItemRefresh_Click);
            // 
            // mnuFind
            // 
            this.mnuFind.Size = new System.Drawing.Size(100, 22);
            this.mnuFind.Text = "查询";
            this.mnuFind.Name = "mnuFind";
            this.mnuFind.Click += new System.EventHandler(this.mnuFind_Click);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // InStorageFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "入库单";
            this.Controls.Add(this.tbcMedicine);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.pnlTool);
            this.Controls.Add(this.pnlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InStorageFrm";
            this.Load += new System.EventHandler(this.InStorageFrm_Load);
            this.Shown += new System.EventHandler(this.InStorageFrm_Shown);
            this.cmsInStorage.ResumeLayout(false);
            this.tabChsMdcPage.ResumeLayout(false);
            this.tabMdcPage.ResumeLayout(false);
            this.tbcMedicine.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlTool.ResumeLayout(false);
            this.pnlCreateDB.ResumeLayout(false);
            this.pnlOrder.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgveInStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgveInChsStorage)).EndInit();
            this.spcMdc.Panel1.ResumeLayout(false);
            this.spcMdc.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcMdc)).EndInit();
            this.spcMdc.ResumeLayout(false);
            this.spcMdcChs.Panel1.ResumeLayout(false);
            this.spcMdcChs.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcMdcChs)).EndInit();
            this.spcMdcChs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlOrder;
        private System.Windows.Forms.Panel pnlCreateDB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.Label label3;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboSupplyFactory;
        private System.Windows.Forms.Label label4;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboInStorageType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpVoucherDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnInStorageFind;
        private System.Windows.Forms.Button btnInStorageOder;
        private System.Windows.Forms.Button btnEditOrder;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Label lblList;
        private System.Windows.Forms.Button btnDictionary;
        private System.Windows.Forms.Panel pnlTool;
        private System.Windows.Forms.RadioButton rdoInStorage;
        private System.Windows.Forms.RadioButton rdoAppendInStorage;
        private System.Windows.Forms.RadioButton rdoDictionary;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.TextBox txtBarCode;
        private System.Windows.Forms.Label lblChsCode;
        private System.Windows.Forms.TextBox txtChsCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpInStorage;
        private System.Windows.Forms.CheckBox chkNewDataBase;
        private System.Windows.Forms.Button btnLoadInPlan;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnInStorage;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnInExcel;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.TabControl tbcMedicine;
        private System.Windows.Forms.TabPage tabMdcPage;
        private System.Windows.Forms.SplitContainer spcMdc;
        private System.Windows.Forms.TreeView tvwMedicine;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgveInStorage;
        private System.Windows.Forms.TabPage tabChsMdcPage;
        private System.Windows.Forms.SplitContainer spcMdcChs;
        private System.Windows.Forms.TreeView tvwChsMedicine;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgveInChsStorage;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblSum;
        private System.Windows.Forms.Label lblIsIn;
        private System.Windows.Forms.ContextMenuStrip cmsInStorage;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuItemInStorage;
        private System.Windows.Forms.ToolStripMenuItem mnuItemRefresh;
        private System.Windows.Forms.ToolStripMenuItem mnuFind;
        private System.Windows.Forms.ErrorProvider error;
    }
}
