namespace CalmeVik.BRIMETEC.Windows.StorageManage {
    partial class StorageManageEdit {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageManageEdit));
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.imlTable = new System.Windows.Forms.ImageList(this.components);
            this.lblMaxStorage = new System.Windows.Forms.Label();
            this.lblMinStorage = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblProductionFactory = new System.Windows.Forms.Label();
            this.lblStandards = new System.Windows.Forms.Label();
            this.lblLicenseTitle = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblChsCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblTypeCode = new System.Windows.Forms.Label();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.cboIsFraction = new System.Windows.Forms.CheckBox();
            this.cboIsUnSell = new System.Windows.Forms.CheckBox();
            this.cboIsDiscount = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDiscount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDrugForm = new System.Windows.Forms.Button();
            this.imlTreeNode = new System.Windows.Forms.ImageList(this.components);
            this.lblDrugForm = new System.Windows.Forms.Label();
            this.btnMdcType = new System.Windows.Forms.Button();
            this.btnUnit = new System.Windows.Forms.Button();
            this.btnProductionFactory = new System.Windows.Forms.Button();
            this.gpbMdcManage = new System.Windows.Forms.GroupBox();
            this.lblFranction = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblFractionBase = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUseWay = new System.Windows.Forms.TextBox();
            this.txtFractionBase = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebMinStorage = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebMaxStorage = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.cboUnit = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.txtStandards = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.cboProductionFactory = new CalmeVik.BRIMETEC.Ctrl.ComboxChsCode();
            this.txtLicenseTitle = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtChsCode = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtName = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.cboMdcType = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.txtBarCode = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.enuWorkMoney = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.cboDrugForm = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
            this.gpbMdcManage.SuspendLayout();
            this.SuspendLayout();
            // 
            // error
            // 
            this.error.ContainerControl = this;
            this.error.Icon = ((System.Drawing.Icon)(resources.GetObject("error.Icon")));
            // 
            // imlTable
            // 
            this.imlTable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTable.ImageStream")));
            this.imlTable.TransparentColor = System.Drawing.Color.Transparent;
            this.imlTable.Images.SetKeyName(0, "Database-Add.ico");
            this.imlTable.Images.SetKeyName(1, "Database-Edit.ico");
            this.imlTable.Images.SetKeyName(2, "Database-Delete.ico");
            this.imlTable.Images.SetKeyName(3, "Database-Close.ico");
            this.imlTable.Images.SetKeyName(4, "Database-Save.ico");
            // 
            // lblMaxStorage
            // 
            this.lblMaxStorage.AutoSize = true;
            this.lblMaxStorage.Location = new System.Drawing.Point(8, 97);
            this.lblMaxStorage.Name = "lblMaxStorage";
            this.lblMaxStorage.Size = new System.Drawing.Size(65, 12);
            this.lblMaxStorage.TabIndex = 101;
            this.lblMaxStorage.Text = "最大库存量";
            // 
            // lblMinStorage
            // 
            this.lblMinStorage.AutoSize = true;
            this.lblMinStorage.Location = new System.Drawing.Point(8, 33);
            this.lblMinStorage.Name = "lblMinStorage";
            this.lblMinStorage.Size = new System.Drawing.Size(65, 12);
            this.lblMinStorage.TabIndex = 100;
            this.lblMinStorage.Text = "最小库存量";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.ImageIndex = 3;
            this.btnCancel.ImageList = this.imlTable;
            this.btnCancel.Location = new System.Drawing.Point(414, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 44);
            this.btnCancel.TabIndex = 91;
            this.btnCancel.Text = "退出";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.ImageIndex = 4;
            this.btnSave.ImageList = this.imlTable;
            this.btnSave.Location = new System.Drawing.Point(328, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 44);
            this.btnSave.TabIndex = 90;
            this.btnSave.Text = "保存";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblProductionFactory
            // 
            this.lblProductionFactory.AutoSize = true;
            this.lblProductionFactory.Location = new System.Drawing.Point(290, 82);
            this.lblProductionFactory.Name = "lblProductionFactory";
            this.lblProductionFactory.Size = new System.Drawing.Size(53, 12);
            this.lblProductionFactory.TabIndex = 82;
            this.lblProductionFactory.Text = "生产厂商";
            // 
            // lblStandards
            // 
            this.lblStandards.AutoSize = true;
            this.lblStandards.Location = new System.Drawing.Point(20, 114);
            this.lblStandards.Name = "lblStandards";
            this.lblStandards.Size = new System.Drawing.Size(29, 12);
            this.lblStandards.TabIndex = 81;
            this.lblStandards.Text = "规格";
            // 
            // lblLicenseTitle
            // 
            this.lblLicenseTitle.AutoSize = true;
            this.lblLicenseTitle.Location = new System.Drawing.Point(20, 82);
            this.lblLicenseTitle.Name = "lblLicenseTitle";
            this.lblLicenseTitle.Size = new System.Drawing.Size(53, 12);
            this.lblLicenseTitle.TabIndex = 80;
            this.lblLicenseTitle.Text = "批准文号";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(290, 114);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 12);
            this.lblUnit.TabIndex = 79;
            this.lblUnit.Text = "单位";
            // 
            // lblChsCode
            // 
            this.lblChsCode.AutoSize = true;
            this.lblChsCode.Location = new System.Drawing.Point(290, 55);
            this.lblChsCode.Name = "lblChsCode";
            this.lblChsCode.Size = new System.Drawing.Size(41, 12);
            this.lblChsCode.TabIndex = 77;
            this.lblChsCode.Text = "拼音码";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(20, 55);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 76;
            this.lblName.Text = "名称";
            // 
            // lblTypeCode
            // 
            this.lblTypeCode.AutoSize = true;
            this.lblTypeCode.Location = new System.Drawing.Point(290, 24);
            this.lblTypeCode.Name = "lblTypeCode";
            this.lblTypeCode.Size = new System.Drawing.Size(29, 12);
            this.lblTypeCode.TabIndex = 75;
            this.lblTypeCode.Text = "分类";
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(20, 24);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(41, 12);
            this.lblBarCode.TabIndex = 74;
            this.lblBarCode.Text = "条形码";
            // 
            // cboIsFraction
            // 
            this.cboIsFraction.AutoSize = true;
            this.cboIsFraction.Location = new System.Drawing.Point(345, 14);
            this.cboIsFraction.Name = "cboIsFraction";
            this.cboIsFraction.Size = new System.Drawing.Size(108, 16);
            this.cboIsFraction.TabIndex = 112;
            this.cboIsFraction.Text = "诊疗卡参与积分";
            this.cboIsFraction.UseVisualStyleBackColor = true;
            // 
            // cboIsUnSell
            // 
            this.cboIsUnSell.AutoSize = true;
            this.cboIsUnSell.Location = new System.Drawing.Point(345, 154);
            this.cboIsUnSell.Name = "cboIsUnSell";
            this.cboIsUnSell.Size = new System.Drawing.Size(72, 16);
            this.cboIsUnSell.TabIndex = 113;
            this.cboIsUnSell.Text = "是否停售";
            this.cboIsUnSell.UseVisualStyleBackColor = true;
            this.cboIsUnSell.CheckedChanged += new System.EventHandler(this.cboIsUnSell_CheckedChanged);
            // 
            // cboIsDiscount
            // 
            this.cboIsDiscount.Location = new System.Drawing.Point(346, 63);
            this.cboIsDiscount.Name = "cboIsDiscount";
            this.cboIsDiscount.Size = new System.Drawing.Size(140, 32);
            this.cboIsDiscount.TabIndex = 114;
            this.cboIsDiscount.Text = "诊疗卡不参与大众折扣(享受诊疗卡折扣)";
            this.cboIsDiscount.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtUseWay);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.enuWorkMoney);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnDrugForm);
            this.groupBox1.Controls.Add(this.cboDrugForm);
            this.groupBox1.Controls.Add(this.lblDrugForm);
            this.groupBox1.Controls.Add(this.btnMdcType);
            this.groupBox1.Controls.Add(this.btnUnit);
            this.groupBox1.Controls.Add(this.cboProductionFactory);
            this.groupBox1.Controls.Add(this.btnProductionFactory);
            this.groupBox1.Controls.Add(this.cboUnit);
            this.groupBox1.Controls.Add(this.cboMdcType);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.cboIsUnSell);
            this.groupBox1.Controls.Add(this.lblBarCode);
            this.groupBox1.Controls.Add(this.lblTypeCode);
            this.groupBox1.Controls.Add(this.txtStandards);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblChsCode);
            this.groupBox1.Controls.Add(this.lblUnit);
            this.groupBox1.Controls.Add(this.lblLicenseTitle);
            this.groupBox1.Controls.Add(this.lblProductionFactory);
            this.groupBox1.Controls.Add(this.txtBarCode);
            this.groupBox1.Controls.Add(this.txtChsCode);
            this.groupBox1.Controls.Add(this.txtLicenseTitle);
            this.groupBox1.Controls.Add(this.lblStandards);
            this.groupBox1.Location = new System.Drawing.Point(12, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(492, 252);
            this.groupBox1.TabIndex = 119;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "药品信息";
            // 
            // txtDiscount
            // 
            this.txtDiscount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDiscount.Location = new System.Drawing.Point(345, 97);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDiscount.Size = new System.Drawing.Size(121, 21);
            this.txtDiscount.TabIndex = 123;
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtDiscount.Validating += new System.ComponentModel.CancelEventHandler(this.txtDiscount_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 182);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 131;
            this.label1.Text = "提成金额";
            this.label1.Visible = false;
            // 
            // btnDrugForm
            // 
            this.btnDrugForm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDrugForm.ImageKey = "Capsule.ico";
            this.btnDrugForm.ImageList = this.imlTreeNode;
            this.btnDrugForm.Location = new System.Drawing.Point(154, 140);
            this.btnDrugForm.Name = "btnDrugForm";
            this.btnDrugForm.Size = new System.Drawing.Size(28, 23);
            this.btnDrugForm.TabIndex = 128;
            this.btnDrugForm.UseVisualStyleBackColor = true;
            this.btnDrugForm.Click += new System.EventHandler(this.btnDrugForm_Click);
            // 
            // imlTreeNode
            // 
            this.imlTreeNode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTreeNode.ImageStream")));
            this.imlTreeNode.TransparentColor = System.Drawing.Color.Transparent;
            this.imlTreeNode.Images.SetKeyName(0, "01012.ICO");
            this.imlTreeNode.Images.SetKeyName(1, "Design.ico");
            this.imlTreeNode.Images.SetKeyName(2, "MISC1100.ICO");
            this.imlTreeNode.Images.SetKeyName(3, "MISC1102.ICO");
            this.imlTreeNode.Images.SetKeyName(4, "MARIJUAN.ICO");
            this.imlTreeNode.Images.SetKeyName(5, "ruler.ico");
            this.imlTreeNode.Images.SetKeyName(6, "24.ico");
            this.imlTreeNode.Images.SetKeyName(7, "Capsule.ico");
            this.imlTreeNode.Images.SetKeyName(8, "POINT04.ICO");
            this.imlTreeNode.Images.SetKeyName(9, "Acorn.ico");
            this.imlTreeNode.Images.SetKeyName(10, "MONEY.ICO");
            this.imlTreeNode.Images.SetKeyName(11, "arrow last.ico");
            this.imlTreeNode.Images.SetKeyName(12, "orange_jam.ico");
            this.imlTreeNode.Images.SetKeyName(13, "Info.ico");
            this.imlTreeNode.Images.SetKeyName(14, "OutDatabase.ico");
            // 
            // lblDrugForm
            // 
            this.lblDrugForm.AutoSize = true;
            this.lblDrugForm.Location = new System.Drawing.Point(20, 146);
            this.lblDrugForm.Name = "lblDrugForm";
            this.lblDrugForm.Size = new System.Drawing.Size(29, 12);
            this.lblDrugForm.TabIndex = 126;
            this.lblDrugForm.Text = "剂型";
            // 
            // btnMdcType
            // 
            this.btnMdcType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMdcType.ImageKey = "01012.ICO";
            this.btnMdcType.ImageList = this.imlTreeNode;
            this.btnMdcType.Location = new System.Drawing.Point(447, 15);
            this.btnMdcType.Name = "btnMdcType";
            this.btnMdcType.Size = new System.Drawing.Size(28, 23);
            this.btnMdcType.TabIndex = 123;
            this.btnMdcType.UseVisualStyleBackColor = true;
            this.btnMdcType.Click += new System.EventHandler(this.btnMdcType_Click);
            // 
            // btnUnit
            // 
            this.btnUnit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUnit.ImageKey = "ruler.ico";
            this.btnUnit.ImageList = this.imlTreeNode;
            this.btnUnit.Location = new System.Drawing.Point(447, 108);
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.Size = new System.Drawing.Size(28, 23);
            this.btnUnit.TabIndex = 122;
            this.btnUnit.UseVisualStyleBackColor = true;
            this.btnUnit.Click += new System.EventHandler(this.btnUnit_Click);
            // 
            // btnProductionFactory
            // 
            this.btnProductionFactory.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProductionFactory.ImageIndex = 3;
            this.btnProductionFactory.ImageList = this.imlTreeNode;
            this.btnProductionFactory.Location = new System.Drawing.Point(447, 76);
            this.btnProductionFactory.Name = "btnProductionFactory";
            this.btnProductionFactory.Size = new System.Drawing.Size(28, 23);
            this.btnProductionFactory.TabIndex = 121;
            this.btnProductionFactory.UseVisualStyleBackColor = true;
            this.btnProductionFactory.Click += new System.EventHandler(this.btnProductionFactory_Click);
            // 
            // gpbMdcManage
            // 
            this.gpbMdcManage.Controls.Add(this.lblFranction);
            this.gpbMdcManage.Controls.Add(this.txtDiscount);
            this.gpbMdcManage.Controls.Add(this.txtFractionBase);
            this.gpbMdcManage.Controls.Add(this.lblDiscount);
            this.gpbMdcManage.Controls.Add(this.lblFractionBase);
            this.gpbMdcManage.Controls.Add(this.lblMinStorage);
            this.gpbMdcManage.Controls.Add(this.lblMaxStorage);
            this.gpbMdcManage.Controls.Add(this.cboIsDiscount);
            this.gpbMdcManage.Controls.Add(this.nebMinStorage);
            this.gpbMdcManage.Controls.Add(this.cboIsFraction);
            this.gpbMdcManage.Controls.Add(this.nebMaxStorage);
            this.gpbMdcManage.Location = new System.Drawing.Point(12, 267);
            this.gpbMdcManage.Name = "gpbMdcManage";
            this.gpbMdcManage.Size = new System.Drawing.Size(492, 135);
            this.gpbMdcManage.TabIndex = 120;
            this.gpbMdcManage.TabStop = false;
            // 
            // lblFranction
            // 
            this.lblFranction.AutoSize = true;
            this.lblFranction.Location = new System.Drawing.Point(433, 44);
            this.lblFranction.Name = "lblFranction";
            this.lblFranction.Size = new System.Drawing.Size(35, 12);
            this.lblFranction.TabIndex = 124;
            this.lblFranction.Text = "元/分";
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(290, 99);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(53, 12);
            this.lblDiscount.TabIndex = 119;
            this.lblDiscount.Text = "大众折扣";
            // 
            // lblFractionBase
            // 
            this.lblFractionBase.AutoSize = true;
            this.lblFractionBase.Location = new System.Drawing.Point(290, 36);
            this.lblFractionBase.Name = "lblFractionBase";
            this.lblFractionBase.Size = new System.Drawing.Size(53, 12);
            this.lblFractionBase.TabIndex = 118;
            this.lblFractionBase.Text = "积分基数";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 207);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 133;
            this.label2.Text = "用法用量";
            // 
            // txtUseWay
            // 
            this.txtUseWay.Location = new System.Drawing.Point(75, 204);
            this.txtUseWay.MaxLength = 50;
            this.txtUseWay.Multiline = true;
            this.txtUseWay.Name = "txtUseWay";
            this.txtUseWay.Size = new System.Drawing.Size(400, 35);
            this.txtUseWay.TabIndex = 134;
            // 
            // txtFractionBase
            // 
            this.txtFractionBase.FoucDownContrl = this.txtDiscount;
            this.txtFractionBase.FoucEnterContrl = this.txtDiscount;
            this.txtFractionBase.FoucLeftContrl = this.nebMinStorage;
            this.txtFractionBase.FoucRightContrl = this.nebMaxStorage;
            this.txtFractionBase.FoucUpContrl = this.nebMaxStorage;
            this.txtFractionBase.Location = new System.Drawing.Point(345, 36);
            this.txtFractionBase.Name = "txtFractionBase";
            this.txtFractionBase.Size = new System.Drawing.Size(81, 21);
            this.txtFractionBase.TabIndex = 121;
            // 
            // nebMinStorage
            // 
            this.nebMinStorage.FoucDownContrl = this.nebMaxStorage;
            this.nebMinStorage.FoucEnterContrl = this.nebMaxStorage;
            this.nebMinStorage.FoucLeftContrl = this.cboUnit;
            this.nebMinStorage.FoucRightContrl = this.txtFractionBase;
            this.nebMinStorage.FoucUpContrl = this.txtStandards;
            this.nebMinStorage.Location = new System.Drawing.Point(79, 33);
            this.nebMinStorage.Name = "nebMinStorage";
            this.nebMinStorage.Size = new System.Drawing.Size(105, 21);
            this.nebMinStorage.TabIndex = 110;
            // 
            // nebMaxStorage
            // 
            this.nebMaxStorage.FoucDownContrl = this.txtFractionBase;
            this.nebMaxStorage.FoucEnterContrl = this.txtFractionBase;
            this.nebMaxStorage.FoucLeftContrl = this.nebMinStorage;
            this.nebMaxStorage.FoucRightContrl = this.txtDiscount;
            this.nebMaxStorage.FoucUpContrl = this.nebMinStorage;
            this.nebMaxStorage.Location = new System.Drawing.Point(79, 97);
            this.nebMaxStorage.Name = "nebMaxStorage";
            this.nebMaxStorage.Size = new System.Drawing.Size(107, 21);
            this.nebMaxStorage.TabIndex = 111;
            this.nebMaxStorage.Validating += new System.ComponentModel.CancelEventHandler(this.nebMaxStorage_Validating);
            // 
            // cboUnit
            // 
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.FoucEnterContrl = this.nebMinStorage;
            this.cboUnit.Location = new System.Drawing.Point(345, 111);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(96, 20);
            this.cboUnit.TabIndex = 124;
            this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.cboUnit_SelectedIndexChanged);
            // 
            // txtStandards
            // 
            this.txtStandards.FoucDownContrl = this.nebMinStorage;
            this.txtStandards.FoucEnterContrl = this.cboUnit;
            this.txtStandards.FoucLeftContrl = this.cboProductionFactory;
            this.txtStandards.FoucRightContrl = this.cboUnit;
            this.txtStandards.FoucUpContrl = this.txtLicenseTitle;
            this.txtStandards.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtStandards.Location = new System.Drawing.Point(75, 111);
            this.txtStandards.Name = "txtStandards";
            this.txtStandards.Size = new System.Drawing.Size(107, 21);
            this.txtStandards.TabIndex = 99;
            // 
            // cboProductionFactory
            // 
            this.cboProductionFactory.DisplayMember = "Name";
            this.cboProductionFactory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboProductionFactory.FormattingEnabled = true;
            this.cboProductionFactory.FoucDownContrl = this.cboUnit;
            this.cboProductionFactory.FoucEnterContrl = this.txtStandards;
            this.cboProductionFactory.FoucLeftContrl = this.txtLicenseTitle;
            this.cboProductionFactory.FoucRightContrl = this.txtStandards;
            this.cboProductionFactory.FoucUpContrl = this.txtChsCode;
            this.cboProductionFactory.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboProductionFactory.Location = new System.Drawing.Point(346, 78);
            this.cboProductionFactory.MdcType = 'X';
            this.cboProductionFactory.Name = "cboProductionFactory";
            this.cboProductionFactory.NodeType = "SC";
            this.cboProductionFactory.Size = new System.Drawing.Size(95, 22);
            this.cboProductionFactory.TabIndex = 125;
            this.cboProductionFactory.ValueMember = "Code";
            this.cboProductionFactory.SelectedIndexChanged += new System.EventHandler(this.cboProductionFactory_SelectedIndexChanged);
            // 
            // txtLicenseTitle
            // 
            this.txtLicenseTitle.FoucDownContrl = this.txtStandards;
            this.txtLicenseTitle.FoucEnterContrl = this.cboProductionFactory;
            this.txtLicenseTitle.FoucLeftContrl = this.txtChsCode;
            this.txtLicenseTitle.FoucRightContrl = this.cboProductionFactory;
            this.txtLicenseTitle.FoucUpContrl = this.txtName;
            this.txtLicenseTitle.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtLicenseTitle.Location = new System.Drawing.Point(75, 79);
            this.txtLicenseTitle.Name = "txtLicenseTitle";
            this.txtLicenseTitle.Size = new System.Drawing.Size(107, 21);
            this.txtLicenseTitle.TabIndex = 98;
            // 
            // txtChsCode
            // 
            this.txtChsCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChsCode.FoucDownContrl = this.cboProductionFactory;
            this.txtChsCode.FoucEnterContrl = this.txtLicenseTitle;
            this.txtChsCode.FoucLeftContrl = this.txtName;
            this.txtChsCode.FoucRightContrl = this.txtLicenseTitle;
            this.txtChsCode.FoucUpContrl = this.cboMdcType;
            this.txtChsCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChsCode.Location = new System.Drawing.Point(345, 46);
            this.txtChsCode.Name = "txtChsCode";
            this.txtChsCode.Size = new System.Drawing.Size(130, 21);
            this.txtChsCode.TabIndex = 97;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtName.FoucDownContrl = this.txtLicenseTitle;
            this.txtName.FoucEnterContrl = this.txtChsCode;
            this.txtName.FoucLeftContrl = this.cboMdcType;
            this.txtName.FoucRightContrl = this.txtChsCode;
            this.txtName.FoucUpContrl = this.txtBarCode;
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtName.Location = new System.Drawing.Point(75, 46);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(107, 21);
            this.txtName.TabIndex = 119;
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            // 
            // cboMdcType
            // 
            this.cboMdcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMdcType.FormattingEnabled = true;
            this.cboMdcType.FoucEnterContrl = this.txtName;
            this.cboMdcType.Location = new System.Drawing.Point(346, 18);
            this.cboMdcType.Name = "cboMdcType";
            this.cboMdcType.Size = new System.Drawing.Size(95, 20);
            this.cboMdcType.TabIndex = 123;
            this.cboMdcType.SelectedIndexChanged += new System.EventHandler(this.cboMdcType_SelectedIndexChanged);
            // 
            // txtBarCode
            // 
            this.txtBarCode.Enabled = false;
            this.txtBarCode.FoucDownContrl = this.txtName;
            this.txtBarCode.FoucEnterContrl = this.cboMdcType;
            this.txtBarCode.FoucLeftContrl = this.btnSave;
            this.txtBarCode.FoucRightContrl = this.cboMdcType;
            this.txtBarCode.FoucUpContrl = this.btnSave;
            this.txtBarCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBarCode.Location = new System.Drawing.Point(75, 18);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(107, 21);
            this.txtBarCode.TabIndex = 96;
            this.txtBarCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtBarCode_Validating);
            // 
            // enuWorkMoney
            // 
            this.enuWorkMoney.DecimalLength = 2;
            this.enuWorkMoney.FoucDownContrl = this.nebMaxStorage;
            this.enuWorkMoney.FoucEnterContrl = this.nebMinStorage;
            this.enuWorkMoney.FoucLeftContrl = this.cboUnit;
            this.enuWorkMoney.FoucRightContrl = this.txtFractionBase;
            this.enuWorkMoney.FoucUpContrl = this.txtStandards;
            this.enuWorkMoney.Location = new System.Drawing.Point(75, 173);
            this.enuWorkMoney.Name = "enuWorkMoney";
            this.enuWorkMoney.Size = new System.Drawing.Size(107, 21);
            this.enuWorkMoney.TabIndex = 132;
            this.enuWorkMoney.Text = "0.00";
            this.enuWorkMoney.Visible = false;
            // 
            // cboDrugForm
            // 
            this.cboDrugForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDrugForm.FormattingEnabled = true;
            this.cboDrugForm.FoucEnterContrl = this.nebMinStorage;
            this.cboDrugForm.Location = new System.Drawing.Point(75, 143);
            this.cboDrugForm.Name = "cboDrugForm";
            this.cboDrugForm.Size = new System.Drawing.Size(75, 20);
            this.cboDrugForm.TabIndex = 127;
            this.cboDrugForm.SelectedIndexChanged += new System.EventHandler(this.cboDrugForm_SelectedIndexChanged);
            // 
            // StorageManageEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 465);
            this.Controls.Add(this.gpbMdcManage);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StorageManageEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药品库存管理";
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
            this.gpbMdcManage.ResumeLayout(false);
            this.gpbMdcManage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 错误控件
        /// </summary>
        private System.Windows.Forms.ErrorProvider error;
        /// <summary>
        /// 图片资源
        /// </summary>
        private System.Windows.Forms.ImageList imlTable;
        private System.Windows.Forms.Label lblMaxStorage;
        private System.Windows.Forms.Label lblMinStorage;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtStandards;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtLicenseTitle;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtChsCode;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtBarCode;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblProductionFactory;
        private System.Windows.Forms.Label lblStandards;
        private System.Windows.Forms.Label lblLicenseTitle;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblChsCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTypeCode;
        private System.Windows.Forms.Label lblBarCode;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebMaxStorage;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebMinStorage;
        private System.Windows.Forms.CheckBox cboIsDiscount;
        private System.Windows.Forms.CheckBox cboIsUnSell;
        private System.Windows.Forms.CheckBox cboIsFraction;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gpbMdcManage;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblFractionBase;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtName;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboMdcType;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboUnit;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtFractionBase;
        private System.Windows.Forms.NumericUpDown txtDiscount;
        private System.Windows.Forms.Label lblFranction;
        private CalmeVik.BRIMETEC.Ctrl.ComboxChsCode cboProductionFactory;
        private System.Windows.Forms.Button btnMdcType;
        private System.Windows.Forms.ImageList imlTreeNode;
        private System.Windows.Forms.Button btnUnit;
        private System.Windows.Forms.Button btnProductionFactory;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboDrugForm;
        private System.Windows.Forms.Label lblDrugForm;
        private System.Windows.Forms.Button btnDrugForm;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox enuWorkMoney;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUseWay;
        private System.Windows.Forms.Label label2;
    }
}
