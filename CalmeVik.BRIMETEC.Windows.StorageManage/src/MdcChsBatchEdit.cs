using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
	public class MdcChsBatchEdit : Form
	{
		public MdcChsBatchEdit(MdcChsRoomView mdcChsRoom, MdcChsBatchView mdcChsBatchView, MdcChsBatchEdit.EditType eType, MdcRoomPermission mdcRoomPermission)
		{
			this.InitializeComponent();
			this.InitPrice(eType);
			this.FormEditType = eType;
			this.ShowData(mdcChsRoom);
			this.ShowData(mdcChsBatchView);
			this.cboProductionArea.Height = 20;
			this.cboSupplyFactory.Height = 20;
			this.cboProductionFactory.Height = 20;
			this.numInCome.Text = SysDispositionFCD.MdcChsInCome.ToString("0.00");
			switch (eType)
			{
			case MdcChsBatchEdit.EditType.Price:
				this.nebOutPrice.Enabled = false;
				this.dgvPrice.Enabled = true;
				this.txtLocation.Enabled = false;
				this.numInCome.Enabled = true;
				this.btnMakePrice.Enabled = true;
				break;
			case MdcChsBatchEdit.EditType.Batch:
				this.cboSupplyFactory.Enabled = true;
				this.nebPrice.Enabled = true;
				this.btnSupplyFactory.Enabled = true;
				this.dtpEffectiveDate.Enabled = true;
				this.dtpProductionDate.Enabled = true;
				this.txtBatchNumber.Enabled = true;
				this.txtLocation.Enabled = true;
				break;
			case MdcChsBatchEdit.EditType.InStorage:
				this.txtInCount.Enabled = true;
				this.cboSupplyFactory.Enabled = true;
				this.nebPrice.Enabled = true;
				this.btnSupplyFactory.Enabled = true;
				this.dtpEffectiveDate.Enabled = true;
				this.dtpProductionDate.Enabled = true;
				this.txtBatchNumber.Enabled = true;
				this.txtLocation.Enabled = true;
				break;
			}
			this.CheckPermission();
			this.nebPrice.Visible = this.lblPrice.Visible = mdcRoomPermission.ViewInPrice;
			this.nebOutPrice.Visible = this.lblOutPrice.Visible = mdcRoomPermission.ViewOutPrice;
			this.lblPriceType.Visible = this.dgvPrice.Visible = mdcRoomPermission.ViewOutPrice;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MdcChsBatchEdit));
			this.lblChsCode = new Label();
			this.lblUnit = new Label();
			this.lblProductionFactory = new Label();
			this.lblStandards = new Label();
			this.error = new ErrorProvider(this.components);
			this.lblInCount = new Label();
			this.btnCancel = new Button();
			this.imlTable = new ImageList(this.components);
			this.lblInStorageDate = new Label();
			this.btnSave = new Button();
			this.lblName = new Label();
			this.groupBox1 = new GroupBox();
			this.cboProductionFactory = new ComboxChsCode();
			this.txtStandards = new TextBoxComm();
			this.txtChsCode = new TextBoxComm();
			this.txtName = new TextBoxComm();
			this.label1 = new Label();
			this.cboUnit = new Combox(this.components);
			this.cboMdcType = new Combox(this.components);
			this.cboProductionArea = new ComboxChsCode();
			this.lblBarCode = new Label();
			this.lblTypeCode = new Label();
			this.txtBarCode = new TextBoxComm();
			this.lblCount = new Label();
			this.lblPrice = new Label();
			this.lblOutPrice = new Label();
			this.lblSupplyFactory = new Label();
			this.dgvPrice = new DataGridView();
			this.btnSupplyFactory = new Button();
			this.imlTreeNode = new ImageList(this.components);
			this.lblPriceType = new Label();
			this.lblPriceCode = new Label();
			this.lblBatchNumber = new Label();
			this.lblProductionDate = new Label();
			this.lblEffectiveDate = new Label();
			this.cboSupplyFactory = new ComboxChsCode();
			this.txtBatchNumber = new TextBoxComm();
			this.dtpProductionDate = new CSharp.Ctrl.DateEdit();
			this.dtpEffectiveDate = new CSharp.Ctrl.DateEdit();
			this.txtInCount = new EditNumBox();
			this.nebPrice = new EditNumBox();
			this.dtpInStorageDate = new CSharp.Ctrl.DateEdit();
			this.nebOutPrice = new EditNumBox();
			this.nebCount = new EditNumBox();
			this.txtLocation = new TextBox();
			this.lblLocation = new Label();
			this.label2 = new Label();
			this.numInCome = new EditNumBox();
			this.btnMakePrice = new Button();
			((ISupportInitialize)this.error).BeginInit();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.dgvPrice).BeginInit();
			base.SuspendLayout();
			this.lblChsCode.AutoSize = true;
			this.lblChsCode.Location = new Point(273, 48);
			this.lblChsCode.Name = "lblChsCode";
			this.lblChsCode.Size = new Size(41, 12);
			this.lblChsCode.TabIndex = 77;
			this.lblChsCode.Text = "拼音码";
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new Point(29, 105);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new Size(29, 12);
			this.lblUnit.TabIndex = 79;
			this.lblUnit.Text = "单位";
			this.lblProductionFactory.AutoSize = true;
			this.lblProductionFactory.Location = new Point(273, 75);
			this.lblProductionFactory.Name = "lblProductionFactory";
			this.lblProductionFactory.Size = new Size(29, 12);
			this.lblProductionFactory.TabIndex = 82;
			this.lblProductionFactory.Text = "产地";
			this.lblStandards.AutoSize = true;
			this.lblStandards.Location = new Point(29, 76);
			this.lblStandards.Name = "lblStandards";
			this.lblStandards.Size = new Size(29, 12);
			this.lblStandards.TabIndex = 81;
			this.lblStandards.Text = "规格";
			this.error.ContainerControl = this;
			this.error.Icon = (Icon)resources.GetObject("error.Icon");
			this.lblInCount.AutoSize = true;
			this.lblInCount.Location = new Point(32, 323);
			this.lblInCount.Name = "lblInCount";
			this.lblInCount.Size = new Size(53, 12);
			this.lblInCount.TabIndex = 162;
			this.lblInCount.Text = "入库数量";
			this.btnCancel.FlatStyle = FlatStyle.Popup;
			this.btnCancel.ImageIndex = 3;
			this.btnCancel.ImageList = this.imlTable;
			this.btnCancel.Location = new Point(398, 402);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(81, 44);
			this.btnCancel.TabIndex = 159;
			this.btnCancel.Text = "退出";
			this.btnCancel.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnCancel.Paint += new PaintEventHandler(this.btnCancel_Paint);
			this.imlTable.ImageStream = (ImageListStreamer)resources.GetObject("imlTable.ImageStream");
			this.imlTable.TransparentColor = Color.Transparent;
			this.imlTable.Images.SetKeyName(0, "Database-Add.ico");
			this.imlTable.Images.SetKeyName(1, "Database-Edit.ico");
			this.imlTable.Images.SetKeyName(2, "Database-Delete.ico");
			this.imlTable.Images.SetKeyName(3, "Database-Close.ico");
			this.imlTable.Images.SetKeyName(4, "Database-Save.ico");
			this.lblInStorageDate.AutoSize = true;
			this.lblInStorageDate.Location = new Point(32, 266);
			this.lblInStorageDate.Name = "lblInStorageDate";
			this.lblInStorageDate.Size = new Size(53, 12);
			this.lblInStorageDate.TabIndex = 161;
			this.lblInStorageDate.Text = "入库时间";
			this.btnSave.FlatStyle = FlatStyle.Popup;
			this.btnSave.ImageIndex = 4;
			this.btnSave.ImageList = this.imlTable;
			this.btnSave.Location = new Point(287, 402);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(81, 44);
			this.btnSave.TabIndex = 158;
			this.btnSave.Text = "保存";
			this.btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.lblName.AutoSize = true;
			this.lblName.Location = new Point(29, 47);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(29, 12);
			this.lblName.TabIndex = 76;
			this.lblName.Text = "名称";
			this.groupBox1.Controls.Add(this.cboProductionFactory);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cboUnit);
			this.groupBox1.Controls.Add(this.cboMdcType);
			this.groupBox1.Controls.Add(this.cboProductionArea);
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.lblBarCode);
			this.groupBox1.Controls.Add(this.lblTypeCode);
			this.groupBox1.Controls.Add(this.txtStandards);
			this.groupBox1.Controls.Add(this.lblName);
			this.groupBox1.Controls.Add(this.lblChsCode);
			this.groupBox1.Controls.Add(this.lblUnit);
			this.groupBox1.Controls.Add(this.lblProductionFactory);
			this.groupBox1.Controls.Add(this.txtBarCode);
			this.groupBox1.Controls.Add(this.txtChsCode);
			this.groupBox1.Controls.Add(this.lblStandards);
			this.groupBox1.Enabled = false;
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(492, 140);
			this.groupBox1.TabIndex = 157;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "药品信息";
			this.cboProductionFactory.DisplayMember = "Name";
			this.cboProductionFactory.DropDownStyle = ComboBoxStyle.Simple;
			this.cboProductionFactory.FormattingEnabled = true;
			this.cboProductionFactory.FoucDownContrl = this.txtStandards;
			this.cboProductionFactory.FoucEnterContrl = null;
			this.cboProductionFactory.FoucLeftContrl = this.txtChsCode;
			this.cboProductionFactory.FoucRightContrl = null;
			this.cboProductionFactory.FoucUpContrl = this.txtName;
			this.cboProductionFactory.ImeMode = ImeMode.Disable;
			this.cboProductionFactory.Location = new Point(345, 102);
			this.cboProductionFactory.MdcType = 'X';
			this.cboProductionFactory.Name = "cboProductionFactory";
			this.cboProductionFactory.NodeType = "SC";
			this.cboProductionFactory.Size = new Size(121, 22);
			this.cboProductionFactory.TabIndex = 134;
			this.cboProductionFactory.ValueMember = "Code";
			this.txtStandards.FoucDownContrl = null;
			this.txtStandards.FoucEnterContrl = null;
			this.txtStandards.FoucLeftContrl = null;
			this.txtStandards.FoucRightContrl = null;
			this.txtStandards.FoucUpContrl = null;
			this.txtStandards.Location = new Point(79, 76);
			this.txtStandards.Name = "txtStandards";
			this.txtStandards.Size = new Size(107, 21);
			this.txtStandards.TabIndex = 99;
			this.txtChsCode.FoucDownContrl = null;
			this.txtChsCode.FoucEnterContrl = null;
			this.txtChsCode.FoucLeftContrl = null;
			this.txtChsCode.FoucRightContrl = null;
			this.txtChsCode.FoucUpContrl = null;
			this.txtChsCode.Location = new Point(345, 46);
			this.txtChsCode.Name = "txtChsCode";
			this.txtChsCode.Size = new Size(121, 21);
			this.txtChsCode.TabIndex = 97;
			this.txtName.FoucDownContrl = null;
			this.txtName.FoucEnterContrl = null;
			this.txtName.FoucLeftContrl = null;
			this.txtName.FoucRightContrl = null;
			this.txtName.FoucUpContrl = null;
			this.txtName.Location = new Point(79, 47);
			this.txtName.Name = "txtName";
			this.txtName.Size = new Size(107, 21);
			this.txtName.TabIndex = 119;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(273, 105);
			this.label1.Name = "label1";
			this.label1.Size = new Size(53, 12);
			this.label1.TabIndex = 133;
			this.label1.Text = "生产厂商";
			this.cboUnit.FormattingEnabled = true;
			this.cboUnit.FoucEnterContrl = null;
			this.cboUnit.Location = new Point(79, 105);
			this.cboUnit.Name = "cboUnit";
			this.cboUnit.Size = new Size(107, 20);
			this.cboUnit.TabIndex = 124;
			this.cboMdcType.FormattingEnabled = true;
			this.cboMdcType.FoucEnterContrl = null;
			this.cboMdcType.Location = new Point(345, 18);
			this.cboMdcType.Name = "cboMdcType";
			this.cboMdcType.Size = new Size(122, 20);
			this.cboMdcType.TabIndex = 123;
			this.cboProductionArea.DisplayMember = "Name";
			this.cboProductionArea.DropDownStyle = ComboBoxStyle.Simple;
			this.cboProductionArea.FormattingEnabled = true;
			this.cboProductionArea.FoucDownContrl = null;
			this.cboProductionArea.FoucEnterContrl = null;
			this.cboProductionArea.FoucLeftContrl = null;
			this.cboProductionArea.FoucRightContrl = null;
			this.cboProductionArea.FoucUpContrl = null;
			this.cboProductionArea.Location = new Point(345, 75);
			this.cboProductionArea.MdcType = 'X';
			this.cboProductionArea.Name = "cboProductionArea";
			this.cboProductionArea.NodeType = "CD";
			this.cboProductionArea.Size = new Size(121, 22);
			this.cboProductionArea.TabIndex = 122;
			this.cboProductionArea.ValueMember = "Code";
			this.lblBarCode.AutoSize = true;
			this.lblBarCode.Location = new Point(29, 18);
			this.lblBarCode.Name = "lblBarCode";
			this.lblBarCode.Size = new Size(17, 12);
			this.lblBarCode.TabIndex = 74;
			this.lblBarCode.Text = "ID";
			this.lblTypeCode.AutoSize = true;
			this.lblTypeCode.Location = new Point(273, 21);
			this.lblTypeCode.Name = "lblTypeCode";
			this.lblTypeCode.Size = new Size(29, 12);
			this.lblTypeCode.TabIndex = 75;
			this.lblTypeCode.Text = "分类";
			this.txtBarCode.FoucDownContrl = null;
			this.txtBarCode.FoucEnterContrl = null;
			this.txtBarCode.FoucLeftContrl = null;
			this.txtBarCode.FoucRightContrl = null;
			this.txtBarCode.FoucUpContrl = null;
			this.txtBarCode.Location = new Point(79, 18);
			this.txtBarCode.Name = "txtBarCode";
			this.txtBarCode.Size = new Size(107, 21);
			this.txtBarCode.TabIndex = 96;
			this.lblCount.AutoSize = true;
			this.lblCount.Location = new Point(32, 292);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new Size(41, 12);
			this.lblCount.TabIndex = 145;
			this.lblCount.Text = "库存量";
			this.lblPrice.AutoSize = true;
			this.lblPrice.Location = new Point(300, 163);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new Size(29, 12);
			this.lblPrice.TabIndex = 143;
			this.lblPrice.Text = "进价";
			this.lblOutPrice.AutoSize = true;
			this.lblOutPrice.Location = new Point(297, 214);
			this.lblOutPrice.Name = "lblOutPrice";
			this.lblOutPrice.Size = new Size(29, 12);
			this.lblOutPrice.TabIndex = 154;
			this.lblOutPrice.Text = "售价";
			this.lblSupplyFactory.AutoSize = true;
			this.lblSupplyFactory.Location = new Point(32, 163);
			this.lblSupplyFactory.Name = "lblSupplyFactory";
			this.lblSupplyFactory.Size = new Size(53, 12);
			this.lblSupplyFactory.TabIndex = 144;
			this.lblSupplyFactory.Text = "供应厂商";
			this.dgvPrice.AllowUserToAddRows = false;
			this.dgvPrice.BackgroundColor = Color.White;
			this.dgvPrice.BorderStyle = BorderStyle.Fixed3D;
			this.dgvPrice.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPrice.Enabled = false;
			this.dgvPrice.ImeMode = ImeMode.Disable;
			this.dgvPrice.Location = new Point(269, 238);
			this.dgvPrice.Name = "dgvPrice";
			this.dgvPrice.RowTemplate.Height = 23;
			this.dgvPrice.Size = new Size(210, 142);
			this.dgvPrice.TabIndex = 169;
			this.dgvPrice.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvPrice_CellValidating);
			this.dgvPrice.CellContentClick += new DataGridViewCellEventHandler(this.dgvPrice_CellContentClick);
			this.btnSupplyFactory.Enabled = false;
			this.btnSupplyFactory.FlatStyle = FlatStyle.Popup;
			this.btnSupplyFactory.ImageKey = "24.ico";
			this.btnSupplyFactory.ImageList = this.imlTreeNode;
			this.btnSupplyFactory.Location = new Point(170, 161);
			this.btnSupplyFactory.Name = "btnSupplyFactory";
			this.btnSupplyFactory.Size = new Size(28, 23);
			this.btnSupplyFactory.TabIndex = 165;
			this.btnSupplyFactory.UseVisualStyleBackColor = true;
			this.btnSupplyFactory.Click += new EventHandler(this.btnSupplyFactory_Click);
			this.imlTreeNode.ImageStream = (ImageListStreamer)resources.GetObject("imlTreeNode.ImageStream");
			this.imlTreeNode.TransparentColor = Color.Transparent;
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
			this.lblPriceType.BorderStyle = BorderStyle.Fixed3D;
			this.lblPriceType.Location = new Point(427, 214);
			this.lblPriceType.Name = "lblPriceType";
			this.lblPriceType.Size = new Size(52, 21);
			this.lblPriceType.TabIndex = 171;
			this.lblPriceType.TextAlign = ContentAlignment.MiddleLeft;
			this.lblPriceCode.AutoSize = true;
			this.lblPriceCode.Location = new Point(242, 170);
			this.lblPriceCode.Name = "lblPriceCode";
			this.lblPriceCode.Size = new Size(41, 12);
			this.lblPriceCode.TabIndex = 170;
			this.lblPriceCode.Text = "000001";
			this.lblPriceCode.Visible = false;
			this.lblBatchNumber.AutoSize = true;
			this.lblBatchNumber.Location = new Point(32, 189);
			this.lblBatchNumber.Name = "lblBatchNumber";
			this.lblBatchNumber.Size = new Size(53, 12);
			this.lblBatchNumber.TabIndex = 175;
			this.lblBatchNumber.Text = "产品批号";
			this.lblProductionDate.AutoSize = true;
			this.lblProductionDate.Location = new Point(32, 211);
			this.lblProductionDate.Name = "lblProductionDate";
			this.lblProductionDate.Size = new Size(53, 12);
			this.lblProductionDate.TabIndex = 176;
			this.lblProductionDate.Text = "生产日期";
			this.lblEffectiveDate.AutoSize = true;
			this.lblEffectiveDate.Location = new Point(32, 238);
			this.lblEffectiveDate.Name = "lblEffectiveDate";
			this.lblEffectiveDate.Size = new Size(53, 12);
			this.lblEffectiveDate.TabIndex = 177;
			this.lblEffectiveDate.Text = "有效日期";
			this.cboSupplyFactory.DisplayMember = "Name";
			this.cboSupplyFactory.DropDownStyle = ComboBoxStyle.Simple;
			this.cboSupplyFactory.Enabled = false;
			this.cboSupplyFactory.FormattingEnabled = true;
			this.cboSupplyFactory.FoucDownContrl = this.txtBatchNumber;
			this.cboSupplyFactory.FoucEnterContrl = this.txtBatchNumber;
			this.cboSupplyFactory.FoucLeftContrl = null;
			this.cboSupplyFactory.FoucRightContrl = null;
			this.cboSupplyFactory.FoucUpContrl = null;
			this.cboSupplyFactory.Location = new Point(89, 162);
			this.cboSupplyFactory.MdcType = 'Z';
			this.cboSupplyFactory.Name = "cboSupplyFactory";
			this.cboSupplyFactory.NodeType = "GY";
			this.cboSupplyFactory.Size = new Size(78, 18);
			this.cboSupplyFactory.TabIndex = 181;
			this.cboSupplyFactory.ValueMember = "Code";
			this.cboSupplyFactory.SelectedIndexChanged += new EventHandler(this.cboSupplyFactory_SelectedIndexChanged);
			this.txtBatchNumber.Enabled = false;
			this.txtBatchNumber.FoucDownContrl = null;
			this.txtBatchNumber.FoucEnterContrl = null;
			this.txtBatchNumber.FoucLeftContrl = null;
			this.txtBatchNumber.FoucRightContrl = null;
			this.txtBatchNumber.FoucUpContrl = null;
			this.txtBatchNumber.Location = new Point(91, 186);
			this.txtBatchNumber.Name = "txtBatchNumber";
			this.txtBatchNumber.Size = new Size(107, 21);
			this.txtBatchNumber.TabIndex = 178;
			this.dtpProductionDate.Enabled = false;
			this.dtpProductionDate.FoucDownContrl = null;
			this.dtpProductionDate.FoucEnterContrl = null;
			this.dtpProductionDate.FoucLeftContrl = null;
			this.dtpProductionDate.FoucRightContrl = null;
			this.dtpProductionDate.FoucUpContrl = null;
			this.dtpProductionDate.Location = new Point(91, 207);
			this.dtpProductionDate.Name = "dtpProductionDate";
			this.dtpProductionDate.Size = new Size(117, 27);
			this.dtpProductionDate.TabIndex = 179;
			this.dtpProductionDate.Value = "    -  -";
			this.dtpEffectiveDate.Enabled = false;
			this.dtpEffectiveDate.FoucDownContrl = null;
			this.dtpEffectiveDate.FoucEnterContrl = null;
			this.dtpEffectiveDate.FoucLeftContrl = null;
			this.dtpEffectiveDate.FoucRightContrl = null;
			this.dtpEffectiveDate.FoucUpContrl = null;
			this.dtpEffectiveDate.Location = new Point(91, 234);
			this.dtpEffectiveDate.Name = "dtpEffectiveDate";
			this.dtpEffectiveDate.Size = new Size(117, 26);
			this.dtpEffectiveDate.TabIndex = 180;
			this.dtpEffectiveDate.Value = "    -  -";
			this.txtInCount.Enabled = false;
			this.txtInCount.FoucDownContrl = this.nebPrice;
			this.txtInCount.FoucEnterContrl = this.nebPrice;
			this.txtInCount.FoucLeftContrl = null;
			this.txtInCount.FoucRightContrl = this.dgvPrice;
			this.txtInCount.FoucUpContrl = null;
			this.txtInCount.Location = new Point(89, 317);
			this.txtInCount.Name = "txtInCount";
			this.txtInCount.Size = new Size(109, 21);
			this.txtInCount.TabIndex = 163;
			this.nebPrice.DecimalLength = 4;
			this.nebPrice.Enabled = false;
			this.nebPrice.FoucDownContrl = this.dgvPrice;
			this.nebPrice.FoucEnterContrl = this.dgvPrice;
			this.nebPrice.FoucLeftContrl = this.txtInCount;
			this.nebPrice.FoucRightContrl = this.dgvPrice;
			this.nebPrice.FoucUpContrl = this.txtInCount;
			this.nebPrice.Location = new Point(357, 160);
			this.nebPrice.Name = "nebPrice";
			this.nebPrice.Size = new Size(121, 21);
			this.nebPrice.TabIndex = 147;
			this.nebPrice.Text = "0.0000";
			this.dtpInStorageDate.Enabled = false;
			this.dtpInStorageDate.FoucDownContrl = null;
			this.dtpInStorageDate.FoucEnterContrl = null;
			this.dtpInStorageDate.FoucLeftContrl = null;
			this.dtpInStorageDate.FoucRightContrl = null;
			this.dtpInStorageDate.FoucUpContrl = null;
			this.dtpInStorageDate.Location = new Point(91, 261);
			this.dtpInStorageDate.Name = "dtpInStorageDate";
			this.dtpInStorageDate.Size = new Size(122, 29);
			this.dtpInStorageDate.TabIndex = 160;
			this.dtpInStorageDate.Value = "    -  -";
			this.nebOutPrice.BackColor = Color.Empty;
			this.nebOutPrice.DecimalLength = 4;
			this.nebOutPrice.Enabled = false;
			this.nebOutPrice.FoucDownContrl = this.btnSave;
			this.nebOutPrice.FoucEnterContrl = this.btnSave;
			this.nebOutPrice.FoucLeftContrl = this.nebPrice;
			this.nebOutPrice.FoucRightContrl = this.nebPrice;
			this.nebOutPrice.FoucUpContrl = this.nebPrice;
			this.nebOutPrice.Location = new Point(357, 214);
			this.nebOutPrice.Name = "nebOutPrice";
			this.nebOutPrice.Size = new Size(64, 21);
			this.nebOutPrice.TabIndex = 155;
			this.nebOutPrice.Text = "0.0000";
			this.nebCount.Enabled = false;
			this.nebCount.FoucDownContrl = this.nebPrice;
			this.nebCount.FoucEnterContrl = this.nebPrice;
			this.nebCount.FoucLeftContrl = this.btnSave;
			this.nebCount.FoucRightContrl = this.btnSave;
			this.nebCount.FoucUpContrl = this.btnSave;
			this.nebCount.Location = new Point(89, 290);
			this.nebCount.Name = "nebCount";
			this.nebCount.Size = new Size(109, 21);
			this.nebCount.TabIndex = 146;
			this.txtLocation.Location = new Point(89, 344);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new Size(109, 21);
			this.txtLocation.TabIndex = 183;
			this.lblLocation.AutoSize = true;
			this.lblLocation.Location = new Point(29, 347);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new Size(29, 12);
			this.lblLocation.TabIndex = 182;
			this.lblLocation.Text = "货位";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(297, 189);
			this.label2.Name = "label2";
			this.label2.Size = new Size(53, 12);
			this.label2.TabIndex = 186;
			this.label2.Text = "利润系数";
			this.numInCome.BackColor = Color.White;
			this.numInCome.DecimalLength = 2;
			this.numInCome.Enabled = false;
			this.numInCome.FoucDownContrl = this.btnSave;
			this.numInCome.FoucEnterContrl = this.btnSave;
			this.numInCome.FoucLeftContrl = this.nebPrice;
			this.numInCome.FoucRightContrl = this.btnSave;
			this.numInCome.FoucUpContrl = this.nebPrice;
			this.numInCome.Location = new Point(356, 188);
			this.numInCome.Name = "numInCome";
			this.numInCome.Size = new Size(52, 21);
			this.numInCome.TabIndex = 185;
			this.numInCome.Text = "1.30";
			this.btnMakePrice.Enabled = false;
			this.btnMakePrice.Location = new Point(414, 185);
			this.btnMakePrice.Name = "btnMakePrice";
			this.btnMakePrice.Size = new Size(64, 23);
			this.btnMakePrice.TabIndex = 184;
			this.btnMakePrice.Text = "生成售价";
			this.btnMakePrice.UseVisualStyleBackColor = true;
			this.btnMakePrice.Click += new EventHandler(this.btnMakePrice_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(516, 465);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.numInCome);
			base.Controls.Add(this.btnMakePrice);
			base.Controls.Add(this.txtLocation);
			base.Controls.Add(this.lblLocation);
			base.Controls.Add(this.cboSupplyFactory);
			base.Controls.Add(this.lblBatchNumber);
			base.Controls.Add(this.lblProductionDate);
			base.Controls.Add(this.lblEffectiveDate);
			base.Controls.Add(this.txtBatchNumber);
			base.Controls.Add(this.dtpProductionDate);
			base.Controls.Add(this.dtpEffectiveDate);
			base.Controls.Add(this.lblPriceType);
			base.Controls.Add(this.lblPriceCode);
			base.Controls.Add(this.dgvPrice);
			base.Controls.Add(this.btnSupplyFactory);
			base.Controls.Add(this.txtInCount);
			base.Controls.Add(this.lblInCount);
			base.Controls.Add(this.dtpInStorageDate);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.lblInStorageDate);
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.nebOutPrice);
			base.Controls.Add(this.nebPrice);
			base.Controls.Add(this.nebCount);
			base.Controls.Add(this.lblCount);
			base.Controls.Add(this.lblPrice);
			base.Controls.Add(this.lblOutPrice);
			base.Controls.Add(this.lblSupplyFactory);
			base.DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "MdcChsBatchEdit";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "中药批次";
			base.Paint += new PaintEventHandler(this.MdcChsBatchEdit_Paint);
			((ISupportInitialize)this.error).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)this.dgvPrice).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void Clear()
		{
			this.nebCount.Text = "";
			this.nebPrice.Text = "";
			this.cboSupplyFactory.Text = "";
			this.cboSupplyFactory.Tag = null;
			this.nebOutPrice.Text = "";
			this.dtpInStorageDate.Value = "";
			this.txtInCount.Text = "";
			this.txtLocation.Text = "";
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Dispose();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				MdcChsBatch mcb = this.ToUIMdcChsBatch();
				switch (this.FormEditType)
				{
				case MdcChsBatchEdit.EditType.Price:
					this.error.Clear();
					if (this.nebOutPrice.Text.Equals("0.0000"))
					{
						this.error.SetError(this.nebOutPrice, "未定价！");
						return;
					}
					foreach (DataGridViewRow dgvRow in this.dgvPrice.Rows)
					{
						float.Parse(Convert.ToString(dgvRow.Cells["Price"].Value));
					}
					this.storageManageFCD.UpdateChsPriceDate(mcb.ID, mcb.InStorageDate);
					this.storageManageFCD.DeleteMdcChsPrice(mcb.ID);
					foreach (DataGridViewRow dgvRow in this.dgvPrice.Rows)
					{
						MdcChsPrice mcp = new MdcChsPrice();
						mcp.ChsMdcID = mcb.ID;
						mcp.PriceCode = dgvRow.Cells["PriceCode"].Value.ToString();
						mcp.PriceValue = float.Parse(dgvRow.Cells["Price"].Value.ToString());
						if (mcp.PriceValue != 0f)
						{
							this.storageManageFCD.InsertMdcChsPrice(mcp);
						}
					}
					break;
				case MdcChsBatchEdit.EditType.InStorage:
				{
					if (this.nebCount.Text.Equals(mcb.Count.ToString()))
					{
						mcb.Count = mcb.InCount;
						this.CurMdcChsBatchView.Count = mcb.InCount;
					}
					this.storageManageFCD.UpdateMdcChsInStorageBatch(mcb);
					break;
				}
				case MdcChsBatchEdit.EditType.Batch:
					this.storageManageFCD.UpdateMdcChsInStorageBatch(mcb);
					break;
				}
				if (this.storageManageFCD.UpdateMdcChsBatch(mcb) > 0)
				{
					base.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void cboSupplyFactory_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cboSupplyFactory.SelectTagCode();
		}

		private void btnCancel_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawLine(new Pen(Color.White, 2f), new Point(20, this.btnSave.Top - 10), new Point(base.Width - 20, this.btnSave.Top - 10));
			e.Graphics.DrawLine(new Pen(SystemColors.ButtonShadow), new Point(20, this.btnSave.Top - 10), new Point(base.Width - 22, this.btnSave.Top - 10));
		}

		private void MdcChsBatchEdit_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawLine(new Pen(Color.White, 2f), new Point(15, this.btnSave.Top - 10), new Point(base.Width - 20, this.btnSave.Top - 10));
			e.Graphics.DrawLine(new Pen(SystemColors.ButtonShadow), new Point(15, this.btnSave.Top - 10), new Point(base.Width - 22, this.btnSave.Top - 10));
		}

		private void btnSupplyFactory_Click(object sender, EventArgs e)
		{
			BaseInfoFrm bif = new BaseInfoFrm(false, "供应厂商");
			bif.ShowDialog();
		}

		private void dgvPrice_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (this.dgvPrice.Columns[e.ColumnIndex].Name == "CurPrice")
			{
				foreach (DataGridViewRow dgvRow in this.dgvPrice.Rows)
				{
					if (dgvRow.Index == e.RowIndex)
					{
						dgvRow.Cells[e.ColumnIndex].Value = true;
						this.lblPriceType.Text = dgvRow.Cells["PriceName"].Value.ToString();
						this.lblPriceCode.Text = dgvRow.Cells["PriceCode"].Value.ToString();
						this.nebOutPrice.Text = dgvRow.Cells["Price"].Value.ToString();
					}
					else
					{
						dgvRow.Cells[e.ColumnIndex].Value = false;
					}
				}
			}
		}

		private void dgvPrice_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (this.dgvPrice.Columns[e.ColumnIndex].Name == "Price")
			{
				if (this.dgvPrice.SelectedRows[0].Cells["CurPrice"].Value != null)
				{
					if (bool.Parse(this.dgvPrice.SelectedRows[0].Cells["CurPrice"].Value.ToString()))
					{
						this.nebOutPrice.Text = e.FormattedValue.ToString();
						this.lblPriceType.Text = this.dgvPrice.SelectedRows[0].Cells["PriceName"].Value.ToString();
						this.lblPriceCode.Text = this.dgvPrice.SelectedRows[0].Cells["PriceCode"].Value.ToString();
					}
				}
			}
		}

		private void btnMakePrice_Click(object sender, EventArgs e)
		{
			try
			{
				decimal inPrice = decimal.Parse(this.nebPrice.Text);
				decimal inCome = decimal.Parse(this.numInCome.Text);
				decimal outPrice = Math.Round(inPrice * inCome, 4);
				this.nebOutPrice.Text = outPrice.ToString();
				foreach (DataGridViewRow dgvRow in this.dgvPrice.Rows)
				{
					if (Convert.ToBoolean(dgvRow.Cells["CurPrice"].Value))
					{
						dgvRow.Cells["Price"].Value = outPrice.ToString();
						break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void InitPrice(MdcChsBatchEdit.EditType eType)
		{
			this.dgvPrice.Columns.Clear();
			this.dgvPrice.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.dgvPrice.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
			this.dgvPrice.MultiSelect = false;
			this.dgvPrice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			DataGridViewTextBoxColumn priceName = new DataGridViewTextBoxColumn
			{
				HeaderText = "价格类型",
				DataPropertyName = "PriceName",
				Name = "PriceName",
				DefaultCellStyle = 
				{
					BackColor = this.dgvPrice.ColumnHeadersDefaultCellStyle.BackColor,
					SelectionBackColor = this.dgvPrice.ColumnHeadersDefaultCellStyle.BackColor,
					SelectionForeColor = Color.Black
				},
				ReadOnly = true,
				SortMode = DataGridViewColumnSortMode.NotSortable
			};
			this.dgvPrice.Columns.Add(priceName);
			CSharp.Ctrl.NumEditDataGridViewColumn price = new CSharp.Ctrl.NumEditDataGridViewColumn();
			price.HeaderText = "所定价格";
			price.DataPropertyName = "Price";
			price.SortMode = DataGridViewColumnSortMode.NotSortable;
			price.Name = "Price";
			if (eType == MdcChsBatchEdit.EditType.Price)
			{
				price.DefaultCellStyle.BackColor = Color.LightGreen;
			}
			else
			{
				price.DefaultCellStyle.BackColor = Color.White;
			}
			price.DecimalLength = 4;
			this.dgvPrice.Columns.Add(price);
			DataGridViewCheckBoxColumn curPrice = new DataGridViewCheckBoxColumn
			{
				HeaderText = "当前售价",
				DataPropertyName = "CurPrice",
				Name = "CurPrice",
				SortMode = DataGridViewColumnSortMode.NotSortable
			};
			this.dgvPrice.Columns.Add(curPrice);
			DataGridViewTextBoxColumn prieeCode = new DataGridViewTextBoxColumn
			{
				HeaderText = "价格代码",
				DataPropertyName = "PriceCode",
				Name = "PriceCode",
				SortMode = DataGridViewColumnSortMode.NotSortable,
				ReadOnly = true
			};
			this.dgvPrice.Columns.Add(prieeCode);
			this.dgvPrice.RowHeadersWidth = 25;
			this.dgvPrice.RowHeadersVisible = false;
			this.dgvPrice.Columns["CurPrice"].Width = 40;
			this.dgvPrice.Columns["PriceName"].Width = 70;
			this.dgvPrice.Columns["Price"].Width = 80;
			this.dgvPrice.Columns["CurPrice"].DisplayIndex = 0;
			this.dgvPrice.Columns["PriceName"].DisplayIndex = 1;
			this.dgvPrice.Columns["Price"].DisplayIndex = 2;
			this.dgvPrice.Columns["PriceCode"].Visible = false;
		}

		private void CheckPermission()
		{
			UserFCD uf = new UserFCD();
			DataTable dt = uf.GetRolePermissionSubCode(UserLogin.RoleID, "Z11");
			if (UserLogin.RoleID != 0 && dt.Rows.Count <= 0)
			{
				this.btnSupplyFactory.Enabled = false;
			}
		}

		private void ShowData(MdcChsRoomView mdcChsRoom)
		{
			this.txtBarCode.Text = mdcChsRoom.ID;
			this.txtChsCode.Text = mdcChsRoom.ChsCode;
			this.txtName.Text = mdcChsRoom.Name;
			this.cboProductionArea.Text = mdcChsRoom.ProductionArea;
			this.cboProductionArea.Tag = mdcChsRoom.ProductionAreaCode;
			this.txtStandards.Text = mdcChsRoom.Standards;
			this.cboMdcType.Text = mdcChsRoom.Type;
			this.cboMdcType.Tag = mdcChsRoom.TypeCode;
			this.cboUnit.Text = mdcChsRoom.Unit;
			this.cboUnit.Tag = mdcChsRoom.UnitCode;
			this.cboProductionFactory.Text = mdcChsRoom.ProductionFactory;
			this.cboProductionFactory.Tag = mdcChsRoom.ProductionFactoryCode;
			if (mdcChsRoom.ID.IndexOf('*') > 0)
			{
				this.lblInCount.Text = "拆零数量";
			}
			else
			{
				this.lblInCount.Text = "入库数量";
			}
		}

		private void ShowData(MdcChsBatchView mdcChsBatchView)
		{
			this.nebCount.Text = mdcChsBatchView.Count.ToString();
			this.nebPrice.Text = mdcChsBatchView.InPrice.ToString();
			this.cboSupplyFactory.Text = mdcChsBatchView.SupplyFactory;
			this.cboSupplyFactory.Tag = mdcChsBatchView.SupplyFactoryCode;
			this.txtLocation.Text = mdcChsBatchView.Location;
			this.nebOutPrice.Text = mdcChsBatchView.OutPrice.ToString();
			this.txtInCount.Text = mdcChsBatchView.InCount.ToString();
			if (mdcChsBatchView.InStorageDate.ToString("yyyy-MM-dd") != "1753-01-01" && !mdcChsBatchView.InStorageDate.ToString("yyyy-MM-dd").Equals("0001-01-01"))
			{
				this.dtpInStorageDate.Value = mdcChsBatchView.InStorageDate.ToString("yyyy-MM-dd");
			}
			this.txtBatchNumber.Text = mdcChsBatchView.BatchNumber;
			if (mdcChsBatchView.EffectiveDate.ToString("yyyy-MM-dd") != "1753-01-01" && !mdcChsBatchView.EffectiveDate.ToString("yyyy-MM-dd").Equals("0001-01-01"))
			{
				this.dtpEffectiveDate.Value = mdcChsBatchView.EffectiveDate.ToString("yyyy-MM-dd");
			}
			if (mdcChsBatchView.ProductionDate.ToString("yyyy-MM-dd") != "1753-01-01" && !mdcChsBatchView.ProductionDate.ToString("yyyy-MM-dd").Equals("0001-01-01"))
			{
				this.dtpProductionDate.Value = mdcChsBatchView.ProductionDate.ToString("yyyy-MM-dd");
			}
			Bind[] pType = this.storageManageFCD.GetPriceType();
			this.dgvPrice.RowCount = pType.Length;
			for (int i = 0; i < pType.Length; i++)
			{
				this.dgvPrice.Rows[i].Cells["PriceName"].Value = pType[i].Name;
				this.dgvPrice.Rows[i].Cells["PriceCode"].Value = pType[i].Code;
				this.dgvPrice.Rows[i].Cells["Price"].Value = this.storageManageFCD.GetMdcChsPrice(mdcChsBatchView.ID, pType[i].Code);
				if (mdcChsBatchView.PriceCode == pType[i].Code)
				{
					this.dgvPrice.Rows[i].Cells["CurPrice"].Value = true;
					this.lblPriceType.Text = pType[i].Name;
					this.lblPriceCode.Text = pType[i].Code;
					this.dgvPrice.Rows[i].Selected = true;
				}
			}
		}

		private MdcChsBatch ToUIMdcChsBatch()
		{
			MdcChsBatch mcb = new MdcChsBatch();
			this.CurMdcChsBatchView.ID = (mcb.ID = this.txtBarCode.Text);
			this.CurMdcChsBatchView.Location = (mcb.Location = this.txtLocation.Text);
			this.CurMdcChsBatchView.InPrice = (mcb.InPrice = float.Parse(this.nebPrice.Text));
			this.CurMdcChsBatchView.SupplyFactoryCode = (mcb.SupplyFactoryCode = (this.cboSupplyFactory.Tag as string));
			this.CurMdcChsBatchView.SupplyFactory = this.cboSupplyFactory.Text;
			this.CurMdcChsBatchView.InCount = (mcb.InCount = int.Parse(this.txtInCount.Text));
			this.CurMdcChsBatchView.OutPrice = (mcb.OutPrice = float.Parse(this.nebOutPrice.Text));
			this.CurMdcChsBatchView.PriceCode = (mcb.PriceCode = this.lblPriceCode.Text);
			this.CurMdcChsBatchView.PriceName = this.lblPriceType.Text;
			if (this.dtpInStorageDate.Value.Equals("0001-01-01") || this.dtpInStorageDate.Value.Equals("    -  -"))
			{
				mcb.InStorageDate = DateTime.Parse("1753-01-01");
			}
			else
			{
				this.CurMdcChsBatchView.InStorageDate = (mcb.InStorageDate = DateTime.Parse(this.dtpInStorageDate.Value));
			}
			this.CurMdcChsBatchView.BatchNumber = (mcb.BatchNumber = this.txtBatchNumber.Text);
			if (this.dtpEffectiveDate.Value.Equals("0001-01-01") || this.dtpEffectiveDate.Value.Equals("    -  -"))
			{
				mcb.EffectiveDate = DateTime.Parse("1753-01-01");
			}
			else
			{
				this.CurMdcChsBatchView.EffectiveDate = (mcb.EffectiveDate = DateTime.Parse(this.dtpEffectiveDate.Value));
			}
			if (this.dtpProductionDate.Value.Equals("0001-01-01") || this.dtpProductionDate.Value.Equals("    -  -"))
			{
				mcb.ProductionDate = DateTime.Parse("1753-01-01");
			}
			else
			{
				this.CurMdcChsBatchView.ProductionDate = (mcb.ProductionDate = DateTime.Parse(this.dtpProductionDate.Value));
			}
			if (this.dtpInStorageDate.Value.Equals("0001-01-01") || this.dtpInStorageDate.Value.Equals("    -  -"))
			{
				mcb.InStorageDate = DateTime.Parse("1753-01-01");
			}
			else
			{
				this.CurMdcChsBatchView.InStorageDate = (mcb.InStorageDate = DateTime.Parse(this.dtpInStorageDate.Value));
			}
			if (this.nebCount.Enabled)
			{
				this.CurMdcChsBatchView.Count = (mcb.Count = int.Parse(this.nebCount.Text));
			}
			else
			{
				MdcChsBatch mcbResult = this.storageManageFCD.GetMdcChsBatch(mcb.ID, mcb.InStorageDate);
				if (!string.IsNullOrEmpty(mcbResult.ID))
				{
					this.CurMdcChsBatchView.Count = (mcb.Count = mcbResult.Count);
				}
			}
			return mcb;
		}

		private const string DEFALT_DATE = "1753-01-01";

		private Label lblChsCode;

		private Label lblUnit;

		private Label lblProductionFactory;

		private TextBoxComm txtBarCode;

		private TextBoxComm txtChsCode;

		private Label lblStandards;

		private ErrorProvider error;

		private EditNumBox txtInCount;

		private Label lblInCount;

		private CSharp.Ctrl.DateEdit dtpInStorageDate;

		private Button btnCancel;

		private ImageList imlTable;

		private Label lblInStorageDate;

		private Button btnSave;

		private GroupBox groupBox1;

		private Combox cboUnit;

		private Combox cboMdcType;

		private ComboxChsCode cboProductionArea;

		private TextBoxComm txtName;

		private Label lblBarCode;

		private Label lblTypeCode;

		private TextBoxComm txtStandards;

		private Label lblName;

		private EditNumBox nebOutPrice;

		private EditNumBox nebPrice;

		private EditNumBox nebCount;

		private Label lblCount;

		private Label lblPrice;

		private Label lblOutPrice;

		private Label lblSupplyFactory;

		private Button btnSupplyFactory;

		private ImageList imlTreeNode;

		private Label lblPriceType;

		private Label lblPriceCode;

		private DataGridView dgvPrice;

		private Label lblBatchNumber;

		private Label lblProductionDate;

		private Label lblEffectiveDate;

		private TextBoxComm txtBatchNumber;

		private CSharp.Ctrl.DateEdit dtpProductionDate;

		private CSharp.Ctrl.DateEdit dtpEffectiveDate;

		private ComboxChsCode cboSupplyFactory;

		private ComboxChsCode cboProductionFactory;

		private Label label1;

		private TextBox txtLocation;

		private Label lblLocation;

		private Label label2;

		private EditNumBox numInCome;

		private Button btnMakePrice;

		private MdcChsBatchEdit.EditType FormEditType = MdcChsBatchEdit.EditType.Batch;

		public MdcChsBatchView CurMdcChsBatchView = new MdcChsBatchView();

		private StorageManageFCD storageManageFCD = new StorageManageFCD();

		private IContainer components = null;

		public enum EditType
		{
			Price,
			Batch,
			InStorage
		}
	}
}
