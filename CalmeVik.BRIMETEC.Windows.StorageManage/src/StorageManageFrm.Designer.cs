namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    public partial class StorageManageFrm
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageManageFrm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tvwMedicine = new System.Windows.Forms.TreeView();
            this.imlTreeNode = new System.Windows.Forms.ImageList(this.components);
            this.tabMdc = new System.Windows.Forms.TabControl();
            this.storageMangePage = new System.Windows.Forms.TabPage();
            this.scpStorage = new System.Windows.Forms.SplitContainer();
            this.dgveStorageManage = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.dgvMdcBatch = new System.Windows.Forms.DataGridView();
            this.inStoragePage = new System.Windows.Forms.TabPage();
            this.pnlInStorageGrid = new System.Windows.Forms.Panel();
            this.dgveInStorage = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.pnlInStorage = new System.Windows.Forms.Panel();
            this.lblInStorageMsg = new System.Windows.Forms.Label();
            this.sellMedicinePage = new System.Windows.Forms.TabPage();
            this.pnlSellGrid = new System.Windows.Forms.Panel();
            this.dgvSellMedicine = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.pnlSell = new System.Windows.Forms.Panel();
            this.lblSellMsg = new System.Windows.Forms.Label();
            this.outStoragePage = new System.Windows.Forms.TabPage();
            this.pnlOutStorageGrid = new System.Windows.Forms.Panel();
            this.dgvOutStorage = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.pnlOutStorage = new System.Windows.Forms.Panel();
            this.lblOutStorageMsg = new System.Windows.Forms.Label();
            this.checkStoragePage = new System.Windows.Forms.TabPage();
            this.pnlCheckStorageGrid = new System.Windows.Forms.Panel();
            this.dgvCheckStorage = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.pnlCheckStorage = new System.Windows.Forms.Panel();
            this.lblCheckStorageMsg = new System.Windows.Forms.Label();
            this.tbcMedicine = new System.Windows.Forms.TabControl();
            this.tabMdcPage = new System.Windows.Forms.TabPage();
            this.scpMdc = new System.Windows.Forms.SplitContainer();
            this.tabChsMdcPage = new System.Windows.Forms.TabPage();
            this.scpMdcChs = new System.Windows.Forms.SplitContainer();
            this.tvwChsMedicine = new System.Windows.Forms.TreeView();
            this.tabChsMdc = new System.Windows.Forms.TabControl();
            this.storageChsMangePage = new System.Windows.Forms.TabPage();
            this.scpStorageChs = new System.Windows.Forms.SplitContainer();
            this.dgveStorageChsManage = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.dgvMdcChsBatch = new System.Windows.Forms.DataGridView();
            this.inChsStoragePage = new System.Windows.Forms.TabPage();
            this.pnlInChsStorageGrid = new System.Windows.Forms.Panel();
            this.dgveInChsStorage = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.pnlInChsStorage = new System.Windows.Forms.Panel();
            this.lblInChsStorageMsg = new System.Windows.Forms.Label();
            this.sellChsMedicinePage = new System.Windows.Forms.TabPage();
            this.pnlSellChsGrid = new System.Windows.Forms.Panel();
            this.dgvSellChsMedicine = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.pnlSellChs = new System.Windows.Forms.Panel();
            this.lblSellChsMsg = new System.Windows.Forms.Label();
            this.outChsStoragePage = new System.Windows.Forms.TabPage();
            this.pnlOutChsStorageGrid = new System.Windows.Forms.Panel();
            this.dgvOutChsStorage = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.pnlOutChsStorage = new System.Windows.Forms.Panel();
            this.lblOutChsStorageMsg = new System.Windows.Forms.Label();
            this.checkChsStoragePage = new System.Windows.Forms.TabPage();
            this.pnlCheckChsStorageGrid = new System.Windows.Forms.Panel();
            this.dgvCheckChsStorage = new CalmeVik.CSharp.Ctrl.DataGridExtend(this.components);
            this.pnlCheckChsStorage = new System.Windows.Forms.Panel();
            this.lblCheckChsStorageMsg = new System.Windows.Forms.Label();
            this.cmsStorageMng = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStorageMngFind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInStorageHistoryFind = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSellFind = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutStorageFind = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckStorageFind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuChangeBarCode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInOutStorage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCurTrackBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuScrapsView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCheckStorage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSellPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuScraps = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatchMng = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOutStorage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExcelMdcMng = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuEditBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemSellPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckBatchStorage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatchOutStorage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTrackBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.供应ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSupplayMdc = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsInStorage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuInStorageReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegisterMdcBatchPrescribe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTrackBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInStorageExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnPriceTag = new System.Windows.Forms.Button();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.btnScraps = new System.Windows.Forms.Button();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblChsID = new System.Windows.Forms.Label();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.chkScrapsMdc = new System.Windows.Forms.CheckBox();
            this.lblChsCode = new System.Windows.Forms.Label();
            this.txtChsCode = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblView = new System.Windows.Forms.Label();
            this.cboView = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.btnFind = new System.Windows.Forms.Button();
            this.btnBatchManage = new System.Windows.Forms.Button();
            this.btnTrackBatch = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.dtpInStorageDate = new System.Windows.Forms.DateTimePicker();
            this.lblInStorageDate = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuOutStorageReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMdc.SuspendLayout();
            this.storageMangePage.SuspendLayout();
            this.scpStorage.Panel1.SuspendLayout();
            this.scpStorage.Panel2.SuspendLayout();
            this.scpStorage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgveStorageManage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcBatch)).BeginInit();
            this.inStoragePage.SuspendLayout();
            this.pnlInStorageGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgveInStorage)).BeginInit();
            this.pnlInStorage.SuspendLayout();
            this.sellMedicinePage.SuspendLayout();
            this.pnlSellGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellMedicine)).BeginInit();
            this.pnlSell.SuspendLayout();
            this.outStoragePage.SuspendLayout();
            this.pnlOutStorageGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutStorage)).BeginInit();
            this.pnlOutStorage.SuspendLayout();
            this.checkStoragePage.SuspendLayout();
            this.pnlCheckStorageGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckStorage)).BeginInit();
            this.pnlCheckStorage.SuspendLayout();
            this.tbcMedicine.SuspendLayout();
            this.tabMdcPage.SuspendLayout();
            this.scpMdc.Panel1.SuspendLayout();
            this.scpMdc.Panel2.SuspendLayout();
            this.scpMdc.SuspendLayout();
            this.tabChsMdcPage.SuspendLayout();
            this.scpMdcChs.Panel1.SuspendLayout();
            this.scpMdcChs.Panel2.SuspendLayout();
            this.scpMdcChs.SuspendLayout();
            this.tabChsMdc.SuspendLayout();
            this.storageChsMangePage.SuspendLayout();
            this.scpStorageChs.Panel1.SuspendLayout();
            this.scpStorageChs.Panel2.SuspendLayout();
            this.scpStorageChs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgveStorageChsManage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcChsBatch)).BeginInit();
            this.inChsStoragePage.SuspendLayout();
            this.pnlInChsStorageGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgveInChsStorage)).BeginInit();
            this.pnlInChsStorage.SuspendLayout();
            this.sellChsMedicinePage.SuspendLayout();
            this.pnlSellChsGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsMedicine)).BeginInit();
            this.pnlSellChs.SuspendLayout();
            this.outChsStoragePage.SuspendLayout();
            this.pnlOutChsStorageGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutChsStorage)).BeginInit();
            this.pnlOutChsStorage.SuspendLayout();
            this.checkChsStoragePage.SuspendLayout();
            this.pnlCheckChsStorageGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckChsStorage)).BeginInit();
            this.pnlCheckChsStorage.SuspendLayout();
            this.cmsStorageMng.SuspendLayout();
            this.cmsBatch.SuspendLayout();
            this.cmsInStorage.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlButtom.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvwMedicine
            // 
            this.tvwMedicine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMedicine.ImageIndex = 0;
            this.tvwMedicine.ImageList = this.imlTreeNode;
            this.tvwMedicine.Location = new System.Drawing.Point(0, 0);
            this.tvwMedicine.Name = "tvwMedicine";
            this.tvwMedicine.SelectedImageIndex = 0;
            this.tvwMedicine.Size = new System.Drawing.Size(167, 158);
            this.tvwMedicine.TabIndex = 0;
            this.tvwMedicine.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwMedicine_AfterSelect);
            // 
            // imlTreeNode
            // 
            this.imlTreeNode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTreeNode.ImageStream")));
            this.imlTreeNode.TransparentColor = System.Drawing.Color.Transparent;
            this.imlTreeNode.Images.SetKeyName(0, "01012.ICO");
            this.imlTreeNode.Images.SetKeyName(1, "Ruler.ico");
            this.imlTreeNode.Images.SetKeyName(2, "Design.ico");
            this.imlTreeNode.Images.SetKeyName(3, "MISC1100.ICO");
            this.imlTreeNode.Images.SetKeyName(4, "MISC1102.ICO");
            this.imlTreeNode.Images.SetKeyName(5, "MARIJUAN.ICO");
            this.imlTreeNode.Images.SetKeyName(6, "ruler.ico");
            this.imlTreeNode.Images.SetKeyName(7, "24.ico");
            this.imlTreeNode.Images.SetKeyName(8, "Capsule.ico");
            this.imlTreeNode.Images.SetKeyName(9, "POINT04.ICO");
            this.imlTreeNode.Images.SetKeyName(10, "Acorn.ico");
            this.imlTreeNode.Images.SetKeyName(11, "MONEY.ICO");
            this.imlTreeNode.Images.SetKeyName(12, "arrow last.ico");
            this.imlTreeNode.Images.SetKeyName(13, "orange_jam.ico");
            // 
            // tabMdc
            // 
            this.tabMdc.Controls.Add(this.storageMangePage);
            this.tabMdc.Controls.Add(this.inStoragePage);
            this.tabMdc.Controls.Add(this.sellMedicinePage);
            this.tabMdc.Controls.Add(this.outStoragePage);
            this.tabMdc.Controls.Add(this.checkStoragePage);
            this.tabMdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMdc.Location = new System.Drawing.Point(0, 0);
            this.tabMdc.Name = "tabMdc";
            this.tabMdc.SelectedIndex = 0;
            this.tabMdc.Size = new System.Drawing.Size(633, 158);
            this.tabMdc.TabIndex = 2;
            this.tabMdc.SelectedIndexChanged += new System.EventHandler(this.tabMdc_SelectedIndexChanged);
            // 
            // storageMangePage
            // 
            this.storageMangePage.Controls.Add(this.scpStorage);
            this.storageMangePage.Location = new System.Drawing.Point(4, 21);
            this.storageMangePage.Name = "storageMangePage";
            this.storageMangePage.Padding = new System.Windows.Forms.Padding(3);
            this.storageMangePage.Size = new System.Drawing.Size(625, 133);
            this.storageMangePage.TabIndex = 0;
            this.storageMangePage.Text = "库存";
            this.storageMangePage.UseVisualStyleBackColor = true;
            // 
            // scpStorage
            // 
            this.scpStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scpStorage.Location = new System.Drawing.Point(3, 3);
            this.scpStorage.Name = "scpStorage";
            this.scpStorage.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scpStorage.Panel1
            // 
            this.scpStorage.Panel1.Controls.Add(this.dgveStorageManage);
            // 
            // scpStorage.Panel2
            // 
            this.scpStorage.Panel2.Controls.Add(this.dgvMdcBatch);
            this.scpStorage.Size = new System.Drawing.Size(619, 127);
            this.scpStorage.SplitterDistance = 93;
            this.scpStorage.TabIndex = 2;
            // 
            // dgveStorageManage
            // 
            this.dgveStorageManage.AllowUserToAddRows = false;
            this.dgveStorageManage.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Green;
            this.dgveStorageManage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgveStorageManage.BackgroundColor = System.Drawing.Color.White;
            this.dgveStorageManage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgveStorageManage.ColumnHeadersHeight = 40;
            this.dgveStorageManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgveStorageManage.Location = new System.Drawing.Point(0, 0);
            this.dgveStorageManage.MultiSelect = false;
            this.dgveStorageManage.Name = "dgveStorageManage";
            this.dgveStorageManage.ReadOnly = true;
            this.dgveStorageManage.RowTemplate.Height = 23;
            this.dgveStorageManage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgveStorageManage.Size = new System.Drawing.Size(619, 93);
            this.dgveStorageManage.TabIndex = 0;
            this.dgveStorageManage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgveStorageManage_MouseDown);
            this.dgveStorageManage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgveStorageManage_KeyDown);
            this.dgveStorageManage.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgveStorageManage_CellClick);
            this.dgveStorageManage.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgveStorageManage_CellDoubleClick);
            this.dgveStorageManage.SelectionChanged += new System.EventHandler(this.dgveStorageManage_SelectionChanged);
            // 
            // dgvMdcBatch
            // 
            this.dgvMdcBatch.AllowUserToAddRows = false;
            this.dgvMdcBatch.BackgroundColor = System.Drawing.Color.White;
            this.dgvMdcBatch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMdcBatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMdcBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMdcBatch.Location = new System.Drawing.Point(0, 0);
            this.dgvMdcBatch.MultiSelect = false;
            this.dgvMdcBatch.Name = "dgvMdcBatch";
            this.dgvMdcBatch.ReadOnly = true;
            this.dgvMdcBatch.RowTemplate.Height = 23;
            this.dgvMdcBatch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMdcBatch.ShowCellErrors = false;
            this.dgvMdcBatch.ShowRowErrors = false;
            this.dgvMdcBatch.Size = new System.Drawing.Size(619, 30);
            this.dgvMdcBatch.TabIndex = 0;
            this.dgvMdcBatch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvMdcBatch_MouseDown);
            this.dgvMdcBatch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdcBatch_CellClick);
            this.dgvMdcBatch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdcBatch_CellDoubleClick);
            this.dgvMdcBatch.SelectionChanged += new System.EventHandler(this.dgvMdcBatch_SelectionChanged);
            // 
            // inStoragePage
            // 
            this.inStoragePage.Controls.Add(this.pnlInStorageGrid);
            this.inStoragePage.Controls.Add(this.pnlInStorage);
            this.inStoragePage.Location = new System.Drawing.Point(4, 21);
            this.inStoragePage.Name = "inStoragePage";
            this.inStoragePage.Size = new System.Drawing.Size(625, 133);
            this.inStoragePage.TabIndex = 2;
            this.inStoragePage.Text = "入库记录";
            this.inStoragePage.UseVisualStyleBackColor = true;
            // 
            // pnlInStorageGrid
            // 
            this.pnlInStorageGrid.Controls.Add(this.dgveInStorage);
            this.pnlInStorageGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInStorageGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlInStorageGrid.Name = "pnlInStorageGrid";
            this.pnlInStorageGrid.Size = new System.Drawing.Size(625, 103);
            this.pnlInStorageGrid.TabIndex = 2;
            // 
            // dgveInStorage
            // 
            this.dgveInStorage.AllowUserToAddRows = false;
            this.dgveInStorage.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Green;
            this.dgveInStorage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgveInStorage.BackgroundColor = System.Drawing.Color.White;
            this.dgveInStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgveInStorage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgveInStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgveInStorage.Location = new System.Drawing.Point(0, 0);
            this.dgveInStorage.MultiSelect = false;
            this.dgveInStorage.Name = "dgveInStorage";
            this.dgveInStorage.ReadOnly = true;
            this.dgveInStorage.RowTemplate.Height = 23;
            this.dgveInStorage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgveInStorage.Size = new System.Drawing.Size(625, 103);
            this.dgveInStorage.TabIndex = 0;
            this.dgveInStorage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgveInStorage_MouseDown);
            this.dgveInStorage.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgveInStorage_CellFormatting);
            this.dgveInStorage.SelectionChanged += new System.EventHandler(this.dgveInStorage_SelectionChanged);
            // 
            // pnlInStorage
            // 
            this.pnlInStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlInStorage.Controls.Add(this.lblInStorageMsg);
            this.pnlInStorage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInStorage.Location = new System.Drawing.Point(0, 103);
            this.pnlInStorage.Name = "pnlInStorage";
            this.pnlInStorage.Size = new System.Drawing.Size(625, 30);
            this.pnlInStorage.TabIndex = 1;
            // 
            // lblInStorageMsg
            // 
            this.lblInStorageMsg.AutoSize = true;
            this.lblInStorageMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInStorageMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblInStorageMsg.Location = new System.Drawing.Point(120, 10);
            this.lblInStorageMsg.Name = "lblInStorageMsg";
            this.lblInStorageMsg.Size = new System.Drawing.Size(47, 12);
            this.lblInStorageMsg.TabIndex = 0;
            this.lblInStorageMsg.Text = "label1";
            // 
            // sellMedicinePage
            // 
            this.sellMedicinePage.Controls.Add(this.pnlSellGrid);
            this.sellMedicinePage.Controls.Add(this.pnlSell);
            this.sellMedicinePage.Location = new System.Drawing.Point(4, 21);
            this.sellMedicinePage.Name = "sellMedicinePage";
            this.sellMedicinePage.Padding = new System.Windows.Forms.Padding(3);
            this.sellMedicinePage.Size = new System.Drawing.Size(625, 133);
            this.sellMedicinePage.TabIndex = 1;
            this.sellMedicinePage.Text = "批次零售记录";
            this.sellMedicinePage.UseVisualStyleBackColor = true;
            // 
            // pnlSellGrid
            // 
            this.pnlSellGrid.Controls.Add(this.dgvSellMedicine);
            this.pnlSellGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSellGrid.Location = new System.Drawing.Point(3, 3);
            this.pnlSellGrid.Name = "pnlSellGrid";
            this.pnlSellGrid.Size = new System.Drawing.Size(619, 97);
            this.pnlSellGrid.TabIndex = 2;
            // 
            // dgvSellMedicine
            // 
            this.dgvSellMedicine.AllowUserToAddRows = false;
            this.dgvSellMedicine.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Green;
            this.dgvSellMedicine.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSellMedicine.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellMedicine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSellMedicine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSellMedicine.Location = new System.Drawing.Point(0, 0);
            this.dgvSellMedicine.MultiSelect = false;
            this.dgvSellMedicine.Name = "dgvSellMedicine";
            this.dgvSellMedicine.ReadOnly = true;
            this.dgvSellMedicine.RowTemplate.Height = 23;
            this.dgvSellMedicine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSellMedicine.Size = new System.Drawing.Size(619, 97);
            this.dgvSellMedicine.TabIndex = 0;
            this.dgvSellMedicine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSellMedicine_MouseDown);
            // 
            // pnlSell
            // 
            this.pnlSell.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSell.Controls.Add(this.lblSellMsg);
            this.pnlSell.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSell.Location = new System.Drawing.Point(3, 100);
            this.pnlSell.Name = "pnlSell";
            this.pnlSell.Size = new System.Drawing.Size(619, 30);
            this.pnlSell.TabIndex = 1;
            // 
            // lblSellMsg
            // 
            this.lblSellMsg.AutoSize = true;
            this.lblSellMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSellMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblSellMsg.Location = new System.Drawing.Point(120, 10);
            this.lblSellMsg.Name = "lblSellMsg";
            this.lblSellMsg.Size = new System.Drawing.Size(47, 12);
            this.lblSellMsg.TabIndex = 1;
            this.lblSellMsg.Text = "label1";
            // 
            // outStoragePage
            // 
            this.outStoragePage.Controls.Add(this.pnlOutStorageGrid);
            this.outStoragePage.Controls.Add(this.pnlOutStorage);
            this.outStoragePage.Location = new System.Drawing.Point(4, 21);
            this.outStoragePage.Name = "outStoragePage";
            this.outStoragePage.Size = new System.Drawing.Size(625, 133);
            this.outStoragePage.TabIndex = 3;
            this.outStoragePage.Text = "批次出库记录";
            this.outStoragePage.UseVisualStyleBackColor = true;
            // 
            // pnlOutStorageGrid
            // 
            this.pnlOutStorageGrid.Controls.Add(this.dgvOutStorage);
            this.pnlOutStorageGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutStorageGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlOutStorageGrid.Name = "pnlOutStorageGrid";
            this.pnlOutStorageGrid.Size = new System.Drawing.Size(625, 103);
            this.pnlOutStorageGrid.TabIndex = 2;
            // 
            // dgvOutStorage
            // 
            this.dgvOutStorage.AllowUserToAddRows = false;
            this.dgvOutStorage.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Green;
            this.dgvOutStorage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvOutStorage.BackgroundColor = System.Drawing.Color.White;
            this.dgvOutStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOutStorage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOutStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOutStorage.Location = new System.Drawing.Point(0, 0);
            this.dgvOutStorage.MultiSelect = false;
            this.dgvOutStorage.Name = "dgvOutStorage";
            this.dgvOutStorage.ReadOnly = true;
            this.dgvOutStorage.RowTemplate.Height = 23;
            this.dgvOutStorage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOutStorage.Size = new System.Drawing.Size(625, 103);
            this.dgvOutStorage.TabIndex = 0;
            this.dgvOutStorage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvOutStorage_MouseDown);
            // 
            // pnlOutStorage
            // 
            this.pnlOutStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlOutStorage.Controls.Add(this.lblOutStorageMsg);
            this.pnlOutStorage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOutStorage.Location = new System.Drawing.Point(0, 103);
            this.pnlOutStorage.Name = "pnlOutStorage";
            this.pnlOutStorage.Size = new System.Drawing.Size(625, 30);
            this.pnlOutStorage.TabIndex = 1;
            // 
            // lblOutStorageMsg
            // 
            this.lblOutStorageMsg.AutoSize = true;
            this.lblOutStorageMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutStorageMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblOutStorageMsg.Location = new System.Drawing.Point(120, 10);
            this.lblOutStorageMsg.Name = "lblOutStorageMsg";
            this.lblOutStorageMsg.Size = new System.Drawing.Size(47, 12);
            this.lblOutStorageMsg.TabIndex = 1;
            this.lblOutStorageMsg.Text = "label1";
            // 
            // checkStoragePage
            // 
            this.checkStoragePage.Controls.Add(this.pnlCheckStorageGrid);
            this.checkStoragePage.Controls.Add(this.pnlCheckStorage);
            this.checkStoragePage.Location = new System.Drawing.Point(4, 21);
            this.checkStoragePage.Name = "checkStoragePage";
            this.checkStoragePage.Size = new System.Drawing.Size(625, 133);
            this.checkStoragePage.TabIndex = 4;
            this.checkStoragePage.Text = "批次盘点记录";
            this.checkStoragePage.UseVisualStyleBackColor = true;
            // 
            // pnlCheckStorageGrid
            // 
            this.pnlCheckStorageGrid.Controls.Add(this.dgvCheckStorage);
            this.pnlCheckStorageGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCheckStorageGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlCheckStorageGrid.Name = "pnlCheckStorageGrid";
            this.pnlCheckStorageGrid.Size = new System.Drawing.Size(625, 103);
            this.pnlCheckStorageGrid.TabIndex = 2;
            // 
            // dgvCheckStorage
            // 
            this.dgvCheckStorage.AllowUserToAddRows = false;
            this.dgvCheckStorage.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Green;
            this.dgvCheckStorage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvCheckStorage.BackgroundColor = System.Drawing.Color.White;
            this.dgvCheckStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCheckStorage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCheckStorage.Location = new System.Drawing.Point(0, 0);
            this.dgvCheckStorage.MultiSelect = false;
            this.dgvCheckStorage.Name = "dgvCheckStorage";
            this.dgvCheckStorage.ReadOnly = true;
            this.dgvCheckStorage.RowTemplate.Height = 23;
            this.dgvCheckStorage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCheckStorage.Size = new System.Drawing.Size(625, 103);
            this.dgvCheckStorage.TabIndex = 0;
            this.dgvCheckStorage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvCheckStorage_MouseDown);
            // 
            // pnlCheckStorage
            // 
            this.pnlCheckStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlCheckStorage.Controls.Add(this.lblCheckStorageMsg);
            this.pnlCheckStorage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCheckStorage.Location = new System.Drawing.Point(0, 103);
            this.pnlCheckStorage.Name = "pnlCheckStorage";
            this.pnlCheckStorage.Size = new System.Drawing.Size(625, 30);
            this.pnlCheckStorage.TabIndex = 1;
            // 
            // lblCheckStorageMsg
            // 
            this.lblCheckStorageMsg.AutoSize = true;
            this.lblCheckStorageMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheckStorageMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblCheckStorageMsg.Location = new System.Drawing.Point(120, 10);
            this.lblCheckStorageMsg.Name = "lblCheckStorageMsg";
            this.lblCheckStorageMsg.Size = new System.Drawing.Size(47, 12);
            this.lblCheckStorageMsg.TabIndex = 1;
            this.lblCheckStorageMsg.Text = "label1";
            // 
            // tbcMedicine
            // 
            this.tbcMedicine.Controls.Add(this.tabMdcPage);
            this.tbcMedicine.Controls.Add(this.tabChsMdcPage);
            this.tbcMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMedicine.ImageList = this.imlTreeNode;
            this.tbcMedicine.Location = new System.Drawing.Point(0, 0);
            this.tbcMedicine.Name = "tbcMedicine";
            this.tbcMedicine.SelectedIndex = 0;
            this.tbcMedicine.Size = new System.Drawing.Size(826, 195);
            this.tbcMedicine.TabIndex = 3;
            this.tbcMedicine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgveStorageManage_MouseDown);
            this.tbcMedicine.SelectedIndexChanged += new System.EventHandler(this.tbcMedicine_SelectedIndexChanged);
            // 
            // tabMdcPage
            // 
            this.tabMdcPage.Controls.Add(this.scpMdc);
            this.tabMdcPage.ImageIndex = 13;
            this.tabMdcPage.Location = new System.Drawing.Point(4, 23);
            this.tabMdcPage.Name = "tabMdcPage";
            this.tabMdcPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMdcPage.Size = new System.Drawing.Size(818, 168);
            this.tabMdcPage.TabIndex = 0;
            this.tabMdcPage.Text = "药品";
            this.tabMdcPage.UseVisualStyleBackColor = true;
            // 
            // scpMdc
            // 
            this.scpMdc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scpMdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scpMdc.Location = new System.Drawing.Point(3, 3);
            this.scpMdc.Name = "scpMdc";
            // 
            // scpMdc.Panel1
            // 
            this.scpMdc.Panel1.Controls.Add(this.tvwMedicine);
            // 
            // scpMdc.Panel2
            // 
            this.scpMdc.Panel2.Controls.Add(this.tabMdc);
            this.scpMdc.Size = new System.Drawing.Size(812, 162);
            this.scpMdc.SplitterDistance = 171;
            this.scpMdc.TabIndex = 3;
            // 
            // tabChsMdcPage
            // 
            this.tabChsMdcPage.Controls.Add(this.scpMdcChs);
            this.tabChsMdcPage.ImageIndex = 10;
            this.tabChsMdcPage.Location = new System.Drawing.Point(4, 23);
            this.tabChsMdcPage.Name = "tabChsMdcPage";
            this.tabChsMdcPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabChsMdcPage.Size = new System.Drawing.Size(818, 168);
            this.tabChsMdcPage.TabIndex = 1;
            this.tabChsMdcPage.Text = "中药";
            this.tabChsMdcPage.UseVisualStyleBackColor = true;
            // 
            // scpMdcChs
            // 
            this.scpMdcChs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scpMdcChs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scpMdcChs.Location = new System.Drawing.Point(3, 3);
            this.scpMdcChs.Name = "scpMdcChs";
            // 
            // scpMdcChs.Panel1
            // 
            this.scpMdcChs.Panel1.Controls.Add(this.tvwChsMedicine);
            // 
            // scpMdcChs.Panel2
            // 
            this.scpMdcChs.Panel2.Controls.Add(this.tabChsMdc);
            this.scpMdcChs.Size = new System.Drawing.Size(812, 162);
            this.scpMdcChs.SplitterDistance = 159;
            this.scpMdcChs.TabIndex = 5;
            // 
            // tvwChsMedicine
            // 
            this.tvwChsMedicine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwChsMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwChsMedicine.ImageIndex = 0;
            this.tvwChsMedicine.ImageList = this.imlTreeNode;
            this.tvwChsMedicine.Location = new System.Drawing.Point(0, 0);
            this.tvwChsMedicine.Name = "tvwChsMedicine";
            this.tvwChsMedicine.SelectedImageIndex = 0;
            this.tvwChsMedicine.Size = new System.Drawing.Size(155, 158);
            this.tvwChsMedicine.TabIndex = 3;
            this.tvwChsMedicine.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwChsMedicine_AfterSelect);
            // 
            // tabChsMdc
            // 
            this.tabChsMdc.Controls.Add(this.storageChsMangePage);
            this.tabChsMdc.Controls.Add(this.inChsStoragePage);
            this.tabChsMdc.Controls.Add(this.sellChsMedicinePage);
            this.tabChsMdc.Controls.Add(this.outChsStoragePage);
            this.tabChsMdc.Controls.Add(this.checkChsStoragePage);
            this.tabChsMdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabChsMdc.Location = new System.Drawing.Point(0, 0);
            this.tabChsMdc.Name = "tabChsMdc";
            this.tabChsMdc.SelectedIndex = 0;
            this.tabChsMdc.Size = new System.Drawing.Size(645, 158);
            this.tabChsMdc.TabIndex = 4;
            this.tabChsMdc.SelectedIndexChanged += new System.EventHandler(this.tabChsMdc_SelectedIndexChanged);
            // 
            // storageChsMangePage
            // 
            this.storageChsMangePage.Controls.Add(this.scpStorageChs);
            this.storageChsMangePage.Location = new System.Drawing.Point(4, 21);
            this.storageChsMangePage.Name = "storageChsMangePage";
            this.storageChsMangePage.Padding = new System.Windows.Forms.Padding(3);
            this.storageChsMangePage.Size = new System.Drawing.Size(637, 133);
            this.storageChsMangePage.TabIndex = 0;
            this.storageChsMangePage.Text = "库存";
            this.storageChsMangePage.UseVisualStyleBackColor = true;
            // 
            // scpStorageChs
            // 
            this.scpStorageChs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scpStorageChs.Location = new System.Drawing.Point(3, 3);
            this.scpStorageChs.Name = "scpStorageChs";
            this.scpStorageChs.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scpStorageChs.Panel1
            // 
            this.scpStorageChs.Panel1.Controls.Add(this.dgveStorageChsManage);
            // 
            // scpStorageChs.Panel2
            // 
            this.scpStorageChs.Panel2.Controls.Add(this.dgvMdcChsBatch);
            this.scpStorageChs.Size = new System.Drawing.Size(631, 127);
            this.scpStorageChs.SplitterDistance = 96;
            this.scpStorageChs.TabIndex = 2;
            // 
            // dgveStorageChsManage
            // 
            this.dgveStorageChsManage.AllowUserToAddRows = false;
            this.dgveStorageChsManage.AllowUserToDeleteRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Green;
            this.dgveStorageChsManage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgveStorageChsManage.BackgroundColor = System.Drawing.Color.White;
            this.dgveStorageChsManage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgveStorageChsManage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgveStorageChsManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgveStorageChsManage.Location = new System.Drawing.Point(0, 0);
            this.dgveStorageChsManage.MultiSelect = false;
            this.dgveStorageChsManage.Name = "dgveStorageChsManage";
            this.dgveStorageChsManage.ReadOnly = true;
            this.dgveStorageChsManage.RowTemplate.Height = 23;
            this.dgveStorageChsManage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgveStorageChsManage.Size = new System.Drawing.Size(631, 96);
            this.dgveStorageChsManage.TabIndex = 0;
            this.dgveStorageChsManage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgveStorageChsManage_MouseDown);
            this.dgveStorageChsManage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgveStorageChsManage_KeyDown);
            this.dgveStorageChsManage.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgveStorageChsManage_CellClick);
            this.dgveStorageChsManage.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgveStorageChsManage_CellDoubleClick);
            this.dgveStorageChsManage.SelectionChanged += new System.EventHandler(this.dgveStorageChsManage_SelectionChanged);
            // 
            // dgvMdcChsBatch
            // 
            this.dgvMdcChsBatch.AllowUserToAddRows = false;
            this.dgvMdcChsBatch.AllowUserToDeleteRows = false;
            this.dgvMdcChsBatch.BackgroundColor = System.Drawing.Color.White;
            this.dgvMdcChsBatch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMdcChsBatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMdcChsBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMdcChsBatch.Location = new System.Drawing.Point(0, 0);
            this.dgvMdcChsBatch.MultiSelect = false;
            this.dgvMdcChsBatch.Name = "dgvMdcChsBatch";
            this.dgvMdcChsBatch.ReadOnly = true;
            this.dgvMdcChsBatch.RowTemplate.Height = 23;
            this.dgvMdcChsBatch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMdcChsBatch.Size = new System.Drawing.Size(631, 27);
            this.dgvMdcChsBatch.TabIndex = 0;
            this.dgvMdcChsBatch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvMdcChsBatch_MouseDown);
            this.dgvMdcChsBatch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdcChsBatch_CellClick);
            this.dgvMdcChsBatch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMdcChsBatch_CellDoubleClick);
            this.dgvMdcChsBatch.SelectionChanged += new System.EventHandler(this.dgvMdcChsBatch_SelectionChanged);
            // 
            // inChsStoragePage
            // 
            this.inChsStoragePage.Controls.Add(this.pnlInChsStorageGrid);
            this.inChsStoragePage.Controls.Add(this.pnlInChsStorage);
            this.inChsStoragePage.Location = new System.Drawing.Point(4, 21);
            this.inChsStoragePage.Name = "inChsStoragePage";
            this.inChsStoragePage.Size = new System.Drawing.Size(637, 133);
            this.inChsStoragePage.TabIndex = 2;
            this.inChsStoragePage.Text = "入库记录";
            this.inChsStoragePage.UseVisualStyleBackColor = true;
            // 
            // pnlInChsStorageGrid
            // 
            this.pnlInChsStorageGrid.Controls.Add(this.dgveInChsStorage);
            this.pnlInChsStorageGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInChsStorageGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlInChsStorageGrid.Name = "pnlInChsStorageGrid";
            this.pnlInChsStorageGrid.Size = new System.Drawing.Size(637, 103);
            this.pnlInChsStorageGrid.TabIndex = 2;
            // 
            // dgveInChsStorage
            // 
            this.dgveInChsStorage.AllowUserToAddRows = false;
            this.dgveInChsStorage.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Green;
            this.dgveInChsStorage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgveInChsStorage.BackgroundColor = System.Drawing.Color.White;
            this.dgveInChsStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgveInChsStorage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgveInChsStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgveInChsStorage.Location = new System.Drawing.Point(0, 0);
            this.dgveInChsStorage.MultiSelect = false;
            this.dgveInChsStorage.Name = "dgveInChsStorage";
            this.dgveInChsStorage.ReadOnly = true;
            this.dgveInChsStorage.RowTemplate.Height = 23;
            this.dgveInChsStorage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgveInChsStorage.Size = new System.Drawing.Size(637, 103);
            this.dgveInChsStorage.TabIndex = 0;
            this.dgveInChsStorage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgveInChsStorage_MouseDown);
            this.dgveInChsStorage.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgveInChsStorage_CellFormatting);
            this.dgveInChsStorage.SelectionChanged += new System.EventHandler(this.dgveInChsStorage_SelectionChanged);
            // 
            // pnlInChsStorage
            // 
            this.pnlInChsStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlInChsStorage.Controls.Add(this.lblInChsStorageMsg);
            this.pnlInChsStorage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInChsStorage.Location = new System.Drawing.Point(0, 103);
            this.pnlInChsStorage.Name = "pnlInChsStorage";
            this.pnlInChsStorage.Size = new System.Drawing.Size(637, 30);
            this.pnlInChsStorage.TabIndex = 1;
            // 
            // lblInChsStorageMsg
            // 
            this.lblInChsStorageMsg.AutoSize = true;
            this.lblInChsStorageMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInChsStorageMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblInChsStorageMsg.Location = new System.Drawing.Point(120, 10);
            this.lblInChsStorageMsg.Name = "lblInChsStorageMsg";
            this.lblInChsStorageMsg.Size = new System.Drawing.Size(47, 12);
            this.lblInChsStorageMsg.TabIndex = 1;
            this.lblInChsStorageMsg.Text = "label1";
            // 
            // sellChsMedicinePage
            // 
            this.sellChsMedicinePage.Controls.Add(this.pnlSellChsGrid);
            this.sellChsMedicinePage.Controls.Add(this.pnlSellChs);
            this.sellChsMedicinePage.Location = new System.Drawing.Point(4, 21);
            this.sellChsMedicinePage.Name = "sellChsMedicinePage";
            this.sellChsMedicinePage.Padding = new System.Windows.Forms.Padding(3);
            this.sellChsMedicinePage.Size = new System.Drawing.Size(637, 133);
            this.sellChsMedicinePage.TabIndex = 1;
            this.sellChsMedicinePage.Text = "批次零售记录";
            this.sellChsMedicinePage.UseVisualStyleBackColor = true;
            // 
            // pnlSellChsGrid
            // 
            this.pnlSellChsGrid.Controls.Add(this.dgvSellChsMedicine);
            this.pnlSellChsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSellChsGrid.Location = new System.Drawing.Point(3, 3);
            this.pnlSellChsGrid.Name = "pnlSellChsGrid";
            this.pnlSellChsGrid.Size = new System.Drawing.Size(631, 97);
            this.pnlSellChsGrid.TabIndex = 2;
            // 
            // dgvSellChsMedicine
            // 
            this.dgvSellChsMedicine.AllowUserToAddRows = false;
            this.dgvSellChsMedicine.AllowUserToDeleteRows = false;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Green;
            this.dgvSellChsMedicine.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvSellChsMedicine.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellChsMedicine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSellChsMedicine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellChsMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSellChsMedicine.Location = new System.Drawing.Point(0, 0);
            this.dgvSellChsMedicine.MultiSelect = false;
            this.dgvSellChsMedicine.Name = "dgvSellChsMedicine";
            this.dgvSellChsMedicine.ReadOnly = true;
            this.dgvSellChsMedicine.RowTemplate.Height = 23;
            this.dgvSellChsMedicine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSellChsMedicine.Size = new System.Drawing.Size(631, 97);
            this.dgvSellChsMedicine.TabIndex = 0;
            this.dgvSellChsMedicine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSellChsMedicine_MouseDown);
            // 
            // pnlSellChs
            // 
            this.pnlSellChs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSellChs.Controls.Add(this.lblSellChsMsg);
            this.pnlSellChs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSellChs.Location = new System.Drawing.Point(3, 100);
            this.pnlSellChs.Name = "pnlSellChs";
            this.pnlSellChs.Size = new System.Drawing.Size(631, 30);
            this.pnlSellChs.TabIndex = 1;
            // 
            // lblSellChsMsg
            // 
            this.lblSellChsMsg.AutoSize = true;
            this.lblSellChsMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSellChsMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblSellChsMsg.Location = new System.Drawing.Point(120, 10);
            this.lblSellChsMsg.Name = "lblSellChsMsg";
            this.lblSellChsMsg.Size = new System.Drawing.Size(47, 12);
            this.lblSellChsMsg.TabIndex = 2;
            this.lblSellChsMsg.Text = "label1";
            // 
            // outChsStoragePage
            // 
            this.outChsStoragePage.Controls.Add(this.pnlOutChsStorageGrid);
            this.outChsStoragePage.Controls.Add(this.pnlOutChsStorage);
            this.outChsStoragePage.Location = new System.Drawing.Point(4, 21);
            this.outChsStoragePage.Name = "outChsStoragePage";
            this.outChsStoragePage.Size = new System.Drawing.Size(637, 133);
            this.outChsStoragePage.TabIndex = 3;
            this.outChsStoragePage.Text = "批次出库记录";
            this.outChsStoragePage.UseVisualStyleBackColor = true;
            // 
            // pnlOutChsStorageGrid
            // 
            this.pnlOutChsStorageGrid.Controls.Add(this.dgvOutChsStorage);
            this.pnlOutChsStorageGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutChsStorageGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlOutChsStorageGrid.Name = "pnlOutChsStorageGrid";
            this.pnlOutChsStorageGrid.Size = new System.Drawing.Size(637, 103);
            this.pnlOutChsStorageGrid.TabIndex = 2;
            // 
            // dgvOutChsStorage
            // 
            this.dgvOutChsStorage.AllowUserToAddRows = false;
            this.dgvOutChsStorage.AllowUserToDeleteRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Green;
            this.dgvOutChsStorage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvOutChsStorage.BackgroundColor = System.Drawing.Color.White;
            this.dgvOutChsStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOutChsStorage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOutChsStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOutChsStorage.Location = new System.Drawing.Point(0, 0);
            this.dgvOutChsStorage.MultiSelect = false;
            this.dgvOutChsStorage.Name = "dgvOutChsStorage";
            this.dgvOutChsStorage.ReadOnly = true;
            this.dgvOutChsStorage.RowTemplate.Height = 23;
            this.dgvOutChsStorage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOutChsStorage.Size = new System.Drawing.Size(637, 103);
            this.dgvOutChsStorage.TabIndex = 0;
            this.dgvOutChsStorage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvOutChsStorage_MouseDown);
            // 
            // pnlOutChsStorage
            // 
            this.pnlOutChsStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlOutChsStorage.Controls.Add(this.lblOutChsStorageMsg);
            this.pnlOutChsStorage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOutChsStorage.Location = new System.Drawing.Point(0, 103);
            this.pnlOutChsStorage.Name = "pnlOutChsStorage";
            this.pnlOutChsStorage.Size = new System.Drawing.Size(637, 30);
            this.pnlOutChsStorage.TabIndex = 1;
            // 
            // lblOutChsStorageMsg
            // 
            this.lblOutChsStorageMsg.AutoSize = true;
            this.lblOutChsStorageMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutChsStorageMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblOutChsStorageMsg.Location = new System.Drawing.Point(120, 10);
            this.lblOutChsStorageMsg.Name = "lblOutChsStorageMsg";
            this.lblOutChsStorageMsg.Size = new System.Drawing.Size(47, 12);
            this.lblOutChsStorageMsg.TabIndex = 3;
            this.lblOutChsStorageMsg.Text = "label1";
            // 
            // checkChsStoragePage
            // 
            this.checkChsStoragePage.Controls.Add(this.pnlCheckChsStorageGrid);
            this.checkChsStoragePage.Controls.Add(this.pnlCheckChsStorage);
            this.checkChsStoragePage.Location = new System.Drawing.Point(4, 21);
            this.checkChsStoragePage.Name = "checkChsStoragePage";
            this.checkChsStoragePage.Size = new System.Drawing.Size(637, 133);
            this.checkChsStoragePage.TabIndex = 4;
            this.checkChsStoragePage.Text = "批次盘点记录";
            this.checkChsStoragePage.UseVisualStyleBackColor = true;
            // 
            // pnlCheckChsStorageGrid
            // 
            this.pnlCheckChsStorageGrid.Controls.Add(this.dgvCheckChsStorage);
            this.pnlCheckChsStorageGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCheckChsStorageGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlCheckChsStorageGrid.Name = "pnlCheckChsStorageGrid";
            this.pnlCheckChsStorageGrid.Size = new System.Drawing.Size(637, 103);
            this.pnlCheckChsStorageGrid.TabIndex = 2;
            // 
            // dgvCheckChsStorage
            // 
            this.dgvCheckChsStorage.AllowUserToAddRows = false;
            this.dgvCheckChsStorage.AllowUserToDeleteRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Green;
            this.dgvCheckChsStorage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvCheckChsStorage.BackgroundColor = System.Drawing.Color.White;
            this.dgvCheckChsStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCheckChsStorage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckChsStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCheckChsStorage.Location = new System.Drawing.Point(0, 0);
            this.dgvCheckChsStorage.MultiSelect = false;
            this.dgvCheckChsStorage.Name = "dgvCheckChsStorage";
            this.dgvCheckChsStorage.ReadOnly = true;
            this.dgvCheckChsStorage.RowTemplate.Height = 23;
            this.dgvCheckChsStorage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCheckChsStorage.Size = new System.Drawing.Size(637, 103);
            this.dgvCheckChsStorage.TabIndex = 0;
            this.dgvCheckChsStorage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvCheckChsStorage_MouseDown);
            // 
            // pnlCheckChsStorage
            // 
            this.pnlCheckChsStorage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlCheckChsStorage.Controls.Add(this.lblCheckChsStorageMsg);
            this.pnlCheckChsStorage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCheckChsStorage.Location = new System.Drawing.Point(0, 103);
            this.pnlCheckChsStorage.Name = "pnlCheckChsStorage";
            this.pnlCheckChsStorage.Size = new System.Drawing.Size(637, 30);
            this.pnlCheckChsStorage.TabIndex = 1;
            // 
            // lblCheckChsStorageMsg
            // 
            this.lblCheckChsStorageMsg.AutoSize = true;
            this.lblCheckChsStorageMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheckChsStorageMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblCheckChsStorageMsg.Location = new System.Drawing.Point(120, 10);
            this.lblCheckChsStorageMsg.Name = "lblCheckChsStorageMsg";
            this.lblCheckChsStorageMsg.Size = new System.Drawing.Size(47, 12);
            this.lblCheckChsStorageMsg.TabIndex = 3;
            this.lblCheckChsStorageMsg.Text = "label1";
            // 
            // cmsStorageMng
            // 
            this.cmsStorageMng.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemAdd,
            this.mnuItemEdit,
            this.mnuItemDelete,
            this.toolStripMenuItem5,
            this.mnuFind,
            this.toolStripMenuItem10,
            this.mnuChangeBarCode,
            this.mnuInOutStorage,
            this.mnuCurTrackBatch,
            this.toolStripMenuItem7,
            this.mnuView,
            this.toolStripMenuItem1,
            this.mnuCheckStorage,
            this.mnuSellPrice,
            this.mnuScraps,
            this.mnuBatchMng,
            this.toolStripMenuItem8,
            this.mnuOutStorage,
            this.toolStripMenuItem4,
            this.mnuExcelMdcMng,
            this.toolStripMenuItem3,
            this.mnuItemRefresh});
            this.cmsStorageMng.Name = "cmsStorageMng";
            this.cmsStorageMng.Size = new System.Drawing.Size(161, 376);
            // 
            // mnuItemAdd
            // 
            this.mnuItemAdd.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.FORMATDO;
            this.mnuItemAdd.Name = "mnuItemAdd";
            this.mnuItemAdd.ShortcutKeyDisplayString = "Insert";
            this.mnuItemAdd.Size = new System.Drawing.Size(160, 22);
            this.mnuItemAdd.Text = "添加";
            this.mnuItemAdd.Click += new System.EventHandler(this.mnuItemAdd_Click);
            // 
            // mnuItemEdit
            // 
            this.mnuItemEdit.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.FORMATED;
            this.mnuItemEdit.Name = "mnuItemEdit";
            this.mnuItemEdit.ShortcutKeyDisplayString = "Home";
            this.mnuItemEdit.Size = new System.Drawing.Size(160, 22);
            this.mnuItemEdit.Text = "修改";
            this.mnuItemEdit.Click += new System.EventHandler(this.mnuItemEdit_Click);
            // 
            // mnuItemDelete
            // 
            this.mnuItemDelete.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Delete1;
            this.mnuItemDelete.Name = "mnuItemDelete";
            this.mnuItemDelete.ShortcutKeyDisplayString = "Delete";
            this.mnuItemDelete.Size = new System.Drawing.Size(160, 22);
            this.mnuItemDelete.Text = "删除";
            this.mnuItemDelete.Click += new System.EventHandler(this.mnuItemDelete_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(157, 6);
            // 
            // mnuFind
            // 
            this.mnuFind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStorageMngFind,
            this.toolStripMenuItem9,
            this.mnuInStorageHistoryFind,
            this.mnuSellFind,
            this.mnuOutStorageFind,
            this.mnuCheckStorageFind});
            this.mnuFind.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Find;
            this.mnuFind.Name = "mnuFind";
            this.mnuFind.Size = new System.Drawing.Size(160, 22);
            this.mnuFind.Text = "搜索";
            // 
            // mnuStorageMngFind
            // 
            this.mnuStorageMngFind.Name = "mnuStorageMngFind";
            this.mnuStorageMngFind.Size = new System.Drawing.Size(94, 22);
            this.mnuStorageMngFind.Text = "库存";
            this.mnuStorageMngFind.Click += new System.EventHandler(this.mnuFind_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(91, 6);
            // 
            // mnuInStorageHistoryFind
            // 
            this.mnuInStorageHistoryFind.Name = "mnuInStorageHistoryFind";
            this.mnuInStorageHistoryFind.Size = new System.Drawing.Size(94, 22);
            this.mnuInStorageHistoryFind.Text = "入库";
            this.mnuInStorageHistoryFind.Click += new System.EventHandler(this.mnuInStorageHistoryFind_Click);
            // 
            // mnuSellFind
            // 
            this.mnuSellFind.Name = "mnuSellFind";
            this.mnuSellFind.Size = new System.Drawing.Size(94, 22);
            this.mnuSellFind.Text = "零售";
            this.mnuSellFind.Click += new System.EventHandler(this.mnuSellFind_Click);
            // 
            // mnuOutStorageFind
            // 
            this.mnuOutStorageFind.Name = "mnuOutStorageFind";
            this.mnuOutStorageFind.Size = new System.Drawing.Size(94, 22);
            this.mnuOutStorageFind.Text = "出库";
            this.mnuOutStorageFind.Click += new System.EventHandler(this.mnuOutStorageFind_Click);
            // 
            // mnuCheckStorageFind
            // 
            this.mnuCheckStorageFind.Name = "mnuCheckStorageFind";
            this.mnuCheckStorageFind.Size = new System.Drawing.Size(94, 22);
            this.mnuCheckStorageFind.Text = "盘点";
            this.mnuCheckStorageFind.Click += new System.EventHandler(this.mnuCheckStorageFind_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(157, 6);
            // 
            // mnuChangeBarCode
            // 
            this.mnuChangeBarCode.Name = "mnuChangeBarCode";
            this.mnuChangeBarCode.Size = new System.Drawing.Size(160, 22);
            this.mnuChangeBarCode.Text = "变更条形码";
            this.mnuChangeBarCode.Click += new System.EventHandler(this.mnuChangeBarCode_Click);
            // 
            // mnuInOutStorage
            // 
            this.mnuInOutStorage.Name = "mnuInOutStorage";
            this.mnuInOutStorage.Size = new System.Drawing.Size(160, 22);
            this.mnuInOutStorage.Text = "购销存登记卡";
            this.mnuInOutStorage.Click += new System.EventHandler(this.mnuInOutStorage_Click);
            // 
            // mnuCurTrackBatch
            // 
            this.mnuCurTrackBatch.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.trackBatch;
            this.mnuCurTrackBatch.Name = "mnuCurTrackBatch";
            this.mnuCurTrackBatch.Size = new System.Drawing.Size(160, 22);
            this.mnuCurTrackBatch.Text = "跟踪当前批次...";
            this.mnuCurTrackBatch.Click += new System.EventHandler(this.btnTrackBatch_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(157, 6);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuScrapsView});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(160, 22);
            this.mnuView.Text = "查看";
            // 
            // mnuScrapsView
            // 
            this.mnuScrapsView.Checked = true;
            this.mnuScrapsView.CheckOnClick = true;
            this.mnuScrapsView.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.mnuScrapsView.Name = "mnuScrapsView";
            this.mnuScrapsView.Size = new System.Drawing.Size(94, 22);
            this.mnuScrapsView.Text = "拆零";
            this.mnuScrapsView.Click += new System.EventHandler(this.mnuScrapsView_CheckStateChanged);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
            // 
            // mnuCheckStorage
            // 
            this.mnuCheckStorage.Name = "mnuCheckStorage";
            this.mnuCheckStorage.Size = new System.Drawing.Size(160, 22);
            this.mnuCheckStorage.Text = "盘点";
            this.mnuCheckStorage.Click += new System.EventHandler(this.mnuCheckStorage_Click);
            // 
            // mnuSellPrice
            // 
            this.mnuSellPrice.Name = "mnuSellPrice";
            this.mnuSellPrice.ShortcutKeyDisplayString = "End";
            this.mnuSellPrice.Size = new System.Drawing.Size(160, 22);
            this.mnuSellPrice.Text = "定价";
            this.mnuSellPrice.Click += new System.EventHandler(this.mnuItemSellPrice_Click);
            // 
            // mnuScraps
            // 
            this.mnuScraps.Name = "mnuScraps";
            this.mnuScraps.Size = new System.Drawing.Size(160, 22);
            this.mnuScraps.Text = "拆零...";
            this.mnuScraps.Click += new System.EventHandler(this.mnuScraps_Click);
            // 
            // mnuBatchMng
            // 
            this.mnuBatchMng.Name = "mnuBatchMng";
            this.mnuBatchMng.Size = new System.Drawing.Size(160, 22);
            this.mnuBatchMng.Text = "批量管理";
            this.mnuBatchMng.Click += new System.EventHandler(this.btnBatchManage_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(157, 6);
            // 
            // mnuOutStorage
            // 
            this.mnuOutStorage.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.OutStorage;
            this.mnuOutStorage.Name = "mnuOutStorage";
            this.mnuOutStorage.Size = new System.Drawing.Size(160, 22);
            this.mnuOutStorage.Text = "出库";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(157, 6);
            // 
            // mnuExcelMdcMng
            // 
            this.mnuExcelMdcMng.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Excel;
            this.mnuExcelMdcMng.Name = "mnuExcelMdcMng";
            this.mnuExcelMdcMng.Size = new System.Drawing.Size(160, 22);
            this.mnuExcelMdcMng.Text = "导出到Excel";
            this.mnuExcelMdcMng.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(157, 6);
            // 
            // mnuItemRefresh
            // 
            this.mnuItemRefresh.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.refresh;
            this.mnuItemRefresh.Name = "mnuItemRefresh";
            this.mnuItemRefresh.Size = new System.Drawing.Size(160, 22);
            this.mnuItemRefresh.Text = "刷新";
            this.mnuItemRefresh.Click += new System.EventHandler(this.mnuItemRefresh_Click);
            // 
            // cmsBatch
            // 
            this.cmsBatch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditBatch,
            this.mnuDeleteBatch,
            this.toolStripMenuItem11,
            this.mnuItemSellPrice,
            this.mnuCheckBatchStorage,
            this.mnuBatchOutStorage,
            this.toolStripMenuItem2,
            this.mnuTrackBatch,
            this.toolStripMenuItem12,
            this.供应ToolStripMenuItem,
            this.toolStripMenuItem14,
            this.tsmSupplayMdc});
            this.cmsBatch.Name = "cmsBatch";
            this.cmsBatch.Size = new System.Drawing.Size(167, 204);
            // 
            // mnuEditBatch
            // 
            this.mnuEditBatch.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.FORMATED;
            this.mnuEditBatch.Name = "mnuEditBatch";
            this.mnuEditBatch.Size = new System.Drawing.Size(166, 22);
            this.mnuEditBatch.Text = "修改";
            this.mnuEditBatch.Click += new System.EventHandler(this.mnuEditBatch_Click);
            // 
            // mnuDeleteBatch
            // 
            this.mnuDeleteBatch.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Delete1;
            this.mnuDeleteBatch.Name = "mnuDeleteBatch";
            this.mnuDeleteBatch.Size = new System.Drawing.Size(166, 22);
            this.mnuDeleteBatch.Text = "删除";
            this.mnuDeleteBatch.Click += new System.EventHandler(this.mnuDeleteBatch_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(163, 6);
            // 
            // mnuItemSellPrice
            // 
            this.mnuItemSellPrice.Name = "mnuItemSellPrice";
            this.mnuItemSellPrice.ShortcutKeyDisplayString = "End";
            this.mnuItemSellPrice.Size = new System.Drawing.Size(166, 22);
            this.mnuItemSellPrice.Text = "批次定价";
            this.mnuItemSellPrice.Click += new System.EventHandler(this.mnuItemSellPrice_Click);
            // 
            // mnuCheckBatchStorage
            // 
            this.mnuCheckBatchStorage.Name = "mnuCheckBatchStorage";
            this.mnuCheckBatchStorage.Size = new System.Drawing.Size(166, 22);
            this.mnuCheckBatchStorage.Text = "批次盘点";
            this.mnuCheckBatchStorage.Click += new System.EventHandler(this.mnuCheckBatchStorage_Click);
            // 
            // mnuBatchOutStorage
            // 
            this.mnuBatchOutStorage.Name = "mnuBatchOutStorage";
            this.mnuBatchOutStorage.Size = new System.Drawing.Size(166, 22);
            this.mnuBatchOutStorage.Text = "批次出库";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(163, 6);
            // 
            // mnuTrackBatch
            // 
            this.mnuTrackBatch.Name = "mnuTrackBatch";
            this.mnuTrackBatch.Size = new System.Drawing.Size(166, 22);
            this.mnuTrackBatch.Text = "跟踪批次";
            this.mnuTrackBatch.Click += new System.EventHandler(this.mnuTrackBatch_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(163, 6);
            // 
            // 供应ToolStripMenuItem
            // 
            this.供应ToolStripMenuItem.Name = "供应ToolStripMenuItem";
            this.供应ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.供应ToolStripMenuItem.Text = "供应";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(163, 6);
            // 
            // tsmSupplayMdc
            // 
            this.tsmSupplayMdc.Name = "tsmSupplayMdc";
            this.tsmSupplayMdc.Size = new System.Drawing.Size(166, 22);
            this.tsmSupplayMdc.Text = "供应厂商详细信息";
            this.tsmSupplayMdc.Click += new System.EventHandler(this.tsmSupplayMdc_Click);
            // 
            // cmsInStorage
            // 
            this.cmsInStorage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInStorageReport,
            this.mnuOutStorageReport,
            this.mnuRegisterMdcBatchPrescribe,
            this.mnuItemTrackBatch,
            this.toolStripMenuItem6,
            this.mnuInStorageExcel});
            this.cmsInStorage.Name = "cmsInStorage";
            this.cmsInStorage.Size = new System.Drawing.Size(153, 142);
            // 
            // mnuInStorageReport
            // 
            this.mnuInStorageReport.Name = "mnuInStorageReport";
            this.mnuInStorageReport.Size = new System.Drawing.Size(152, 22);
            this.mnuInStorageReport.Text = "入库单";
            this.mnuInStorageReport.Click += new System.EventHandler(this.mnuInStorageReport_Click);
            // 
            // mnuRegisterMdcBatchPrescribe
            // 
            this.mnuRegisterMdcBatchPrescribe.Name = "mnuRegisterMdcBatchPrescribe";
            this.mnuRegisterMdcBatchPrescribe.Size = new System.Drawing.Size(152, 22);
            this.mnuRegisterMdcBatchPrescribe.Text = "处方登记单";
            this.mnuRegisterMdcBatchPrescribe.Click += new System.EventHandler(this.mnuRegisterMdcBatchPrescribe_Click);
            // 
            // mnuItemTrackBatch
            // 
            this.mnuItemTrackBatch.Image = ((System.Drawing.Image)(resources.GetObject("mnuItemTrackBatch.Image")));
            this.mnuItemTrackBatch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuItemTrackBatch.Name = "mnuItemTrackBatch";
            this.mnuItemTrackBatch.Size = new System.Drawing.Size(152, 22);
            this.mnuItemTrackBatch.Text = "跟踪批次";
            this.mnuItemTrackBatch.Click += new System.EventHandler(this.mnuItemTrackBatch_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuInStorageExcel
            // 
            this.mnuInStorageExcel.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Excel;
            this.mnuInStorageExcel.Name = "mnuInStorageExcel";
            this.mnuInStorageExcel.Size = new System.Drawing.Size(152, 22);
            this.mnuInStorageExcel.Text = "导出到Excel";
            this.mnuInStorageExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.btnPriceTag);
            this.pnlTop.Controls.Add(this.btnScraps);
            this.pnlTop.Controls.Add(this.pnlTitle);
            this.pnlTop.Controls.Add(this.btnFind);
            this.pnlTop.Controls.Add(this.btnBatchManage);
            this.pnlTop.Controls.Add(this.btnTrackBatch);
            this.pnlTop.Controls.Add(this.btnExcel);
            this.pnlTop.Controls.Add(this.btnReport);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(830, 87);
            this.pnlTop.TabIndex = 4;
            // 
            // btnPriceTag
            // 
            this.btnPriceTag.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPriceTag.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPriceTag.ImageIndex = 3;
            this.btnPriceTag.ImageList = this.imgButton;
            this.btnPriceTag.Location = new System.Drawing.Point(387, 3);
            this.btnPriceTag.Name = "btnPriceTag";
            this.btnPriceTag.Size = new System.Drawing.Size(69, 41);
            this.btnPriceTag.TabIndex = 21;
            this.btnPriceTag.Text = "价签";
            this.btnPriceTag.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPriceTag.UseVisualStyleBackColor = true;
            this.btnPriceTag.Click += new System.EventHandler(this.btnPriceTag_Click);
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "Report-Bound.ico");
            this.imgButton.Images.SetKeyName(1, "ToExcel.ico");
            this.imgButton.Images.SetKeyName(2, "Scraps.ico");
            this.imgButton.Images.SetKeyName(3, "price.ico");
            // 
            // btnScraps
            // 
            this.btnScraps.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnScraps.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnScraps.ImageIndex = 2;
            this.btnScraps.ImageList = this.imgButton;
            this.btnScraps.Location = new System.Drawing.Point(479, 3);
            this.btnScraps.Name = "btnScraps";
            this.btnScraps.Size = new System.Drawing.Size(69, 41);
            this.btnScraps.TabIndex = 20;
            this.btnScraps.Text = "拆零";
            this.btnScraps.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnScraps.UseVisualStyleBackColor = true;
            this.btnScraps.Visible = false;
            this.btnScraps.Click += new System.EventHandler(this.btnScraps_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTitle.Controls.Add(this.lblChsID);
            this.pnlTitle.Controls.Add(this.txtBarCode);
            this.pnlTitle.Controls.Add(this.chkScrapsMdc);
            this.pnlTitle.Controls.Add(this.lblChsCode);
            this.pnlTitle.Controls.Add(this.txtChsCode);
            this.pnlTitle.Controls.Add(this.lblView);
            this.pnlTitle.Controls.Add(this.cboView);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTitle.Location = new System.Drawing.Point(0, 50);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(828, 35);
            this.pnlTitle.TabIndex = 19;
            // 
            // lblChsID
            // 
            this.lblChsID.AutoSize = true;
            this.lblChsID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChsID.ForeColor = System.Drawing.Color.Navy;
            this.lblChsID.Location = new System.Drawing.Point(524, 10);
            this.lblChsID.Name = "lblChsID";
            this.lblChsID.Size = new System.Drawing.Size(83, 12);
            this.lblChsID.TabIndex = 19;
            this.lblChsID.Text = "扫描条形码：";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(613, 6);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(113, 21);
            this.txtBarCode.TabIndex = 18;
            this.txtBarCode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtBarCode_PreviewKeyDown);
            this.txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarCode_KeyDown);
            // 
            // chkScrapsMdc
            // 
            this.chkScrapsMdc.AutoSize = true;
            this.chkScrapsMdc.Checked = true;
            this.chkScrapsMdc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkScrapsMdc.Location = new System.Drawing.Point(31, 12);
            this.chkScrapsMdc.Name = "chkScrapsMdc";
            this.chkScrapsMdc.Size = new System.Drawing.Size(48, 16);
            this.chkScrapsMdc.TabIndex = 15;
            this.chkScrapsMdc.Text = "拆零";
            this.chkScrapsMdc.ThreeState = true;
            this.chkScrapsMdc.UseVisualStyleBackColor = true;
            this.chkScrapsMdc.CheckStateChanged += new System.EventHandler(this.chkScrapsMdc_CheckStateChanged);
            // 
            // lblChsCode
            // 
            this.lblChsCode.AutoSize = true;
            this.lblChsCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChsCode.ForeColor = System.Drawing.Color.Navy;
            this.lblChsCode.Location = new System.Drawing.Point(292, 11);
            this.lblChsCode.Name = "lblChsCode";
            this.lblChsCode.Size = new System.Drawing.Size(83, 12);
            this.lblChsCode.TabIndex = 2;
            this.lblChsCode.Text = "录入拼音码：";
            // 
            // txtChsCode
            // 
            this.txtChsCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChsCode.FoucDownContrl = null;
            this.txtChsCode.FoucEnterContrl = null;
            this.txtChsCode.FoucLeftContrl = null;
            this.txtChsCode.FoucRightContrl = null;
            this.txtChsCode.FoucUpContrl = null;
            this.txtChsCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChsCode.Location = new System.Drawing.Point(381, 6);
            this.txtChsCode.MaxLength = 25;
            this.txtChsCode.Name = "txtChsCode";
            this.txtChsCode.Size = new System.Drawing.Size(104, 21);
            this.txtChsCode.TabIndex = 3;
            this.txtChsCode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtChsCode_PreviewKeyDown);
            this.txtChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChsCode_KeyDown);
            // 
            // lblView
            // 
            this.lblView.AutoSize = true;
            this.lblView.Location = new System.Drawing.Point(85, 15);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(53, 12);
            this.lblView.TabIndex = 12;
            this.lblView.Text = "查看记录";
            // 
            // cboView
            // 
            this.cboView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboView.FormattingEnabled = true;
            this.cboView.FoucEnterContrl = null;
            this.cboView.Location = new System.Drawing.Point(144, 8);
            this.cboView.Name = "cboView";
            this.cboView.Size = new System.Drawing.Size(104, 20);
            this.cboView.TabIndex = 13;
            this.cboView.SelectedIndexChanged += new System.EventHandler(this.cboView_SelectedIndexChanged);
            // 
            // btnFind
            // 
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFind.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Find;
            this.btnFind.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFind.Location = new System.Drawing.Point(312, 3);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(69, 41);
            this.btnFind.TabIndex = 18;
            this.btnFind.Text = "搜索";
            this.btnFind.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnBatchManage
            // 
            this.btnBatchManage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBatchManage.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.BatchManage;
            this.btnBatchManage.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBatchManage.Location = new System.Drawing.Point(163, 3);
            this.btnBatchManage.Name = "btnBatchManage";
            this.btnBatchManage.Size = new System.Drawing.Size(69, 41);
            this.btnBatchManage.TabIndex = 14;
            this.btnBatchManage.Text = "批量管理";
            this.btnBatchManage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBatchManage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBatchManage.UseVisualStyleBackColor = true;
            this.btnBatchManage.Click += new System.EventHandler(this.btnBatchManage_Click);
            // 
            // btnTrackBatch
            // 
            this.btnTrackBatch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTrackBatch.Image = global::CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.trackBatch;
            this.btnTrackBatch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTrackBatch.Location = new System.Drawing.Point(88, 3);
            this.btnTrackBatch.Name = "btnTrackBatch";
            this.btnTrackBatch.Size = new System.Drawing.Size(69, 41);
            this.btnTrackBatch.TabIndex = 4;
            this.btnTrackBatch.Text = "跟踪批次";
            this.btnTrackBatch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTrackBatch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTrackBatch.UseVisualStyleBackColor = true;
            this.btnTrackBatch.Click += new System.EventHandler(this.btnTrackBatch_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExcel.ImageIndex = 1;
            this.btnExcel.ImageList = this.imgButton;
            this.btnExcel.Location = new System.Drawing.Point(238, 3);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(69, 41);
            this.btnExcel.TabIndex = 1;
            this.btnExcel.Text = "导出";
            this.btnExcel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExcel.UseCompatibleTextRendering = true;
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnReport
            // 
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReport.ImageIndex = 0;
            this.btnReport.ImageList = this.imgButton;
            this.btnReport.Location = new System.Drawing.Point(12, 3);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(69, 41);
            this.btnReport.TabIndex = 0;
            this.btnReport.Text = "报表";
            this.btnReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReport.UseCompatibleTextRendering = true;
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // pnlButtom
            // 
            this.pnlButtom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButtom.Controls.Add(this.dtpInStorageDate);
            this.pnlButtom.Controls.Add(this.lblInStorageDate);
            this.pnlButtom.Controls.Add(this.lblID);
            this.pnlButtom.Controls.Add(this.lblName);
            this.pnlButtom.Controls.Add(this.lblMsg);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 286);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(830, 30);
            this.pnlButtom.TabIndex = 5;
            // 
            // dtpInStorageDate
            // 
            this.dtpInStorageDate.CalendarForeColor = System.Drawing.Color.Navy;
            this.dtpInStorageDate.CustomFormat = "yyyy-MM-dd";
            this.dtpInStorageDate.Enabled = false;
            this.dtpInStorageDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInStorageDate.Location = new System.Drawing.Point(649, 4);
            this.dtpInStorageDate.Name = "dtpInStorageDate";
            this.dtpInStorageDate.ShowUpDown = true;
            this.dtpInStorageDate.Size = new System.Drawing.Size(109, 21);
            this.dtpInStorageDate.TabIndex = 4;
            // 
            // lblInStorageDate
            // 
            this.lblInStorageDate.AutoSize = true;
            this.lblInStorageDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInStorageDate.ForeColor = System.Drawing.Color.Navy;
            this.lblInStorageDate.Location = new System.Drawing.Point(586, 9);
            this.lblInStorageDate.Name = "lblInStorageDate";
            this.lblInStorageDate.Size = new System.Drawing.Size(57, 12);
            this.lblInStorageDate.TabIndex = 3;
            this.lblInStorageDate.Text = "入库时间";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblID.ForeColor = System.Drawing.Color.Navy;
            this.lblID.Location = new System.Drawing.Point(533, 9);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(47, 12);
            this.lblID.TabIndex = 2;
            this.lblID.Text = "label1";
            this.lblID.Visible = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.Color.Navy;
            this.lblName.Location = new System.Drawing.Point(356, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(57, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "当前药品";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblMsg.Location = new System.Drawing.Point(85, 9);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(44, 12);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "条记录";
            // 
            // pnlContent
            // 
            this.pnlContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlContent.Controls.Add(this.tbcMedicine);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 87);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(830, 199);
            this.pnlContent.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Column3";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Column4";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Column5";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // mnuOutStorageReport
            // 
            this.mnuOutStorageReport.Name = "mnuOutStorageReport";
            this.mnuOutStorageReport.Size = new System.Drawing.Size(152, 22);
            this.mnuOutStorageReport.Text = "出库单";
            this.mnuOutStorageReport.Click += new System.EventHandler(this.mnuOutStorageReport_Click);
            // 
            // StorageManageFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 316);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.pnlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StorageManageFrm";
            this.Text = "库存管理";
            this.Shown += new System.EventHandler(this.StorageManageFrm_Shown);
            this.tabMdc.ResumeLayout(false);
            this.storageMangePage.ResumeLayout(false);
            this.scpStorage.Panel1.ResumeLayout(false);
            this.scpStorage.Panel2.ResumeLayout(false);
            this.scpStorage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgveStorageManage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcBatch)).EndInit();
            this.inStoragePage.ResumeLayout(false);
            this.pnlInStorageGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgveInStorage)).EndInit();
            this.pnlInStorage.ResumeLayout(false);
            this.pnlInStorage.PerformLayout();
            this.sellMedicinePage.ResumeLayout(false);
            this.pnlSellGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellMedicine)).EndInit();
            this.pnlSell.ResumeLayout(false);
            this.pnlSell.PerformLayout();
            this.outStoragePage.ResumeLayout(false);
            this.pnlOutStorageGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutStorage)).EndInit();
            this.pnlOutStorage.ResumeLayout(false);
            this.pnlOutStorage.PerformLayout();
            this.checkStoragePage.ResumeLayout(false);
            this.pnlCheckStorageGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckStorage)).EndInit();
            this.pnlCheckStorage.ResumeLayout(false);
            this.pnlCheckStorage.PerformLayout();
            this.tbcMedicine.ResumeLayout(false);
            this.tabMdcPage.ResumeLayout(false);
            this.scpMdc.Panel1.ResumeLayout(false);
            this.scpMdc.Panel2.ResumeLayout(false);
            this.scpMdc.ResumeLayout(false);
            this.tabChsMdcPage.ResumeLayout(false);
            this.scpMdcChs.Panel1.ResumeLayout(false);
            this.scpMdcChs.Panel2.ResumeLayout(false);
            this.scpMdcChs.ResumeLayout(false);
            this.tabChsMdc.ResumeLayout(false);
            this.storageChsMangePage.ResumeLayout(false);
            this.scpStorageChs.Panel1.ResumeLayout(false);
            this.scpStorageChs.Panel2.ResumeLayout(false);
            this.scpStorageChs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgveStorageChsManage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMdcChsBatch)).EndInit();
            this.inChsStoragePage.ResumeLayout(false);
            this.pnlInChsStorageGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgveInChsStorage)).EndInit();
            this.pnlInChsStorage.ResumeLayout(false);
            this.pnlInChsStorage.PerformLayout();
            this.sellChsMedicinePage.ResumeLayout(false);
            this.pnlSellChsGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsMedicine)).EndInit();
            this.pnlSellChs.ResumeLayout(false);
            this.pnlSellChs.PerformLayout();
            this.outChsStoragePage.ResumeLayout(false);
            this.pnlOutChsStorageGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutChsStorage)).EndInit();
            this.pnlOutChsStorage.ResumeLayout(false);
            this.pnlOutChsStorage.PerformLayout();
            this.checkChsStoragePage.ResumeLayout(false);
            this.pnlCheckChsStorageGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckChsStorage)).EndInit();
            this.pnlCheckChsStorage.ResumeLayout(false);
            this.pnlCheckChsStorage.PerformLayout();
            this.cmsStorageMng.ResumeLayout(false);
            this.cmsBatch.ResumeLayout(false);
            this.cmsInStorage.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlButtom.ResumeLayout(false);
            this.pnlButtom.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TreeView tvwMedicine;
        private System.Windows.Forms.ImageList imlTreeNode;
        private System.Windows.Forms.TabControl tabMdc;
        private System.Windows.Forms.TabPage storageMangePage;
        private System.Windows.Forms.SplitContainer scpStorage;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgveStorageManage;
        private System.Windows.Forms.DataGridView dgvMdcBatch;
        private System.Windows.Forms.TabPage inStoragePage;
        private System.Windows.Forms.Panel pnlInStorageGrid;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgveInStorage;
        private System.Windows.Forms.Panel pnlInStorage;
        private System.Windows.Forms.Label lblInStorageMsg;
        private System.Windows.Forms.TabPage sellMedicinePage;
        private System.Windows.Forms.Panel pnlSellGrid;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgvSellMedicine;
        private System.Windows.Forms.Panel pnlSell;
        private System.Windows.Forms.Label lblSellMsg;
        private System.Windows.Forms.TabPage outStoragePage;
        private System.Windows.Forms.Panel pnlOutStorageGrid;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgvOutStorage;
        private System.Windows.Forms.Panel pnlOutStorage;
        private System.Windows.Forms.Label lblOutStorageMsg;
        private System.Windows.Forms.TabPage checkStoragePage;
        private System.Windows.Forms.Panel pnlCheckStorageGrid;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgvCheckStorage;
        private System.Windows.Forms.Panel pnlCheckStorage;
        private System.Windows.Forms.Label lblCheckStorageMsg;
        private System.Windows.Forms.TabControl tbcMedicine;
        private System.Windows.Forms.TabPage tabMdcPage;
        private System.Windows.Forms.SplitContainer scpMdc;
        private System.Windows.Forms.TabPage tabChsMdcPage;
        private System.Windows.Forms.SplitContainer scpMdcChs;
        private System.Windows.Forms.TreeView tvwChsMedicine;
        private System.Windows.Forms.TabControl tabChsMdc;
        private System.Windows.Forms.TabPage storageChsMangePage;
        private System.Windows.Forms.SplitContainer scpStorageChs;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgveStorageChsManage;
        private System.Windows.Forms.DataGridView dgvMdcChsBatch;
        private System.Windows.Forms.TabPage inChsStoragePage;
        private System.Windows.Forms.Panel pnlInChsStorageGrid;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgveInChsStorage;
        private System.Windows.Forms.Panel pnlInChsStorage;
        private System.Windows.Forms.Label lblInChsStorageMsg;
        private System.Windows.Forms.TabPage sellChsMedicinePage;
        private System.Windows.Forms.Panel pnlSellChsGrid;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgvSellChsMedicine;
        private System.Windows.Forms.Panel pnlSellChs;
        private System.Windows.Forms.Label lblSellChsMsg;
        private System.Windows.Forms.TabPage outChsStoragePage;
        private System.Windows.Forms.Panel pnlOutChsStorageGrid;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgvOutChsStorage;
        private System.Windows.Forms.Panel pnlOutChsStorage;
        private System.Windows.Forms.Label lblOutChsStorageMsg;
        private System.Windows.Forms.TabPage checkChsStoragePage;
        private System.Windows.Forms.Panel pnlCheckChsStorageGrid;
        private CalmeVik.CSharp.Ctrl.DataGridExtend dgvCheckChsStorage;
        private System.Windows.Forms.Panel pnlCheckChsStorage;
        private System.Windows.Forms.Label lblCheckChsStorageMsg;
        private System.Windows.Forms.ContextMenuStrip cmsStorageMng;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnuFind;
        private System.Windows.Forms.ToolStripMenuItem mnuStorageMngFind;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem mnuInStorageHistoryFind;
        private System.Windows.Forms.ToolStripMenuItem mnuSellFind;
        private System.Windows.Forms.ToolStripMenuItem mnuOutStorageFind;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckStorageFind;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeBarCode;
        private System.Windows.Forms.ToolStripMenuItem mnuInOutStorage;
        private System.Windows.Forms.ToolStripMenuItem mnuCurTrackBatch;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuScrapsView;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckStorage;
        private System.Windows.Forms.ToolStripMenuItem mnuSellPrice;
        private System.Windows.Forms.ToolStripMenuItem mnuScraps;
        private System.Windows.Forms.ToolStripMenuItem mnuBatchMng;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem mnuOutStorage;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnuExcelMdcMng;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuItemRefresh;
        private System.Windows.Forms.ContextMenuStrip cmsBatch;
        private System.Windows.Forms.ToolStripMenuItem mnuEditBatch;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteBatch;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSellPrice;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckBatchStorage;
        private System.Windows.Forms.ToolStripMenuItem mnuBatchOutStorage;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuTrackBatch;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem 供应ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem tsmSupplayMdc;
        private System.Windows.Forms.ContextMenuStrip cmsInStorage;
        private System.Windows.Forms.ToolStripMenuItem mnuInStorageReport;
        private System.Windows.Forms.ToolStripMenuItem mnuRegisterMdcBatchPrescribe;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTrackBatch;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mnuInStorageExcel;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnPriceTag;
        private System.Windows.Forms.ImageList imgButton;
        private System.Windows.Forms.Button btnScraps;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblChsID;
        private System.Windows.Forms.TextBox txtBarCode;
        private System.Windows.Forms.CheckBox chkScrapsMdc;
        private System.Windows.Forms.Label lblChsCode;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtChsCode;
        private System.Windows.Forms.Label lblView;
        private CalmeVik.BRIMETEC.Ctrl.Combox cboView;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnBatchManage;
        private System.Windows.Forms.Button btnTrackBatch;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Panel pnlButtom;
        private System.Windows.Forms.DateTimePicker dtpInStorageDate;
        private System.Windows.Forms.Label lblInStorageDate;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.ToolStripMenuItem mnuOutStorageReport;
    }
}
