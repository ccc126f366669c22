/*
 * Handles the menu, button, key and grid events of a storage management form that keeps two
 * parallel sets of grids, picked by whether the selected tab of tbcMedicine is named "tabMdcPage"
 * (the non-Chs grids with mdcRoomPermission) or not (the Chs grids with mdcChsRoomPermission).
 * Most handlers read the BarCode or ID of the selected grid row, open a modal child form with it,
 * and then refresh, either by re-running a stock grid's SelectionChanged handler or by calling
 * ShowData. Right-click handlers set which items of the shared context menus cmsBatch and
 * cmsInStorage are enabled or visible and then show the menu at the mouse. Batch and in-storage
 * grid selections write their InStorageDate into dtpInStorageDate, which batch out-storage later
 * passes on. Handlers wrapped in try/catch show any exception's message in a box titled "异常".
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.Find;
using CalmeVik.BRIMETEC.Windows.OutStorage;
using CalmeVik.BRIMETEC.Windows.CheckStorage;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    public partial class StorageManageFrm : Form
    {
        #region 菜单
        /// <summary>
        /// Opens the batch editor in Price mode for the selected batch, but only if the current
        /// tab's room permission allows Edit and a batch row is selected; otherwise the click does
        /// nothing. Note that the Edit check uses mdcRoomPermission or mdcChsRoomPermission, while
        /// the editor itself is given SelectRoomPermission.
        /// </summary>
        private void mnuItemSellPrice_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    if (this.mdcRoomPermission.Edit && this.dgvMdcBatch.SelectedRows.Count > 0)
                    {
                        // The room view is built from the stock grid's current row and the batch
                        // view from the batch grid's row; ToModelValue fills the new instance
                        // passed to it, and the as-cast yields null if it returns some other type.
                        MdcRoomView curRoomView = this.dgveStorageManage.ToModelValue(new MdcRoomView()) as MdcRoomView;
                        MdcBatchView curBatchView = this.dgvMdcBatch.ToModelValue(new MdcBatchView()) as MdcBatchView;

                        MdcBatchEdit form = new MdcBatchEdit(curRoomView, curBatchView, MdcBatchEdit.EditType.Price,this.SelectRoomPermission);
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // Grids are refreshed only when the editor closes with OK, using the
                            // batch view the editor hands back; Cancel leaves the display
                            // untouched.
                            this.ShowData(form.CurMdcBatchView);
                        }
                    }
                }
                else
                {
                    if (this.mdcChsRoomPermission.Edit && this.dgvMdcChsBatch.SelectedRows.Count > 0)
                    {
                        MdcChsRoomView curRoomView = this.dgveStorageChsManage.ToModelValue(new MdcChsRoomView()) as MdcChsRoomView;
                        MdcChsBatchView curBatchView = this.dgvMdcChsBatch.ToModelValue(new MdcChsBatchView()) as MdcChsBatchView;

                        MdcChsBatchEdit form = new MdcChsBatchEdit(curRoomView, curBatchView, MdcChsBatchEdit.EditType.Price, this.SelectRoomPermission);
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            this.ShowData(form.CurMdcChsBatchView);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"异常",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Right-click on the batch grid: it sets the enabled state of the five batch menu items
        /// from SelectRoomPermission and the selected row, then shows cmsBatch. Other mouse buttons
        /// are ignored.
        /// </summary>
        private void dgvMdcBatch_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if(e.Button == MouseButtons.Right)
                {
                    // With no batch row selected, every batch item is disabled, but the menu below
                    // is still shown.
                    if (this.dgvMdcBatch.SelectedRows.Count == 0)
                    {
                        this.mnuTrackBatch.Enabled = false;
                        this.mnuItemSellPrice.Enabled = false;
                        this.mnuCheckBatchStorage.Enabled = false;
                        this.mnuEditBatch.Enabled = false;
                        this.mnuDeleteBatch.Enabled = false;
                    }
                    else
                    {
                        // Changing the sell price needs both Edit and ViewOutPrice, so a user who
                        // may edit but not see out prices gets this item greyed out.
                        this.mnuItemSellPrice.Enabled = this.SelectRoomPermission.Edit && this.SelectRoomPermission.ViewOutPrice;

                        this.mnuCheckBatchStorage.Enabled = this.SelectRoomPermission.Check;
                        // Tracking needs no permission beyond having a row selected.
                        this.mnuTrackBatch.Enabled = true;
                        this.mnuEditBatch.Enabled = this.SelectRoomPermission.Edit;
                        // Delete is offered only when the batch's Count still equals its InCount,
                        // compared as text. For example, InCount 100 and Count 80 disables it,
                        // while 100 and 100 falls through to the Delete permission.
                        if (this.dgvMdcBatch.SelectedRows[0].Cells["Count"].Value.ToString() != this.dgvMdcBatch.SelectedRows[0].Cells["InCount"].Value.ToString())
                        {
                            this.mnuDeleteBatch.Enabled = false;
                        }
                        else
                            this.mnuDeleteBatch.Enabled = this.SelectRoomPermission.Delete;
                    }
                    // The cursor position is converted to this form's client coordinates because
                    // the menu is shown relative to the form, not the grid.
                    this.cmsBatch.Show(this, this.PointToClient(Control.MousePosition));
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delegates to btnTrackBatch_Click with null sender and args, so that handler must not
        /// read either argument.
        /// </summary>
        private void mnuTrackBatch_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnTrackBatch_Click(null,null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same logic as dgvMdcBatch_MouseDown but for the Chs batch grid. Both grids drive the
        /// same cmsBatch items, so the menu's state always reflects whichever grid was
        /// right-clicked last.
        /// </summary>
        private void dgvMdcChsBatch_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if(e.Button == MouseButtons.Right)
                {
                    if (this.dgvMdcChsBatch.SelectedRows.Count == 0)
                    {
                        this.mnuTrackBatch.Enabled = false;
                        this.mnuItemSellPrice.Enabled = false;
                        this.mnuCheckBatchStorage.Enabled = false;
                        this.mnuEditBatch.Enabled = false;
                        this.mnuDeleteBatch.Enabled = false;
                    }
                    else
                    {
                        this.mnuItemSellPrice.Enabled = this.SelectRoomPermission.Edit && this.SelectRoomPermission.ViewOutPrice;

                        this.mnuCheckBatchStorage.Enabled = this.SelectRoomPermission.Check;
                        this.mnuTrackBatch.Enabled = true;
                        this.mnuEditBatch.Enabled = this.SelectRoomPermission.Edit;
                        if (this.dgvMdcChsBatch.SelectedRows[0].Cells["Count"].Value.ToString() != this.dgvMdcChsBatch.SelectedRows[0].Cells["InCount"].Value.ToString())
                        {
                            this.mnuDeleteBatch.Enabled = false;
                        }
                        else
                            this.mnuDeleteBatch.Enabled = this.SelectRoomPermission.Delete;
                    }
                    this.cmsBatch.Show(this, this.PointToClient(Control.MousePosition));
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the scrap form for the current tab. If a stock row is selected, its BarCode
        /// (non-Chs) or ID (Chs) is passed along with the tab's room permission; otherwise the form
        /// is opened with the permission only.
        /// </summary>
        private void mnuScraps_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    if (this.dgveStorageManage.SelectedRows.Count > 0)
                    {
                        DataGridViewRow curRow = this.dgveStorageManage.SelectedRows[0];
                        // The cell value is read with ToString, so the selected row is expected to
                        // have a non-null BarCode.
                        string curBarCode = curRow.Cells["BarCode"].Value.ToString();

                        CalmeVik.BRIMETEC.Windows.BaseCommon.ScrapsMdcFrm form = new CalmeVik.BRIMETEC.Windows.BaseCommon.ScrapsMdcFrm(curBarCode, this.mdcRoomPermission);
                        form.ShowDialog();
                        // This re-runs the stock grid's selection handler so its batch view is
                        // reloaded after scrapping.
                        this.dgveStorageManage_SelectionChanged(null, null);
                    }
                    else
                    {
                        // With nothing selected, the stock grid's selection handler is still
                        // re-run after the dialog closes, just as in the branch above.
                        CalmeVik.BRIMETEC.Windows.BaseCommon.ScrapsMdcFrm form = new CalmeVik.BRIMETEC.Windows.BaseCommon.ScrapsMdcFrm(this.mdcRoomPermission);
                        form.ShowDialog();
                        this.dgveStorageManage_SelectionChanged(null, null);
                    }
                }
                else
                {
                    if (this.dgveStorageChsManage.SelectedRows.Count > 0)
                    {
                        DataGridViewRow curRow = this.dgveStorageChsManage.SelectedRows[0];
                        string curID = curRow.Cells["ID"].Value.ToString();

                        // The Chs scrap form takes the row's ID in the place where the non-Chs
                        // form takes a barcode.
                        CalmeVik.BRIMETEC.Windows.BaseCommon.ScrapsMdcChsFrm form = new CalmeVik.BRIMETEC.Windows.BaseCommon.ScrapsMdcChsFrm(curID, this.mdcChsRoomPermission);
                        form.ShowDialog();
                    }
                    else
                    {
                        CalmeVik.BRIMETEC.Windows.BaseCommon.ScrapsMdcChsFrm form = new CalmeVik.BRIMETEC.Windows.BaseCommon.ScrapsMdcChsFrm(this.mdcChsRoomPermission);
                        form.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Any key pressed in the code box, including the Return that starts a search in
        /// txtChsCode_KeyDown, first sets cboView's text to the ALL constant.
        /// </summary>
        private void txtChsCode_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.cboView.Text = ALL;
        }

        /// <summary>
        /// Copies the checkbox state to the matching menu item and reloads the current tab through
        /// ShowSelectTypeData or ShowSelectTypeChsData, depending on the tab.
        /// </summary>
        private void chkScrapsMdc_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The menu item's CheckStateChanged handler copies the value back, but it is the
                // same value by then, so no further change event fires and the pair does not loop.
                this.mnuScrapsView.CheckState = this.chkScrapsMdc.CheckState;
                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    this.ShowSelectTypeData();
                }
                else
                {
                    this.ShowSelectTypeChsData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The menu entry mirrors into the checkbox, so all reloading happens once, in
        /// chkScrapsMdc_CheckStateChanged.
        /// </summary>
        private void mnuScrapsView_CheckStateChanged(object sender, EventArgs e)
        {
            this.chkScrapsMdc.CheckState = this.mnuScrapsView.CheckState;
        }

        /// <summary>
        /// Shared click handler for the view menu items. It marks the clicked item Indeterminate
        /// and writes its caption into cboView.Text, so the combo shows the same view name as the
        /// menu.
        /// </summary>
        private void MnuView_Click(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not a ToolStripMenuItem, item is null and the next line throws;
                // the catch below then reports the error.
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                item.CheckState = CheckState.Indeterminate;

                this.cboView.Text = item.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// cmsInStorage is shared by several grids, so each right-click handler sets all three
        /// optional items before showing it. The sell grid shows only the batch prescription
        /// registration item.
        /// </summary>
        private void dgvSellMedicine_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.mnuOutStorageReport.Visible = false;
                this.mnuRegisterMdcBatchPrescribe.Visible = true;
                this.mnuInStorageReport.Visible = false;
                this.cmsInStorage.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// The Chs sell grid shows none of the three optional items, only the menu's fixed entries.
        /// </summary>
        private void dgvSellChsMedicine_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.mnuOutStorageReport.Visible = false;
                this.mnuRegisterMdcBatchPrescribe.Visible = false;
                this.mnuInStorageReport.Visible = false;
                this.cmsInStorage.Show(this, this.PointToClient(Control.MousePosition));
            }
        }
        #endregion

        #region 事件
        #region 查询
        /// <summary>
        /// 查询按钮事件
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // The boolean tells the search form whether to query the non-Chs (true) or Chs
                // (false) data. Results come back through the Completed event to this form's
                // Completing handler.
                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    FindStorageMange form = new FindStorageMange(true, this.mdcRoomPermission);
                    form.Completed += new FindStorageMange.CompleteHandler(Completing);
                    form.ShowDialog();
                }
                else
                {
                    FindStorageMange form = new FindStorageMange(false, this.mdcChsRoomPermission);
                    // The handler is attached before ShowDialog because the dialog is modal and
                    // Completed can only fire while it is open.
                    form.Completed += new FindStorageMange.CompleteHandler(Completing);
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu entry forwarding to the button handler with null arguments.
                this.btnFind_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 出库
        /// <summary>
        /// 出库按钮
        /// </summary>
        private void mnuOutStorage_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu item's caption is passed to OutStorageFrm, so the out-storage form is
                // told which menu entry opened it. A sender that is not a ToolStripMenuItem leads
                // to a NullReferenceException on mnuItem.Text, which is caught below.
                ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;

                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    // When no stock row is selected, an empty string is passed as the barcode.
                    string curBarCode = "";
                    if (this.dgveStorageManage.SelectedRows.Count > 0)
                    {
                        curBarCode = this.dgveStorageManage.SelectedRows[0].Cells["BarCode"].Value.ToString();
                    }
                    OutStorageFrm form = new OutStorageFrm(true, curBarCode, mnuItem.Text,this.SelectRoomPermission);
                    form.Completed += new OutStorageFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                    // The stock grid is refreshed after the dialog closes, whatever result it
                    // returned.
                    this.dgveStorageManage_SelectionChanged(null,null);
                }
                else
                {
                    string curBarCode = "";
                    if (this.dgveStorageChsManage.SelectedRows.Count > 0)
                    {
                        // On the Chs tab, the value passed in the barcode position is the row's ID
                        // column.
                        curBarCode = this.dgveStorageChsManage.SelectedRows[0].Cells["ID"].Value.ToString();
                    }
                    OutStorageFrm form = new OutStorageFrm(false, curBarCode, mnuItem.Text, this.SelectRoomPermission);
                    form.Completed += new OutStorageFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                    this.dgveStorageChsManage_SelectionChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 盘点
        /// <summary>
        /// 盘点按钮
        /// </summary>
        private void mnuCheckStorage_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the whole-medicine stock-take form with the selected row's BarCode or ID,
                // or an empty string if no row is selected, and always refreshes the stock grid
                // afterwards.
                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    string curBarCode = "";
                    if (this.dgveStorageManage.SelectedRows.Count > 0)
                    {
                        curBarCode = this.dgveStorageManage.SelectedRows[0].Cells["BarCode"].Value.ToString();
                    }
                    CheckOutStorageFrm form = new CheckOutStorageFrm(curBarCode);
                    form.ShowDialog();
                    this.dgveStorageManage_SelectionChanged(null, null);
                }
                else
                {
                    string curID = "";
                    if (this.dgveStorageChsManage.SelectedRows.Count > 0)
                    {
                        curID = this.dgveStorageChsManage.SelectedRows[0].Cells["ID"].Value.ToString();
                    }
                    CheckOutChsStorageFrm form = new CheckOutChsStorageFrm(curID);
                    form.ShowDialog();
                    this.dgveStorageChsManage_SelectionChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// 药品码
        /// </summary>
        private void txtChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return triggers the search; other keys only go through
                // txtChsCode_PreviewKeyDown.
                if (e.KeyCode == Keys.Return)
                {
                    DataTable dtValue = new DataTable();
                    string curKey = this.txtChsCode.Text;
                    if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    {
                        // An empty code box is not searched. Instead, the tree's AfterSelect
                        // handler is re-run with null arguments to reload the list for the
                        // selected node.
                        if (curKey != "")
                        {
                            // The non-Chs lookup also applies the filter built by GetTypeSqlWhere,
                            // while the Chs lookup below takes only the code.
                            dtValue = this.storageManageFCD.GetMdcRoomByChsCode(curKey, this.GetTypeSqlWhere());

                            // The count shown comes from the query result before display. For
                            // example, three matching rows give the text "找到:3条记录".
                            this.lblMsg.Text = string.Format("找到:{0}条记录", dtValue.Rows.Count);
                            this.ShowData(dtValue);
                        }
                        else
                        {
                            this.tvwMedicine_AfterSelect(null, null);
                        }
                        // Switches the inner tab control to its first page so the result grid is
                        // visible.
                        this.tabMdc.SelectedIndex = 0;
                    }
                    else
                    {
                        if (curKey != "")
                        {
                            dtValue = this.storageManageFCD.GetMdcChsRoomByChsCode(curKey);

                            this.lblMsg.Text = string.Format("找到:{0}条记录", dtValue.Rows.Count);
                            this.ShowChsData(dtValue);
                        }
                        else
                        {
                            this.tvwChsMedicine_AfterSelect(null, null);
                        }
                        // The Chs branch likewise switches its inner tab control to the first
                        // page.
                        this.tabChsMdc.SelectedIndex = 0;
                    }

                    // ShowData and ShowChsData leave at least one row, a blank one when nothing
                    // matched. If the first row's BarCode (Western) or ID (Chinese) is empty, the
                    // add routine is started for a new medicine.
                    if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    {
                        // This check runs for both the search path and the empty-code reload path,
                        // and it reads Rows[0] directly.
                        string curBarCode = this.dgveStorageManage.Rows[0].Cells["BarCode"].Value.ToString();
                        if (curBarCode.Equals(""))
                            this.Add();
                    }
                    else
                    {
                        string curID = this.dgveStorageChsManage.Rows[0].Cells["ID"].Value.ToString();
                        if (curID.Equals(""))
                            this.AddChs();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 查询


        /// <summary>
        /// Stock-take for one batch: it passes the selected batch's BarCode (or Chs ID) and its
        /// InStorageDate. With no batch selected, it passes an empty code and today's date at
        /// midnight.
        /// </summary>
        private void mnuCheckBatchStorage_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    string curBarCode = "";
                    DateTime curInStorageDate = DateTime.Now.Date;
                    if (this.dgvMdcBatch.SelectedRows.Count > 0)
                    {
                        curBarCode = dgvMdcBatch.SelectedRows[0].Cells["BarCode"].Value.ToString();
                        // Convert.ToDateTime throws if the cell holds something it cannot parse;
                        // the catch below reports it.
                        curInStorageDate = Convert.ToDateTime(dgvMdcBatch.SelectedRows[0].Cells["InStorageDate"].Value);
                    }
                    CheckOutStorageFrm form = new CheckOutStorageFrm(curBarCode, curInStorageDate);
                    
                    // Unlike the whole-medicine stock-take, the grid is refreshed only when the
                    // form returns OK.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        this.dgveStorageManage_SelectionChanged(null, null);
                    }
                }
                else
                {
                    string curBarCode = "";
                    DateTime curInStorageDate = DateTime.Now.Date;
                    if (this.dgvMdcChsBatch.SelectedRows.Count > 0)
                    {
                        // The Chs batch grid supplies its ID column in the position that takes a
                        // barcode for the non-Chs form.
                        curBarCode = dgvMdcChsBatch.SelectedRows[0].Cells["ID"].Value.ToString();
                        curInStorageDate = Convert.ToDateTime(dgvMdcChsBatch.SelectedRows[0].Cells["InStorageDate"].Value);
                    }
                    CheckOutChsStorageFrm form = new CheckOutChsStorageFrm(curBarCode, curInStorageDate);

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        this.dgveStorageChsManage_SelectionChanged(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnScraps_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to the scrap menu handler, which has its own try/catch, so this outer
                // catch rarely sees anything.
                this.mnuScraps_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuInStorageHistoryFind_Click(object sender, EventArgs e)
        {
            try
            {
                // In-storage history search. As with the other search forms, true selects the
                // non-Chs data, and the tab's own room permission is passed along.
                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    FindInStorageFrm form = new FindInStorageFrm(true, this.mdcRoomPermission);
                    form.Completed += new FindInStorageFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                }
                else
                {
                    // Results from the Chs in-storage history search arrive through the same
                    // Completing handler as the non-Chs search.
                    FindInStorageFrm form = new FindInStorageFrm(false, this.mdcChsRoomPermission);
                    form.Completed += new FindInStorageFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuSellFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Sales search; same tab switch and Completed wiring as the other search handlers.
                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    FindSellFrm form = new FindSellFrm(true, this.mdcRoomPermission);
                    form.Completed += new FindSellFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                }
                else
                {
                    FindSellFrm form = new FindSellFrm(false, this.mdcChsRoomPermission);
                    form.Completed += new FindSellFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuOutStorageFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Out-storage history search, selected by the current tab and reporting back
                // through Completing.
                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    FindOutStorageFrm form = new FindOutStorageFrm(true, this.mdcRoomPermission);
                    form.Completed += new FindOutStorageFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                }
                else
                {
                    FindOutStorageFrm form = new FindOutStorageFrm(false, this.mdcChsRoomPermission);
                    form.Completed += new FindOutStorageFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuCheckStorageFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Stock-take history search, selected by the current tab and reporting back
                // through Completing.
                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    FindCheckStorageFrm form = new FindCheckStorageFrm(true, this.mdcRoomPermission);
                    form.Completed += new FindCheckStorageFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                }
                else
                {
                    FindCheckStorageFrm form = new FindCheckStorageFrm(false, this.mdcChsRoomPermission);
                    form.Completed += new FindCheckStorageFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Dgv事件

        /// <summary>
        /// 覆盖入库时间
        /// </summary>
        private void dgvMdcBatch_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Four SelectionChanged handlers write dtpInStorageDate, so it always holds the
                // date from whichever of these grids changed selection last.
                // mnuBatchOutStorage_Click reads it later.
                if (this.dgvMdcBatch.SelectedRows.Count > 0)
                {
                    this.dtpInStorageDate.Value = Convert.ToDateTime(this.dgvMdcBatch.SelectedRows[0].Cells["InStorageDate"].Value);
                }
                else
                {
                    // With no selection the picker gets DateTime.Now including the time of day,
                    // whereas mnuCheckBatchStorage_Click uses only the date part of now.
                    this.dtpInStorageDate.Value = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 覆盖入库时间
        /// </summary>
        private void dgvMdcChsBatch_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Same as the non-Chs batch grid: it copies the selected Chs batch's in-storage
                // date into the shared picker.
                if (this.dgvMdcChsBatch.SelectedRows.Count > 0)
                {
                    this.dtpInStorageDate.Value = Convert.ToDateTime(this.dgvMdcChsBatch.SelectedRows[0].Cells["InStorageDate"].Value);
                }
                else
                {
                    this.dtpInStorageDate.Value = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置覆盖入库时间
        /// </summary>
        private void dgveInStorage_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The in-storage grid also feeds the shared picker, so selecting a receipt there
                // sets the date used by batch out-storage.
                if (this.dgveInStorage.SelectedRows.Count > 0)
                {
                    this.dtpInStorageDate.Value = Convert.ToDateTime(this.dgveInStorage.SelectedRows[0].Cells["InStorageDate"].Value);
                }
                else
                {
                    this.dtpInStorageDate.Value = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置覆盖入库时间
        /// </summary>
        private void dgveInChsStorage_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Chs in-storage grid version; it falls back to the current date and time when
                // nothing is selected.
                if (this.dgveInChsStorage.SelectedRows.Count > 0)
                {
                    this.dtpInStorageDate.Value = Convert.ToDateTime(this.dgveInChsStorage.SelectedRows[0].Cells["InStorageDate"].Value);
                }
                else
                {
                    this.dtpInStorageDate.Value = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The out-storage grid shows only the out-storage report item among the three optional
        /// entries.
        /// </summary>
        private void dgvOutStorage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.mnuOutStorageReport.Visible = true;
                this.mnuRegisterMdcBatchPrescribe.Visible = false;
                this.mnuInStorageReport.Visible = false;
                this.cmsInStorage.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// The stock-take grid hides all three optional items.
        /// </summary>
        private void dgvCheckStorage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.mnuOutStorageReport.Visible = false;
                this.mnuRegisterMdcBatchPrescribe.Visible = false;
                this.mnuInStorageReport.Visible = false;
                this.cmsInStorage.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// The Chs out-storage grid shows only the out-storage report item, just like the non-Chs
        /// out-storage grid.
        /// </summary>
        private void dgvOutChsStorage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.mnuOutStorageReport.Visible = true;
                this.mnuRegisterMdcBatchPrescribe.Visible = false;
                this.mnuInStorageReport.Visible = false;
                this.cmsInStorage.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// The Chs stock-take grid hides all three optional items, just like the non-Chs stock-take
        /// grid.
        /// </summary>
        private void dgvCheckChsStorage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.mnuOutStorageReport.Visible = false;
                this.mnuRegisterMdcBatchPrescribe.Visible = false;
                this.mnuInStorageReport.Visible = false;
                this.cmsInStorage.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// Like mnuOutStorage_Click, but it also passes dtpInStorageDate.Value, so the out-storage
        /// form receives the in-storage date last copied from a batch or in-storage grid selection,
        /// or the current time if that grid had no selection.
        /// </summary>
        private void mnuBatchOutStorage_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;

                if (this.tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    string curBarCode = "";
                    if (this.dgveStorageManage.SelectedRows.Count > 0)
                    {
                        curBarCode = this.dgveStorageManage.SelectedRows[0].Cells["BarCode"].Value.ToString();
                    }
                    // The date is read when the menu is clicked. Changing the batch selection
                    // afterwards does not affect an out-storage form that is already open.
                    OutStorageFrm form = new OutStorageFrm(true, curBarCode, this.dtpInStorageDate.Value,mnuItem.Text, this.SelectRoomPermission);
                    form.Completed += new OutStorageFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                    // The stock grid is refreshed after the form closes, whatever result it
                    // returned, which reloads the batch data behind the picker.
                    this.dgveStorageManage_SelectionChanged(null, null);
                }
                else
                {
                    string curBarCode = "";
                    if (this.dgveStorageChsManage.SelectedRows.Count > 0)
                    {
                        curBarCode = this.dgveStorageChsManage.SelectedRows[0].Cells["ID"].Value.ToString();
                    }
                    // The Chs branch passes the stock row's ID in place of a barcode, together
                    // with the same shared date.
                    OutStorageFrm form = new OutStorageFrm(false, curBarCode, this.dtpInStorageDate.Value,mnuItem.Text, this.SelectRoomPermission);
                    form.Completed += new OutStorageFrm.CompleteHandler(Completing);
                    form.ShowDialog();
                    this.dgveStorageChsManage_SelectionChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion
    }
}
