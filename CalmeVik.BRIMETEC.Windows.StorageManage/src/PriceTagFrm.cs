/*
 * Lets the user search medicine batches or Chinese-medicine items, tick result rows, copy them
 * into a stored price-tag list, and print that list as a report. The constructor's flag keeps only
 * one of the two tab pages, so every handler that branches on the selected tab's name always takes
 * the same branch. Searches bind their results to the upper info grid. Adding tags writes each
 * ticked row through the shared facade as an update or an insert, then reloads the lower tag grid
 * from storage. Printing passes the title and style boxes to the report, then saves them to user
 * settings, which the constructor reads back the next time the form opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.Report;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    public partial class PriceTagFrm : Form
    {
        /// <summary>
        /// One facade instance serves every query, update, insert and delete in the form, so all
        /// grids read and write through the same object for the form's lifetime.
        /// </summary>
        StorageManageFCD smFCD = new StorageManageFCD();

        /// <summary>
        /// Format string shared by both record-count labels. {0} receives the tag grid's RowCount,
        /// so three stored tags display as "当前记录   3   条". The tag grids do not allow user-added
        /// rows, so RowCount has no trailing new row and equals the number of loaded records.
        /// </summary>
        string MSG = "当前记录   {0}   条";

        /// <summary>
        /// IsMdc selects the mode: true shows the medicine page and false shows the
        /// Chinese-medicine page. The other page is removed rather than hidden, so SelectedTab
        /// cannot change while the form is open.
        /// </summary>
        public PriceTagFrm(bool IsMdc)
        {
            InitializeComponent();
            //控制价签药品和中药是否显示
            if (IsMdc)
            {
                // Each grid gets its columns, and has AutoGenerateColumns switched off, before any
                // DataSource is assigned. ShowPriceTag below binds the tag grid straight away, so
                // calling it first would let the binding add columns of its own beside the
                // hand-built ones.
                InitMdcInfoGrid();
                InitMdcPriceTagGrid();
                // After this removal tbpMdc is the only tab left, and so the selected one.
                // btnFind_Click and btnPrint_Click therefore always take their "tbpMdc" branch in
                // this mode.
                this.tabType.TabPages.Remove(this.tbpMdcChs);
                // Loads the stored medicine tags at once, so tags saved in an earlier session are
                // visible before any search is run.
                ShowPriceTag();

                // Restores the title and style that btnPrint_Click last saved. The style combo
                // keeps the default editable drop-down style, so a saved value that is not one of
                // its four items still appears as text.
                this.tcboReportStyle.Text = Properties.Settings.Default.MdcPriceTagStyle;
                this.tsxtTitle.Text = Properties.Settings.Default.MdcPriceTagTitle;
            }
            else
            {
                InitMdcChsInfoGrid();
                InitMdcChsPriceTagGrid();
                // In Chinese-medicine mode the first search option is relabelled to look up by
                // item ID. It still uses rdoBarCode and txtBarCode, and btnFind_Click passes that
                // box's text to GetPriceInfo.
                this.rdoBarCode.Text = "中药ID";
                this.tabType.TabPages.Remove(this.tbpMdc);
                ShowPriceChsTag();
                this.tcboStyleChs.Text = Properties.Settings.Default.MdcChsPriceTagStyle;
                this.ttxtTitleChs.Text = Properties.Settings.Default.MdcChsPriceTagTitle;
            }

            // The chained assignment sets all four pickers to today's date at midnight. The
            // edit-date option is checked by default, so a search run without changes passes today
            // as both the start and the end date.
            this.dtpInStorageStart.Value = this.dtpInStorageEnd.Value =
                  this.dtpEditPriceStart.Value = this.dtpEditPriceEnd.Value = System.DateTime.Now.Date;
        }

        /// <summary>
        /// 显示价签
        /// </summary>
        private void ShowPriceTag()
        {
            // Replaces the grid's source with the full stored medicine tag list and recounts it.
            // Each add and each clear calls this, so the grid shows what storage holds after the
            // change.
            this.dgvMdcPriceTag.DataSource = this.smFCD.GetMdcPriceTag();
            this.lblMsgInfo.Text = string.Format(this.MSG, this.dgvMdcPriceTag.RowCount);
        }

        /// <summary>
        /// Same as ShowPriceTag, but for Chinese-medicine tags; the count goes to lblMsgInfoChs.
        /// </summary>
        private void ShowPriceChsTag()
        {
            this.dgvMdcChsPriceTag.DataSource = this.smFCD.GetMdcChsPriceTag();
            this.lblMsgInfoChs.Text = string.Format(this.MSG, this.dgvMdcChsPriceTag.RowCount);
        }

        /// <summary>
        /// Radio buttons in one group raise CheckedChanged both on the button being checked and on
        /// the one being unchecked, so this handler runs on each switch into or out of this option.
        /// The box is cleared in both cases, so returning to this option always starts with an
        /// empty box.
        /// </summary>
        private void rdoBarCode_CheckedChanged(object sender, EventArgs e)
        {
            this.txtBarCode.Text = "";
            if (rdoBarCode.Checked)
            {
                // The box is enabled before Focus is called, because a disabled control cannot
                // take the focus.
                this.txtBarCode.Enabled = true;
                this.txtBarCode.Focus();
            }
            else
            {
                this.txtBarCode.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as rdoBarCode_CheckedChanged, applied to the pinyin-code box, which
        /// upper-cases typed letters.
        /// </summary>
        private void rdoMdcNameCode_CheckedChanged(object sender, EventArgs e)
        {
            this.txtMdc.Text = "";
            if (this.rdoMdcNameCode.Checked)
            {
                this.txtMdc.Enabled = true;
                this.txtMdc.Focus();
            }
            else
            {
                this.txtMdc.Enabled = false;
            }
        }

        /// <summary>
        /// This handler only toggles Enabled and keeps the picker values, unlike the text-box
        /// handlers, so dates chosen earlier survive a switch to another option and back.
        /// </summary>
        private void rdoEditPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoEditPrice.Checked)
            {
                this.dtpEditPriceStart.Enabled = true;
                this.dtpEditPriceEnd.Enabled = true;
            }
            else
            {
                this.dtpEditPriceStart.Enabled = false;
                this.dtpEditPriceEnd.Enabled = false;
            }
        }

        /// <summary>
        /// These pickers start disabled because the edit-date option is checked by default. They
        /// become active only while this option is selected.
        /// </summary>
        private void rdoInStorage_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoInStorage.Checked)
            {
                this.dtpInStorageEnd.Enabled = true;
                this.dtpInStorageStart.Enabled = true;
            }
            else
            {
                this.dtpInStorageEnd.Enabled = false;
                this.dtpInStorageStart.Enabled = false;
            }
        }

        /// <summary>
        /// 初始化药品查询结果表格
        /// </summary>
        private void InitMdcInfoGrid()
        {
            // Clearing first means a repeated call rebuilds the columns instead of duplicating
            // them.
            this.dgvMdcPriceInfo.Columns.Clear();

            // This checkbox column is the only one not marked ReadOnly, so IsAdd is the only value
            // the user can change in the grid. tsbAddPrice_Click reads it to decide which rows
            // become tags.
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.HeaderText = "全选";
            col.DataPropertyName = "IsAdd";
            col.Name = "IsAdd";
            col.DefaultCellStyle.BackColor = Color.LightGreen;
            col.HeaderCell.Style.ForeColor = Color.Navy;
            this.dgvMdcPriceInfo.Columns.Add(col);

            // Each column's Name is the key that ToMdcPriceTag and MdcInfoGridColumnOrder use in
            // Cells[...] and Columns[...]. DataPropertyName must match a column in the facade's
            // result. Renaming either one breaks the lookup or the binding.
            DataGridViewTextBoxColumn txtBarCode = new DataGridViewTextBoxColumn();
            txtBarCode.HeaderText = "条形码";
            txtBarCode.DataPropertyName = "BarCode";
            txtBarCode.Name = "BarCode";
            txtBarCode.ReadOnly = true;
            txtBarCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceInfo.Columns.Add(txtBarCode);

            DataGridViewTextBoxColumn txtName = new DataGridViewTextBoxColumn();
            txtName.HeaderText = "名称";
            txtName.DataPropertyName = "Name";
            txtName.Name = "Name";
            txtName.ReadOnly = true;
            txtName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceInfo.Columns.Add(txtName);

            DataGridViewTextBoxColumn txtUnit = new DataGridViewTextBoxColumn();
            txtUnit.HeaderText = "单位";
            txtUnit.DataPropertyName = "Unit";
            txtUnit.Name = "Unit";
            txtUnit.ReadOnly = true;
            txtUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceInfo.Columns.Add(txtUnit);

            DataGridViewTextBoxColumn txtStandards = new DataGridViewTextBoxColumn();
            txtStandards.HeaderText = "规格";
            txtStandards.DataPropertyName = "Standards";
            txtStandards.Name = "Standards";
            txtStandards.ReadOnly = true;
            txtStandards.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceInfo.Columns.Add(txtStandards);

            // The price uses the NumEditDataGridViewColumn type with DecimalLength 2, as the
            // medicine tag grid does. Both Chinese-medicine grids use a plain text column for
            // OutPrice instead.
            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn txtOutPrice = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            txtOutPrice.HeaderText = "售价";
            txtOutPrice.DataPropertyName = "OutPrice";
            txtOutPrice.Name = "OutPrice";
            txtOutPrice.ReadOnly = true;
            txtOutPrice.DecimalLength = 2;
            this.dgvMdcPriceInfo.Columns.Add(txtOutPrice);

            DataGridViewTextBoxColumn txtDrugForm = new DataGridViewTextBoxColumn();
            txtDrugForm.HeaderText = "剂型";
            txtDrugForm.DataPropertyName = "DrugForm";
            txtDrugForm.Name = "DrugForm";
            txtDrugForm.ReadOnly = true;
            txtDrugForm.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceInfo.Columns.Add(txtDrugForm);

            DataGridViewTextBoxColumn txtProductionFactory = new DataGridViewTextBoxColumn();
            txtProductionFactory.HeaderText = "生产厂商";
            txtProductionFactory.DataPropertyName = "ProductionFactory";
            txtProductionFactory.Name = "ProductionFactory";
            txtProductionFactory.ReadOnly = true;
            txtProductionFactory.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceInfo.Columns.Add(txtProductionFactory);

            DataGridViewTextBoxColumn txtType = new DataGridViewTextBoxColumn();
            txtType.HeaderText = "分类";
            txtType.DataPropertyName = "Type";
            txtType.Name = "Type";
            txtType.ReadOnly = true;
            txtType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceInfo.Columns.Add(txtType);

            // MdcInfoGridColumnOrder hides this licence-number column, but the column must stay,
            // because ToMdcPriceTag copies its value into every tag.
            DataGridViewTextBoxColumn txtLicenseTitle = new DataGridViewTextBoxColumn();
            txtLicenseTitle.HeaderText = "批准文号";
            txtLicenseTitle.DataPropertyName = "LicenseTitle";
            txtLicenseTitle.Name = "LicenseTitle";
            txtLicenseTitle.ReadOnly = true;
            txtLicenseTitle.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceInfo.Columns.Add(txtLicenseTitle);

            DataGridViewTextBoxColumn txtIndate = new DataGridViewTextBoxColumn();
            txtIndate.HeaderText = "入库时间";
            txtIndate.DataPropertyName = "InStorageDate";
            txtIndate.Name = "InStorageDate";
            txtIndate.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtIndate.ReadOnly = true;
            this.dgvMdcPriceInfo.Columns.Add(txtIndate);

            // The ordering step indexes columns by name, so it can only run after all the columns
            // have been added; a name that is not in the grid would throw.
            this.MdcInfoGridColumnOrder();
        }

        /// <summary>
        /// These DisplayIndex values follow the order in which the columns were added, so the
        /// display order matches the collection order. ColumnIndex in CellClick always refers to
        /// collection order, where IsAdd is 0.
        /// </summary>
        private void MdcInfoGridColumnOrder()
        {
            this.dgvMdcPriceInfo.ColumnHeadersHeight = 30;
            // Turning this off before btnFind_Click assigns a DataSource keeps any extra result
            // fields out of the grid. Only the built columns show data.
            this.dgvMdcPriceInfo.AutoGenerateColumns = false;
            this.dgvMdcPriceInfo.RowHeadersWidth = 25;
            this.dgvMdcPriceInfo.Columns["IsAdd"].DisplayIndex = 0;
            this.dgvMdcPriceInfo.Columns["IsAdd"].Width = 35;
            this.dgvMdcPriceInfo.Columns["BarCode"].DisplayIndex = 1;
            this.dgvMdcPriceInfo.Columns["Name"].DisplayIndex = 2;
            this.dgvMdcPriceInfo.Columns["Unit"].DisplayIndex = 3;
            this.dgvMdcPriceInfo.Columns["Unit"].Width = 35;
            this.dgvMdcPriceInfo.Columns["OutPrice"].Width = 50;
            this.dgvMdcPriceInfo.Columns["Standards"].DisplayIndex = 4;
            this.dgvMdcPriceInfo.Columns["Standards"].Width = 70;
            this.dgvMdcPriceInfo.Columns["OutPrice"].DisplayIndex = 5;

            this.dgvMdcPriceInfo.Columns["DrugForm"].DisplayIndex = 6;
            this.dgvMdcPriceInfo.Columns["DrugForm"].Width = 35;
            this.dgvMdcPriceInfo.Columns["ProductionFactory"].DisplayIndex = 7;
            this.dgvMdcPriceInfo.Columns["Type"].DisplayIndex = 8;
            this.dgvMdcPriceInfo.Columns["Type"].Width = 80;
            this.dgvMdcPriceInfo.Columns["LicenseTitle"].DisplayIndex = 9;
            // The column is hidden rather than removed, so its cell values can still be read by
            // name.
            this.dgvMdcPriceInfo.Columns["LicenseTitle"].Visible = false;
            this.dgvMdcPriceInfo.Columns["InStorageDate"].DisplayIndex = 10;
            this.dgvMdcPriceInfo.Columns["InStorageDate"].Width = 70;
        }

        /// <summary>
        /// The display order differs from the order the columns were added: Standards shows at
        /// position 3 and Unit at position 4. Only the display moves, so lookups of cells by name
        /// are unaffected.
        /// </summary>
        private void MdcChsInfoGridColumnOrder()
        {
            this.dgvMdcChsPriceInfo.ColumnHeadersHeight = 30;
            this.dgvMdcChsPriceInfo.AutoGenerateColumns = false;
            this.dgvMdcChsPriceInfo.RowHeadersWidth = 25;
            this.dgvMdcChsPriceInfo.Columns["IsAdd"].DisplayIndex = 0;
            this.dgvMdcChsPriceInfo.Columns["IsAdd"].Width = 35;
            this.dgvMdcChsPriceInfo.Columns["ID"].DisplayIndex = 1;
            this.dgvMdcChsPriceInfo.Columns["ID"].Width = 80;
            this.dgvMdcChsPriceInfo.Columns["Name"].DisplayIndex = 2;
            this.dgvMdcChsPriceInfo.Columns["Standards"].DisplayIndex = 3;
            this.dgvMdcChsPriceInfo.Columns["Standards"].Width = 80;
            this.dgvMdcChsPriceInfo.Columns["Unit"].DisplayIndex = 4;
            this.dgvMdcChsPriceInfo.Columns["Unit"].Width = 35;
            this.dgvMdcChsPriceInfo.Columns["OutPrice"].DisplayIndex = 5;
            this.dgvMdcChsPriceInfo.Columns["OutPrice"].Width = 70;
            this.dgvMdcChsPriceInfo.Columns["ProductionArea"].DisplayIndex = 6;
            this.dgvMdcChsPriceInfo.Columns["Type"].DisplayIndex = 7;
            this.dgvMdcChsPriceInfo.Columns["InStorageDate"].DisplayIndex = 8;
            this.dgvMdcChsPriceInfo.Columns["InStorageDate"].Width = 70;
        }

        /// <summary>
        /// 初始化中药查询结果表格
        /// </summary>
        private void InitMdcChsInfoGrid()
        {
            // Builds the Chinese-medicine result grid the same way InitMdcInfoGrid does. The
            // columns differ: ID replaces BarCode, ProductionArea replaces ProductionFactory, and
            // there are no DrugForm or LicenseTitle columns.
            this.dgvMdcChsPriceInfo.Columns.Clear();

            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.HeaderText = "全选";
            col.DataPropertyName = "IsAdd";
            col.Name = "IsAdd";
            col.DefaultCellStyle.BackColor = Color.LightGreen;
            col.HeaderCell.Style.ForeColor = Color.Navy;
            this.dgvMdcChsPriceInfo.Columns.Add(col);

            // The variable is named txtBarCode, but the column's Name and DataPropertyName are
            // "ID", and ToMdcChsPriceTag and MdcChsInfoGridColumnOrder look it up under that key.
            DataGridViewTextBoxColumn txtBarCode = new DataGridViewTextBoxColumn();
            txtBarCode.HeaderText = "中药ID";
            txtBarCode.DataPropertyName = "ID";
            txtBarCode.Name = "ID";
            txtBarCode.ReadOnly = true;
            txtBarCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceInfo.Columns.Add(txtBarCode);

            DataGridViewTextBoxColumn txtName = new DataGridViewTextBoxColumn();
            txtName.HeaderText = "名称";
            txtName.DataPropertyName = "Name";
            txtName.Name = "Name";
            txtName.ReadOnly = true;
            txtName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceInfo.Columns.Add(txtName);

            DataGridViewTextBoxColumn txtUnit = new DataGridViewTextBoxColumn();
            txtUnit.HeaderText = "单位";
            txtUnit.DataPropertyName = "Unit";
            txtUnit.Name = "Unit";
            txtUnit.ReadOnly = true;
            txtUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceInfo.Columns.Add(txtUnit);

            DataGridViewTextBoxColumn txtStandards = new DataGridViewTextBoxColumn();
            txtStandards.HeaderText = "规格";
            txtStandards.DataPropertyName = "Standards";
            txtStandards.Name = "Standards";
            txtStandards.ReadOnly = true;
            txtStandards.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceInfo.Columns.Add(txtStandards);

            // As a plain text column, OutPrice shows the value as the source formats it.
            // ToMdcChsPriceTag later converts the raw cell value with Convert.ToSingle.
            DataGridViewTextBoxColumn txtOutPrice = new DataGridViewTextBoxColumn();
            txtOutPrice.HeaderText = "售价";
            txtOutPrice.DataPropertyName = "OutPrice";
            txtOutPrice.Name = "OutPrice";
            txtOutPrice.ReadOnly = true;
            txtOutPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceInfo.Columns.Add(txtOutPrice);

            DataGridViewTextBoxColumn txtProductionArea = new DataGridViewTextBoxColumn();
            txtProductionArea.HeaderText = "产地";
            txtProductionArea.DataPropertyName = "ProductionArea";
            txtProductionArea.Name = "ProductionArea";
            txtProductionArea.ReadOnly = true;
            txtProductionArea.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceInfo.Columns.Add(txtProductionArea);

            DataGridViewTextBoxColumn txtType = new DataGridViewTextBoxColumn();
            txtType.HeaderText = "分类";
            txtType.DataPropertyName = "Type";
            txtType.Name = "Type";
            txtType.ReadOnly = true;
            txtType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceInfo.Columns.Add(txtType);

            DataGridViewTextBoxColumn txtIndate = new DataGridViewTextBoxColumn();
            txtIndate.HeaderText = "入库时间";
            txtIndate.DataPropertyName = "InStorageDate";
            txtIndate.Name = "InStorageDate";
            txtIndate.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtIndate.ReadOnly = true;
            this.dgvMdcChsPriceInfo.Columns.Add(txtIndate);
            MdcChsInfoGridColumnOrder();
        }

        /// <summary>
        /// 初始化价签表格
        /// </summary>
        private void InitMdcPriceTagGrid()
        {
            // The tag grid is fully ReadOnly in the form layout, so clicks are its only
            // interaction; deletion works through the image column added last.
            this.dgvMdcPriceTag.Columns.Clear();
            DataGridViewTextBoxColumn txtType = new DataGridViewTextBoxColumn();
            txtType.HeaderText = "分类";
            txtType.DataPropertyName = "Type";
            txtType.Name = "Type";
            txtType.ReadOnly = true;
            txtType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceTag.Columns.Add(txtType);

            DataGridViewTextBoxColumn txtBarCode = new DataGridViewTextBoxColumn();
            txtBarCode.HeaderText = "条形码";
            txtBarCode.DataPropertyName = "BarCode";
            txtBarCode.Name = "BarCode";
            txtBarCode.ReadOnly = true;
            txtBarCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceTag.Columns.Add(txtBarCode);

            DataGridViewTextBoxColumn txtName = new DataGridViewTextBoxColumn();
            txtName.HeaderText = "名称";
            txtName.DataPropertyName = "Name";
            txtName.Name = "Name";
            txtName.ReadOnly = true;
            txtName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceTag.Columns.Add(txtName);

            DataGridViewTextBoxColumn txtUnit = new DataGridViewTextBoxColumn();
            txtUnit.HeaderText = "单位";
            txtUnit.DataPropertyName = "Unit";
            txtUnit.Name = "Unit";
            txtUnit.ReadOnly = true;
            txtUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceTag.Columns.Add(txtUnit);

            DataGridViewTextBoxColumn txtStandards = new DataGridViewTextBoxColumn();
            txtStandards.HeaderText = "规格";
            txtStandards.DataPropertyName = "Standards";
            txtStandards.Name = "Standards";
            txtStandards.ReadOnly = true;
            txtStandards.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceTag.Columns.Add(txtStandards);

            DataGridViewTextBoxColumn txtProductionFactory = new DataGridViewTextBoxColumn();
            txtProductionFactory.HeaderText = "生产厂商";
            txtProductionFactory.DataPropertyName = "ProductionFactory";
            txtProductionFactory.Name = "ProductionFactory";
            txtProductionFactory.ReadOnly = true;
            txtProductionFactory.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceTag.Columns.Add(txtProductionFactory);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn txtOutPrice = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            txtOutPrice.HeaderText = "售价";
            txtOutPrice.DataPropertyName = "OutPrice";
            txtOutPrice.Name = "OutPrice";
            txtOutPrice.ReadOnly = true;
            txtOutPrice.DecimalLength = 2;
            txtOutPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcPriceTag.Columns.Add(txtOutPrice);

            // The Delete column has no DataPropertyName, so it is unbound and shows the same image
            // in every row. dgvMdcPriceTag_CellClick finds it by its Name "Delete" and treats a
            // click in it as a delete request.
            DataGridViewImageColumn imgDelete = new DataGridViewImageColumn();
            imgDelete.HeaderText = "删除";
            imgDelete.Name = "Delete";
            imgDelete.Image = CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Delete1;
            imgDelete.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dgvMdcPriceTag.Columns.Add(imgDelete);

            this.MdcPriceTagColumnOrder();
        }

        private void MdcPriceTagColumnOrder()
        {
            // This must be set before the constructor's ShowPriceTag call binds the stored tags;
            // otherwise the binding would generate duplicate columns next to the built ones.
            this.dgvMdcPriceTag.AutoGenerateColumns = false;
            this.dgvMdcPriceTag.RowHeadersWidth = 25;
            this.dgvMdcPriceTag.Columns["Type"].DisplayIndex = 0;
            this.dgvMdcPriceTag.Columns["BarCode"].DisplayIndex = 1;
            this.dgvMdcPriceTag.Columns["Name"].DisplayIndex = 2;
            this.dgvMdcPriceTag.Columns["Unit"].DisplayIndex = 3;
            this.dgvMdcPriceTag.Columns["Unit"].Width = 35;
            this.dgvMdcPriceTag.Columns["Standards"].DisplayIndex = 4;
            this.dgvMdcPriceTag.Columns["Standards"].Width = 80;
            this.dgvMdcPriceTag.Columns["ProductionFactory"].DisplayIndex = 5;
            this.dgvMdcPriceTag.Columns["ProductionFactory"].Width = 120;

            this.dgvMdcPriceTag.Columns["OutPrice"].DisplayIndex = 6;
            this.dgvMdcPriceTag.Columns["OutPrice"].Width = 80;
            this.dgvMdcPriceTag.Columns["Delete"].DisplayIndex = 7;
            this.dgvMdcPriceTag.Columns["Delete"].Width = 40;
        }

        /// <summary>
        /// 初始化中药价签表格
        /// </summary>
        private void InitMdcChsPriceTagGrid()
        {
            this.dgvMdcChsPriceTag.Columns.Clear();
            DataGridViewTextBoxColumn txtType = new DataGridViewTextBoxColumn();
            txtType.HeaderText = "分类";
            txtType.DataPropertyName = "Type";
            txtType.Name = "Type";
            txtType.ReadOnly = true;
            txtType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceTag.Columns.Add(txtType);

            DataGridViewTextBoxColumn txtID = new DataGridViewTextBoxColumn();
            txtID.HeaderText = "中药ID";
            txtID.DataPropertyName = "ID";
            txtID.Name = "ID";
            txtID.ReadOnly = true;
            txtID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceTag.Columns.Add(txtID);

            DataGridViewTextBoxColumn txtName = new DataGridViewTextBoxColumn();
            txtName.HeaderText = "名称";
            txtName.DataPropertyName = "Name";
            txtName.Name = "Name";
            txtName.ReadOnly = true;
            txtName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceTag.Columns.Add(txtName);

            DataGridViewTextBoxColumn txtUnit = new DataGridViewTextBoxColumn();
            txtUnit.HeaderText = "单位";
            txtUnit.DataPropertyName = "Unit";
            txtUnit.Name = "Unit";
            txtUnit.ReadOnly = true;
            txtUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceTag.Columns.Add(txtUnit);

            DataGridViewTextBoxColumn txtStandards = new DataGridViewTextBoxColumn();
            txtStandards.HeaderText = "规格";
            txtStandards.DataPropertyName = "Standards";
            txtStandards.Name = "Standards";
            txtStandards.ReadOnly = true;
            txtStandards.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceTag.Columns.Add(txtStandards);

            DataGridViewTextBoxColumn txtProAddress = new DataGridViewTextBoxColumn();
            txtProAddress.HeaderText = "产地";
            txtProAddress.DataPropertyName = "ProductionArea";
            txtProAddress.Name = "ProductionArea";
            txtProAddress.ReadOnly = true;
            txtProAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceTag.Columns.Add(txtProAddress);

            DataGridViewTextBoxColumn txtOutPrice = new DataGridViewTextBoxColumn();
            txtOutPrice.HeaderText = "售价";
            txtOutPrice.DataPropertyName = "OutPrice";
            txtOutPrice.Name = "OutPrice";
            txtOutPrice.ReadOnly = true;
            txtOutPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsPriceTag.Columns.Add(txtOutPrice);

            DataGridViewImageColumn imgDelete = new DataGridViewImageColumn();
            imgDelete.HeaderText = "删除";
            imgDelete.Name = "Delete";
            imgDelete.Image = CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Delete1;
            imgDelete.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dgvMdcChsPriceTag.Columns.Add(imgDelete);

            MdcChsPriceTagColumnOrder();
        }

        /// <summary>
        /// Mirrors MdcPriceTagColumnOrder for the Chinese-medicine tag grid, with ID and
        /// ProductionArea in the places of BarCode and ProductionFactory.
        /// </summary>
        private void MdcChsPriceTagColumnOrder()
        {
            this.dgvMdcChsPriceTag.AutoGenerateColumns = false;
            this.dgvMdcChsPriceTag.RowHeadersWidth = 25;
            this.dgvMdcChsPriceTag.Columns["Type"].DisplayIndex = 0;
            this.dgvMdcChsPriceTag.Columns["ID"].DisplayIndex = 1;
            this.dgvMdcChsPriceTag.Columns["Name"].DisplayIndex = 2;
            this.dgvMdcChsPriceTag.Columns["Unit"].DisplayIndex = 3;
            this.dgvMdcChsPriceTag.Columns["Unit"].Width = 35;
            this.dgvMdcChsPriceTag.Columns["Standards"].DisplayIndex = 4;
            this.dgvMdcChsPriceTag.Columns["Standards"].Width = 80;
            this.dgvMdcChsPriceTag.Columns["ProductionArea"].DisplayIndex = 5;
            this.dgvMdcChsPriceTag.Columns["ProductionArea"].Width = 120;

            this.dgvMdcChsPriceTag.Columns["OutPrice"].DisplayIndex = 6;
            this.dgvMdcChsPriceTag.Columns["OutPrice"].Width = 80;
            this.dgvMdcChsPriceTag.Columns["Delete"].DisplayIndex = 7;
            this.dgvMdcChsPriceTag.Columns["Delete"].Width = 40;
        }

        /// <summary>
        /// Branches on the one tab that remains. Medicine mode calls the GetBatchPriceInfo family,
        /// and Chinese-medicine mode calls the GetPriceInfo family. The four radio buttons share
        /// one group box and one starts checked, so exactly one branch assigns the info grid's
        /// DataSource; any ticks from an earlier result are lost with the old source.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                //药品查询
                if (this.tabType.SelectedTab.Name == "tbpMdc")
                {
                    if (this.rdoBarCode.Checked)
                    {
                        // The barcode box is emptied after each lookup, so the next code starts in
                        // an empty box. The pinyin box keeps its text after a search.
                        this.dgvMdcPriceInfo.DataSource = this.smFCD.GetBatchPriceInfo(this.txtBarCode.Text);
                        this.txtBarCode.Text = "";
                    }
                    if (this.rdoMdcNameCode.Checked)
                    {
                        this.dgvMdcPriceInfo.DataSource = this.smFCD.GetBatchPriceInfoByChs(this.txtMdc.Text);
                    }
                    if (this.rdoEditPrice.Checked)
                    {
                        // .Date removes the time of day from each picker; for example, a value of
                        // 14:30 on a given day is passed as that day at 00:00. The DateTime-pair
                        // overload of GetBatchPriceInfo is chosen here, and the string overload is
                        // used for a barcode.
                        this.dgvMdcPriceInfo.DataSource = this.smFCD.GetBatchPriceInfo(this.dtpEditPriceStart.Value.Date, this.dtpEditPriceEnd.Value.Date);
                    }
                    if (rdoInStorage.Checked)
                    {
                        this.dgvMdcPriceInfo.DataSource = this.smFCD.GetBatchPriceInfoInStr(this.dtpInStorageStart.Value.Date, this.dtpInStorageEnd.Value.Date);
                    }
                }
                else
                {
                    if (this.rdoBarCode.Checked)
                    {
                        // The same box, labelled 中药ID in this mode, goes to the string overload of
                        // GetPriceInfo; the DateTime-pair overload serves the edit-date search
                        // below.
                        this.dgvMdcChsPriceInfo.DataSource = this.smFCD.GetPriceInfo(this.txtBarCode.Text);
                        this.txtBarCode.Text = "";
                    }
                    if (this.rdoMdcNameCode.Checked)
                    {
                        this.dgvMdcChsPriceInfo.DataSource = this.smFCD.GetPriceInfoByChs(this.txtMdc.Text);
                    }
                    if (this.rdoEditPrice.Checked)
                    {
                        this.dgvMdcChsPriceInfo.DataSource = this.smFCD.GetPriceInfo(this.dtpEditPriceStart.Value.Date, this.dtpEditPriceEnd.Value.Date);
                    }
                    if (rdoInStorage.Checked)
                    {
                        this.dgvMdcChsPriceInfo.DataSource = this.smFCD.GetPriceInfoByInStr(this.dtpInStorageStart.Value.Date, this.dtpInStorageEnd.Value.Date);
                    }
                }
            }
            catch (Exception ex)
            {
                // If a query throws, the message is shown here. DataSource is assigned only after
                // a query returns, so the grid keeps its previous rows on failure.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pressing Enter runs the search directly. btnFind_Click ignores its arguments, so passing
        /// null is harmless. KeyData includes modifier keys, so Shift+Enter does not match
        /// Keys.Return.
        /// </summary>
        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.btnFind_Click(null, null);
            }
        }

        /// <summary>
        /// Same Enter-to-search behaviour for the pinyin-code box.
        /// </summary>
        private void txtMdc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.btnFind_Click(null, null);
            }
        }

        /// <summary>
        /// 获取添加价签
        /// </summary>
        /// <param name="curRow"></param>
        /// <returns></returns>
        private MdcPriceTag ToMdcPriceTag(DataGridViewRow curRow)
        {
            // Builds a tag from a result row by reading columns by Name, so every field read here,
            // including the hidden LicenseTitle, must exist in dgvMdcPriceInfo. A DBNull cell
            // becomes an empty string through ToString. A null cell throws, and tsbAddPrice_Click
            // catches the exception and shows it. A decimal 12.50 converts to 12.5f.
            MdcPriceTag priceTag = new MdcPriceTag();
            priceTag.BarCode = curRow.Cells["BarCode"].Value.ToString();
            priceTag.LicenseTitle = curRow.Cells["LicenseTitle"].Value.ToString();
            priceTag.Name = curRow.Cells["Name"].Value.ToString();
            priceTag.OutPrice = Convert.ToSingle(curRow.Cells["OutPrice"].Value);
            priceTag.ProductionFactory = curRow.Cells["ProductionFactory"].Value.ToString();
            priceTag.Standards = curRow.Cells["Standards"].Value.ToString();
            priceTag.Type = curRow.Cells["Type"].Value.ToString();
            priceTag.Unit = curRow.Cells["Unit"].Value.ToString();

            return priceTag;
        }

        private void btnMdcAdd_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Header clicks (RowIndex -1) and row-header clicks (ColumnIndex -1) are ignored. The row
        /// acted on is SelectedRows[0], which under FullRowSelect is the row that was just clicked.
        /// Its Name fills the prompt, and its BarCode is the key passed to the facade.
        /// </summary>
        private void dgvMdcPriceTag_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (this.dgvMdcPriceTag.Columns[e.ColumnIndex].Name == "Delete")
                {
                    if (MessageBox.Show(string.Format("删除[{0}]的价签吗？", this.dgvMdcPriceTag.SelectedRows[0].Cells["Name"].Value.ToString()), "提示：", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string barCode = this.dgvMdcPriceTag.SelectedRows[0].Cells["BarCode"].Value.ToString();
                        // The grid row is removed, and the count refreshed, only when the facade
                        // reports at least one deleted record. A result of 0 leaves the grid
                        // unchanged.
                        if (this.smFCD.DeleteMdcPriceTag(barCode) > 0)
                        {
                            this.dgvMdcPriceTag.Rows.Remove(this.dgvMdcPriceTag.SelectedRows[0]);
                            this.lblMsgInfo.Text = string.Format(this.MSG, this.dgvMdcPriceTag.RowCount);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取添加价签
        /// </summary>
        /// <param name="curRow"></param>
        /// <returns></returns>
        private MdcChsPriceTag ToMdcChsPriceTag(DataGridViewRow curRow)
        {
            // Same conversion as ToMdcPriceTag for Chinese-medicine rows. ID is the key,
            // ProductionArea replaces the factory field, and there is no licence field.
            MdcChsPriceTag priceTag = new MdcChsPriceTag();
            priceTag.ID = curRow.Cells["ID"].Value.ToString();
            priceTag.Name = curRow.Cells["Name"].Value.ToString();
            priceTag.OutPrice = Convert.ToSingle(curRow.Cells["OutPrice"].Value);
            priceTag.ProductionArea = curRow.Cells["ProductionArea"].Value.ToString();
            priceTag.Standards = curRow.Cells["Standards"].Value.ToString();
            priceTag.Type = curRow.Cells["Type"].Value.ToString();
            priceTag.Unit = curRow.Cells["Unit"].Value.ToString();

            return priceTag;
        }

        /// <summary>
        /// Same confirm-then-delete flow as dgvMdcPriceTag_CellClick, keyed by the ID column and
        /// updating lblMsgInfoChs.
        /// </summary>
        private void dgvMdcChsPriceTag_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (this.dgvMdcChsPriceTag.Columns[e.ColumnIndex].Name == "Delete")
                {
                    if (MessageBox.Show(string.Format("删除[{0}]的价签吗？", this.dgvMdcChsPriceTag.SelectedRows[0].Cells["Name"].Value.ToString()), "提示：", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string id = this.dgvMdcChsPriceTag.SelectedRows[0].Cells["ID"].Value.ToString();
                        if (this.smFCD.DeleteMdcChsPriceTag(id) > 0)
                        {
                            this.dgvMdcChsPriceTag.Rows.Remove(this.dgvMdcChsPriceTag.SelectedRows[0]);
                            this.lblMsgInfoChs.Text = string.Format(this.MSG, this.dgvMdcChsPriceTag.RowCount);
                        }
                    }
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A click on the header of the first column (RowIndex -1, ColumnIndex 0) ticks every row,
        /// and the Name check confirms that column is IsAdd. Nothing unticks them, so a second
        /// header click leaves all rows ticked.
        /// </summary>
        private void dgvMdcChsPriceInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 && e.ColumnIndex == 0)
            {
                if (this.dgvMdcChsPriceInfo.Columns[e.ColumnIndex].Name == "IsAdd")
                {
                    foreach (DataGridViewRow dgvr in this.dgvMdcChsPriceInfo.Rows)
                    {
                        dgvr.Cells["IsAdd"].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same tick-all behaviour for the medicine result grid.
        /// </summary>
        private void dgvMdcPriceInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 && e.ColumnIndex == 0)
            {
                if (this.dgvMdcPriceInfo.Columns[e.ColumnIndex].Name == "IsAdd")
                {
                    foreach (DataGridViewRow dgvr in this.dgvMdcPriceInfo.Rows)
                    {
                        dgvr.Cells["IsAdd"].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// 价签生成
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The report is produced first, and the settings are written only after it returns
            // without throwing, so a failed print leaves the stored title and style unchanged.
            // Both modes use the A4 paper size.
            try
            {
                if (this.tabType.SelectedTab.Name == "tbpMdc")
                {
                    ReportTemplate.MdcPriceTagReport(BRIMETEC_PaperSize.A4, this.tsxtTitle.Text, this.tcboReportStyle.Text);
                    Properties.Settings.Default.MdcPriceTagTitle = this.tsxtTitle.Text;
                    Properties.Settings.Default.MdcPriceTagStyle = this.tcboReportStyle.Text;
                }
                else
                {
                    ReportTemplate.MdcChsPriceTagReport(BRIMETEC_PaperSize.A4, this.ttxtTitleChs.Text, this.tcboStyleChs.Text);
                    Properties.Settings.Default.MdcChsPriceTagStyle = this.tcboStyleChs.Text;
                    Properties.Settings.Default.MdcChsPriceTagTitle = this.ttxtTitleChs.Text;
                }
                // One Save call persists whichever pair of settings was just set. The constructor
                // reads the pair back when the form is next opened in the same mode.
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Focus moves to the print button before the grid is read. This ends any open cell edit,
        /// so a checkbox the user has just ticked is committed to IsAdd before the loop reads it.
        /// </summary>
        private void tsbAddPrice_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnPrint.Focus();
                foreach (DataGridViewRow dgvr in this.dgvMdcPriceInfo.Rows)
                {
                    // Convert.ToBoolean returns false for a cell that was never set (null), so
                    // rows the user never ticked are skipped.
                    bool select = Convert.ToBoolean(dgvr.Cells["IsAdd"].Value);
                    if (select)
                    {
                        // An existing tag with this barcode is updated, otherwise a new one is
                        // inserted. If two ticked rows share barcode X, the first inserts and the
                        // second finds it and updates it, so the later row's price is the one
                        // kept.
                        MdcPriceTag priceTag = this.ToMdcPriceTag(dgvr);
                        //判断是否已经存在
                        DataTable dt = this.smFCD.GetMdcPriceTag(priceTag.BarCode);
                        if (dt.Rows.Count > 0)
                        {
                            this.smFCD.UpdateMdcPriceTag(priceTag);
                        }
                        else
                        {
                            this.smFCD.InsertMdcPriceTag(priceTag);
                        }
                    }
                }
                // The grid is reloaded only after the loop. If a facade call throws partway, the
                // rows already written stay in storage, but the grid does not show them until the
                // next add or clear.
                this.ShowPriceTag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbClearPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // A YesNo box can return only Yes or No, so only an explicit No stops the clear.
                if (MessageBox.Show("是否全部清空价签？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return;
                // The parameterless overload clears all medicine tags, unlike the barcode overload
                // used for a single delete. The grid is then reloaded, and the count drops to 0 if
                // the clear succeeded.
                this.smFCD.DeleteMdcPriceTag();
                this.ShowPriceTag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same commit, filter and update-or-insert flow as tsbAddPrice_Click, keyed by ID, then
        /// reloads the Chinese-medicine tag grid.
        /// </summary>
        private void tsbAddPriceChs_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnPrint.Focus();
                foreach (DataGridViewRow dgvr in this.dgvMdcChsPriceInfo.Rows)
                {
                    bool select = Convert.ToBoolean(dgvr.Cells["IsAdd"].Value);
                    if (select)
                    {
                        MdcChsPriceTag priceTag = this.ToMdcChsPriceTag(dgvr);
                        //判断是否已经存在
                        DataTable dt = this.smFCD.GetMdcChsPriceTag(priceTag.ID);
                        if (dt.Rows.Count > 0)
                        {
                            this.smFCD.UpdateMdcChsPriceTag(priceTag);
                        }
                        else
                        {
                            this.smFCD.InsertMdcChsPriceTag(priceTag);
                        }
                    }
                }
                this.ShowPriceChsTag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same confirmation and full clear as tsbClearPrice_Click, applied to the Chinese-medicine
        /// tags and their grid.
        /// </summary>
        private void tbsClearPriceChs_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("是否全部清空价签？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return;
                this.smFCD.DeleteMdcChsPriceTag();
                this.ShowPriceChsTag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
