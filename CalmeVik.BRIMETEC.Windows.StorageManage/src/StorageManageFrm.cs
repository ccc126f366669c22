/*
 * Builds and permission-gates a stock management window with a Western medicine page and a Chinese
 * medicine page. The constructor does its work in a set order. It reads the user's room rights
 * into two permission objects and points SelectRoomPermission at the page that opens first. It
 * then builds every grid's columns and both category trees, and fills the view lists for that
 * page. Last, it applies the rights to pages, buttons, menus and price columns. The out-storage
 * and stock-check grids get named columns one by one, and separate ordering methods later look
 * those names up to set position, width and visibility.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.OutStorage;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.Find;
using CalmeVik.BRIMETEC.Windows.CheckStorage;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    public partial class StorageManageFrm : Form
    {
        #region 字段

        private StorageManageFCD storageManageFCD = new StorageManageFCD();
        /// <summary>
        /// Used by GetRolePermission to read the permission rows of the logged-in role.
        /// </summary>
        private UserFCD userFCD = new UserFCD();

        /// <summary>
        /// 西药、中药库房权限；SelectRoomPermission 指向当前页的那一个
        /// </summary>
        private MdcRoomPermission mdcRoomPermission = new MdcRoomPermission();
        private MdcRoomPermission mdcChsRoomPermission = new MdcRoomPermission();
        /// <summary>
        /// Holds one of the two permission objects above. The constructor compares it with
        /// mdcRoomPermission to tell which page's view list to build.
        /// </summary>
        private MdcRoomPermission SelectRoomPermission;

        /// <summary>
        /// 显示类型：cboView 与“查看”菜单的项目文字
        /// </summary>
        private readonly string ALL = "全部";
        private readonly string UNSELL = "停售药品";
        private readonly string NOPRICE = "未定价药品";
        private readonly string PRICE_ERR = "售价异常药品";
        private readonly string NOFRACTION = "无积分药品";
        private readonly string NOSTRAGE_ARRAGE = "未设库存上下限";
        /// <summary>
        /// The last two views appear only in the Western list built by InitMdcCombox; the Chinese
        /// list stops at NOSTRAGE_ARRAGE.
        /// </summary>
        private readonly string EFFECTIVED = "已过期药品";
        private readonly string EFFECTIVING = "近效期药品";

        #endregion

        /// <summary>
        /// The order of steps matters: rights first, then the selection, then the grid columns,
        /// then the trees and view lists, and the UI gating last.
        /// </summary>
        public StorageManageFrm()
        {
            InitializeComponent();

            // For role 0 this assigns new objects to both permission fields, so
            // SelectRoomPermission must be chosen afterwards or it would keep the object that was
            // replaced.
            GetRolePermission();
            // Without the Western View right that page is removed, and the screen opens on the Chinese page.
            SelectRoomPermission = mdcRoomPermission.View ? mdcRoomPermission : mdcChsRoomPermission;

            // 表格列须在绑定数据前建立
            InitMdcGrid();
            InitMdcBatchGrid();
            InitSellMdc();
            InitInStorage();
            InitMdcOutStorage();
            InitMdcCheckGrid();
            InitMdcChsGrid();
            InitMdcChsBatchGrid();
            InitSellChsMdc();
            InitInChsStorage();
            InitMdcChsOutStorage();
            InitMdcChsCheckGrid();

            // 分类树：根节点 Tag 为空（全部），子节点 Tag 为分类代码
            InitTypeTree(tvwMedicine, "西药", CommonFCD.GetMdsType());
            // Both trees are built even when one page is later removed by CheckRolePermission.
            InitTypeTree(tvwChsMedicine, "中药", CommonFCD.GetMdsChsType());

            // The view list follows the page that opens: eight views for Western, six for Chinese.
            if (SelectRoomPermission == mdcRoomPermission)
                InitMdcCombox();
            else
                InitMdcChsCombox();
            // Runs last because it sets visibility on batch-grid columns found by name, and the
            // name indexer gives null for a column that was never added.
            CheckRolePermission();
        }

        #region 初始化

        /// <summary>
        /// Clears the tree and adds one root with the given text, then one child per entry with Tag
        /// set to its Code and image index 1 for both normal and selected state. The root keeps the
        /// default image and is expanded so the categories show at once. An empty array leaves only
        /// the root.
        /// </summary>
        private void InitTypeTree(TreeView tree, string rootText, Bind[] types)
        {
            tree.Nodes.Clear();
            TreeNode root = tree.Nodes.Add(rootText);
            foreach (Bind type in types)
            {
                TreeNode node = root.Nodes.Add(type.Name);
                node.Tag = type.Code;
                node.ImageIndex = node.SelectedImageIndex = 1;
            }
            root.Expand();
        }

        /// <summary>
        /// 西药显示类型
        /// </summary>
        private void InitMdcCombox()
        {
            InitViewItems(new string[] { ALL, UNSELL, NOPRICE, PRICE_ERR, NOFRACTION, NOSTRAGE_ARRAGE, EFFECTIVED, EFFECTIVING });
        }

        /// <summary>
        /// 中药显示类型（无效期）
        /// </summary>
        private void InitMdcChsCombox()
        {
            InitViewItems(new string[] { ALL, UNSELL, NOPRICE, PRICE_ERR, NOFRACTION, NOSTRAGE_ARRAGE });
        }

        /// <summary>
        /// Fills cboView and the view items of mnuView (before its separator and 拆零), and the
        /// out-type items (BaseInfo 'C'/'CK') of the two stock-out menus. The current view is kept
        /// when the new list has it; the reload is left to the caller.
        /// </summary>
        private void InitViewItems(string[] views)
        {
            // Remembered so that a refilled list keeps the same view when it still contains it.
            string curView = cboView.Text;
            // Detached while the items are replaced, so clearing and selecting do not run
            // cboView_SelectedIndexChanged.
            cboView.SelectedIndexChanged -= cboView_SelectedIndexChanged;
            cboView.Items.Clear();
            cboView.Items.AddRange(views);
            // Array.IndexOf gives -1 when the old view is absent, and Math.Max turns that into 0,
            // which is ALL. For example, 近效期药品 sits at index 7 in the Western list but is missing
            // from the six-item Chinese list, so it falls back to index 0.
            cboView.SelectedIndex = Math.Max(0, Array.IndexOf(views, curView));
            cboView.SelectedIndexChanged += cboView_SelectedIndexChanged;

            // Clear also removes the separator and mnuScrapsView, which is why both are added back
            // after the view items.
            mnuView.DropDownItems.Clear();
            foreach (string view in views)
            {
                mnuView.DropDownItems.Add(view, null, MnuView_Click);
            }
            mnuView.DropDownItems.Add(new ToolStripSeparator());
            mnuView.DropDownItems.Add(mnuScrapsView);
            // Passes the text now selected so the menu state matches the combo box.
            MnuViewState(cboView.Text);

            // Both stock-out menus are rebuilt on every call, so repeated calls do not pile up
            // duplicate entries.
            mnuOutStorage.DropDownItems.Clear();
            mnuBatchOutStorage.DropDownItems.Clear();
            // Each out type goes into both menus in the same order; only the click handler
            // differs.
            foreach (Bind outType in CommonFCD.GetOutStorageType())
            {
                mnuOutStorage.DropDownItems.Add(outType.Name, null, mnuOutStorage_Click);
                mnuBatchOutStorage.DropDownItems.Add(outType.Name, null, mnuBatchOutStorage_Click);
            }
        }

        #endregion

        #region 权限

        /// <summary>
        /// Role 0 has every right; any other role gains the rights of its "X11"/"Z11" rows, whose
        /// Code.Substring(1,4) is compared with PermissionConst.
        /// </summary>
        private void GetRolePermission()
        {
            if (UserLogin.RoleID == 0)
            {
                // Replaces the objects rather than setting flags on the existing ones.
                mdcRoomPermission = new MdcRoomPermission(true);
                mdcChsRoomPermission = new MdcRoomPermission(true);
                return;
            }
            // Western rights come from the "X11" rows and Chinese rights from the "Z11" rows of
            // the same role.
            SetRoomPermission(mdcRoomPermission, userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "X11"));
            SetRoomPermission(mdcChsRoomPermission, userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "Z11"));
        }

        private void SetRoomPermission(MdcRoomPermission permission, DataTable rolePermissions)
        {
            // Rights are only ever switched on here. A row that matches no constant changes
            // nothing, and an empty table leaves the object as it was constructed.
            foreach (DataRow rp in rolePermissions.Rows)
            {
                // Skips the first character and takes the next four, e.g. "ABCDEFG" gives "BCDE".
                // A Code shorter than five characters makes Substring throw
                // ArgumentOutOfRangeException.
                string code = rp["Code"].ToString().Substring(1, 4);
                // The tests are independent ifs with no else, so each row is checked against every
                // constant, and a repeated row only sets the same flag again.
                if (PermissionConst.MdcRoom_View.Equals(code)) permission.View = true;
                if (PermissionConst.MdcRoom_Add.Equals(code)) permission.Add = true;
                if (PermissionConst.MdcRoom_Edit.Equals(code)) permission.Edit = true;
                if (PermissionConst.MdcRoom_Delete.Equals(code)) permission.Delete = true;
                if (PermissionConst.MdcRoom_Report.Equals(code)) permission.Report = true;
                if (PermissionConst.MdcRoom_Excel.Equals(code)) permission.Excel = true;
                if (PermissionConst.MdcRoom_Scarps.Equals(code)) permission.ScarpsMdc = true;
                if (PermissionConst.MdcRoom_Find.Equals(code)) permission.Find = true;
                if (PermissionConst.MdcRoom_Check.Equals(code)) permission.Check = true;
                if (PermissionConst.MdcRoom_Out.Equals(code)) permission.Out = true;
                if (PermissionConst.MdcRoom_BatchMng.Equals(code)) permission.BatchMng = true;
                if (PermissionConst.MdcRoom_InPrice.Equals(code)) permission.ViewInPrice = true;
                if (PermissionConst.MdcRoom_OutPrice.Equals(code)) permission.ViewOutPrice = true;
                if (PermissionConst.MdcRoom_InOutCard.Equals(code)) permission.InOutCard = true;
                if (PermissionConst.MdcRoom_InStgReport.Equals(code)) permission.InStgReport = true;
                if (PermissionConst.MdcRoom_PriceTag.Equals(code)) permission.PriceTag = true;
            }
        }

        /// <summary>
        /// A page without View is removed; buttons and menus follow SelectRoomPermission, the
        /// price columns the permission of their own page. Edit/Delete of the stock rows are set
        /// again by ShowData.
        /// </summary>
        private void CheckRolePermission()
        {
            // The page is removed only while it is still present. If both pages lack View, both
            // are removed.
            if (!mdcRoomPermission.View && tbcMedicine.TabPages.Contains(tabMdcPage))
            {
                tbcMedicine.TabPages.Remove(tabMdcPage);
            }
            if (!mdcChsRoomPermission.View && tbcMedicine.TabPages.Contains(tabChsMdcPage))
            {
                tbcMedicine.TabPages.Remove(tabChsMdcPage);
            }

            // These controls follow only the rights of the current page.
            mnuItemAdd.Enabled = SelectRoomPermission.Add;
            mnuItemEdit.Enabled = SelectRoomPermission.Edit;
            mnuItemDelete.Enabled = SelectRoomPermission.Delete;
            btnReport.Enabled = SelectRoomPermission.Report;
            btnExcel.Enabled = mnuExcelMdcMng.Enabled = mnuInStorageExcel.Enabled = SelectRoomPermission.Excel;
            btnScraps.Enabled = mnuScraps.Enabled = SelectRoomPermission.ScarpsMdc;
            btnFind.Enabled = mnuFind.Enabled = SelectRoomPermission.Find;
            // Check, out-storage and in/out card items are hidden through Visible, while the other
            // controls are only disabled through Enabled.
            mnuCheckStorage.Visible = mnuCheckBatchStorage.Visible = SelectRoomPermission.Check;
            mnuOutStorage.Visible = mnuBatchOutStorage.Visible = SelectRoomPermission.Out;
            btnBatchManage.Enabled = mnuBatchMng.Enabled = SelectRoomPermission.BatchMng;
            mnuInOutStorage.Visible = SelectRoomPermission.InOutCard;
            btnPriceTag.Enabled = SelectRoomPermission.PriceTag;

            // Each batch grid uses its own page's price rights, whichever page is current. The
            // named columns must already exist, which is why the grid setup runs earlier in the
            // constructor.
            dgvMdcBatch.Columns["InPrice"].Visible = mdcRoomPermission.ViewInPrice;
            dgvMdcBatch.Columns["OutPrice"].Visible = mdcRoomPermission.ViewOutPrice;
            dgvMdcChsBatch.Columns["InPrice"].Visible = mdcChsRoomPermission.ViewInPrice;
            dgvMdcChsBatch.Columns["OutPrice"].Visible = mdcChsRoomPermission.ViewOutPrice;
        }

        #endregion

        #region 事件

        public event CompleteHandler Completed;

        /// <summary>
        /// 进度（百分比），转给订阅者
        /// </summary>
        private void Completing(int present)
        {
            // With no subscriber the progress value is simply dropped.
            if (Completed != null)
            {
                Completed(present);
            }
        }

        #endregion

        /// <summary>
        /// 出库单显示列排序
        /// </summary>
        private void MdcOutStorageColumnOrder()
        {
            // Indexes are assigned in ascending order. Moving a column to index i only shifts
            // columns at i or later, so the positions already set stay put and the final order
            // matches this list.
            dgvOutStorage.Columns["RetailDate"].DisplayIndex = 0;
            dgvOutStorage.Columns["OutStorageName"].DisplayIndex = 1;
            dgvOutStorage.Columns["ContactShopName"].DisplayIndex = 2;
            dgvOutStorage.Columns["Count"].DisplayIndex = 3;
            dgvOutStorage.Columns["Unit"].DisplayIndex = 4;
            dgvOutStorage.Columns["Name"].DisplayIndex = 5;
            dgvOutStorage.Columns["InPrice0"].DisplayIndex = 6;
            dgvOutStorage.Columns["OutPrice"].DisplayIndex = 7;
            dgvOutStorage.Columns["ProductionFactory"].DisplayIndex = 8;
            dgvOutStorage.Columns["LicenseTitle"].DisplayIndex = 9;
            dgvOutStorage.Columns["Standards"].DisplayIndex = 10;
            dgvOutStorage.Columns["BatchNumber"].DisplayIndex = 11;
            dgvOutStorage.Columns["ProductionDate"].DisplayIndex = 12;
            dgvOutStorage.Columns["EffectiveDate"].DisplayIndex = 13;
            dgvOutStorage.Columns["SupplyFactory"].DisplayIndex = 14;
            dgvOutStorage.Columns["BarCode"].DisplayIndex = 15;
            dgvOutStorage.Columns["ConsumptionID"].DisplayIndex = 16;
            dgvOutStorage.Columns["Worker"].DisplayIndex = 17;
            dgvOutStorage.Columns["InStorageDate"].DisplayIndex = 18;

            // Some columns get a width here and a second one in the next block; the later
            // assignment is the one that stays.
            dgvOutStorage.Columns["Count"].Width = 60;
            dgvOutStorage.Columns["InPrice0"].Width = 60;
            dgvOutStorage.Columns["OutPrice"].Width = 60;
            dgvOutStorage.Columns["Worker"].Width = 60;
            dgvOutStorage.Columns["EffectiveDate"].Width = 70;
            dgvOutStorage.Columns["BarCode"].Width = 100;
            dgvOutStorage.Columns["InStorageDate"].Width = 70;
            dgvOutStorage.Columns["RetailDate"].Width = 70;

            dgvOutStorage.Columns["OutStorageName"].Width = 60;
            // Count was given 60 above; this later 40 is its final width.
            dgvOutStorage.Columns["Count"].Width = 40;
            dgvOutStorage.Columns["Name"].Width = 100;
            dgvOutStorage.Columns["Unit"].Width = 40;
            dgvOutStorage.Columns["ProductionFactory"].Width = 100;
            dgvOutStorage.Columns["LicenseTitle"].Width = 60;
            dgvOutStorage.Columns["Standards"].Width = 60;

            // Hidden columns stay bound, so their cells still hold the row's values.
            dgvOutStorage.Columns["BatchNumber"].Visible = false;
            dgvOutStorage.Columns["ProductionDate"].Visible = false;
            dgvOutStorage.Columns["EffectiveDate"].Visible = false;
            dgvOutStorage.Columns["InPrice0"].Visible = false;
            dgvOutStorage.Columns["SupplyFactory"].Visible = false;

            dgvOutStorage.Columns["ProductionFactory"].Visible = false;
            dgvOutStorage.Columns["LicenseTitle"].Visible = false;
            dgvOutStorage.Columns["Standards"].Visible = false;

            dgvOutStorage.RowHeadersWidth = 25;
        }
        /// <summary>
        /// 初始化中药材出库单表格
        /// </summary>
        private void InitMdcChsOutStorage()
        {
            // Cleared first, so calling this again rebuilds the columns instead of appending a
            // second set.
            dgvOutChsStorage.Columns.Clear();
            // With auto-generation off, binding a data source adds no columns for fields not
            // defined below.
            dgvOutChsStorage.AutoGenerateColumns = false;
            dgvOutChsStorage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgvOutChsStorage.ColumnHeadersHeight = 30;

            // Every column's Name equals its DataPropertyName. MdcChsOutStorageColumnOrder finds
            // the columns by these names, so renaming one here requires the same change there.
            DataGridViewTextBoxColumn ColumnName = new DataGridViewTextBoxColumn();
            ColumnName.HeaderText = "名称";
            ColumnName.DataPropertyName = "Name";
            ColumnName.Name = "Name";
            dgvOutChsStorage.Columns.Add(ColumnName);
            DataGridViewTextBoxColumn ColumnUnit = new DataGridViewTextBoxColumn();
            ColumnUnit.HeaderText = "单位";
            ColumnUnit.DataPropertyName = "Unit";
            ColumnUnit.Name = "Unit";
            dgvOutChsStorage.Columns.Add(ColumnUnit);
            DataGridViewTextBoxColumn ColumnProductionArea = new DataGridViewTextBoxColumn();
            ColumnProductionArea.HeaderText = "产地";
            ColumnProductionArea.DataPropertyName = "ProductionArea";
            ColumnProductionArea.Name = "ProductionArea";
            dgvOutChsStorage.Columns.Add(ColumnProductionArea);
            DataGridViewTextBoxColumn ColumnStandards = new DataGridViewTextBoxColumn();
            ColumnStandards.HeaderText = "规格";
            ColumnStandards.DataPropertyName = "Standards";
            ColumnStandards.Name = "Standards";
            dgvOutChsStorage.Columns.Add(ColumnStandards);
            DataGridViewTextBoxColumn ColumnChsMdcID = new DataGridViewTextBoxColumn();
            ColumnChsMdcID.HeaderText = "ID";
            ColumnChsMdcID.DataPropertyName = "ChsMdcID";
            ColumnChsMdcID.Name = "ChsMdcID";
            dgvOutChsStorage.Columns.Add(ColumnChsMdcID);
            DataGridViewTextBoxColumn ColumnConsumptionID = new DataGridViewTextBoxColumn();
            ColumnConsumptionID.HeaderText = "出库单号";
            ColumnConsumptionID.DataPropertyName = "ConsumptionID";
            ColumnConsumptionID.Name = "ConsumptionID";
            dgvOutChsStorage.Columns.Add(ColumnConsumptionID);
            DataGridViewTextBoxColumn ColumnCount = new DataGridViewTextBoxColumn();
            ColumnCount.HeaderText = "出库数量";
            ColumnCount.DataPropertyName = "Count";
            ColumnCount.Name = "Count";
            dgvOutChsStorage.Columns.Add(ColumnCount);
            DataGridViewTextBoxColumn ColumnWorker = new DataGridViewTextBoxColumn();
            ColumnWorker.HeaderText = "出库人员";
            ColumnWorker.DataPropertyName = "Worker";
            ColumnWorker.Name = "Worker";
            dgvOutChsStorage.Columns.Add(ColumnWorker);
            DataGridViewTextBoxColumn ColumnOutStorageName = new DataGridViewTextBoxColumn();
            ColumnOutStorageName.HeaderText = "出库类型";
            ColumnOutStorageName.DataPropertyName = "OutStorageName";
            ColumnOutStorageName.Name = "OutStorageName";
            dgvOutChsStorage.Columns.Add(ColumnOutStorageName);
            DataGridViewTextBoxColumn ColumnContactShopName = new DataGridViewTextBoxColumn();
            ColumnContactShopName.HeaderText = "往来单位";
            ColumnContactShopName.DataPropertyName = "ContactShopName";
            ColumnContactShopName.Name = "ContactShopName";
            dgvOutChsStorage.Columns.Add(ColumnContactShopName);
            // The purchase price column is bound to and named "InPrice0", the name the ordering
            // method looks up.
            DataGridViewTextBoxColumn ColumnInPrice = new DataGridViewTextBoxColumn();
            ColumnInPrice.HeaderText = "进价";
            ColumnInPrice.DataPropertyName = "InPrice0";
            ColumnInPrice.Name = "InPrice0";
            dgvOutChsStorage.Columns.Add(ColumnInPrice);
            DataGridViewTextBoxColumn ColumnOutPrice = new DataGridViewTextBoxColumn();
            ColumnOutPrice.HeaderText = "出库单价";
            ColumnOutPrice.DataPropertyName = "OutPrice";
            ColumnOutPrice.Name = "OutPrice";
            dgvOutChsStorage.Columns.Add(ColumnOutPrice);
            DataGridViewTextBoxColumn ColumnSupplyFactory = new DataGridViewTextBoxColumn();
            ColumnSupplyFactory.HeaderText = "供应厂商";
            ColumnSupplyFactory.DataPropertyName = "SupplyFactory";
            ColumnSupplyFactory.Name = "SupplyFactory";
            dgvOutChsStorage.Columns.Add(ColumnSupplyFactory);
            // InStorageDate is created first but added after RetailDate. The add order does not
            // matter, because MdcChsOutStorageColumnOrder assigns a display index to every column.
            CalendarColumn ColumnInStorageDate = new CalendarColumn();
            ColumnInStorageDate.HeaderText = "入库时间";
            ColumnInStorageDate.DataPropertyName = "InStorageDate";
            ColumnInStorageDate.Name = "InStorageDate";
            CalendarColumn ColumnRetailDate = new CalendarColumn();
            ColumnRetailDate.HeaderText = "出库时间";
            ColumnRetailDate.DataPropertyName = "RetailDate";
            ColumnRetailDate.Name = "RetailDate";
            dgvOutChsStorage.Columns.Add(ColumnRetailDate);
            dgvOutChsStorage.Columns.Add(ColumnInStorageDate);
            // Must come after all adds, since every lookup there is by column name.
            MdcChsOutStorageColumnOrder();
        }
        /// <summary>
        /// 设置中药材出库信息排序
        /// </summary>
        private void MdcChsOutStorageColumnOrder()
        {
            // The grid has fifteen columns, and indexes 0 to 14 are each used once, so the whole
            // layout is fixed here.
            dgvOutChsStorage.Columns["RetailDate"].DisplayIndex = 0;
            dgvOutChsStorage.Columns["OutStorageName"].DisplayIndex = 1;
            dgvOutChsStorage.Columns["ContactShopName"].DisplayIndex = 2;
            dgvOutChsStorage.Columns["Count"].DisplayIndex = 3;
            dgvOutChsStorage.Columns["Unit"].DisplayIndex = 4;
            dgvOutChsStorage.Columns["Name"].DisplayIndex = 5;
            dgvOutChsStorage.Columns["InPrice0"].DisplayIndex = 6;
            dgvOutChsStorage.Columns["OutPrice"].DisplayIndex = 7;
            dgvOutChsStorage.Columns["ProductionArea"].DisplayIndex = 8;
            dgvOutChsStorage.Columns["Standards"].DisplayIndex = 9;
            dgvOutChsStorage.Columns["SupplyFactory"].DisplayIndex = 10;
            dgvOutChsStorage.Columns["ChsMdcID"].DisplayIndex = 11;
            dgvOutChsStorage.Columns["ConsumptionID"].DisplayIndex = 12;
            dgvOutChsStorage.Columns["Worker"].DisplayIndex = 13;
            dgvOutChsStorage.Columns["InStorageDate"].DisplayIndex = 14;


            // Date and price columns are kept narrow; name and origin columns are wider.
            dgvOutChsStorage.Columns["Count"].Width = 60;
            dgvOutChsStorage.Columns["InPrice0"].Width = 60;
            dgvOutChsStorage.Columns["OutPrice"].Width = 60;
            dgvOutChsStorage.Columns["SupplyFactory"].Width = 100;
            dgvOutChsStorage.Columns["InStorageDate"].Width = 70;
            dgvOutChsStorage.Columns["RetailDate"].Width = 70;
            dgvOutChsStorage.Columns["Worker"].Width = 60;

            dgvOutChsStorage.Columns["Name"].Width = 100;
            dgvOutChsStorage.Columns["Unit"].Width = 40;
            dgvOutChsStorage.Columns["OutStorageName"].Width = 60;
            dgvOutChsStorage.Columns["ProductionArea"].Width = 100;
            dgvOutChsStorage.Columns["Standards"].Width = 60;
            dgvOutChsStorage.Columns["ChsMdcID"].Width = 60;

            // Purchase price, supplier, origin and specification are hidden on this grid no matter
            // what the user's price rights are.
            dgvOutChsStorage.Columns["InPrice0"].Visible = false;
            dgvOutChsStorage.Columns["SupplyFactory"].Visible = false;

            dgvOutChsStorage.Columns["ProductionArea"].Visible = false;
            dgvOutChsStorage.Columns["Standards"].Visible = false;

            dgvOutChsStorage.RowHeadersWidth = 25;
        }
        /// <summary>
        /// 设置盘点单列排序
        /// </summary>
        private void GridColumnOrder()
        {
            // The check grid has eighteen columns and indexes 0 to 17 are each used once. The
            // check date (bound as RetailDate) and the gain/loss count come first.
            dgvCheckStorage.Columns["RetailDate"].DisplayIndex = 0;
            dgvCheckStorage.Columns["CheckCount"].DisplayIndex = 1;
            dgvCheckStorage.Columns["Name"].DisplayIndex = 2;
            dgvCheckStorage.Columns["Unit"].DisplayIndex = 3;
            dgvCheckStorage.Columns["Standards"].DisplayIndex = 4;
            dgvCheckStorage.Columns["LicenseTitle"].DisplayIndex = 5;
            dgvCheckStorage.Columns["ProductionFactory"].DisplayIndex = 6;
            dgvCheckStorage.Columns["InPrice"].DisplayIndex = 7;
            dgvCheckStorage.Columns["OutPrice"].DisplayIndex = 8;
            dgvCheckStorage.Columns["BatchNumber"].DisplayIndex = 9;
            dgvCheckStorage.Columns["ProductionDate"].DisplayIndex = 10;
            dgvCheckStorage.Columns["EffectiveDate"].DisplayIndex = 11;
            dgvCheckStorage.Columns["ConsumptionID"].DisplayIndex = 12;
            dgvCheckStorage.Columns["InStorageDate"].DisplayIndex = 13;
            dgvCheckStorage.Columns["BarCode"].DisplayIndex = 14;
            dgvCheckStorage.Columns["Worker"].DisplayIndex = 15;
            dgvCheckStorage.Columns["UnitCode"].DisplayIndex = 16;
            dgvCheckStorage.Columns["ProductionFactoryCode"].DisplayIndex = 17;

            dgvCheckStorage.Columns["RetailDate"].Width = 70;
            dgvCheckStorage.Columns["Worker"].Width = 60;
            dgvCheckStorage.Columns["Name"].Width = 100;
            dgvCheckStorage.Columns["Unit"].Width = 40;
            dgvCheckStorage.Columns["InPrice"].Width = 60;
            dgvCheckStorage.Columns["OutPrice"].Width = 60;
            dgvCheckStorage.Columns["CheckCount"].Width = 60;
            dgvCheckStorage.Columns["ProductionFactory"].Width = 100;
            dgvCheckStorage.Columns["LicenseTitle"].Width = 60;
            dgvCheckStorage.Columns["Standards"].Width = 60;
            // CheckCount was set to 60 above; this later 40 is its final width.
            dgvCheckStorage.Columns["CheckCount"].Width = 40;

            dgvCheckStorage.RowHeadersWidth = 25;

            // The unit and producer code columns stay bound but hidden, so each row still holds
            // the codes next to the names shown.
            dgvCheckStorage.Columns["UnitCode"].Visible = false;
            dgvCheckStorage.Columns["ProductionFactoryCode"].Visible = false;

            dgvCheckStorage.Columns["BatchNumber"].Visible = false;
            dgvCheckStorage.Columns["ProductionDate"].Visible = false;
            dgvCheckStorage.Columns["EffectiveDate"].Visible = false;
            // Prices are hidden on this grid regardless of ViewInPrice/ViewOutPrice;
            // CheckRolePermission only changes the batch grids' price columns.
            dgvCheckStorage.Columns["InPrice"].Visible = false;
            dgvCheckStorage.Columns["OutPrice"].Visible = false;

            dgvCheckStorage.Columns["ProductionFactory"].Visible = false;
            dgvCheckStorage.Columns["LicenseTitle"].Visible = false;
            dgvCheckStorage.Columns["Standards"].Visible = false;
        }
        /// <summary>
        /// 设置盘点表格
        /// </summary>
        private void InitMdcCheckGrid()
        {
            // Unlike InitMdcChsOutStorage, this does not clear the grid first; it appends to
            // whatever columns are there, and the constructor calls it once.
            dgvCheckStorage.AutoGenerateColumns = false;
            DataGridViewTextBoxColumn ColumnName = new DataGridViewTextBoxColumn();
            ColumnName.HeaderText = "名称";
            ColumnName.DataPropertyName = "Name";
            ColumnName.Name = "Name";
            // Every column of this grid is set to NotSortable, so clicking a header does not
            // reorder the rows.
            ColumnName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(ColumnName);
            DataGridViewTextBoxColumn ColumnUnit = new DataGridViewTextBoxColumn();
            ColumnUnit.HeaderText = "单位";
            ColumnUnit.DataPropertyName = "Unit";
            ColumnUnit.Name = "Unit";
            ColumnUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(ColumnUnit);
            // The count column uses DecimalLength 0 and the two price columns use 2.
            NumEditDataGridViewColumn CheckCount = new NumEditDataGridViewColumn();
            CheckCount.HeaderText = "盈亏数量";
            CheckCount.DataPropertyName = "CheckCount";
            CheckCount.Name = "CheckCount";
            CheckCount.DecimalLength = 0;
            CheckCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(CheckCount);
            NumEditDataGridViewColumn InPrice = new NumEditDataGridViewColumn();
            InPrice.HeaderText = "进价";
            InPrice.DataPropertyName = "InPrice";
            InPrice.Name = "InPrice";
            InPrice.DecimalLength = 2;
            InPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(InPrice);
            NumEditDataGridViewColumn SalePrice = new NumEditDataGridViewColumn();
            SalePrice.HeaderText = "出售单价";
            SalePrice.DataPropertyName = "OutPrice";
            SalePrice.Name = "OutPrice";
            SalePrice.DecimalLength = 2;
            SalePrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(SalePrice);
            DataGridViewTextBoxColumn Manufacturer = new DataGridViewTextBoxColumn();
            Manufacturer.HeaderText = "生产厂商";
            Manufacturer.DataPropertyName = "ProductionFactory";
            Manufacturer.Name = "ProductionFactory";
            Manufacturer.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(Manufacturer);
            DataGridViewTextBoxColumn LisenceCode = new DataGridViewTextBoxColumn();
            LisenceCode.HeaderText = "批准文号";
            LisenceCode.DataPropertyName = "LicenseTitle";
            LisenceCode.Name = "LicenseTitle";
            LisenceCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(LisenceCode);
            DataGridViewTextBoxColumn Standards = new DataGridViewTextBoxColumn();
            Standards.HeaderText = "规格";
            Standards.DataPropertyName = "Standards";
            Standards.Name = "Standards";
            Standards.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(Standards);
            DataGridViewTextBoxColumn BatchNo = new DataGridViewTextBoxColumn();
            BatchNo.HeaderText = "产品批号";
            BatchNo.DataPropertyName = "BatchNumber";
            BatchNo.Name = "BatchNumber";
            BatchNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(BatchNo);
            CalendarColumn ProductionDatel = new CalendarColumn();
            ProductionDatel.HeaderText = "生产日期";
            ProductionDatel.DataPropertyName = "ProductionDate";
            ProductionDatel.Name = "ProductionDate";
            ProductionDatel.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(ProductionDatel);
            CalendarColumn EndDate = new CalendarColumn();
            EndDate.HeaderText = "有效日期";
            EndDate.DataPropertyName = "EffectiveDate";
            EndDate.Name = "EffectiveDate";
            EndDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(EndDate);
            DataGridViewTextBoxColumn BarCode = new DataGridViewTextBoxColumn();
            BarCode.HeaderText = "条形码";
            BarCode.DataPropertyName = "BarCode";
            BarCode.Name = "BarCode";
            BarCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(BarCode);
            DataGridViewTextBoxColumn UnitCode = new DataGridViewTextBoxColumn();
            UnitCode.HeaderText = "单位代码";
            UnitCode.DataPropertyName = "UnitCode";
            UnitCode.Name = "UnitCode";
            UnitCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(UnitCode);
            DataGridViewTextBoxColumn MfCode = new DataGridViewTextBoxColumn();
            MfCode.HeaderText = "生产厂商代码";
            MfCode.DataPropertyName = "ProductionFactoryCode";
            MfCode.Name = "ProductionFactoryCode";
            MfCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(MfCode);
            CalendarColumn InStoreDate = new CalendarColumn();
            InStoreDate.HeaderText = "入库日期";
            InStoreDate.DataPropertyName = "InStorageDate";
            InStoreDate.Name = "InStorageDate";
            InStoreDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(InStoreDate);
            // The check date is bound to the field named RetailDate, the same name the out-storage
            // grids use for their date.
            CalendarColumn CheckDate = new CalendarColumn();
            CheckDate.HeaderText = "盘点日期";
            CheckDate.DataPropertyName = "RetailDate";
            CheckDate.Name = "RetailDate";
            CheckDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(CheckDate);
            DataGridViewTextBoxColumn Manger = new DataGridViewTextBoxColumn();
            Manger.HeaderText = "盘点人员";
            Manger.DataPropertyName = "Worker";
            Manger.Name = "Worker";
            Manger.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(Manger);
            // The check number is bound to the field named ConsumptionID, as the out-storage
            // number is in the out-storage grids.
            DataGridViewTextBoxColumn CheckStockNo = new DataGridViewTextBoxColumn();
            CheckStockNo.HeaderText = "盘点单号";
            CheckStockNo.DataPropertyName = "ConsumptionID";
            CheckStockNo.Name = "ConsumptionID";
            CheckStockNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvCheckStorage.Columns.Add(CheckStockNo);
            // Called only after every column is added, because it looks each one up by name.
            GridColumnOrder();
        }
    }
}
