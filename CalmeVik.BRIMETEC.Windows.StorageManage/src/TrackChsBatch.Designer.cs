namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    partial class TrackChsBatch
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrackChsBatch));
            this.lblInStorageDate = new System.Windows.Forms.Label();
            this.imlTable = new System.Windows.Forms.ImageList(this.components);
            this.lblCount = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblSupplyFactory = new System.Windows.Forms.Label();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblInCount = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtInWork = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblInWork = new System.Windows.Forms.Label();
            this.cboUnit = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.nebPrice = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.cboSupplyFactory = new CalmeVik.BRIMETEC.Ctrl.ComboxChsCode();
            this.cboMdcType = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.cboProductionFactory = new CalmeVik.BRIMETEC.Ctrl.ComboxChsCode();
            this.txtName = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.lblTypeCode = new System.Windows.Forms.Label();
            this.txtStandards = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblName = new System.Windows.Forms.Label();
            this.dtpInStorageDate = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.lblProductionFactory = new System.Windows.Forms.Label();
            this.txtID = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblStandards = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblUnit5 = new System.Windows.Forms.Label();
            this.nebOutCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblUnit4 = new System.Windows.Forms.Label();
            this.nebCheckCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblOutStorage = new System.Windows.Forms.Label();
            this.lblCheckStorage = new System.Windows.Forms.Label();
            this.lblUnit3 = new System.Windows.Forms.Label();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.lblScrapsUnit = new System.Windows.Forms.Label();
            this.enbScrapsCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblScrapsCount = new System.Windows.Forms.Label();
            this.nebSellCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblSellMdc = new System.Windows.Forms.Label();
            this.nebCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.txtInCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvSellChsMedicine = new System.Windows.Forms.DataGridView();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnTrackScraps = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsMedicine)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInStorageDate
            // 
            this.lblInStorageDate.AutoSize = true;
            this.lblInStorageDate.Location = new System.Drawing.Point(452, 50);
            this.lblInStorageDate.Name = "lblInStorageDate";
            this.lblInStorageDate.Size = new System.Drawing.Size(53, 12);
            this.lblInStorageDate.TabIndex = 176;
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
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(13, 29);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(65, 12);
            this.lblCount.TabIndex = 167;
            this.lblCount.Text = "当前库存量";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(452, 109);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(29, 12);
            this.lblPrice.TabIndex = 165;
            this.lblPrice.Text = "进价";
            this.lblPrice.Visible = false;
            // 
            // lblSupplyFactory
            // 
            this.lblSupplyFactory.AutoSize = true;
            this.lblSupplyFactory.Location = new System.Drawing.Point(220, 79);
            this.lblSupplyFactory.Name = "lblSupplyFactory";
            this.lblSupplyFactory.Size = new System.Drawing.Size(53, 12);
            this.lblSupplyFactory.TabIndex = 166;
            this.lblSupplyFactory.Text = "供应厂商";
            // 
            // error
            // 
            this.error.ContainerControl = this;
            this.error.Icon = ((System.Drawing.Icon)(resources.GetObject("error.Icon")));
            // 
            // lblInCount
            // 
            this.lblInCount.AutoSize = true;
            this.lblInCount.Location = new System.Drawing.Point(24, 60);
            this.lblInCount.Name = "lblInCount";
            this.lblInCount.Size = new System.Drawing.Size(53, 12);
            this.lblInCount.TabIndex = 177;
            this.lblInCount.Text = "入库数量";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(24, 108);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 12);
            this.lblUnit.TabIndex = 79;
            this.lblUnit.Text = "单位";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtInWork);
            this.groupBox1.Controls.Add(this.lblInWork);
            this.groupBox1.Controls.Add(this.cboUnit);
            this.groupBox1.Controls.Add(this.lblInStorageDate);
            this.groupBox1.Controls.Add(this.nebPrice);
            this.groupBox1.Controls.Add(this.cboSupplyFactory);
            this.groupBox1.Controls.Add(this.cboMdcType);
            this.groupBox1.Controls.Add(this.lblPrice);
            this.groupBox1.Controls.Add(this.cboProductionFactory);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblBarCode);
            this.groupBox1.Controls.Add(this.lblTypeCode);
            this.groupBox1.Controls.Add(this.txtStandards);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblSupplyFactory);
            this.groupBox1.Controls.Add(this.dtpInStorageDate);
            this.groupBox1.Controls.Add(this.lblUnit);
            this.groupBox1.Controls.Add(this.lblProductionFactory);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Controls.Add(this.lblStandards);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(631, 143);
            this.groupBox1.TabIndex = 172;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "中药信息";
            // 
            // txtInWork
            // 
            this.txtInWork.FoucDownContrl = null;
            this.txtInWork.FoucEnterContrl = null;
            this.txtInWork.FoucLeftContrl = null;
            this.txtInWork.FoucRightContrl = null;
            this.txtInWork.FoucUpContrl = null;
            this.txtInWork.Location = new System.Drawing.Point(511, 18);
            this.txtInWork.Name = "txtInWork";
            this.txtInWork.Size = new System.Drawing.Size(100, 21);
            this.txtInWork.TabIndex = 181;
            // 
            // lblInWork
            // 
            this.lblInWork.AutoSize = true;
            this.lblInWork.Location = new System.Drawing.Point(452, 21);
            this.lblInWork.Name = "lblInWork";
            this.lblInWork.Size = new System.Drawing.Size(53, 12);
            this.lblInWork.TabIndex = 180;
            this.lblInWork.Text = "入库人员";
            // 
            // cboUnit
            // 
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.FoucEnterContrl = null;
            this.cboUnit.Location = new System.Drawing.Point(56, 105);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(107, 20);
            this.cboUnit.TabIndex = 124;
            // 
            // nebPrice
            // 
            this.nebPrice.DecimalLength = 2;
            this.nebPrice.FoucDownContrl = null;
            this.nebPrice.FoucEnterContrl = null;
            this.nebPrice.FoucLeftContrl = null;
            this.nebPrice.FoucRightContrl = null;
            this.nebPrice.FoucUpContrl = null;
            this.nebPrice.Location = new System.Drawing.Point(511, 104);
            this.nebPrice.Name = "nebPrice";
            this.nebPrice.Size = new System.Drawing.Size(100, 21);
            this.nebPrice.TabIndex = 169;
            this.nebPrice.Text = "0.00";
            this.nebPrice.Visible = false;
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
            this.cboSupplyFactory.Location = new System.Drawing.Point(275, 72);
            this.cboSupplyFactory.MdcType = 'Z';
            this.cboSupplyFactory.Name = "cboSupplyFactory";
            this.cboSupplyFactory.NodeType = "GY";
            this.cboSupplyFactory.Size = new System.Drawing.Size(122, 25);
            this.cboSupplyFactory.TabIndex = 179;
            this.cboSupplyFactory.ValueMember = "Code";
            // 
            // cboMdcType
            // 
            this.cboMdcType.FormattingEnabled = true;
            this.cboMdcType.FoucEnterContrl = null;
            this.cboMdcType.Location = new System.Drawing.Point(275, 18);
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
            this.cboProductionFactory.Location = new System.Drawing.Point(275, 44);
            this.cboProductionFactory.MdcType = 'X';
            this.cboProductionFactory.Name = "cboProductionFactory";
            this.cboProductionFactory.NodeType = "CD";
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
            this.txtName.Location = new System.Drawing.Point(56, 47);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(107, 21);
            this.txtName.TabIndex = 119;
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(24, 24);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(17, 12);
            this.lblBarCode.TabIndex = 74;
            this.lblBarCode.Text = "ID";
            // 
            // lblTypeCode
            // 
            this.lblTypeCode.AutoSize = true;
            this.lblTypeCode.Location = new System.Drawing.Point(220, 21);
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
            this.txtStandards.Location = new System.Drawing.Point(56, 76);
            this.txtStandards.Name = "txtStandards";
            this.txtStandards.Size = new System.Drawing.Size(107, 21);
            this.txtStandards.TabIndex = 99;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(24, 52);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 76;
            this.lblName.Text = "名称";
            // 
            // dtpInStorageDate
            // 
            this.dtpInStorageDate.Enabled = false;
            this.dtpInStorageDate.FoucDownContrl = null;
            this.dtpInStorageDate.FoucEnterContrl = null;
            this.dtpInStorageDate.FoucLeftContrl = null;
            this.dtpInStorageDate.FoucRightContrl = null;
            this.dtpInStorageDate.FoucUpContrl = null;
            this.dtpInStorageDate.Location = new System.Drawing.Point(507, 47);
            this.dtpInStorageDate.Name = "dtpInStorageDate";
            this.dtpInStorageDate.Size = new System.Drawing.Size(108, 29);
            this.dtpInStorageDate.TabIndex = 175;
            this.dtpInStorageDate.Value = "    -  -";
            // 
            // lblProductionFactory
            // 
            this.lblProductionFactory.AutoSize = true;
            this.lblProductionFactory.Location = new System.Drawing.Point(220, 50);
            this.lblProductionFactory.Name = "lblProductionFactory";
            this.lblProductionFactory.Size = new System.Drawing.Size(29, 12);
            this.lblProductionFactory.TabIndex = 82;
            this.lblProductionFactory.Text = "产地";
            // 
            // txtID
            // 
            this.txtID.FoucDownContrl = null;
            this.txtID.FoucEnterContrl = null;
            this.txtID.FoucLeftContrl = null;
            this.txtID.FoucRightContrl = null;
            this.txtID.FoucUpContrl = null;
            this.txtID.Location = new System.Drawing.Point(56, 18);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(107, 21);
            this.txtID.TabIndex = 96;
            // 
            // lblStandards
            // 
            this.lblStandards.AutoSize = true;
            this.lblStandards.Location = new System.Drawing.Point(24, 80);
            this.lblStandards.Name = "lblStandards";
            this.lblStandards.Size = new System.Drawing.Size(29, 12);
            this.lblStandards.TabIndex = 81;
            this.lblStandards.Text = "规格";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblUnit5);
            this.groupBox2.Controls.Add(this.nebOutCount);
            this.groupBox2.Controls.Add(this.lblUnit4);
            this.groupBox2.Controls.Add(this.nebCheckCount);
            this.groupBox2.Controls.Add(this.lblOutStorage);
            this.groupBox2.Controls.Add(this.lblCheckStorage);
            this.groupBox2.Controls.Add(this.lblUnit3);
            this.groupBox2.Controls.Add(this.lblUnit2);
            this.groupBox2.Controls.Add(this.lblUnit1);
            this.groupBox2.Controls.Add(this.lblScrapsUnit);
            this.groupBox2.Controls.Add(this.enbScrapsCount);
            this.groupBox2.Controls.Add(this.lblScrapsCount);
            this.groupBox2.Controls.Add(this.nebSellCount);
            this.groupBox2.Controls.Add(this.lblSellMdc);
            this.groupBox2.Controls.Add(this.nebCount);
            this.groupBox2.Controls.Add(this.lblCount);
            this.groupBox2.Controls.Add(this.txtInCount);
            this.groupBox2.Controls.Add(this.lblInCount);
            this.groupBox2.Location = new System.Drawing.Point(12, 450);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(631, 92);
            this.groupBox2.TabIndex = 181;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "批次信息";
            // 
            // lblUnit5
            // 
            this.lblUnit5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit5.Location = new System.Drawing.Point(588, 22);
            this.lblUnit5.Name = "lblUnit5";
            this.lblUnit5.Size = new System.Drawing.Size(27, 20);
            this.lblUnit5.TabIndex = 192;
            // 
            // nebOutCount
            // 
            this.nebOutCount.FoucDownContrl = null;
            this.nebOutCount.FoucEnterContrl = null;
            this.nebOutCount.FoucLeftContrl = null;
            this.nebOutCount.FoucRightContrl = null;
            this.nebOutCount.FoucUpContrl = null;
            this.nebOutCount.Location = new System.Drawing.Point(523, 22);
            this.nebOutCount.Name = "nebOutCount";
            this.nebOutCount.ReadOnly = true;
            this.nebOutCount.Size = new System.Drawing.Size(63, 21);
            this.nebOutCount.TabIndex = 191;
            // 
            // lblUnit4
            // 
            this.lblUnit4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit4.Location = new System.Drawing.Point(380, 53);
            this.lblUnit4.Name = "lblUnit4";
            this.lblUnit4.Size = new System.Drawing.Size(27, 20);
            this.lblUnit4.TabIndex = 190;
            // 
            // nebCheckCount
            // 
            this.nebCheckCount.FoucDownContrl = null;
            this.nebCheckCount.FoucEnterContrl = null;
            this.nebCheckCount.FoucLeftContrl = null;
            this.nebCheckCount.FoucRightContrl = null;
            this.nebCheckCount.FoucUpContrl = null;
            this.nebCheckCount.Location = new System.Drawing.Point(315, 53);
            this.nebCheckCount.Name = "nebCheckCount";
            this.nebCheckCount.ReadOnly = true;
            this.nebCheckCount.Size = new System.Drawing.Size(63, 21);
            this.nebCheckCount.TabIndex = 189;
            // 
            // lblOutStorage
            // 
            this.lblOutStorage.AutoSize = true;
            this.lblOutStorage.Location = new System.Drawing.Point(468, 29);
            this.lblOutStorage.Name = "lblOutStorage";
            this.lblOutStorage.Size = new System.Drawing.Size(53, 12);
            this.lblOutStorage.TabIndex = 188;
            this.lblOutStorage.Text = "出库数量";
            // 
            // lblCheckStorage
            // 
            this.lblCheckStorage.AutoSize = true;
            this.lblCheckStorage.Location = new System.Drawing.Point(258, 60);
            this.lblCheckStorage.Name = "lblCheckStorage";
            this.lblCheckStorage.Size = new System.Drawing.Size(53, 12);
            this.lblCheckStorage.TabIndex = 187;
            this.lblCheckStorage.Text = "盘点数量";
            // 
            // lblUnit3
            // 
            this.lblUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit3.Location = new System.Drawing.Point(150, 50);
            this.lblUnit3.Name = "lblUnit3";
            this.lblUnit3.Size = new System.Drawing.Size(27, 23);
            this.lblUnit3.TabIndex = 186;
            // 
            // lblUnit2
            // 
            this.lblUnit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit2.Location = new System.Drawing.Point(380, 20);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(27, 20);
            this.lblUnit2.TabIndex = 185;
            // 
            // lblUnit1
            // 
            this.lblUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUnit1.Location = new System.Drawing.Point(150, 20);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(27, 20);
            this.lblUnit1.TabIndex = 184;
            // 
            // lblScrapsUnit
            // 
            this.lblScrapsUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblScrapsUnit.Location = new System.Drawing.Point(588, 53);
            this.lblScrapsUnit.Name = "lblScrapsUnit";
            this.lblScrapsUnit.Size = new System.Drawing.Size(27, 20);
            this.lblScrapsUnit.TabIndex = 183;
            // 
            // enbScrapsCount
            // 
            this.enbScrapsCount.FoucDownContrl = null;
            this.enbScrapsCount.FoucEnterContrl = null;
            this.enbScrapsCount.FoucLeftContrl = null;
            this.enbScrapsCount.FoucRightContrl = null;
            this.enbScrapsCount.FoucUpContrl = null;
            this.enbScrapsCount.Location = new System.Drawing.Point(523, 52);
            this.enbScrapsCount.Name = "enbScrapsCount";
            this.enbScrapsCount.ReadOnly = true;
            this.enbScrapsCount.Size = new System.Drawing.Size(63, 21);
            this.enbScrapsCount.TabIndex = 182;
            // 
            // lblScrapsCount
            // 
            this.lblScrapsCount.AutoSize = true;
            this.lblScrapsCount.Location = new System.Drawing.Point(492, 61);
            this.lblScrapsCount.Name = "lblScrapsCount";
            this.lblScrapsCount.Size = new System.Drawing.Size(29, 12);
            this.lblScrapsCount.TabIndex = 181;
            this.lblScrapsCount.Text = "拆零";
            // 
            // nebSellCount
            // 
            this.nebSellCount.FoucDownContrl = null;
            this.nebSellCount.FoucEnterContrl = null;
            this.nebSellCount.FoucLeftContrl = null;
            this.nebSellCount.FoucRightContrl = null;
            this.nebSellCount.FoucUpContrl = null;
            this.nebSellCount.Location = new System.Drawing.Point(315, 20);
            this.nebSellCount.Name = "nebSellCount";
            this.nebSellCount.ReadOnly = true;
            this.nebSellCount.Size = new System.Drawing.Size(63, 21);
            this.nebSellCount.TabIndex = 180;
            // 
            // lblSellMdc
            // 
            this.lblSellMdc.AutoSize = true;
            this.lblSellMdc.Location = new System.Drawing.Point(256, 28);
            this.lblSellMdc.Name = "lblSellMdc";
            this.lblSellMdc.Size = new System.Drawing.Size(53, 12);
            this.lblSellMdc.TabIndex = 179;
            this.lblSellMdc.Text = "出售数量";
            // 
            // nebCount
            // 
            this.nebCount.FoucDownContrl = null;
            this.nebCount.FoucEnterContrl = null;
            this.nebCount.FoucLeftContrl = null;
            this.nebCount.FoucRightContrl = null;
            this.nebCount.FoucUpContrl = null;
            this.nebCount.Location = new System.Drawing.Point(84, 20);
            this.nebCount.Name = "nebCount";
            this.nebCount.ReadOnly = true;
            this.nebCount.Size = new System.Drawing.Size(63, 21);
            this.nebCount.TabIndex = 168;
            // 
            // txtInCount
            // 
            this.txtInCount.FoucDownContrl = null;
            this.txtInCount.FoucEnterContrl = null;
            this.txtInCount.FoucLeftContrl = null;
            this.txtInCount.FoucRightContrl = null;
            this.txtInCount.FoucUpContrl = null;
            this.txtInCount.Location = new System.Drawing.Point(83, 52);
            this.txtInCount.Name = "txtInCount";
            this.txtInCount.ReadOnly = true;
            this.txtInCount.Size = new System.Drawing.Size(63, 21);
            this.txtInCount.TabIndex = 178;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvSellChsMedicine);
            this.groupBox3.Location = new System.Drawing.Point(12, 190);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(631, 254);
            this.groupBox3.TabIndex = 182;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "出售情况";
            // 
            // dgvSellChsMedicine
            // 
            this.dgvSellChsMedicine.AllowUserToAddRows = false;
            this.dgvSellChsMedicine.AllowUserToDeleteRows = false;
            this.dgvSellChsMedicine.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellChsMedicine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSellChsMedicine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellChsMedicine.Location = new System.Drawing.Point(6, 20);
            this.dgvSellChsMedicine.MultiSelect = false;
            this.dgvSellChsMedicine.Name = "dgvSellChsMedicine";
            this.dgvSellChsMedicine.ReadOnly = true;
            this.dgvSellChsMedicine.RowTemplate.Height = 23;
            this.dgvSellChsMedicine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSellChsMedicine.Size = new System.Drawing.Size(619, 228);
            this.dgvSellChsMedicine.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.back;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExit.Location = new System.Drawing.Point(130, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(78, 35);
            this.btnExit.TabIndex = 180;
            this.btnExit.Text = "退出";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnTrackScraps
            // 
            this.btnTrackScraps.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTrackScraps.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.trackBatch;
            this.btnTrackScraps.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTrackScraps.Location = new System.Drawing.Point(27, 0);
            this.btnTrackScraps.Name = "btnTrackScraps";
            this.btnTrackScraps.Size = new System.Drawing.Size(78, 35);
            this.btnTrackScraps.TabIndex = 183;
            this.btnTrackScraps.Text = "拆零跟踪";
            this.btnTrackScraps.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTrackScraps.UseVisualStyleBackColor = true;
            this.btnTrackScraps.Click += new System.EventHandler(this.btnTrackScraps_Click);
            // 
            // TrackChsBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 553);
            this.Controls.Add(this.btnTrackScraps);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrackChsBatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "中药批次跟踪";
            this.Shown += new System.EventHandler(this.TrackChsBatch_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsMedicine)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CalmeVik.BRIMETEC.Ctrl.Combox cboUnit;
        private CalmeVik.BRIMETEC.Ctrl.ComboxChsCode cboSupplyFactory;
        private System.Windows.Forms.Label lblInStorageDate;
        private System.Windows.Forms.ImageList imlTable;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebPrice;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebCount;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblSupplyFactory;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox txtInCount;
        private System.Windows.Forms.ErrorProvider error;
        private System.Windows.Forms.Label lblInCount;
        private System.Windows.Forms.GroupBox groupBox1;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboMdcType;
        private CalmeVik.BRIMETEC.Ctrl.ComboxChsCode cboProductionFactory;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtName;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.Label lblTypeCode;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtStandards;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblProductionFactory;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtID;
        private System.Windows.Forms.Label lblStandards;
        private CalmeVik.CSharp.Ctrl.DateEdit dtpInStorageDate;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgvSellChsMedicine;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtInWork;
        private System.Windows.Forms.Label lblInWork;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebSellCount;
        private System.Windows.Forms.Label lblSellMdc;
        private System.Windows.Forms.Label lblScrapsCount;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox enbScrapsCount;
        private System.Windows.Forms.Label lblScrapsUnit;
        private System.Windows.Forms.Button btnTrackScraps;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label lblUnit3;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblOutStorage;
        private System.Windows.Forms.Label lblCheckStorage;
        private System.Windows.Forms.Label lblUnit5;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebOutCount;
        private System.Windows.Forms.Label lblUnit4;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebCheckCount;
    }
}
