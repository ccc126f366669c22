namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    partial class MdcBatchEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdcBatchEdit));
            this.lblCount = new System.Windows.Forms.Label();
            this.lblBatchNumber = new System.Windows.Forms.Label();
            this.lblProductionDate = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblOutPrice = new System.Windows.Forms.Label();
            this.lblEffectiveDate = new System.Windows.Forms.Label();
            this.txtBatchNumber = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblSupplyFactory = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboUnit = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.cboMdcType = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.cboProductionFactory = new CalmeVik.BRIMETEC.Ctrl.ComboxChsCode();
            this.txtName = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.lblTypeCode = new System.Windows.Forms.Label();
            this.txtStandards = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblName = new System.Windows.Forms.Label();
            this.lblChsCode = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblLicenseTitle = new System.Windows.Forms.Label();
            this.lblProductionFactory = new System.Windows.Forms.Label();
            this.txtBarCode = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtChsCode = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtLicenseTitle = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblStandards = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imlTable = new System.Windows.Forms.ImageList(this.components);
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.lblInStorageDate = new System.Windows.Forms.Label();
            this.dtpInStorageDate = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.nebOutPrice = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebPrice = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.dgvPrice = new System.Windows.Forms.DataGridView();
            this.txtInCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.dtpProductionDate = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.dtpEffectiveDate = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.lblInCount = new System.Windows.Forms.Label();
            this.btnSupplyFactory = new System.Windows.Forms.Button();
            this.imlTreeNode = new System.Windows.Forms.ImageList(this.components);
            this.lblPriceCode = new System.Windows.Forms.Label();
            this.lblPriceType = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.cboSupplyFactory = new CalmeVik.BRIMETEC.Ctrl.ComboxChsCode();
            this.label2 = new System.Windows.Forms.Label();
            this.numInCome = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.btnMakePrice = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(31, 323);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(41, 12);
            this.lblCount.TabIndex = 124;
            this.lblCount.Text = "库存量";
            // 
            // lblBatchNumber
            // 
            this.lblBatchNumber.AutoSize = true;
            this.lblBatchNumber.Location = new System.Drawing.Point(31, 203);
            this.lblBatchNumber.Name = "lblBatchNumber";
            this.lblBatchNumber.Size = new System.Drawing.Size(53, 12);
            this.lblBatchNumber.TabIndex = 127;
            this.lblBatchNumber.Text = "产品批号";
            // 
            // lblProductionDate
            // 
            this.lblProductionDate.AutoSize = true;
            this.lblProductionDate.Location = new System.Drawing.Point(31, 233);
            this.lblProductionDate.Name = "lblProductionDate";
            this.lblProductionDate.Size = new System.Drawing.Size(53, 12);
            this.lblProductionDate.TabIndex = 128;
            this.lblProductionDate.Text = "生产日期";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(301, 171);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(29, 12);
            this.lblPrice.TabIndex = 122;
            this.lblPrice.Text = "进价";
            // 
            // lblOutPrice
            // 
            this.lblOutPrice.AutoSize = true;
            this.lblOutPrice.Location = new System.Drawing.Point(302, 223);
            this.lblOutPrice.Name = "lblOutPrice";
            this.lblOutPrice.Size = new System.Drawing.Size(29, 12);
            this.lblOutPrice.TabIndex = 133;
            this.lblOutPrice.Text = "售价";
            // 
            // lblEffectiveDate
            // 
            this.lblEffectiveDate.AutoSize = true;
            this.lblEffectiveDate.Location = new System.Drawing.Point(31, 263);
            this.lblEffectiveDate.Name = "lblEffectiveDate";
            this.lblEffectiveDate.Size = new System.Drawing.Size(53, 12);
            this.lblEffectiveDate.TabIndex = 129;
            this.lblEffectiveDate.Text = "有效日期";
            // 
            // txtBatchNumber
            // 
            this.txtBatchNumber.Enabled = false;
            this.txtBatchNumber.FoucDownContrl = null;
            this.txtBatchNumber.FoucEnterContrl = null;
            this.txtBatchNumber.FoucLeftContrl = null;
            this.txtBatchNumber.FoucRightContrl = null;
            this.txtBatchNumber.FoucUpContrl = null;
            this.txtBatchNumber.Location = new System.Drawing.Point(90, 203);
            this.txtBatchNumber.Name = "txtBatchNumber";
            this.txtBatchNumber.Size = new System.Drawing.Size(108, 21);
            this.txtBatchNumber.TabIndex = 130;
            // 
            // lblSupplyFactory
            // 
            this.lblSupplyFactory.AutoSize = true;
            this.lblSupplyFactory.Location = new System.Drawing.Point(31, 173);
            this.lblSupplyFactory.Name = "lblSupplyFactory";
            this.lblSupplyFactory.Size = new System.Drawing.Size(53, 12);
            this.lblSupplyFactory.TabIndex = 123;
            this.lblSupplyFactory.Text = "供应厂商";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboUnit);
            this.groupBox1.Controls.Add(this.cboMdcType);
            this.groupBox1.Controls.Add(this.cboProductionFactory);
            this.groupBox1.Controls.Add(this.txtName);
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
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(492, 147);
            this.groupBox1.TabIndex = 136;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "药品信息";
            // 
            // cboUnit
            // 
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.FoucEnterContrl = null;
            this.cboUnit.Location = new System.Drawing.Point(349, 111);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(122, 20);
            this.cboUnit.TabIndex = 124;
            // 
            // cboMdcType
            // 
            this.cboMdcType.FormattingEnabled = true;
            this.cboMdcType.FoucEnterContrl = null;
            this.cboMdcType.Location = new System.Drawing.Point(349, 24);
            this.cboMdcType.Name = "cboMdcType";
            this.cboMdcType.Size = new System.Drawing.Size(122, 20);
            this.cboMdcType.TabIndex = 123;
            // 
            // cboProductionFactory
            // 
            this.cboProductionFactory.DisplayMember = "Name";
            this.cboProductionFactory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboProductionFactory.FormattingEnabled = true;
            this.cboProductionFactory.FoucDownContrl = null;
            this.cboProductionFactory.FoucEnterContrl = null;
            this.cboProductionFactory.FoucLeftContrl = null;
            this.cboProductionFactory.FoucRightContrl = null;
            this.cboProductionFactory.FoucUpContrl = null;
            this.cboProductionFactory.Location = new System.Drawing.Point(349, 81);
            this.cboProductionFactory.MdcType = 'X';
            this.cboProductionFactory.Name = "cboProductionFactory";
            this.cboProductionFactory.NodeType = "SC";
            this.cboProductionFactory.Size = new System.Drawing.Size(121, 22);
            this.cboProductionFactory.TabIndex = 122;
            this.cboProductionFactory.ValueMember = "Code";
            // 
            // txtName
            // 
            this.txtName.FoucDownContrl = null;
            this.txtName.FoucEnterContrl = null;
            this.txtName.FoucLeftContrl = null;
            this.txtName.FoucRightContrl = null;
            this.txtName.FoucUpContrl = null;
            this.txtName.Location = new System.Drawing.Point(79, 53);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(107, 21);
            this.txtName.TabIndex = 119;
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(25, 24);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(41, 12);
            this.lblBarCode.TabIndex = 74;
            this.lblBarCode.Text = "条形码";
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
            // txtStandards
            // 
            this.txtStandards.FoucDownContrl = null;
            this.txtStandards.FoucEnterContrl = null;
            this.txtStandards.FoucLeftContrl = null;
            this.txtStandards.FoucRightContrl = null;
            this.txtStandards.FoucUpContrl = null;
            this.txtStandards.Location = new System.Drawing.Point(79, 111);
            this.txtStandards.Name = "txtStandards";
            this.txtStandards.Size = new System.Drawing.Size(107, 21);
            this.txtStandards.TabIndex = 99;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(25, 55);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 76;
            this.lblName.Text = "名称";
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
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(290, 111);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 12);
            this.lblUnit.TabIndex = 79;
            this.lblUnit.Text = "单位";
            // 
            // lblLicenseTitle
            // 
            this.lblLicenseTitle.AutoSize = true;
            this.lblLicenseTitle.Location = new System.Drawing.Point(25, 82);
            this.lblLicenseTitle.Name = "lblLicenseTitle";
            this.lblLicenseTitle.Size = new System.Drawing.Size(53, 12);
            this.lblLicenseTitle.TabIndex = 80;
            this.lblLicenseTitle.Text = "批准文号";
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
            // txtBarCode
            // 
            this.txtBarCode.FoucDownContrl = null;
            this.txtBarCode.FoucEnterContrl = null;
            this.txtBarCode.FoucLeftContrl = null;
            this.txtBarCode.FoucRightContrl = null;
            this.txtBarCode.FoucUpContrl = null;
            this.txtBarCode.Location = new System.Drawing.Point(79, 24);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(107, 21);
            this.txtBarCode.TabIndex = 96;
            // 
            // txtChsCode
            // 
            this.txtChsCode.FoucDownContrl = null;
            this.txtChsCode.FoucEnterContrl = this.txtLicenseTitle;
            this.txtChsCode.FoucLeftContrl = null;
            this.txtChsCode.FoucRightContrl = null;
            this.txtChsCode.FoucUpContrl = null;
            this.txtChsCode.Location = new System.Drawing.Point(349, 52);
            this.txtChsCode.Name = "txtChsCode";
            this.txtChsCode.Size = new System.Drawing.Size(121, 21);
            this.txtChsCode.TabIndex = 97;
            // 
            // txtLicenseTitle
            // 
            this.txtLicenseTitle.FoucDownContrl = null;
            this.txtLicenseTitle.FoucEnterContrl = null;
            this.txtLicenseTitle.FoucLeftContrl = null;
            this.txtLicenseTitle.FoucRightContrl = null;
            this.txtLicenseTitle.FoucUpContrl = null;
            this.txtLicenseTitle.Location = new System.Drawing.Point(79, 82);
            this.txtLicenseTitle.Name = "txtLicenseTitle";
            this.txtLicenseTitle.Size = new System.Drawing.Size(107, 21);
            this.txtLicenseTitle.TabIndex = 98;
            // 
            // lblStandards
            // 
            this.lblStandards.AutoSize = true;
            this.lblStandards.Location = new System.Drawing.Point(25, 111);
            this.lblStandards.Name = "lblStandards";
            this.lblStandards.Size = new System.Drawing.Size(29, 12);
            this.lblStandards.TabIndex = 81;
            this.lblStandards.Text = "规格";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.ImageIndex = 3;
            this.btnCancel.ImageList = this.imlTable;
            this.btnCancel.Location = new System.Drawing.Point(388, 423);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 44);
            this.btnCancel.TabIndex = 138;
            this.btnCancel.Text = "退出";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            // error
            // 
            this.error.ContainerControl = this;
            this.error.Icon = ((System.Drawing.Icon)(resources.GetObject("error.Icon")));
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.ImageIndex = 4;
            this.btnSave.ImageList = this.imlTable;
            this.btnSave.Location = new System.Drawing.Point(270, 423);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 44);
            this.btnSave.TabIndex = 137;
            this.btnSave.Text = "保存";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblInStorageDate
            // 
            this.lblInStorageDate.AutoSize = true;
            this.lblInStorageDate.Location = new System.Drawing.Point(31, 293);
            this.lblInStorageDate.Name = "lblInStorageDate";
            this.lblInStorageDate.Size = new System.Drawing.Size(53, 12);
            this.lblInStorageDate.TabIndex = 140;
            this.lblInStorageDate.Text = "入库时间";
            // 
            // dtpInStorageDate
            // 
            this.dtpInStorageDate.Enabled = false;
            this.dtpInStorageDate.FoucDownContrl = null;
            this.dtpInStorageDate.FoucEnterContrl = null;
            this.dtpInStorageDate.FoucLeftContrl = null;
            this.dtpInStorageDate.FoucRightContrl = null;
            this.dtpInStorageDate.FoucUpContrl = null;
            this.dtpInStorageDate.Location = new System.Drawing.Point(89, 290);
            this.dtpInStorageDate.Name = "dtpInStorageDate";
            this.dtpInStorageDate.Size = new System.Drawing.Size(108, 29);
            this.dtpInStorageDate.TabIndex = 139;
            this.dtpInStorageDate.Value = "    -  -";
            // 
            // nebOutPrice
            // 
            this.nebOutPrice.BackColor = System.Drawing.Color.Empty;
            this.nebOutPrice.DecimalLength = 2;
            this.nebOutPrice.Enabled = false;
            this.nebOutPrice.FoucDownContrl = this.btnSave;
            this.nebOutPrice.FoucEnterContrl = this.btnSave;
            this.nebOutPrice.FoucLeftContrl = this.nebPrice;
            this.nebOutPrice.FoucRightContrl = this.btnSave;
            this.nebOutPrice.FoucUpContrl = this.nebPrice;
            this.nebOutPrice.Location = new System.Drawing.Point(361, 223);
            this.nebOutPrice.Name = "nebOutPrice";
            this.nebOutPrice.Size = new System.Drawing.Size(55, 21);
            this.nebOutPrice.TabIndex = 134;
            this.nebOutPrice.Text = "0.00";
            // 
            // nebPrice
            // 
            this.nebPrice.DecimalLength = 2;
            this.nebPrice.Enabled = false;
            this.nebPrice.FoucDownContrl = this.dgvPrice;
            this.nebPrice.FoucEnterContrl = this.dgvPrice;
            this.nebPrice.FoucLeftContrl = this.txtInCount;
            this.nebPrice.FoucRightContrl = this.dgvPrice;
            this.nebPrice.FoucUpContrl = this.txtInCount;
            this.nebPrice.Location = new System.Drawing.Point(361, 171);
            this.nebPrice.Name = "nebPrice";
            this.nebPrice.Size = new System.Drawing.Size(121, 21);
            this.nebPrice.TabIndex = 126;
            this.nebPrice.Text = "0.00";
            // 
            // dgvPrice
            // 
            this.dgvPrice.AllowUserToAddRows = false;
            this.dgvPrice.BackgroundColor = System.Drawing.Color.White;
            this.dgvPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvPrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrice.Enabled = false;
            this.dgvPrice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dgvPrice.Location = new System.Drawing.Point(283, 251);
            this.dgvPrice.Name = "dgvPrice";
            this.dgvPrice.RowTemplate.Height = 23;
            this.dgvPrice.Size = new System.Drawing.Size(200, 153);
            this.dgvPrice.TabIndex = 147;
            this.dgvPrice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPrice_CellValidating);
            this.dgvPrice.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPrice_CellContentClick);
            // 
            // txtInCount
            // 
            this.txtInCount.Enabled = false;
            this.txtInCount.FoucDownContrl = this.txtInCount;
            this.txtInCount.FoucEnterContrl = this.txtInCount;
            this.txtInCount.FoucLeftContrl = null;
            this.txtInCount.FoucRightContrl = this.dgvPrice;
            this.txtInCount.FoucUpContrl = null;
            this.txtInCount.Location = new System.Drawing.Point(89, 353);
            this.txtInCount.Name = "txtInCount";
            this.txtInCount.Size = new System.Drawing.Size(107, 21);
            this.txtInCount.TabIndex = 142;
            // 
            // nebCount
            // 
            this.nebCount.Enabled = false;
            this.nebCount.FoucDownContrl = this.nebPrice;
            this.nebCount.FoucEnterContrl = this.nebPrice;
            this.nebCount.FoucLeftContrl = this.btnSave;
            this.nebCount.FoucRightContrl = this.btnSave;
            this.nebCount.FoucUpContrl = this.btnCancel;
            this.nebCount.Location = new System.Drawing.Point(90, 323);
            this.nebCount.Name = "nebCount";
            this.nebCount.Size = new System.Drawing.Size(107, 21);
            this.nebCount.TabIndex = 125;
            // 
            // dtpProductionDate
            // 
            this.dtpProductionDate.Enabled = false;
            this.dtpProductionDate.FoucDownContrl = null;
            this.dtpProductionDate.FoucEnterContrl = null;
            this.dtpProductionDate.FoucLeftContrl = null;
            this.dtpProductionDate.FoucRightContrl = null;
            this.dtpProductionDate.FoucUpContrl = null;
            this.dtpProductionDate.Location = new System.Drawing.Point(91, 230);
            this.dtpProductionDate.Name = "dtpProductionDate";
            this.dtpProductionDate.Size = new System.Drawing.Size(117, 27);
            this.dtpProductionDate.TabIndex = 131;
            this.dtpProductionDate.Value = "    -  -";
            // 
            // dtpEffectiveDate
            // 
            this.dtpEffectiveDate.Enabled = false;
            this.dtpEffectiveDate.FoucDownContrl = null;
            this.dtpEffectiveDate.FoucEnterContrl = null;
            this.dtpEffectiveDate.FoucLeftContrl = null;
            this.dtpEffectiveDate.FoucRightContrl = null;
            this.dtpEffectiveDate.FoucUpContrl = null;
            this.dtpEffectiveDate.Location = new System.Drawing.Point(91, 261);
            this.dtpEffectiveDate.Name = "dtpEffectiveDate";
            this.dtpEffectiveDate.Size = new System.Drawing.Size(117, 26);
            this.dtpEffectiveDate.TabIndex = 132;
            this.dtpEffectiveDate.Value = "    -  -";
            // 
            // lblInCount
            // 
            this.lblInCount.AutoSize = true;
            this.lblInCount.Location = new System.Drawing.Point(31, 353);
            this.lblInCount.Name = "lblInCount";
            this.lblInCount.Size = new System.Drawing.Size(53, 12);
            this.lblInCount.TabIndex = 141;
            this.lblInCount.Text = "入库数量";
            // 
            // btnSupplyFactory
            // 
            this.btnSupplyFactory.Enabled = false;
            this.btnSupplyFactory.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSupplyFactory.ImageKey = "24.ico";
            this.btnSupplyFactory.ImageList = this.imlTreeNode;
            this.btnSupplyFactory.Location = new System.Drawing.Point(170, 169);
            this.btnSupplyFactory.Name = "btnSupplyFactory";
            this.btnSupplyFactory.Size = new System.Drawing.Size(28, 23);
            this.btnSupplyFactory.TabIndex = 143;
            this.btnSupplyFactory.UseVisualStyleBackColor = true;
            this.btnSupplyFactory.Click += new System.EventHandler(this.btnSupplyFactory_Click);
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
            // lblPriceCode
            // 
            this.lblPriceCode.AutoSize = true;
            this.lblPriceCode.Location = new System.Drawing.Point(256, 178);
            this.lblPriceCode.Name = "lblPriceCode";
            this.lblPriceCode.Size = new System.Drawing.Size(41, 12);
            this.lblPriceCode.TabIndex = 149;
            this.lblPriceCode.Text = "000001";
            this.lblPriceCode.Visible = false;
            // 
            // lblPriceType
            // 
            this.lblPriceType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPriceType.Location = new System.Drawing.Point(422, 222);
            this.lblPriceType.Name = "lblPriceType";
            this.lblPriceType.Size = new System.Drawing.Size(61, 21);
            this.lblPriceType.TabIndex = 148;
            this.lblPriceType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(89, 383);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(107, 21);
            this.txtLocation.TabIndex = 185;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(29, 384);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(29, 12);
            this.lblLocation.TabIndex = 184;
            this.lblLocation.Text = "货位";
            // 
            // cboSupplyFactory
            // 
            this.cboSupplyFactory.DisplayMember = "Name";
            this.cboSupplyFactory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboSupplyFactory.Enabled = false;
            this.cboSupplyFactory.FormattingEnabled = true;
            this.cboSupplyFactory.FoucDownContrl = null;
            this.cboSupplyFactory.FoucEnterContrl = null;
            this.cboSupplyFactory.FoucLeftContrl = null;
            this.cboSupplyFactory.FoucRightContrl = null;
            this.cboSupplyFactory.FoucUpContrl = null;
            this.cboSupplyFactory.Location = new System.Drawing.Point(91, 171);
            this.cboSupplyFactory.MdcType = 'X';
            this.cboSupplyFactory.Name = "cboSupplyFactory";
            this.cboSupplyFactory.NodeType = "GY";
            this.cboSupplyFactory.Size = new System.Drawing.Size(75, 18);
            this.cboSupplyFactory.TabIndex = 186;
            this.cboSupplyFactory.ValueMember = "Code";
            this.cboSupplyFactory.SelectedIndexChanged += new System.EventHandler(this.cboSupplyFactory_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 189;
            this.label2.Text = "利润系数";
            // 
            // numInCome
            // 
            this.numInCome.BackColor = System.Drawing.Color.White;
            this.numInCome.DecimalLength = 2;
            this.numInCome.Enabled = false;
            this.numInCome.FoucDownContrl = this.btnSave;
            this.numInCome.FoucEnterContrl = this.btnSave;
            this.numInCome.FoucLeftContrl = this.nebPrice;
            this.numInCome.FoucRightContrl = this.btnSave;
            this.numInCome.FoucUpContrl = this.nebPrice;
            this.numInCome.Location = new System.Drawing.Point(361, 197);
            this.numInCome.Name = "numInCome";
            this.numInCome.Size = new System.Drawing.Size(52, 21);
            this.numInCome.TabIndex = 188;
            this.numInCome.Text = "1.30";
            // 
            // btnMakePrice
            // 
            this.btnMakePrice.Enabled = false;
            this.btnMakePrice.Location = new System.Drawing.Point(419, 194);
            this.btnMakePrice.Name = "btnMakePrice";
            this.btnMakePrice.Size = new System.Drawing.Size(64, 23);
            this.btnMakePrice.TabIndex = 187;
            this.btnMakePrice.Text = "生成售价";
            this.btnMakePrice.UseVisualStyleBackColor = true;
            this.btnMakePrice.Click += new System.EventHandler(this.btnMakePrice_Click);
            // 
            // MdcBatchEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 479);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numInCome);
            this.Controls.Add(this.btnMakePrice);
            this.Controls.Add(this.cboSupplyFactory);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblPriceCode);
            this.Controls.Add(this.lblPriceType);
            this.Controls.Add(this.dgvPrice);
            this.Controls.Add(this.btnSupplyFactory);
            this.Controls.Add(this.txtInCount);
            this.Controls.Add(this.lblInCount);
            this.Controls.Add(this.lblInStorageDate);
            this.Controls.Add(this.dtpInStorageDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblBatchNumber);
            this.Controls.Add(this.nebOutPrice);
            this.Controls.Add(this.nebPrice);
            this.Controls.Add(this.lblProductionDate);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblOutPrice);
            this.Controls.Add(this.nebCount);
            this.Controls.Add(this.lblEffectiveDate);
            this.Controls.Add(this.txtBatchNumber);
            this.Controls.Add(this.dtpProductionDate);
            this.Controls.Add(this.dtpEffectiveDate);
            this.Controls.Add(this.lblSupplyFactory);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MdcBatchEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药品批次";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MdcBatchEdit_Paint);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblBatchNumber;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebOutPrice;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebPrice;
        private System.Windows.Forms.Label lblProductionDate;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblOutPrice;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebCount;
        private System.Windows.Forms.Label lblEffectiveDate;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtBatchNumber;
        private CalmeVik.CSharp.Ctrl.DateEdit dtpProductionDate;
        private CalmeVik.CSharp.Ctrl.DateEdit dtpEffectiveDate;
        private System.Windows.Forms.Label lblSupplyFactory;
        private System.Windows.Forms.GroupBox groupBox1;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboUnit;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboMdcType;
        private CalmeVik.BRIMETEC.Ctrl.ComboxChsCode cboProductionFactory;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtName;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.Label lblTypeCode;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtStandards;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblChsCode;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblLicenseTitle;
        private System.Windows.Forms.Label lblProductionFactory;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtBarCode;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtChsCode;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtLicenseTitle;
        private System.Windows.Forms.Label lblStandards;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imlTable;
        private System.Windows.Forms.ErrorProvider error;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblInStorageDate;
        private CalmeVik.CSharp.Ctrl.DateEdit dtpInStorageDate;
        private System.Windows.Forms.Label lblInCount;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtInCount;
        private System.Windows.Forms.Button btnSupplyFactory;
        private System.Windows.Forms.ImageList imlTreeNode;
        private System.Windows.Forms.Label lblPriceCode;
        private System.Windows.Forms.Label lblPriceType;
        private System.Windows.Forms.DataGridView dgvPrice;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblLocation;
        private CalmeVik.BRIMETEC.Ctrl.ComboxChsCode cboSupplyFactory;
        private System.Windows.Forms.Label label2;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox numInCome;
        private System.Windows.Forms.Button btnMakePrice;
    }
}
