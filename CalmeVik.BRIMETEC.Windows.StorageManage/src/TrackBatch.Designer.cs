namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    partial class TrackBatch
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrackBatch));
            this.btnExit = new System.Windows.Forms.Button();
            this.lblInStorageDate = new System.Windows.Forms.Label();
            this.imlTable = new System.Windows.Forms.ImageList(this.components);
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblTypeCode = new System.Windows.Forms.Label();
            this.lblInCount = new System.Windows.Forms.Label();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblLicenseTitle = new System.Windows.Forms.Label();
            this.lblProductionFactory = new System.Windows.Forms.Label();
            this.lblProductionDate = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblBatchNumber = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtInWork = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblInWork = new System.Windows.Forms.Label();
            this.cboUnit = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.dtpProductionDate = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.cboMdcType = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.dtpInStorageDate = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.cboProductionFactory = new CalmeVik.BRIMETEC.Ctrl.ComboxChsCode();
            this.nebPrice = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.dtpEffectiveDate = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.txtName = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.cboSupplyFactory = new CalmeVik.BRIMETEC.Ctrl.ComboxChsCode();
            this.txtStandards = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblEffectiveDate = new System.Windows.Forms.Label();
            this.txtBatchNumber = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtBarCode = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtLicenseTitle = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblStandards = new System.Windows.Forms.Label();
            this.lblSupplyFactory = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblUnit6 = new System.Windows.Forms.Label();
            this.nebCheckStorage = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblUnit5 = new System.Windows.Forms.Label();
            this.nebOutStorage = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblCheckStorage = new System.Windows.Forms.Label();
            this.lblOutStorage = new System.Windows.Forms.Label();
            this.lblUnit4 = new System.Windows.Forms.Label();
            this.lblUnit3 = new System.Windows.Forms.Label();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.enbScrapsCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblScrapsCount = new System.Windows.Forms.Label();
            this.nebCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebSellCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblSellMdc = new System.Windows.Forms.Label();
            this.nebCurCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.btnTrackScraps = new System.Windows.Forms.Button();
            this.dgvSellMedicine = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellMedicine)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.back;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExit.Location = new System.Drawing.Point(164, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(78, 35);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "退出";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblInStorageDate
            // 
            this.lblInStorageDate.AutoSize = true;
            this.lblInStorageDate.Location = new System.Drawing.Point(484, 116);
            this.lblInStorageDate.Name = "lblInStorageDate";
            this.lblInStorageDate.Size = new System.Drawing.Size(53, 12);
            this.lblInStorageDate.TabIndex = 161;
            this.lblInStorageDate.Text = "入库时间";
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
            // lblTypeCode
            // 
            this.lblTypeCode.AutoSize = true;
            this.lblTypeCode.Location = new System.Drawing.Point(253, 24);
            this.lblTypeCode.Name = "lblTypeCode";
            this.lblTypeCode.Size = new System.Drawing.Size(29, 12);
            this.lblTypeCode.TabIndex = 75;
            this.lblTypeCode.Text = "分类";
            // 
            // lblInCount
            // 
            this.lblInCount.AutoSize = true;
            this.lblInCount.Location = new System.Drawing.Point(61, 57);
            this.lblInCount.Name = "lblInCount";
            this.lblInCount.Size = new System.Drawing.Size(53, 12);
            this.lblInCount.TabIndex = 162;
            this.lblInCount.Text = "入库数量";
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
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(25, 54);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 76;
            this.lblName.Text = "名称";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(25, 143);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 12);
            this.lblUnit.TabIndex = 79;
            this.lblUnit.Text = "单位";
            // 
            // lblLicenseTitle
            // 
            this.lblLicenseTitle.AutoSize = true;
            this.lblLicenseTitle.Location = new System.Drawing.Point(25, 84);
            this.lblLicenseTitle.Name = "lblLicenseTitle";
            this.lblLicenseTitle.Size = new System.Drawing.Size(53, 12);
            this.lblLicenseTitle.TabIndex = 80;
            this.lblLicenseTitle.Text = "批准文号";
            // 
            // lblProductionFactory
            // 
            this.lblProductionFactory.AutoSize = true;
            this.lblProductionFactory.Location = new System.Drawing.Point(253, 54);
            this.lblProductionFactory.Name = "lblProductionFactory";
            this.lblProductionFactory.Size = new System.Drawing.Size(53, 12);
            this.lblProductionFactory.TabIndex = 82;
            this.lblProductionFactory.Text = "生产厂商";
            // 
            // lblProductionDate
            // 
            this.lblProductionDate.AutoSize = true;
            this.lblProductionDate.Location = new System.Drawing.Point(484, 54);
            this.lblProductionDate.Name = "lblProductionDate";
            this.lblProductionDate.Size = new System.Drawing.Size(53, 12);
            this.lblProductionDate.TabIndex = 149;
            this.lblProductionDate.Text = "生产日期";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(421, 145);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(29, 12);
            this.lblPrice.TabIndex = 143;
            this.lblPrice.Text = "进价";
            this.lblPrice.Visible = false;
            // 
            // lblBatchNumber
            // 
            this.lblBatchNumber.AutoSize = true;
            this.lblBatchNumber.Location = new System.Drawing.Point(484, 24);
            this.lblBatchNumber.Name = "lblBatchNumber";
            this.lblBatchNumber.Size = new System.Drawing.Size(53, 12);
            this.lblBatchNumber.TabIndex = 148;
            this.lblBatchNumber.Text = "产品批号";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(25, 23);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(89, 12);
            this.lblCount.TabIndex = 145;
            this.lblCount.Text = "当前批次库存量";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtInWork);
            this.groupBox1.Controls.Add(this.lblInWork);
            this.groupBox1.Controls.Add(this.cboUnit);
            this.groupBox1.Controls.Add(this.lblInStorageDate);
            this.groupBox1.Controls.Add(this.lblPrice);
            this.groupBox1.Controls.Add(this.dtpProductionDate);
            this.groupBox1.Controls.Add(this.cboMdcType);
            this.groupBox1.Controls.Add(this.dtpInStorageDate);
            this.groupBox1.Controls.Add(this.cboProductionFactory);
            this.groupBox1.Controls.Add(this.nebPrice);
            this.groupBox1.Controls.Add(this.dtpEffectiveDate);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblBarCode);
            this.groupBox1.Controls.Add(this.lblProductionDate);
            this.groupBox1.Controls.Add(this.cboSupplyFactory);
            this.groupBox1.Controls.Add(this.lblTypeCode);
            this.groupBox1.Controls.Add(this.txtStandards);
            this.groupBox1.Controls.Add(this.lblEffectiveDate);
            this.groupBox1.Controls.Add(this.lblBatchNumber);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblUnit);
            this.groupBox1.Controls.Add(this.lblLicenseTitle);
            this.groupBox1.Controls.Add(this.lblProductionFactory);
            this.groupBox1.Controls.Add(this.txtBatchNumber);
            this.groupBox1.Controls.Add(this.txtBarCode);
            this.groupBox1.Controls.Add(this.txtLicenseTitle);
            this.groupBox1.Controls.Add(this.lblStandards);
            this.groupBox1.Controls.Add(this.lblSupplyFactory);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(715, 177);
            this.groupBox1.TabIndex = 157;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "药品信息";
            // 
            // txtInWork
            // 
            this.txtInWork.FoucDownContrl = null;
            this.txtInWork.FoucEnterContrl = null;
            this.txtInWork.FoucLeftContrl = null;
            this.txtInWork.FoucRightContrl = null;
            this.txtInWork.FoucUpContrl = null;
            this.txtInWork.Location = new System.Drawing.Point(308, 110);
            this.txtInWork.Name = "txtInWork";
            this.txtInWork.Size = new System.Drawing.Size(121, 21);
            this.txtInWork.TabIndex = 163;
            // 
            // lblInWork
            // 
            this.lblInWork.AutoSize = true;
            this.lblInWork.Location = new System.Drawing.Point(249, 115);
            this.lblInWork.Name = "lblInWork";
            this.lblInWork.Size = new System.Drawing.Size(53, 12);
            this.lblInWork.TabIndex = 162;
            this.lblInWork.Text = "入库人员";
            // 
            // cboUnit
            // 
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.FoucEnterContrl = null;
            this.cboUnit.Location = new System.Drawing.Point(79, 140);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(107, 20);
            this.cboUnit.TabIndex = 124;
            // 
            // dtpProductionDate
            // 
            this.dtpProductionDate.FoucDownContrl = null;
            this.dtpProductionDate.FoucEnterContrl = null;
            this.dtpProductionDate.FoucLeftContrl = null;
            this.dtpProductionDate.FoucRightContrl = null;
            this.dtpProductionDate.FoucUpContrl = null;
            this.dtpProductionDate.Location = new System.Drawing.Point(543, 42);
            this.dtpProductionDate.Name = "dtpProductionDate";
            this.dtpProductionDate.Size = new System.Drawing.Size(90, 27);
            this.dtpProductionDate.TabIndex = 152;
            this.dtpProductionDate.Value = "    -  -";
            // 
            // cboMdcType
            // 
            this.cboMdcType.FormattingEnabled = true;
            this.cboMdcType.FoucEnterContrl = null;
            this.cboMdcType.Location = new System.Drawing.Point(308, 18);
            this.cboMdcType.Name = "cboMdcType";
            this.cboMdcType.Size = new System.Drawing.Size(122, 20);
            this.cboMdcType.TabIndex = 123;
            // 
            // dtpInStorageDate
            // 
            this.dtpInStorageDate.Enabled = false;
            this.dtpInStorageDate.FoucDownContrl = null;
            this.dtpInStorageDate.FoucEnterContrl = null;
            this.dtpInStorageDate.FoucLeftContrl = null;
            this.dtpInStorageDate.FoucRightContrl = null;
            this.dtpInStorageDate.FoucUpContrl = null;
            this.dtpInStorageDate.Location = new System.Drawing.Point(543, 105);
            this.dtpInStorageDate.Name = "dtpInStorageDate";
            this.dtpInStorageDate.Size = new System.Drawing.Size(108, 29);
            this.dtpInStorageDate.TabIndex = 160;
            this.dtpInStorageDate.Value = "    -  -";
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
            this.cboProductionFactory.Location = new System.Drawing.Point(308, 48);
            this.cboProductionFactory.MdcType = 'X';
            this.cboProductionFactory.Name = "cboProductionFactory";
            this.cboProductionFactory.NodeType = "SC";
            this.cboProductionFactory.Size = new System.Drawing.Size(121, 22);
            this.cboProductionFactory.TabIndex = 122;
            this.cboProductionFactory.ValueMember = "Code";
            // 
            // nebPrice
            // 
            this.nebPrice.DecimalLength = 2;
            this.nebPrice.FoucDownContrl = null;
            this.nebPrice.FoucEnterContrl = null;
            this.nebPrice.FoucLeftContrl = null;
            this.nebPrice.FoucRightContrl = null;
            this.nebPrice.FoucUpContrl = null;
            this.nebPrice.Location = new System.Drawing.Point(473, 142);
            this.nebPrice.Name = "nebPrice";
            this.nebPrice.Size = new System.Drawing.Size(122, 21);
            this.nebPrice.TabIndex = 147;
            this.nebPrice.Text = "0.00";
            this.nebPrice.Visible = false;
            // 
            // dtpEffectiveDate
            // 
            this.dtpEffectiveDate.FoucDownContrl = null;
            this.dtpEffectiveDate.FoucEnterContrl = null;
            this.dtpEffectiveDate.FoucLeftContrl = null;
            this.dtpEffectiveDate.FoucRightContrl = null;
            this.dtpEffectiveDate.FoucUpContrl = null;
            this.dtpEffectiveDate.Location = new System.Drawing.Point(543, 73);
            this.dtpEffectiveDate.Name = "dtpEffectiveDate";
            this.dtpEffectiveDate.Size = new System.Drawing.Size(108, 26);
            this.dtpEffectiveDate.TabIndex = 153;
            this.dtpEffectiveDate.Value = "    -  -";
            // 
            // txtName
            // 
            this.txtName.FoucDownContrl = null;
            this.txtName.FoucEnterContrl = null;
            this.txtName.FoucLeftContrl = null;
            this.txtName.FoucRightContrl = null;
            this.txtName.FoucUpContrl = null;
            this.txtName.Location = new System.Drawing.Point(79, 49);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(107, 21);
            this.txtName.TabIndex = 119;
            // 
            // cboSupplyFactory
            // 
            this.cboSupplyFactory.DisplayMember = "Name";
            this.cboSupplyFactory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboSupplyFactory.FormattingEnabled = true;
            this.cboSupplyFactory.FoucDownContrl = null;
            this.cboSupplyFactory.FoucEnterContrl = null;
            this.cboSupplyFactory.FoucLeftContrl = null;
            this.cboSupplyFactory.FoucRightContrl = null;
            this.cboSupplyFactory.FoucUpContrl = null;
            this.cboSupplyFactory.Location = new System.Drawing.Point(308, 80);
            this.cboSupplyFactory.MdcType = 'X';
            this.cboSupplyFactory.Name = "cboSupplyFactory";
            this.cboSupplyFactory.NodeType = "GY";
            this.cboSupplyFactory.Size = new System.Drawing.Size(122, 18);
            this.cboSupplyFactory.TabIndex = 156;
            this.cboSupplyFactory.ValueMember = "Code";
            // 
            // txtStandards
            // 
            this.txtStandards.FoucDownContrl = null;
            this.txtStandards.FoucEnterContrl = null;
            this.txtStandards.FoucLeftContrl = null;
            this.txtStandards.FoucRightContrl = null;
            this.txtStandards.FoucUpContrl = null;
            this.txtStandards.Location = new System.Drawing.Point(79, 107);
            this.txtStandards.Name = "txtStandards";
            this.txtStandards.Size = new System.Drawing.Size(107, 21);
            this.txtStandards.TabIndex = 99;
            // 
            // lblEffectiveDate
            // 
            this.lblEffectiveDate.AutoSize = true;
            this.lblEffectiveDate.Location = new System.Drawing.Point(484, 84);
            this.lblEffectiveDate.Name = "lblEffectiveDate";
            this.lblEffectiveDate.Size = new System.Drawing.Size(53, 12);
            this.lblEffectiveDate.TabIndex = 150;
            this.lblEffectiveDate.Text = "有效日期";
            // 
            // txtBatchNumber
            // 
            this.txtBatchNumber.FoucDownContrl = null;
            this.txtBatchNumber.FoucEnterContrl = null;
            this.txtBatchNumber.FoucLeftContrl = null;
            this.txtBatchNumber.FoucRightContrl = null;
            this.txtBatchNumber.FoucUpContrl = null;
            this.txtBatchNumber.Location = new System.Drawing.Point(543, 17);
            this.txtBatchNumber.Name = "txtBatchNumber";
            this.txtBatchNumber.Size = new System.Drawing.Size(95, 21);
            this.txtBatchNumber.TabIndex = 151;
            // 
            // txtBarCode
            // 
            this.txtBarCode.FoucDownContrl = null;
            this.txtBarCode.FoucEnterContrl = null;
            this.txtBarCode.FoucLeftContrl = null;
            this.txtBarCode.FoucRightContrl = null;
            this.txtBarCode.FoucUpContrl = null;
            this.txtBarCode.Location = new System.Drawing.Point(79, 18);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(107, 21);
            this.txtBarCode.TabIndex = 96;
            // 
            // txtLicenseTitle
            // 
            this.txtLicenseTitle.FoucDownContrl = null;
            this.txtLicenseTitle.FoucEnterContrl = null;
            this.txtLicenseTitle.FoucLeftContrl = null;
            this.txtLicenseTitle.FoucRightContrl = null;
            this.txtLicenseTitle.FoucUpContrl = null;
            this.txtLicenseTitle.Location = new System.Drawing.Point(79, 80);
            this.txtLicenseTitle.Name = "txtLicenseTitle";
            this.txtLicenseTitle.Size = new System.Drawing.Size(107, 21);
            this.txtLicenseTitle.TabIndex = 98;
            // 
            // lblStandards
            // 
            this.lblStandards.AutoSize = true;
            this.lblStandards.Location = new System.Drawing.Point(24, 113);
            this.lblStandards.Name = "lblStandards";
            this.lblStandards.Size = new System.Drawing.Size(29, 12);
            this.lblStandards.TabIndex = 81;
            this.lblStandards.Text = "规格";
            // 
            // lblSupplyFactory
            // 
            this.lblSupplyFactory.AutoSize = true;
            this.lblSupplyFactory.Location = new System.Drawing.Point(253, 84);
            this.lblSupplyFactory.Name = "lblSupplyFactory";
            this.lblSupplyFactory.Size = new System.Drawing.Size(53, 12);
            this.lblSupplyFactory.TabIndex = 144;
            this.lblSupplyFactory.Text = "供应厂商";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblUnit6);
            this.groupBox2.Controls.Add(this.nebCheckStorage);
            this.groupBox2.Controls.Add(this.lblUnit5);
            this.groupBox2.Controls.Add(this.nebOutStorage);
            this.groupBox2.Controls.Add(this.lblCheckStorage);
            this.groupBox2.Controls.Add(this.lblOutStorage);
            this.groupBox2.Controls.Add(this.lblUnit4);
            this.groupBox2.Controls.Add(this.lblUnit3);
            this.groupBox2.Controls.Add(this.lblUnit2);
            this.groupBox2.Controls.Add(this.lblUnit1);
            this.groupBox2.Controls.Add(this.enbScrapsCount);
            this.groupBox2.Controls.Add(this.lblScrapsCount);
            this.groupBox2.Controls.Add(this.nebCount);
            this.groupBox2.Controls.Add(this.nebSellCount);
            this.groupBox2.Controls.Add(this.lblSellMdc);
            this.groupBox2.Controls.Add(this.lblCount);
            this.groupBox2.Controls.Add(this.nebCurCount);
            this.groupBox2.Controls.Add(this.lblInCount);
            this.groupBox2.Location = new System.Drawing.Point(12, 446);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(715, 90);
            this.groupBox2.TabIndex = 164;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "批次信息";
            // 
            // lblUnit6
            // 
            this.lblUnit6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit6.Location = new System.Drawing.Point(648, 48);
            this.lblUnit6.Name = "lblUnit6";
            this.lblUnit6.Size = new System.Drawing.Size(23, 21);
            this.lblUnit6.TabIndex = 179;
            // 
            // nebCheckStorage
            // 
            this.nebCheckStorage.FoucDownContrl = null;
            this.nebCheckStorage.FoucEnterContrl = null;
            this.nebCheckStorage.FoucLeftContrl = null;
            this.nebCheckStorage.FoucRightContrl = null;
            this.nebCheckStorage.FoucUpContrl = null;
            this.nebCheckStorage.Location = new System.Drawing.Point(350, 48);
            this.nebCheckStorage.Name = "nebCheckStorage";
            this.nebCheckStorage.ReadOnly = true;
            this.nebCheckStorage.Size = new System.Drawing.Size(66, 21);
            this.nebCheckStorage.TabIndex = 178;
            // 
            // lblUnit5
            // 
            this.lblUnit5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit5.Location = new System.Drawing.Point(422, 48);
            this.lblUnit5.Name = "lblUnit5";
            this.lblUnit5.Size = new System.Drawing.Size(23, 21);
            this.lblUnit5.TabIndex = 177;
            // 
            // nebOutStorage
            // 
            this.nebOutStorage.FoucDownContrl = null;
            this.nebOutStorage.FoucEnterContrl = null;
            this.nebOutStorage.FoucLeftContrl = null;
            this.nebOutStorage.FoucRightContrl = null;
            this.nebOutStorage.FoucUpContrl = null;
            this.nebOutStorage.Location = new System.Drawing.Point(576, 14);
            this.nebOutStorage.Name = "nebOutStorage";
            this.nebOutStorage.ReadOnly = true;
            this.nebOutStorage.Size = new System.Drawing.Size(66, 21);
            this.nebOutStorage.TabIndex = 176;
            // 
            // lblCheckStorage
            // 
            this.lblCheckStorage.AutoSize = true;
            this.lblCheckStorage.Location = new System.Drawing.Point(291, 57);
            this.lblCheckStorage.Name = "lblCheckStorage";
            this.lblCheckStorage.Size = new System.Drawing.Size(53, 12);
            this.lblCheckStorage.TabIndex = 175;
            this.lblCheckStorage.Text = "盈亏数量";
            // 
            // lblOutStorage
            // 
            this.lblOutStorage.AutoSize = true;
            this.lblOutStorage.Location = new System.Drawing.Point(517, 23);
            this.lblOutStorage.Name = "lblOutStorage";
            this.lblOutStorage.Size = new System.Drawing.Size(53, 12);
            this.lblOutStorage.TabIndex = 174;
            this.lblOutStorage.Text = "出库数量";
            // 
            // lblUnit4
            // 
            this.lblUnit4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit4.Location = new System.Drawing.Point(192, 48);
            this.lblUnit4.Name = "lblUnit4";
            this.lblUnit4.Size = new System.Drawing.Size(23, 21);
            this.lblUnit4.TabIndex = 173;
            // 
            // lblUnit3
            // 
            this.lblUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit3.Location = new System.Drawing.Point(648, 14);
            this.lblUnit3.Name = "lblUnit3";
            this.lblUnit3.Size = new System.Drawing.Size(23, 21);
            this.lblUnit3.TabIndex = 172;
            // 
            // lblUnit2
            // 
            this.lblUnit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit2.Location = new System.Drawing.Point(422, 12);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(23, 21);
            this.lblUnit2.TabIndex = 171;
            // 
            // lblUnit1
            // 
            this.lblUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit1.Location = new System.Drawing.Point(191, 14);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(23, 21);
            this.lblUnit1.TabIndex = 170;
            // 
            // enbScrapsCount
            // 
            this.enbScrapsCount.FoucDownContrl = null;
            this.enbScrapsCount.FoucEnterContrl = null;
            this.enbScrapsCount.FoucLeftContrl = null;
            this.enbScrapsCount.FoucRightContrl = null;
            this.enbScrapsCount.FoucUpContrl = null;
            this.enbScrapsCount.Location = new System.Drawing.Point(576, 48);
            this.enbScrapsCount.Name = "enbScrapsCount";
            this.enbScrapsCount.ReadOnly = true;
            this.enbScrapsCount.Size = new System.Drawing.Size(66, 21);
            this.enbScrapsCount.TabIndex = 169;
            // 
            // lblScrapsCount
            // 
            this.lblScrapsCount.AutoSize = true;
            this.lblScrapsCount.Location = new System.Drawing.Point(541, 57);
            this.lblScrapsCount.Name = "lblScrapsCount";
            this.lblScrapsCount.Size = new System.Drawing.Size(29, 12);
            this.lblScrapsCount.TabIndex = 168;
            this.lblScrapsCount.Text = "拆零";
            // 
            // nebCount
            // 
            this.nebCount.FoucDownContrl = null;
            this.nebCount.FoucEnterContrl = null;
            this.nebCount.FoucLeftContrl = null;
            this.nebCount.FoucRightContrl = null;
            this.nebCount.FoucUpContrl = null;
            this.nebCount.Location = new System.Drawing.Point(120, 48);
            this.nebCount.Name = "nebCount";
            this.nebCount.ReadOnly = true;
            this.nebCount.Size = new System.Drawing.Size(66, 21);
            this.nebCount.TabIndex = 167;
            // 
            // nebSellCount
            // 
            this.nebSellCount.FoucDownContrl = null;
            this.nebSellCount.FoucEnterContrl = null;
            this.nebSellCount.FoucLeftContrl = null;
            this.nebSellCount.FoucRightContrl = null;
            this.nebSellCount.FoucUpContrl = null;
            this.nebSellCount.Location = new System.Drawing.Point(350, 12);
            this.nebSellCount.Name = "nebSellCount";
            this.nebSellCount.ReadOnly = true;
            this.nebSellCount.Size = new System.Drawing.Size(66, 21);
            this.nebSellCount.TabIndex = 166;
            // 
            // lblSellMdc
            // 
            this.lblSellMdc.AutoSize = true;
            this.lblSellMdc.Location = new System.Drawing.Point(291, 21);
            this.lblSellMdc.Name = "lblSellMdc";
            this.lblSellMdc.Size = new System.Drawing.Size(53, 12);
            this.lblSellMdc.TabIndex = 164;
            this.lblSellMdc.Text = "出售数量";
            // 
            // nebCurCount
            // 
            this.nebCurCount.FoucDownContrl = null;
            this.nebCurCount.FoucEnterContrl = null;
            this.nebCurCount.FoucLeftContrl = null;
            this.nebCurCount.FoucRightContrl = null;
            this.nebCurCount.FoucUpContrl = null;
            this.nebCurCount.Location = new System.Drawing.Point(120, 14);
            this.nebCurCount.Name = "nebCurCount";
            this.nebCurCount.ReadOnly = true;
            this.nebCurCount.Size = new System.Drawing.Size(66, 21);
            this.nebCurCount.TabIndex = 146;
            // 
            // btnTrackScraps
            // 
            this.btnTrackScraps.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTrackScraps.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.trackBatch;
            this.btnTrackScraps.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTrackScraps.Location = new System.Drawing.Point(57, 1);
            this.btnTrackScraps.Name = "btnTrackScraps";
            this.btnTrackScraps.Size = new System.Drawing.Size(78, 35);
            this.btnTrackScraps.TabIndex = 184;
            this.btnTrackScraps.Text = "拆零跟踪";
            this.btnTrackScraps.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTrackScraps.UseVisualStyleBackColor = true;
            this.btnTrackScraps.Click += new System.EventHandler(this.btnTrackScraps_Click);
            // 
            // dgvSellMedicine
            // 
            this.dgvSellMedicine.AllowUserToAddRows = false;
            this.dgvSellMedicine.AllowUserToDeleteRows = false;
            this.dgvSellMedicine.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellMedicine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSellMedicine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellMedicine.Location = new System.Drawing.Point(6, 20);
            this.dgvSellMedicine.Name = "dgvSellMedicine";
            this.dgvSellMedicine.ReadOnly = true;
            this.dgvSellMedicine.RowTemplate.Height = 23;
            this.dgvSellMedicine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSellMedicine.Size = new System.Drawing.Size(703, 189);
            this.dgvSellMedicine.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvSellMedicine);
            this.groupBox3.Location = new System.Drawing.Point(12, 225);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(715, 215);
            this.groupBox3.TabIndex = 165;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "出售情况";
            // 
            // TrackBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 548);
            this.Controls.Add(this.btnTrackScraps);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrackBatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "药品批次跟踪";
            this.Shown += new System.EventHandler(this.TrackBatch_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellMedicine)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblInStorageDate;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboUnit;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboMdcType;
        private CalmeVik.BRIMETEC.Ctrl.ComboxChsCode cboProductionFactory;
        private System.Windows.Forms.ImageList imlTable;
        private System.Windows.Forms.ErrorProvider error;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblCount;
        private CalmeVik.CSharp.Ctrl.DateEdit dtpInStorageDate;
        private System.Windows.Forms.Label lblPrice;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebCurCount;
        private System.Windows.Forms.Label lblInCount;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebPrice;
        private CalmeVik.CSharp.Ctrl.DateEdit dtpProductionDate;
        private CalmeVik.CSharp.Ctrl.DateEdit dtpEffectiveDate;
        private CalmeVik.BRIMETEC.Ctrl.ComboxChsCode cboSupplyFactory;
        private System.Windows.Forms.Label lblProductionDate;
        private System.Windows.Forms.Label lblBatchNumber;
        private System.Windows.Forms.GroupBox groupBox1;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtName;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.Label lblTypeCode;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtStandards;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblLicenseTitle;
        private System.Windows.Forms.Label lblProductionFactory;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtBarCode;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtLicenseTitle;
        private System.Windows.Forms.Label lblStandards;
        private System.Windows.Forms.Label lblEffectiveDate;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtBatchNumber;
        private System.Windows.Forms.Label lblSupplyFactory;
        private System.Windows.Forms.Label lblSellMdc;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtInWork;
        private System.Windows.Forms.Label lblInWork;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebSellCount;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebCount;
        private System.Windows.Forms.Label lblScrapsCount;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox enbScrapsCount;
        private System.Windows.Forms.Button btnTrackScraps;
        private System.Windows.Forms.Label lblUnit4;
        private System.Windows.Forms.Label lblUnit3;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgvSellMedicine;
        private System.Windows.Forms.Label lblOutStorage;
        private System.Windows.Forms.Label lblCheckStorage;
        private System.Windows.Forms.Label lblUnit5;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebOutStorage;
        private System.Windows.Forms.Label lblUnit6;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebCheckStorage;
    }
}
