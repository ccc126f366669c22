/*
 * Handles the storage form's keyboard, tree, grid, tab and menu events for two parallel
 * inventories. The first grid, dgveStorageManage, is keyed by the BarCode cell; the second,
 * dgveStorageChsManage, is keyed by the ID cell. Selecting a tree node sets SelectRoomPermission
 * and reloads that inventory's main grid. Selecting a row loads the item's batches and resets
 * dtpInStorageDate; opening a detail tab then queries sales, inbound, outbound or stock-check
 * records for that item, using that date where the query takes one. Add, edit, delete and refresh
 * commands come from keys, menus and action columns, and are routed by whether tbcMedicine's
 * selected tab is named tabMdcPage.
 */
namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    using CalmeVik.BRIMETEC.Common;
    using CalmeVik.BRIMETEC.Facade;
    using CalmeVik.BRIMETEC.Model;
    using CalmeVik.BRIMETEC.Windows.StorageManage.Properties;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    public partial class StorageManageFrm : Form
    {
        /// <summary>
        /// Reloads the second inventory's grid for the selected tvwChsMedicine node. The query is
        /// chosen by cboView.Text and by whether the node has a Tag. Each view constant is tested
        /// in its own if, so text matching none of them loads nothing and leaves the grid and
        /// lblMsg unchanged. An untagged node queries without a key; a tagged node passes its Tag
        /// through an as-string cast, so a non-string Tag passes null.
        /// </summary>
        private void ShowSelectTypeChsData()
        {
            DataTable table;
            if (this.tvwChsMedicine.SelectedNode != null)
            {
                // This empty table is replaced by whichever query branch runs; ShowChsData only
                // ever receives a table returned by a query.
                table = new DataTable();
                if (this.cboView.Text == this.ALL)
                {
                    // In the ALL view only the untagged branch uses GetChsAllSqlWhere; every other
                    // branch, tagged or not, uses GetChsTypeSqlWhere.
                    if (this.tvwChsMedicine.SelectedNode.Tag == null)
                    {
                        table = this.storageManageFCD.GetMdcChsRoom(this.GetChsAllSqlWhere());
                        // The scrap prefix and the view name are joined in front of the format
                        // pattern itself. For example, a node with text Herbs and 12 returned rows
                        // gives the prefix, the view name, then -Herbs:12 and the record suffix.
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                    else
                    {
                        // CheckRolePermission runs before the query only in tagged branches;
                        // untagged branches skip it.
                        this.CheckRolePermission();
                        table = this.storageManageFCD.GetMdcChsRoom(this.tvwChsMedicine.SelectedNode.Tag as string, this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                }
                // The remaining views repeat the same untagged/tagged shape and differ only in
                // which facade query they call.
                if (this.cboView.Text == this.UNSELL)
                {
                    if (this.tvwChsMedicine.SelectedNode.Tag == null)
                    {
                        table = this.storageManageFCD.GetMdcChsRoomUnSell(this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                    else
                    {
                        this.CheckRolePermission();
                        table = this.storageManageFCD.GetMdcChsRoomUnSell(this.tvwChsMedicine.SelectedNode.Tag as string, this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                }
                if (this.cboView.Text == this.NOPRICE)
                {
                    if (this.tvwChsMedicine.SelectedNode.Tag == null)
                    {
                        table = this.storageManageFCD.GetMdcChsRoomNoOutPrice(this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                    else
                    {
                        this.CheckRolePermission();
                        table = this.storageManageFCD.GetMdcChsRoomNoOutPrice(this.tvwChsMedicine.SelectedNode.Tag as string, this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                }
                if (this.cboView.Text == this.PRICE_ERR)
                {
                    if (this.tvwChsMedicine.SelectedNode.Tag == null)
                    {
                        table = this.storageManageFCD.GetErrOutPriceChs(this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                    else
                    {
                        this.CheckRolePermission();
                        table = this.storageManageFCD.GetErrOutPriceChs(this.tvwChsMedicine.SelectedNode.Tag as string, this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                }
                if (this.cboView.Text == this.NOFRACTION)
                {
                    if (this.tvwChsMedicine.SelectedNode.Tag == null)
                    {
                        table = this.storageManageFCD.GetMdcChsRoomNoFraction(this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                    else
                    {
                        this.CheckRolePermission();
                        table = this.storageManageFCD.GetMdcChsRoomNoFraction(this.tvwChsMedicine.SelectedNode.Tag as string, this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                }
                if (this.cboView.Text == this.NOSTRAGE_ARRAGE)
                {
                    if (this.tvwChsMedicine.SelectedNode.Tag == null)
                    {
                        table = this.storageManageFCD.GetMdcChsRoomNoStorageRange(this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                    else
                    {
                        this.CheckRolePermission();
                        table = this.storageManageFCD.GetMdcChsRoomNoStorageRange(this.tvwChsMedicine.SelectedNode.Tag as string, this.GetChsTypeSqlWhere());
                        this.lblMsg.Text = string.Format(this.GetScripString() + this.cboView.Text + "-{0}:{1}条记录", this.tvwChsMedicine.SelectedNode.Text, table.Rows.Count);
                        this.ShowChsData(table);
                    }
                }
            }
        }

        /// <summary>
        /// Maps the three-state chkScrapsMdc to the label placed before the status text. Checked
        /// and Unchecked each return their own bracketed label; Indeterminate falls through to the
        /// final return, so no label is added.
        /// </summary>
        private string GetScripString()
        {
            switch (this.chkScrapsMdc.CheckState)
            {
                case CheckState.Checked:
                    return "（拆零）";

                case CheckState.Unchecked:
                    return "（未拆零）";
            }
            return "";
        }

        /// <summary>
        /// Catches Insert, Home and End at form level before the focused control handles them.
        /// Insert adds and Home edits, each routed to the Chs or plain method by the outer tab
        /// name. End runs the sell-price menu click handler with null arguments. Returning true
        /// marks the key as consumed; any other key goes to the base implementation, and so does
        /// any key whose handler throws, since the empty catch falls through to the final base
        /// call.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Insert:
                        // Any tab whose name is not tabMdcPage is treated as the second inventory.
                        if (this.tbcMedicine.SelectedTab.Name != "tabMdcPage")
                        {
                            this.AddChs();
                        }
                        else
                        {
                            this.Add();
                        }
                        return true;

                    case Keys.Home:
                        if (this.tbcMedicine.SelectedTab.Name != "tabMdcPage")
                        {
                            this.EditChs();
                        }
                        else
                        {
                            this.Edit();
                        }
                        return true;

                    case Keys.End:
                        this.mnuItemSellPrice_Click(null, null);
                        return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch
            {
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reloads the first inventory for the selected tree node. mnuItemRefresh_Click also calls
        /// it with null arguments, which it never reads. The search text is cleared and the detail
        /// tabs return to the first page before the reload.
        /// </summary>
        private void tvwMedicine_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.txtChsCode.Text = "";
                // Changing the index raises tabMdc_SelectedIndexChanged, which for the first page
                // re-runs the row selection handler when a row is selected.
                this.tabMdc.SelectedIndex = 0;
                // Set before ShowSelectTypeData, so the reload and later menu and batch-edit
                // handlers read this inventory's permissions rather than those of the tree used
                // last.
                this.SelectRoomPermission = this.mdcRoomPermission;
                this.ShowSelectTypeData();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the editor for a double-clicked data row; RowIndex -1 is the column header row.
        /// The check reads mdcRoomPermission directly, not SelectRoomPermission.
        /// </summary>
        private void dgveStorageManage_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && this.mdcRoomPermission.Edit)
                {
                    this.Edit();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Treats the Delete, Add and Edit columns as action buttons; clicks in any other column do
        /// nothing. Both indexes must be non-negative, so clicks on the header row and on the
        /// row-header column, both -1, are ignored. No permission is checked here before the action
        /// runs.
        /// </summary>
        private void dgveStorageManage_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
                {
                    string name = this.dgveStorageManage.Columns[e.ColumnIndex].Name;
                    switch (name)
                    {
                        case "Delete":
                            this.Delete();
                            break;

                        case "Add":
                            this.Add();
                            break;

                        case "Edit":
                            this.Edit();
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Loads the batch grid for the first selected row, keyed by its BarCode cell, then sets
        /// the labels, the scraps menu state and the InCount header. A null BarCode or Name cell
        /// value throws on ToString and ends in the message box. tabMdc_SelectedIndexChanged also
        /// calls this with null arguments.
        /// </summary>
        private void dgveStorageManage_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selected row the batch grid and labels keep their previous contents.
                if (this.dgveStorageManage.SelectedRows.Count > 0)
                {
                    string str = this.dgveStorageManage.SelectedRows[0].Cells["BarCode"].Value.ToString();
                    this.lblID.Text = str;
                    this.lblName.Text = "当前药品：" + this.dgveStorageManage.SelectedRows[0].Cells["Name"].Value.ToString();
                    // Resets the date that the sell, out-storage and check-storage tabs pass to
                    // their queries.
                    this.dtpInStorageDate.Value = DateTime.Now;
                    this.dgvMdcBatch.DataSource = this.storageManageFCD.GetMdcBatch(str);
                    // Walks the rows with an explicit enumerator and disposes it in finally, as
                    // foreach would.
                    IEnumerator enumerator = ((IEnumerable)this.dgvMdcBatch.Rows).GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            DataGridViewImageCell cell;
                            DataGridViewRow current = (DataGridViewRow) enumerator.Current;
                            // Compares the two quantities as text. Count 10 with InCount 10 keeps
                            // the default Delete image; Count 7 with InCount 10 swaps in the
                            // UnDelete image. Because the comparison is on text, numerically equal
                            // values that format differently also count as different.
                            if (current.Cells["Count"].Value.ToString() != current.Cells["InCount"].Value.ToString())
                            {
                                cell = current.Cells["Delete"] as DataGridViewImageCell;
                                cell.Value = Resources.UnDelete;
                            }
                        }
                    }
                    finally
                    {
                        if (enumerator is IDisposable)
                        {
                            (enumerator as IDisposable).Dispose();
                        }
                    }
                    // Column order is applied after binding and before the InCount header text is
                    // set below.
                    this.GridMdcBatchColumnOrder(false);
                    // A star at position 1 or later takes this branch: '1234*10' gives 4 and does,
                    // while '*10' gives 0 and does not. For such items scraps is disabled whatever
                    // the permission; other items use SelectRoomPermission.ScarpsMdc.
                    if (str.IndexOf('*') > 0)
                    {
                        this.mnuScraps.Enabled = false;
                        this.dgvMdcBatch.Columns["InCount"].HeaderText = "拆零数量";
                    }
                    else
                    {
                        this.dgvMdcBatch.Columns["InCount"].HeaderText = "入库数量";
                        this.mnuScraps.Enabled = this.SelectRoomPermission.ScarpsMdc;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the batch editor for the selected storage row and batch row. A null e lets callers
        /// invoke it without a grid event, and RowIndex -1 excludes the header row.
        /// Tool.ToModelValue receives each grid and a fresh view; the as casts give null for any
        /// other result type, and the later property read then throws into the catch.
        /// </summary>
        private void dgvMdcBatch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (((e == null) || (e.RowIndex >= 0)) && this.mdcRoomPermission.Edit)
                {
                    MdcRoomView viewValue = Tool.ToModelValue(this.dgveStorageManage, new MdcRoomView()) as MdcRoomView;
                    MdcBatchView view2 = Tool.ToModelValue(this.dgvMdcBatch, new MdcBatchView()) as MdcBatchView;
                    MdcBatchEdit edit = null;
                    // Equal Count and InCount opens the editor in InStorage mode, otherwise in
                    // Batch mode: 10 and 10 gives InStorage, 7 and 10 gives Batch. Here the model
                    // properties are compared, not cell text as in the selection handler.
                    if (view2.Count == view2.InCount)
                    {
                        edit = new MdcBatchEdit(viewValue, view2, MdcBatchEdit.EditType.InStorage, this.SelectRoomPermission);
                    }
                    else
                    {
                        edit = new MdcBatchEdit(viewValue, view2, MdcBatchEdit.EditType.Batch, this.SelectRoomPermission);
                    }
                    // Only an OK result refreshes the view, using the batch view the dialog
                    // exposes afterwards.
                    if (edit.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowData(edit.CurMdcBatchView);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Fills the newly opened detail page with records for the selected row's BarCode, chosen
        /// by the page's Name; unlisted names do nothing. The sell, out and check queries take
        /// dtpInStorageDate, which the selection handler sets to now. Each count label reads the
        /// grid's RowCount and a sum helper, so binding must come first.
        /// </summary>
        private void tabMdc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selected row, opening a page leaves its grid as it was.
                if (this.dgveStorageManage.SelectedRows.Count > 0)
                {
                    DataGridViewRow row = this.dgveStorageManage.SelectedRows[0];
                    string str = row.Cells["BarCode"].Value.ToString();
                    string name = this.tabMdc.TabPages[this.tabMdc.SelectedIndex].Name;
                    switch (name)
                    {
                        case "storageMangePage":
                            // The storage page reuses the selection handler to rebuild the batch
                            // grid.
                            this.dgveStorageManage_SelectionChanged(null, null);
                            break;

                        case "sellMedicinePage":
                            // The 'X' argument is passed as given; the second inventory's sell
                            // page passes 'Z' instead.
                            this.dgvSellMedicine.DataSource = this.storageManageFCD.GetRetail(str, this.dtpInStorageDate.Value, "X");
                            this.lblSellMsg.Text = string.Format("出售记录：{0} 条     出售总量：{1}", this.dgvSellMedicine.RowCount, this.GetBatchSellSum());
                            this.GridSellMdcColumnOrder();
                            break;

                        case "inStoragePage":
                            // In-storage records are fetched by bar code alone, without the date.
                            this.dgveInStorage.DataSource = this.storageManageFCD.GetInStorageByBarCode(str);
                            this.lblInStorageMsg.Text = string.Format("入库记录：{0} 条     入库总量：{1}", this.dgveInStorage.RowCount, this.GetBatchdInStorageSum());
                            this.GridInStorageColumnOrder();
                            // The same star rule as the batch grid chooses between two sets of
                            // labels for the date and worker columns.
                            if (str.IndexOf('*') > 0)
                            {
                                this.dgveInStorage.Columns["InDate"].HeaderText = "拆零时间";
                                this.dgveInStorage.Columns["Worker"].HeaderText = "拆零人员";
                            }
                            else
                            {
                                this.dgveInStorage.Columns["InDate"].HeaderText = "计划时间";
                                this.dgveInStorage.Columns["Worker"].HeaderText = "采购人员";
                            }
                            break;

                        case "outStoragePage":
                            this.dgvOutStorage.DataSource = this.storageManageFCD.GetOutRetail(str, this.dtpInStorageDate.Value);
                            this.lblOutStorageMsg.Text = string.Format("出库记录：{0} 条     出库总量：{1}", this.dgvOutStorage.RowCount, this.GetBatchdOutStorageSum());
                            this.MdcOutStorageColumnOrder();
                            break;

                        case "checkStoragePage":
                            this.dgvCheckStorage.DataSource = this.storageManageFCD.GetCheckRetail(str, this.dtpInStorageDate.Value);
                            this.lblCheckStorageMsg.Text = string.Format("盘点记录：{0} 条     盈亏数量：{1}", this.dgvCheckStorage.RowCount, this.GetBatchdCheckStorageSum());
                            this.GridColumnOrder();
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same action-column dispatch as dgveStorageManage_CellClick, routed to DeleteChs, AddChs
        /// and EditChs.
        /// </summary>
        private void dgveStorageChsManage_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
                {
                    string name = this.dgveStorageChsManage.Columns[e.ColumnIndex].Name;
                    switch (name)
                    {
                        case "Delete":
                            this.DeleteChs();
                            break;

                        case "Add":
                            this.AddChs();
                            break;

                        case "Edit":
                            this.EditChs();
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Edits on a double-click on a data row, gated by mdcChsRoomPermission.Edit.
        /// </summary>
        private void dgveStorageChsManage_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.RowIndex > -1) && this.mdcChsRoomPermission.Edit)
                {
                    this.EditChs();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Mirrors tvwMedicine_AfterSelect for the second tree. It switches SelectRoomPermission to
        /// mdcChsRoomPermission before reloading through ShowSelectTypeChsData.
        /// </summary>
        private void tvwChsMedicine_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.txtChsCode.Text = "";
                this.tabChsMdc.SelectedIndex = 0;
                this.SelectRoomPermission = this.mdcChsRoomPermission;
                this.ShowSelectTypeChsData();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Mirrors dgveStorageManage_SelectionChanged, but keys the batch query on the ID cell
        /// instead of BarCode and fills dgvMdcChsBatch. It writes the same lblID, lblName,
        /// dtpInStorageDate and mnuScraps as the first grid, so whichever selection handler ran
        /// last decides their state.
        /// </summary>
        private void dgveStorageChsManage_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgveStorageChsManage.SelectedRows.Count > 0)
                {
                    string str = this.dgveStorageChsManage.SelectedRows[0].Cells["ID"].Value.ToString();
                    this.lblID.Text = str;
                    this.lblName.Text = "当前中药：" + this.dgveStorageChsManage.SelectedRows[0].Cells["Name"].Value.ToString();
                    this.dtpInStorageDate.Value = DateTime.Now;
                    this.dgvMdcChsBatch.DataSource = this.storageManageFCD.GetMdcChsBatch(str);
                    IEnumerator enumerator = ((IEnumerable)this.dgvMdcChsBatch.Rows).GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            DataGridViewImageCell cell;
                            DataGridViewRow current = (DataGridViewRow) enumerator.Current;
                            if (current.Cells["Count"].Value.ToString() != current.Cells["InCount"].Value.ToString())
                            {
                                cell = current.Cells["Delete"] as DataGridViewImageCell;
                                cell.Value = Resources.UnDelete;
                            }
                        }
                    }
                    finally
                    {
                        if (enumerator is IDisposable)
                        {
                            (enumerator as IDisposable).Dispose();
                        }
                    }
                    this.GridMdcChsBatchColumnOrder(false);
                    // The star test is applied to the ID here; a star at position 1 or later
                    // disables scraps.
                    if (str.IndexOf('*') > 0)
                    {
                        this.mnuScraps.Enabled = false;
                        this.dgvMdcChsBatch.Columns["InCount"].HeaderText = "拆零数量";
                    }
                    else
                    {
                        this.mnuScraps.Enabled = this.SelectRoomPermission.ScarpsMdc;
                        this.dgvMdcChsBatch.Columns["InCount"].HeaderText = "入库数量";
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Mirrors dgvMdcBatch_CellDoubleClick with the Chs views and editor. Equal Count and
        /// InCount opens MdcChsBatchEdit in InStorage mode, otherwise in Batch mode; an OK result
        /// refreshes through ShowData.
        /// </summary>
        private void dgvMdcChsBatch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (((e == null) || (e.RowIndex >= 0)) && this.mdcChsRoomPermission.Edit)
                {
                    MdcChsRoomView viewValue = Tool.ToModelValue(this.dgveStorageChsManage, new MdcChsRoomView()) as MdcChsRoomView;
                    MdcChsBatchView view2 = Tool.ToModelValue(this.dgvMdcChsBatch, new MdcChsBatchView()) as MdcChsBatchView;
                    MdcChsBatchEdit edit = null;
                    if (view2.Count == view2.InCount)
                    {
                        edit = new MdcChsBatchEdit(viewValue, view2, MdcChsBatchEdit.EditType.InStorage, this.SelectRoomPermission);
                    }
                    else
                    {
                        edit = new MdcChsBatchEdit(viewValue, view2, MdcChsBatchEdit.EditType.Batch, this.SelectRoomPermission);
                    }
                    if (edit.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowData(edit.CurMdcChsBatchView);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Mirrors tabMdc_SelectedIndexChanged for the second inventory, using the selected row's
        /// ID, the Chs queries and the 'Z' argument on the sell query.
        /// </summary>
        private void tabChsMdc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgveStorageChsManage.SelectedRows.Count > 0)
                {
                    DataGridViewRow row = this.dgveStorageChsManage.SelectedRows[0];
                    string str = row.Cells["ID"].Value.ToString();
                    string name = this.tabChsMdc.TabPages[this.tabChsMdc.SelectedIndex].Name;
                    switch (name)
                    {
                        case "storageChsMangePage":
                            this.dgveStorageChsManage_SelectionChanged(null, null);
                            break;

                        case "sellChsMedicinePage":
                            this.dgvSellChsMedicine.DataSource = this.storageManageFCD.GetRetailChs(str, this.dtpInStorageDate.Value, "Z");
                            this.lblSellChsMsg.Text = string.Format("出售记录：{0} 条     出售总量：{1}", this.dgvSellChsMedicine.RowCount, this.GetBatchChsSellSum());
                            this.GridSellChsMdcColumnOrder();
                            break;

                        case "inChsStoragePage":
                            this.dgveInChsStorage.DataSource = this.storageManageFCD.GetInChsStorageByChsMdcID(str);
                            this.lblInChsStorageMsg.Text = string.Format("入库记录：{0} 条     入库总量：{1}", this.dgveInChsStorage.RowCount, this.GetBatchdInChsStorageSum());
                            this.GridInChsStorageColumnOrder();
                            if (str.IndexOf('*') > 0)
                            {
                                this.dgveInChsStorage.Columns["InDate"].HeaderText = "拆零时间";
                                this.dgveInChsStorage.Columns["Worker"].HeaderText = "拆零人员";
                            }
                            else
                            {
                                this.dgveInChsStorage.Columns["InDate"].HeaderText = "计划时间";
                                this.dgveInChsStorage.Columns["Worker"].HeaderText = "采购人员";
                            }
                            break;

                        case "outChsStoragePage":
                            this.dgvOutChsStorage.DataSource = this.storageManageFCD.GetOutRetailChs(str, this.dtpInStorageDate.Value);
                            this.lblOutChsStorageMsg.Text = string.Format("出库记录：{0} 条     出库总量：{1}", this.dgvOutChsStorage.RowCount, this.GetBatchdOutChsStorageSum());
                            this.MdcChsOutStorageColumnOrder();
                            break;

                        case "checkChsStoragePage":
                            this.dgvCheckChsStorage.DataSource = this.storageManageFCD.GetCheckRetailChs(str, this.dtpInStorageDate.Value);
                            this.lblCheckChsStorageMsg.Text = string.Format("盘点记录：{0} 条     盈亏总数：{1}", this.dgvCheckChsStorage.RowCount, this.GetBatchdCheckChsStorageSum());
                            this.GridChsColumnOrder();
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds and shows the context menu on a right press over the storage grid, but only when
        /// a storage row is selected. mnuChangeBarCode is made visible and starts disabled. With no
        /// selected batch row, the four batch items are disabled. With one, tracing is enabled,
        /// sell price needs both ViewOutPrice and Edit, and check needs Check; scraps and
        /// change-barcode depend on the star test and permissions.
        /// </summary>
        private void dgveStorageManage_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.mnuChangeBarCode.Visible = true;
                    this.mnuChangeBarCode.Enabled = false;
                    if (this.dgveStorageManage.SelectedRows.Count >= 1)
                    {
                        if (this.dgvMdcBatch.SelectedRows.Count == 0)
                        {
                            this.mnuCurTrackBatch.Enabled = this.mnuSellPrice.Enabled = this.mnuScraps.Enabled = this.mnuCheckStorage.Enabled = false;
                        }
                        else
                        {
                            this.mnuCurTrackBatch.Enabled = true;
                            // The & operator evaluates both flags and gives the same result as &&
                            // for these bools.
                            this.mnuSellPrice.Enabled = this.SelectRoomPermission.ViewOutPrice & this.SelectRoomPermission.Edit;
                            this.mnuCheckStorage.Enabled = this.SelectRoomPermission.Check;
                            string str = this.dgveStorageManage.SelectedRows[0].Cells["BarCode"].Value.ToString();
                            if (str.IndexOf('*') > 0)
                            {
                                this.mnuScraps.Enabled = false;
                                this.mnuChangeBarCode.Enabled = false;
                            }
                            else
                            {
                                this.mnuScraps.Enabled = this.SelectRoomPermission.ScarpsMdc;
                                this.mnuChangeBarCode.Enabled = this.SelectRoomPermission.Edit;
                            }
                        }
                        // Control.MousePosition is in screen coordinates; PointToClient converts
                        // it to this form's client coordinates, which matches the form passed as
                        // the menu's owner.
                        this.cmsStorageMng.Show(this, this.PointToClient(Control.MousePosition));
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Routes Add by the outer tab name, as the Insert key does; unlike the neighbouring menu
        /// handlers, it does not catch exceptions.
        /// </summary>
        private void mnuItemAdd_Click(object sender, EventArgs e)
        {
            if (this.tbcMedicine.SelectedTab.Name != "tabMdcPage")
            {
                this.AddChs();
            }
            else
            {
                this.Add();
            }
        }

        private void mnuItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tbcMedicine.SelectedTab.Name != "tabMdcPage")
                {
                    this.EditChs();
                }
                else
                {
                    this.Edit();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Routes Delete to DeleteChs or Delete by the outer tab name.
        /// </summary>
        private void mnuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tbcMedicine.SelectedTab.Name != "tabMdcPage")
                {
                    this.DeleteChs();
                }
                else
                {
                    this.Delete();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Refreshes by re-running the current tree's AfterSelect handler with null arguments. That
        /// handler clears the search text, returns the detail tabs to the first page and reloads
        /// the selected node.
        /// </summary>
        private void mnuItemRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tbcMedicine.SelectedTab.Name != "tabMdcPage")
                {
                    this.tvwChsMedicine_AfterSelect(null, null);
                }
                else
                {
                    this.tvwMedicine_AfterSelect(null, null);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// On first display, selects the first child of the first root node in each tree whose tab
        /// page is present in tbcMedicine; setting SelectedNode raises AfterSelect, which loads
        /// that tree's grid. If a tree has no root nodes, Nodes[0] throws and the message box shows
        /// the error. If the first root has no children, FirstNode is null and no node is selected.
        /// </summary>
        private void StorageManageFrm_Shown(object sender, EventArgs e)
        {
            try
            {
                if (this.tbcMedicine.TabPages.Contains(this.tabMdcPage))
                {
                    this.tvwMedicine.SelectedNode = this.tvwMedicine.Nodes[0].FirstNode;
                }
                if (this.tbcMedicine.TabPages.Contains(this.tabChsMdcPage))
                {
                    this.tvwChsMedicine.SelectedNode = this.tvwChsMedicine.Nodes[0].FirstNode;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
