namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    partial class PriceTagFrm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceTagFrm));
            this.tabType = new System.Windows.Forms.TabControl();
            this.tbpMdc = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAddPrice = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClearPrice = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tlblTitle = new System.Windows.Forms.ToolStripLabel();
            this.tsxtTitle = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlblStyle = new System.Windows.Forms.ToolStripLabel();
            this.tcboReportStyle = new System.Windows.Forms.ToolStripComboBox();
            this.lblMsgInfo = new System.Windows.Forms.Label();
            this.dgvMdcPriceTag = new System.Windows.Forms.DataGridView();
            this.dgvMdcPriceInfo = new System.Windows.Forms.DataGridView();
            this.tbpMdcChs = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsbAddPriceChs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tbsClearPriceChs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.ttxtTitleChs = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.tcboStyleChs = new System.Windows.Forms.ToolStripComboBox();
            this.lblMsgInfoChs = new System.Windows.Forms.Label();
            this.dgvMdcChsPriceTag = new System.Windows.Forms.DataGridView();
            this.dgvMdcChsPriceInfo = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoBarCode = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEditPriceStart = new System.Windows.Forms.DateTimePicker();
            this.btnFind = new System.Windows.Forms.Button();
            this.rdoInStorage = new System.Windows.Forms.RadioButton();
            this.dtpEditPriceEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpInStorageEnd = new System.Windows.Forms.DateTimePicker();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.dtpInStorageStart = new System.Windows.Forms.DateTimePicker();
            this.txtMdc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoMdcNameCode = new System.Windows.Forms.RadioButton();
            this.rdoEditPrice = new System.Windows.Forms.RadioButton();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.tabType.SuspendLayout();
            this.tbpMdc.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcPriceTag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcPriceInfo)).BeginInit();
            this.tbpMdcChs.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcChsPriceTag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcChsPriceInfo)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabType
            // 
            this.tabType.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabType.Controls.Add(this.tbpMdc);
            this.tabType.Controls.Add(this.tbpMdcChs);
            this.tabType.Location = new System.Drawing.Point(4, 147);
            this.tabType.Name = "tabType";
            this.tabType.SelectedIndex = 0;
            this.tabType.Size = new System.Drawing.Size(753, 437);
            this.tabType.TabIndex = 0;
            // 
            // tbpMdc
            // 
            this.tbpMdc.Controls.Add(this.panel1);
            this.tbpMdc.Controls.Add(this.lblMsgInfo);
            this.tbpMdc.Controls.Add(this.dgvMdcPriceTag);
            this.tbpMdc.Controls.Add(this.dgvMdcPriceInfo);
            this.tbpMdc.Location = new System.Drawing.Point(4, 24);
            this.tbpMdc.Name = "tbpMdc";
            this.tbpMdc.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMdc.Size = new System.Drawing.Size(745, 409);
            this.tbpMdc.TabIndex = 0;
            this.tbpMdc.Text = "药品";
            this.tbpMdc.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Location = new System.Drawing.Point(8, 154);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(731, 58);
            this.panel1.TabIndex = 25;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddPrice,
            this.toolStripSeparator1,
            this.tsbClearPrice,
            this.toolStripSeparator3,
            this.tlblTitle,
            this.tsxtTitle,
            this.toolStripSeparator2,
            this.tlblStyle,
            this.tcboReportStyle});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(731, 58);
            this.toolStrip1.TabIndex = 28;
            this.toolStrip1.Text = "tsbMdcPrice";
            // 
            // tsbAddPrice
            // 
            this.tsbAddPrice.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.AddPriceTage;
            this.tsbAddPrice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAddPrice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddPrice.Name = "tsbAddPrice";
            this.tsbAddPrice.Size = new System.Drawing.Size(57, 55);
            this.tsbAddPrice.Text = "加入价签";
            this.tsbAddPrice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbAddPrice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAddPrice.Click += new System.EventHandler(this.tsbAddPrice_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 58);
            // 
            // tsbClearPrice
            // 
            this.tsbClearPrice.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.ClearPriceTag;
            this.tsbClearPrice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbClearPrice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClearPrice.Name = "tsbClearPrice";
            this.tsbClearPrice.Size = new System.Drawing.Size(57, 55);
            this.tsbClearPrice.Text = "清空价签";
            this.tsbClearPrice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbClearPrice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbClearPrice.Click += new System.EventHandler(this.tsbClearPrice_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 58);
            // 
            // tlblTitle
            // 
            this.tlblTitle.Name = "tlblTitle";
            this.tlblTitle.Size = new System.Drawing.Size(29, 55);
            this.tlblTitle.Text = "标题";
            // 
            // tsxtTitle
            // 
            this.tsxtTitle.ForeColor = System.Drawing.Color.Navy;
            this.tsxtTitle.Name = "tsxtTitle";
            this.tsxtTitle.Size = new System.Drawing.Size(200, 58);
            this.tsxtTitle.Text = "商品标价签";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 58);
            // 
            // tlblStyle
            // 
            this.tlblStyle.Name = "tlblStyle";
            this.tlblStyle.Size = new System.Drawing.Size(53, 55);
            this.tlblStyle.Text = "价签样式";
            // 
            // tcboReportStyle
            // 
            this.tcboReportStyle.ForeColor = System.Drawing.Color.Navy;
            this.tcboReportStyle.Items.AddRange(new object[] {
            "样式一",
            "样式二",
            "样式三",
            "样式四"});
            this.tcboReportStyle.Name = "tcboReportStyle";
            this.tcboReportStyle.Size = new System.Drawing.Size(121, 58);
            // 
            // lblMsgInfo
            // 
            this.lblMsgInfo.AutoSize = true;
            this.lblMsgInfo.BackColor = System.Drawing.SystemColors.Control;
            this.lblMsgInfo.ForeColor = System.Drawing.Color.Navy;
            this.lblMsgInfo.Location = new System.Drawing.Point(27, 392);
            this.lblMsgInfo.Name = "lblMsgInfo";
            this.lblMsgInfo.Size = new System.Drawing.Size(71, 12);
            this.lblMsgInfo.TabIndex = 24;
            this.lblMsgInfo.Text = "当前记录0条";
            // 
            // dgvMdcPriceTag
            // 
            this.dgvMdcPriceTag.AllowUserToAddRows = false;
            this.dgvMdcPriceTag.AllowUserToDeleteRows = false;
            this.dgvMdcPriceTag.BackgroundColor = System.Drawing.Color.White;
            this.dgvMdcPriceTag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMdcPriceTag.Location = new System.Drawing.Point(8, 211);
            this.dgvMdcPriceTag.Name = "dgvMdcPriceTag";
            this.dgvMdcPriceTag.ReadOnly = true;
            this.dgvMdcPriceTag.RowTemplate.Height = 23;
            this.dgvMdcPriceTag.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMdcPriceTag.Size = new System.Drawing.Size(731, 167);
            this.dgvMdcPriceTag.TabIndex = 11;
            this.dgvMdcPriceTag.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdcPriceTag_CellClick);
            // 
            // dgvMdcPriceInfo
            // 
            this.dgvMdcPriceInfo.AllowUserToAddRows = false;
            this.dgvMdcPriceInfo.AllowUserToDeleteRows = false;
            this.dgvMdcPriceInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvMdcPriceInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMdcPriceInfo.Location = new System.Drawing.Point(6, 11);
            this.dgvMdcPriceInfo.Name = "dgvMdcPriceInfo";
            this.dgvMdcPriceInfo.RowTemplate.Height = 23;
            this.dgvMdcPriceInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMdcPriceInfo.Size = new System.Drawing.Size(731, 137);
            this.dgvMdcPriceInfo.TabIndex = 0;
            this.dgvMdcPriceInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdcPriceInfo_CellClick);
            // 
            // tbpMdcChs
            // 
            this.tbpMdcChs.Controls.Add(this.panel2);
            this.tbpMdcChs.Controls.Add(this.lblMsgInfoChs);
            this.tbpMdcChs.Controls.Add(this.dgvMdcChsPriceTag);
            this.tbpMdcChs.Controls.Add(this.dgvMdcChsPriceInfo);
            this.tbpMdcChs.Location = new System.Drawing.Point(4, 24);
            this.tbpMdcChs.Name = "tbpMdcChs";
            this.tbpMdcChs.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMdcChs.Size = new System.Drawing.Size(745, 409);
            this.tbpMdcChs.TabIndex = 1;
            this.tbpMdcChs.Text = "中药";
            this.tbpMdcChs.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.toolStrip4);
            this.panel2.Location = new System.Drawing.Point(6, 152);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(732, 52);
            this.panel2.TabIndex = 30;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddPriceChs,
            this.toolStripSeparator10,
            this.tbsClearPriceChs,
            this.toolStripSeparator11,
            this.toolStripLabel5,
            this.ttxtTitleChs,
            this.toolStripSeparator12,
            this.toolStripLabel6,
            this.tcboStyleChs});
            this.toolStrip4.Location = new System.Drawing.Point(0, 1);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(732, 51);
            this.toolStrip4.TabIndex = 29;
            this.toolStrip4.Text = "tsbMdcPrice";
            // 
            // tsbAddPriceChs
            // 
            this.tsbAddPriceChs.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.AddPriceTage;
            this.tsbAddPriceChs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAddPriceChs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddPriceChs.Name = "tsbAddPriceChs";
            this.tsbAddPriceChs.Size = new System.Drawing.Size(57, 48);
            this.tsbAddPriceChs.Text = "加入价签";
            this.tsbAddPriceChs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAddPriceChs.Click += new System.EventHandler(this.tsbAddPriceChs_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 51);
            // 
            // tbsClearPriceChs
            // 
            this.tbsClearPriceChs.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.ClearPriceTag;
            this.tbsClearPriceChs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbsClearPriceChs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbsClearPriceChs.Name = "tbsClearPriceChs";
            this.tbsClearPriceChs.Size = new System.Drawing.Size(57, 48);
            this.tbsClearPriceChs.Text = "清空价签";
            this.tbsClearPriceChs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbsClearPriceChs.Click += new System.EventHandler(this.tbsClearPriceChs_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 51);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(29, 48);
            this.toolStripLabel5.Text = "标题";
            // 
            // ttxtTitleChs
            // 
            this.ttxtTitleChs.ForeColor = System.Drawing.Color.Navy;
            this.ttxtTitleChs.Name = "ttxtTitleChs";
            this.ttxtTitleChs.Size = new System.Drawing.Size(200, 51);
            this.ttxtTitleChs.Text = "商品标价签";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 51);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(53, 48);
            this.toolStripLabel6.Text = "价签样式";
            // 
            // tcboStyleChs
            // 
            this.tcboStyleChs.ForeColor = System.Drawing.Color.Navy;
            this.tcboStyleChs.Items.AddRange(new object[] {
            "样式一",
            "样式二",
            "样式三",
            "样式四"});
            this.tcboStyleChs.Name = "tcboStyleChs";
            this.tcboStyleChs.Size = new System.Drawing.Size(121, 51);
            // 
            // lblMsgInfoChs
            // 
            this.lblMsgInfoChs.AutoSize = true;
            this.lblMsgInfoChs.BackColor = System.Drawing.SystemColors.Control;
            this.lblMsgInfoChs.ForeColor = System.Drawing.Color.Navy;
            this.lblMsgInfoChs.Location = new System.Drawing.Point(25, 389);
            this.lblMsgInfoChs.Name = "lblMsgInfoChs";
            this.lblMsgInfoChs.Size = new System.Drawing.Size(71, 12);
            this.lblMsgInfoChs.TabIndex = 29;
            this.lblMsgInfoChs.Text = "当前记录0条";
            // 
            // dgvMdcChsPriceTag
            // 
            this.dgvMdcChsPriceTag.AllowUserToAddRows = false;
            this.dgvMdcChsPriceTag.AllowUserToDeleteRows = false;
            this.dgvMdcChsPriceTag.BackgroundColor = System.Drawing.Color.White;
            this.dgvMdcChsPriceTag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMdcChsPriceTag.Location = new System.Drawing.Point(6, 210);
            this.dgvMdcChsPriceTag.Name = "dgvMdcChsPriceTag";
            this.dgvMdcChsPriceTag.ReadOnly = true;
            this.dgvMdcChsPriceTag.RowTemplate.Height = 23;
            this.dgvMdcChsPriceTag.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMdcChsPriceTag.Size = new System.Drawing.Size(732, 167);
            this.dgvMdcChsPriceTag.TabIndex = 27;
            this.dgvMdcChsPriceTag.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdcChsPriceTag_CellClick);
            // 
            // dgvMdcChsPriceInfo
            // 
            this.dgvMdcChsPriceInfo.AllowUserToAddRows = false;
            this.dgvMdcChsPriceInfo.AllowUserToDeleteRows = false;
            this.dgvMdcChsPriceInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvMdcChsPriceInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMdcChsPriceInfo.Location = new System.Drawing.Point(6, 8);
            this.dgvMdcChsPriceInfo.Name = "dgvMdcChsPriceInfo";
            this.dgvMdcChsPriceInfo.RowTemplate.Height = 23;
            this.dgvMdcChsPriceInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMdcChsPriceInfo.Size = new System.Drawing.Size(732, 137);
            this.dgvMdcChsPriceInfo.TabIndex = 26;
            this.dgvMdcChsPriceInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdcChsPriceInfo_CellClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBarCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpEditPriceStart);
            this.groupBox1.Controls.Add(this.btnFind);
            this.groupBox1.Controls.Add(this.rdoInStorage);
            this.groupBox1.Controls.Add(this.dtpEditPriceEnd);
            this.groupBox1.Controls.Add(this.dtpInStorageEnd);
            this.groupBox1.Controls.Add(this.txtBarCode);
            this.groupBox1.Controls.Add(this.dtpInStorageStart);
            this.groupBox1.Controls.Add(this.txtMdc);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rdoMdcNameCode);
            this.groupBox1.Controls.Add(this.rdoEditPrice);
            this.groupBox1.Location = new System.Drawing.Point(13, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(734, 129);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查找";
            // 
            // rdoBarCode
            // 
            this.rdoBarCode.AutoSize = true;
            this.rdoBarCode.Location = new System.Drawing.Point(19, 20);
            this.rdoBarCode.Name = "rdoBarCode";
            this.rdoBarCode.Size = new System.Drawing.Size(59, 16);
            this.rdoBarCode.TabIndex = 15;
            this.rdoBarCode.Text = "条形码";
            this.rdoBarCode.UseVisualStyleBackColor = true;
            this.rdoBarCode.CheckedChanged += new System.EventHandler(this.rdoBarCode_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(241, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "至";
            // 
            // dtpEditPriceStart
            // 
            this.dtpEditPriceStart.Location = new System.Drawing.Point(102, 69);
            this.dtpEditPriceStart.Name = "dtpEditPriceStart";
            this.dtpEditPriceStart.Size = new System.Drawing.Size(126, 21);
            this.dtpEditPriceStart.TabIndex = 7;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(602, 89);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(85, 30);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "查找";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // rdoInStorage
            // 
            this.rdoInStorage.AutoSize = true;
            this.rdoInStorage.Location = new System.Drawing.Point(19, 99);
            this.rdoInStorage.Name = "rdoInStorage";
            this.rdoInStorage.Size = new System.Drawing.Size(71, 16);
            this.rdoInStorage.TabIndex = 21;
            this.rdoInStorage.Text = "入库日期";
            this.rdoInStorage.UseVisualStyleBackColor = true;
            this.rdoInStorage.CheckedChanged += new System.EventHandler(this.rdoInStorage_CheckedChanged);
            // 
            // dtpEditPriceEnd
            // 
            this.dtpEditPriceEnd.Location = new System.Drawing.Point(266, 70);
            this.dtpEditPriceEnd.Name = "dtpEditPriceEnd";
            this.dtpEditPriceEnd.Size = new System.Drawing.Size(126, 21);
            this.dtpEditPriceEnd.TabIndex = 8;
            // 
            // dtpInStorageEnd
            // 
            this.dtpInStorageEnd.Enabled = false;
            this.dtpInStorageEnd.Location = new System.Drawing.Point(266, 97);
            this.dtpInStorageEnd.Name = "dtpInStorageEnd";
            this.dtpInStorageEnd.Size = new System.Drawing.Size(126, 21);
            this.dtpInStorageEnd.TabIndex = 20;
            // 
            // txtBarCode
            // 
            this.txtBarCode.Enabled = false;
            this.txtBarCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBarCode.Location = new System.Drawing.Point(102, 15);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(156, 21);
            this.txtBarCode.TabIndex = 12;
            this.txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarCode_KeyDown);
            // 
            // dtpInStorageStart
            // 
            this.dtpInStorageStart.Enabled = false;
            this.dtpInStorageStart.Location = new System.Drawing.Point(102, 96);
            this.dtpInStorageStart.Name = "dtpInStorageStart";
            this.dtpInStorageStart.Size = new System.Drawing.Size(126, 21);
            this.dtpInStorageStart.TabIndex = 19;
            // 
            // txtMdc
            // 
            this.txtMdc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMdc.Enabled = false;
            this.txtMdc.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMdc.Location = new System.Drawing.Point(102, 42);
            this.txtMdc.Name = "txtMdc";
            this.txtMdc.Size = new System.Drawing.Size(156, 21);
            this.txtMdc.TabIndex = 13;
            this.txtMdc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMdc_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(241, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "至";
            // 
            // rdoMdcNameCode
            // 
            this.rdoMdcNameCode.AutoSize = true;
            this.rdoMdcNameCode.Location = new System.Drawing.Point(19, 45);
            this.rdoMdcNameCode.Name = "rdoMdcNameCode";
            this.rdoMdcNameCode.Size = new System.Drawing.Size(59, 16);
            this.rdoMdcNameCode.TabIndex = 16;
            this.rdoMdcNameCode.Text = "拼音码";
            this.rdoMdcNameCode.UseVisualStyleBackColor = true;
            this.rdoMdcNameCode.CheckedChanged += new System.EventHandler(this.rdoMdcNameCode_CheckedChanged);
            // 
            // rdoEditPrice
            // 
            this.rdoEditPrice.AutoSize = true;
            this.rdoEditPrice.Checked = true;
            this.rdoEditPrice.Location = new System.Drawing.Point(19, 72);
            this.rdoEditPrice.Name = "rdoEditPrice";
            this.rdoEditPrice.Size = new System.Drawing.Size(71, 16);
            this.rdoEditPrice.TabIndex = 17;
            this.rdoEditPrice.TabStop = true;
            this.rdoEditPrice.Text = "调价日期";
            this.rdoEditPrice.UseVisualStyleBackColor = true;
            this.rdoEditPrice.CheckedChanged += new System.EventHandler(this.rdoEditPrice_CheckedChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(499, 604);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(85, 30);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "价签打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(615, 604);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 30);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(4, 586);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(752, 3);
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator4,
            this.toolStripButton2,
            this.toolStripSeparator5,
            this.toolStripLabel1,
            this.toolStripTextBox1,
            this.toolStripSeparator6,
            this.toolStripLabel2,
            this.toolStripComboBox1});
            this.toolStrip2.Location = new System.Drawing.Point(3, 17);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(725, 35);
            this.toolStrip2.TabIndex = 27;
            this.toolStrip2.Text = "tsbMdcPrice";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.OutStorage;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(57, 32);
            this.toolStripButton1.Text = "加入价签";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Delete1;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(57, 32);
            this.toolStripButton2.Text = "清空价签";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(29, 32);
            this.toolStripLabel1.Text = "标题";
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.ForeColor = System.Drawing.Color.Navy;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(200, 35);
            this.toolStripTextBox1.Text = "商品标价签";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(53, 32);
            this.toolStripLabel2.Text = "价签样式";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.ForeColor = System.Drawing.Color.Navy;
            this.toolStripComboBox1.Items.AddRange(new object[] {
            "样式一",
            "样式二",
            "样式三"});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 35);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3,
            this.toolStripSeparator7,
            this.toolStripButton4,
            this.toolStripSeparator8,
            this.toolStripLabel3,
            this.toolStripTextBox2,
            this.toolStripSeparator9,
            this.toolStripLabel4,
            this.toolStripComboBox2});
            this.toolStrip3.Location = new System.Drawing.Point(3, 17);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(725, 35);
            this.toolStrip3.TabIndex = 27;
            this.toolStrip3.Text = "tsbMdcPrice";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.OutStorage;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(57, 32);
            this.toolStripButton3.Text = "加入价签";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Delete1;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(57, 32);
            this.toolStripButton4.Text = "清空价签";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(29, 32);
            this.toolStripLabel3.Text = "标题";
            // 
            // toolStripTextBox2
            // 
            this.toolStripTextBox2.ForeColor = System.Drawing.Color.Navy;
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.Size = new System.Drawing.Size(200, 35);
            this.toolStripTextBox2.Text = "商品标价签";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(53, 32);
            this.toolStripLabel4.Text = "价签样式";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox2.ForeColor = System.Drawing.Color.Navy;
            this.toolStripComboBox2.Items.AddRange(new object[] {
            "样式一",
            "样式二",
            "样式三"});
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 35);
            // 
            // PriceTagFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 645);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tabType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PriceTagFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "价签打印";
            this.tabType.ResumeLayout(false);
            this.tbpMdc.ResumeLayout(false);
            this.tbpMdc.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcPriceTag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcPriceInfo)).EndInit();
            this.tbpMdcChs.ResumeLayout(false);
            this.tbpMdcChs.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcChsPriceTag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcChsPriceInfo)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tbpMdc;
        private System.Windows.Forms.TabPage tbpMdcChs;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.DateTimePicker dtpEditPriceEnd;
        private System.Windows.Forms.DateTimePicker dtpEditPriceStart;
        private System.Windows.Forms.DataGridView dgvMdcPriceTag;
        private System.Windows.Forms.TextBox txtMdc;
        private System.Windows.Forms.TextBox txtBarCode;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoEditPrice;
        private System.Windows.Forms.RadioButton rdoMdcNameCode;
        private System.Windows.Forms.RadioButton rdoBarCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rdoInStorage;
        private System.Windows.Forms.DateTimePicker dtpInStorageEnd;
        private System.Windows.Forms.DateTimePicker dtpInStorageStart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblMsgInfo;
        private System.Windows.Forms.Label lblMsgInfoChs;
        private System.Windows.Forms.DataGridView dgvMdcChsPriceInfo;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dgvMdcChsPriceTag;
        private System.Windows.Forms.DataGridView dgvMdcPriceInfo;
        private System.Windows.Forms.TabControl tabType;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAddPrice;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbClearPrice;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tlblTitle;
        private System.Windows.Forms.ToolStripTextBox tsxtTitle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel tlblStyle;
        private System.Windows.Forms.ToolStripComboBox tcboReportStyle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton tsbAddPriceChs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton tbsClearPriceChs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripTextBox ttxtTitleChs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripComboBox tcboStyleChs;
    }
}
