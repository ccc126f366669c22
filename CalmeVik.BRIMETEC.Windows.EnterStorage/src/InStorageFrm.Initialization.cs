using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    public partial class InStorageFrm : Form
    {
        #region 定义参数
        private const string DEFALT_DATE = "1753-01-01";
        private InStorageFCD inStorageFCD = new InStorageFCD();
        private BaseInfoFCD baseInfoFCD = new BaseInfoFCD();
        private InStoragePermission inStoragePermission;
        private InStoragePermission inChsStoragePermission;
        private InStoragePermission SelectStoragePermission;
        private CompleteHandler c = null;
        /// <summary>
        /// 当前单据已入库
        /// </summary>
        private bool IsInStoraged = false;
        /// <summary>
        /// 建库状态
        /// </summary>
        private bool IsCreate = false;
        private Control facouCtrl;

        /// <summary>
        /// 进度（导入、入库、载入计划）
        /// </summary>
        public event CompleteHandler Completed
        {
            add { c += value; }
            remove { c -= value; }
        }
        #endregion

        #region 构造
        /// <summary>
        /// 入库单：权限按登录角色（超级管理员全部）
        /// </summary>
        public InStorageFrm()
            : this(GetRolePermission(), GetRolePermission())
        {
        }

        /// <summary>
        /// 入库单
        /// </summary>
        /// <param name="inStoragePermission">西药入库权限</param>
        /// <param name="inChsStoragePermission">中药入库权限</param>
        public InStorageFrm(InStoragePermission inStoragePermission, InStoragePermission inChsStoragePermission)
        {
            InitializeComponent();
            this.inStoragePermission = inStoragePermission;
            this.inChsStoragePermission = inChsStoragePermission;
            this.SelectStoragePermission = inStoragePermission;
            this.facouCtrl = this.txtBarCode;
            this.lblBarCode.Visible = this.txtBarCode.Visible = this.lblChsCode.Visible = this.txtChsCode.Visible = false;
            this.InitMdcGrid();
            this.InitMdcChsGrid();
            this.InitTree(this.tvwMedicine, "西药分类", CommonFCD.GetMdsType());
            this.InitTree(this.tvwChsMedicine, "中药分类", CommonFCD.GetMdsChsType());
            this.cboInStorageType.Items.AddRange(CommonFCD.GetInStorageType());
            // 没有查看权限的页不显示
            if (!inStoragePermission.View)
                this.tbcMedicine.TabPages.Remove(this.tabMdcPage);
            if (!inChsStoragePermission.View)
                this.tbcMedicine.TabPages.Remove(this.tabChsMdcPage);
            if (this.tbcMedicine.SelectedTab == this.tabChsMdcPage)
            {
                this.SelectStoragePermission = inChsStoragePermission;
                this.lblBarCode.Text = "中药ID";
                this.MdcChsSupplyFactory();
            }
            else
            {
                this.MdcSupplyFactory();
            }
            this.ShowTotalPages();
        }

        /// <summary>
        /// 角色的入库权限（权限表"05"下的代码：0501查看 0502添加 0503修改 0504删除 0505导出 0506入库 0507载入计划
        /// 0508建库 0509查询）；单据的新建、修改和打印随添加、修改和查看
        /// </summary>
        private static InStoragePermission GetRolePermission()
        {
            if (UserLogin.RoleID == 0)
                return new InStoragePermission(true);
            InStoragePermission p = new InStoragePermission();
            foreach (DataRow row in new UserFCD().GetRolePermissionSubCode(UserLogin.RoleID, "05").Rows)
            {
                switch (row["Code"].ToString())
                {
                    case "0501": p.View = p.Report = true; break;
                    case "0502": p.Add = p.Order = true; break;
                    case "0503": p.Edit = p.InStorage_EditOrder = true; break;
                    case "0504": p.Delete = true; break;
                    case "0505": p.Excel = true; break;
                    case "0506": p.InStorageItem = true; break;
                    case "0507": p.Load = true; break;
                    case "0508": p.CreateDB = true; break;
                    case "0509": p.Find = true; break;
                }
            }
            return p;
        }

        /// <summary>
        /// 分类树：根节点（Tag为空）列出全部，子节点的Tag为分类代码
        /// </summary>
        private void InitTree(TreeView tvw, string rootText, Bind[] types)
        {
            tvw.Nodes.Clear();
            TreeNode root = tvw.Nodes.Add(rootText);
            foreach (Bind bind in types)
            {
                TreeNode node = root.Nodes.Add(bind.Name);
                node.Tag = bind.Code;
            }
            root.Expand();
        }
        #endregion

        #region 表格
        private void AddColumn(DataGridView grid, DataGridViewColumn column, string headerText, string name)
        {
            column.HeaderText = headerText;
            column.DataPropertyName = name;
            column.Name = name;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            grid.Columns.Add(column);
        }

        private DataGridViewColumn NumColumn(int decimalLength)
        {
            NumEditDataGridViewColumn column = new NumEditDataGridViewColumn();
            column.DecimalLength = decimalLength;
            return column;
        }

        /// <summary>
        /// 西药入库表格；列名同ShowData、入库及导入所用的名称
        /// </summary>
        private void InitMdcGrid()
        {
            this.dgveInStorage.Columns.Clear();
            this.dgveInStorage.AutoGenerateColumns = false;
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "分类", "Type");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "名称", "Name");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "单位", "Unit");
            AddColumn(dgveInStorage, NumColumn(0), "采购数量", "Count");
            AddColumn(dgveInStorage, NumColumn(4), "进价", "Price");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "涨跌", "PriceState");
            AddColumn(dgveInStorage, NumColumn(2), "金额", "InSum");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "生产厂商", "ProductionFactory");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "生产厂商代码", "ProductionFactoryCode");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "批准文号", "LicenseTitle");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "规格", "Standards");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "剂型", "DrugForm");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "剂型代码", "DrugFormCode");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "产品批号", "BatchNumber");
            AddColumn(dgveInStorage, new CalendarColumn(), "生产日期", "ProductionDate");
            AddColumn(dgveInStorage, new CalendarColumn(), "有效日期", "EffectiveDate");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "供应厂商", "SupplyFactory");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "供应厂商代码", "SupplyFactoryCode");
            AddColumn(dgveInStorage, new CalendarColumn(), "计划时间", "InDate");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "入库单号", "InStorageID");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "条形码", "BarCode");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "分类代码", "TypeCode");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "单位代码", "UnitCode");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "拼音码", "ChsCode");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "采购人员", "Worker");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "货位", "Location");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "监管码", "SupervisionCode");
            AddColumn(dgveInStorage, new DataGridViewTextBoxColumn(), "识别码", "IDCode");
            string[,] images = { { "添加", "Add" }, { "修改", "Edit" }, { "删除", "Delete" } };
            System.Drawing.Bitmap[] bitmaps = { Properties.Resources.FORMATDO, Properties.Resources.FORMATED, Properties.Resources.Delete1 };
            for (int i = 0; i < bitmaps.Length; i++)
            {
                DataGridViewImageColumn column = new DataGridViewImageColumn();
                column.HeaderText = images[i, 0];
                column.Name = images[i, 1];
                column.Image = bitmaps[i];
                column.ImageLayout = DataGridViewImageCellLayout.Zoom;
                this.dgveInStorage.Columns.Add(column);
            }
            this.GridColumnOrder(true);
        }

        /// <summary>
        /// 西药表格：代码列不显示，操作列排在最后
        /// </summary>
        private void GridColumnOrder(bool isInit)
        {
            ColumnOrder(this.dgveInStorage, isInit, "TypeCode", "UnitCode", "ProductionFactoryCode", "DrugFormCode", "SupplyFactoryCode", "InStorageID", "ChsCode", "IDCode");
        }

        private void GridChsColumnOrder(bool isInit)
        {
            ColumnOrder(this.dgveInChsStorage, isInit, "TypeCode", "UnitCode", "ProductionAreaCode", "SupplyFactoryCode", "InStorageID", "ChsCode");
        }

        private void ColumnOrder(DataGridView grid, bool isInit, params string[] codeColumns)
        {
            if (isInit)
            {
                foreach (string name in codeColumns)
                    grid.Columns[name].Visible = false;
            }
            grid.Columns["Add"].DisplayIndex = grid.Columns.Count - 1;
            grid.Columns["Edit"].DisplayIndex = grid.Columns.Count - 1;
            grid.Columns["Delete"].DisplayIndex = grid.Columns.Count - 1;
        }

        /// <summary>
        /// 隐藏已入库的行。Mono的表格不受SuspendBinding影响，数据源当前位置的行不能隐藏：
        /// 当前单元格先移到另一显示的行；没有别的显示的行时只是不隐藏
        /// </summary>
        private static void HideRow(DataGridViewRow row)
        {
            try
            {
                DataGridView grid = row.DataGridView;
                foreach (DataGridViewRow other in grid.Rows)
                {
                    if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != row.Index)
                        break;
                    if (other != row && other.Visible)
                        grid.CurrentCell = other.Cells[grid.CurrentCell.ColumnIndex];
                }
                row.Visible = false;
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// 合计金额（显示的行）
        /// </summary>
        private void ComputeMdc()
        {
            Compute(this.dgveInStorage);
        }

        private void ComputeMdcChs()
        {
            Compute(this.dgveInChsStorage);
        }

        private void Compute(DataGridView grid)
        {
            double sum = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                object value = row.Cells["InSum"].Value;
                if (row.Visible && value != null && value.ToString() != "")
                    sum += Convert.ToDouble(value);
            }
            this.lblSum.Text = string.Format("合计金额：{0:0.00}元", sum);
            this.lblSum.Visible = true;
        }
        #endregion

        #region 权限
        /// <summary>
        /// 按当前页的权限设置按钮和菜单；已入库的单据不能再修改
        /// </summary>
        private void CheckRolePermission()
        {
            InStoragePermission p = this.SelectStoragePermission;
            this.btnInStorageOder.Enabled = p.Order && !IsCreate;
            this.btnReport.Enabled = p.Report && !IsCreate;
            this.btnExcel.Enabled = this.btnInExcel.Enabled = p.Excel;
            this.btnFind.Enabled = this.mnuFind.Enabled = p.Find;
            this.chkNewDataBase.Enabled = p.CreateDB;
            this.mnuItemAdd.Enabled = p.Add;
            this.mnuItemEdit.Enabled = p.Edit;
            this.mnuItemDelete.Enabled = p.Delete;
            this.btnLoadInPlan.Enabled = p.Load && !IsInStoraged;
            this.btnInStorage.Enabled = this.mnuItemInStorage.Enabled = p.InStorageItem && !IsInStoraged;
            this.btnEditOrder.Enabled = p.InStorage_EditOrder && !IsInStoraged && !IsCreate;
            this.btnCancel.Enabled = p.Order && !IsInStoraged && !IsCreate;
            this.btnCheck.Enabled = !IsInStoraged;
        }

        /// <summary>
        /// 转发进度
        /// </summary>
        private void Completing(int present)
        {
            if (c != null)
                c(present);
        }
        #endregion

        #region 供应厂商
        private void MdcSupplyFactory()
        {
            SupplyFactory(CommonFCD.GetMdsSupplyFactory());
        }

        private void MdcChsSupplyFactory()
        {
            SupplyFactory(CommonFCD.GetMdsChsSupplyFactory());
        }

        /// <summary>
        /// 重载供应厂商，保留当前单据的厂商
        /// </summary>
        private void SupplyFactory(Bind[] binds)
        {
            string code = this.cboSupplyFactory.Tag as string;
            this.cboSupplyFactory.Items.Clear();
            this.cboSupplyFactory.Items.AddRange(binds);
            this.cboSupplyFactory.Tag = null;
            foreach (Bind bind in binds)
            {
                if (bind.Code == code)
                    this.cboSupplyFactory.SelectedItem = bind;
            }
        }
        #endregion

        #region 单据
        /// <summary>
        /// 当前页的单据：当前单据不属于本页（西药/中药）时显示本页最后一张单据，并设置翻页按钮
        /// </summary>
        private void ShowTotalPages()
        {
            bool isMdc = this.tbcMedicine.SelectedTab == this.tabMdcPage;
            string id = this.txtId.Text;
            DataTable dtb = id == "" ? null : this.inStorageFCD.GetMdcInVouchers(id);
            if (dtb == null || dtb.Rows.Count == 0 || (id.IndexOf("X") > 0) != isMdc)
                dtb = this.inStorageFCD.Last(isMdc ? "RX" : "RZ");
            if (dtb.Rows.Count > 0)
            {
                this.ShowDataPage(dtb);
            }
            else
            {
                this.ShowData(new MdcInVouchersView());
            }
            id = this.txtId.Text;
            this.btnFirst.Enabled = this.btnPrevious.Enabled = id != "" && this.inStorageFCD.Previous(id).Rows.Count > 0;
            this.btnLast.Enabled = this.btnNext.Enabled = id != "" && this.inStorageFCD.Next(id).Rows.Count > 0;
        }

        /// <summary>
        /// 显示查询到的入库单（第一行）
        /// </summary>
        private void ShowDataPage(DataTable dtb)
        {
            DataRow dr = dtb.Rows[0];
            MdcInVouchersView view = new MdcInVouchersView();
            view.ID = dr["ID"].ToString();
            view.VoucherNo = dr["VoucherNo"].ToString();
            view.InWorker = dr["InWorker"].ToString();
            view.VoucherDate = dr["VoucherDate"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["VoucherDate"]);
            view.IsIn = dr["IsIn"] != DBNull.Value && Convert.ToBoolean(dr["IsIn"]);
            view.InStorageTypeCode = dr["InStorageTypeCode"].ToString();
            view.InStorageType = dr["InStorageType"].ToString();
            view.SupplyFactoryCode = dr["SupplyFactoryCode"].ToString();
            view.SupplyFactory = dr["SupplyFactory"].ToString();
            view.Memo = dr["Memo"].ToString();
            view.PayState = dr["PayState"].ToString();
            this.ShowData(view);
        }

        /// <summary>
        /// 显示单据表头，并载入本单的药品：已入库的单据显示入库记录，否则显示待入库药品
        /// </summary>
        private void ShowData(MdcInVouchersView view)
        {
            this.txtId.Text = view.ID ?? "";
            this.txtNo.Text = view.VoucherNo ?? "";
            this.txtUser.Text = view.InWorker ?? "";
            this.txtMemo.Text = view.Memo ?? "";
            if (view.VoucherDate > this.dtpVoucherDate.MinDate)
                this.dtpVoucherDate.Value = view.VoucherDate;
            this.cboInStorageType.Text = view.InStorageType ?? "";
            this.cboSupplyFactory.SelectedIndex = -1;
            this.cboSupplyFactory.Tag = null;
            foreach (object item in this.cboSupplyFactory.Items)
            {
                if (((Bind)item).Code == view.SupplyFactoryCode)
                    this.cboSupplyFactory.SelectedItem = item;
            }
            this.IsInStoraged = view.IsIn;
            this.lblIsIn.Visible = view.IsIn;
            this.rdoDictionary.Visible = this.btnDictionary.Visible = !view.IsIn;
            this.CheckRolePermission();
            if (this.tbcMedicine.SelectedTab == this.tabMdcPage)
            {
                if (view.IsIn)
                {
                    this.ShowData(this.inStorageFCD.GetInStorageByID(this.txtId.Text));
                    this.ComputeMdc();
                }
                else
                    this.tvwMedicine_AfterSelect(null, null);
            }
            else if (this.tbcMedicine.SelectedTab == this.tabChsMdcPage)
            {
                if (view.IsIn)
                {
                    this.ShowChsData(this.inStorageFCD.GetInChsStorageByID(this.txtId.Text));
                    this.ComputeMdcChs();
                }
                else
                    this.tvwChsMedicine_AfterSelect(null, null);
            }
        }
        #endregion
    }
}
