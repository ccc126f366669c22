/*
 * Handles user events on a stock-receipt form that has a Western-medicine tab and a
 * Chinese-medicine tab. Nearly every handler branches on the selected tab's name and calls the
 * matching pair of helpers (Add/AddChs, Edit/EditChs, Delete/DeleteChs, ShowData/ShowChsData). The
 * current receipt is identified by txtId.Text, and reads and writes go through inStorageFCD. The
 * tree handlers reload the grids and set SelectStoragePermission, which the later permission
 * checks rely on. Long loops report progress through the callback c, and most handlers catch
 * exceptions and show them in a message box.
 */
using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Facade;
using System.Data;
using System.Drawing;
using CalmeVik.BRIMETEC.Windows.Find;

namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    public partial class InStorageFrm : Form
    {
        #region 中药入库、载入
        /// <summary>
        /// Merges planned Chinese-medicine rows into the current receipt. Each plan row becomes an
        /// InChsStorage stamped with this receipt's ID and a location looked up by medicine ID. A
        /// row whose name already exists on the receipt is updated in place. Otherwise it is
        /// inserted, unless IsPlanInChsStore reports that medicine and in-date as already stocked.
        /// Running the load twice therefore updates existing rows rather than duplicating them.
        /// </summary>
        private void LoadInChsPlan()
        {
            // The selected supplier's code is kept in the combo's Tag. It is read once here and
            // compared against every plan row.
            string CheckSupplyFactory = cboSupplyFactory.Tag as string;
            DataTable dt = inStorageFCD.GetInterChsPlan();

            InChsStorage inChsStorage;
            foreach (DataRow dr in dt.Rows)
            {
                inChsStorage = inStorageFCD.ToInChsStorage(dr);
                // Every loaded row is tied to the receipt that is currently open, so the existence
                // check below is scoped to this receipt.
                inChsStorage.InStorageID = txtId.Text;
                inChsStorage.Location = inStorageFCD.GetLocationChs(inChsStorage.ChsMdcID);
                
                // The supplier filter applies only when a supplier is selected. With no selection,
                // rows from every supplier are taken.
                if (cboSupplyFactory.SelectedItem != null && !CheckSupplyFactory.Equals(inChsStorage.SupplyFactoryCode))
                { continue; }

                // Matches on medicine ID, name and receipt ID together, so the same medicine on
                // another receipt does not count as existing.
                if (inStorageFCD.IsInChsStorageExistName(inChsStorage.ChsMdcID, inChsStorage.Name, txtId.Text))
                    inStorageFCD.UpdateInChsStorage(inChsStorage);
                else {
                    // Rows that are not on the receipt yet are inserted only when the
                    // plan-in-store check for this medicine ID and InDate fails.
                    if (!inStorageFCD.IsPlanInChsStore(inChsStorage.ChsMdcID, inChsStorage.InDate))
                        inStorageFCD.InsertInChsStorage(inChsStorage);
                }

                // Progress is the integer percentage index*100/count. For 4 rows this sends 0, 25,
                // 50 and 75, and the final 100 comes after the loop. Skipped rows still report
                // progress because the filter's continue comes before this line.
                if (c != null) c(dt.Rows.IndexOf(dr) * 100 / dt.Rows.Count);
            }
            if (c != null) c(100);
            MessageBox.Show("载入数据完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Rebuilds the Chinese grid from the database. The handler reads the tree's
            // SelectedNode, not its arguments, so passing nulls is enough.
            tvwChsMedicine_AfterSelect(null, null);
        }
        #endregion

        /// <summary>
        /// Form-level shortcuts that work whichever control has focus. Insert adds a row and Home
        /// edits one on the active tab, and End posts the receipt. Returning true consumes the key
        /// so the focused control never sees it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Insert:
                        if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                            Add();
                        else AddChs();
                        return true;
                    // Delete is not consumed. It goes on to base processing, which lets the grid
                    // KeyDown handlers below run their own deletes.
                    case Keys.Delete:
                        break;
                    case Keys.Home: //Home
                        if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                            Edit();
                        else EditChs();
                        return true;
                    // End runs the posting handler only in in-storage mode, but it returns true
                    // either way, so the key is swallowed in the other modes too.
                    case Keys.End: //END
                        if (rdoInStorage.Checked) {
                            mnuItemInStorage_Click(null, null);
                        }
                        return true;
                }
                // Keys that are not handled above, and any exception thrown while handling one,
                // fall back to the default processing.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch { return base.ProcessCmdKey(ref msg, keyData); }
        }
        #region 药品树置节点
        /// <summary>
        /// 药品字典树置节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwMedicine_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Loads the Western grid for the selected tree node and resets the lookup state. Both
            // code boxes are cleared and the mode is set back to in-storage. The permission set is
            // switched to the Western one before the grid is filled.
            try
            {
                txtBarCode.Text = "";
                txtChsCode.Text = "";
                rdoInStorage.Checked = true;
                if (tvwMedicine.SelectedNode != null)
                {
                    DataTable dt = new DataTable();
                    //判断权限
                    SelectStoragePermission = inStoragePermission;
                    // A node without a Tag lists every row on the receipt. This branch returns
                    // before CheckRolePermission runs.
                    if (tvwMedicine.SelectedNode.Tag == null)
                    {
                        dt = inStorageFCD.GetInStorage(txtId.Text);
                        lblMsg.Text = string.Format("{0}:{1}条记录", tvwMedicine.SelectedNode.Text, dt.Rows.Count);
                        //判断显示正确
                        ShowData(dt);
                        ComputeMdc();
                        return;
                    }
                    //判断权限
                    CheckRolePermission();

                    // A tagged node supplies its Tag as a string category key, which filters the
                    // rows of this receipt. Totals are recomputed after the grid is filled.
                    dt = inStorageFCD.GetInStorage((tvwMedicine.SelectedNode.Tag) as string, txtId.Text);
                    lblMsg.Text = string.Format("{0}:{1}条记录", tvwMedicine.SelectedNode.Text, dt.Rows.Count);
                    //判断显示正确
                    ShowData(dt);
                    ComputeMdc();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 药品list
        /// <summary>
        /// A double-click on a data row opens the editor only with Edit permission. Header clicks
        /// carry RowIndex -1 and are ignored.
        /// </summary>
        private void dgveInStorage_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                    if(inStoragePermission.Edit)
                    Edit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Grid cells that act as buttons: the column name picks Delete, Add or Edit. Clicks on any
        /// other column, and on header cells with a negative index, do nothing.
        /// </summary>
        private void dgveInStorage_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 & e.ColumnIndex >= 0)
                {
                    string colName = dgveInStorage.Columns[e.ColumnIndex].Name;
                    switch (colName)
                    {
                        case "Delete":
                            Delete();
                            break;
                        case "Add":
                            Add();
                            break;
                        case "Edit":
                            Edit();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
    }
        #endregion

        #region 载入计划数据
        /// <summary>
        /// 载入计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadInPlan_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation first, because loading a plan overwrites matching rows on
                // the current receipt.
                if (MessageBox.Show("如果载入计划，当前的记录将更新。\n是否确定载入计划？", "提示：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return;
                // Dispatches on the tab: LoadInPlan for Western medicine, LoadInChsPlan for
                // Chinese medicine.
                switch (tbcMedicine.SelectedTab.Name)
                {
                    case "tabMdcPage":
                        LoadInPlan();
                        break;
                    case "tabChsMdcPage":
                        LoadInChsPlan();
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure, Completing is called with 100 before the error is shown, the same
                // final value the loaders send when they finish.
                Completing(100);
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        private void InStorageFrm_Load(object sender, EventArgs e)
        {
            
        }

        #region 入库
        /// <summary>
        /// Posts the open receipt. A supplier must be selected and the receipt must not be empty.
        /// After a confirmation naming the selected tree node, the tab's posting routine runs. The
        /// receipt's state is then updated once no unposted rows remain, and the grid is refreshed.
        /// </summary>
        private void btnInStorage_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears earlier error-provider marks so a stale supplier warning does not linger
                // after a supplier is chosen.
                error.Clear();
                //判断入库厂商
                if (cboSupplyFactory.SelectedItem == null)
                {
                    error.SetError(cboSupplyFactory, "未选择供应厂商！");
                    return;
                }
                switch (tbcMedicine.SelectedTab.Name)
                {
                    case "tabMdcPage":
                        // An empty grid may only reflect the tree filter, so the database is
                        // checked by receipt ID before the receipt is rejected as empty.
                        if (dgveInStorage.RowCount < 1)
                        {
                            if (inStorageFCD.GetInStorageByID(txtId.Text).Rows.Count < 1)
                            {
                                MessageBox.Show("没有入库的药品记录，空单不能入库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        break;
                    case "tabChsMdcPage":
                        if (dgveInChsStorage.RowCount < 1)
                        {
                            if (inStorageFCD.GetInChsStorageByID(txtId.Text).Rows.Count < 1)
                            {
                                MessageBox.Show("没有入库的中药记录，空单不能入库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        break;
                }
                switch (tbcMedicine.SelectedTab.Name)
                {
                    case "tabMdcPage":
                        // Uses the selected tree node's text in the prompt, which assumes a node
                        // is selected.
                        if (MessageBox.Show(string.Format("是否确定[{0}]入库？", tvwMedicine.SelectedNode.Text), "提示：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                            return;
                        InStorage();
                        // GetInStorage by receipt ID is the same query the root tree node shows.
                        // Zero rows after posting means nothing on this receipt is left pending,
                        // and only then is the receipt's state updated.
                        if (inStorageFCD.GetInStorage(txtId.Text).Rows.Count < 1)
                        {
                            inStorageFCD.UpdateMdcInState(txtId.Text);
                        }
                        tvwMedicine_AfterSelect(null, null);
                        break;
                    case "tabChsMdcPage":
                        if (MessageBox.Show(string.Format("是否确定[{0}]入库？", tvwChsMedicine.SelectedNode.Text), "提示：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                            return;
                        InChsStorage();
                        // A Chinese receipt is marked posted in its own voucher table, under the
                        // same condition as the Western tab.
                        if (inStorageFCD.GetInChsStorage(txtId.Text).Rows.Count < 1)
                        {
                            inStorageFCD.UpdateMdcChsInState(txtId.Text);
                        }
                        tvwChsMedicine_AfterSelect(null, null);
                        break;
                }
                // Both tabs finish by running the same handler as the last-record button.
                btnLast_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 审核数据
        /// <summary>
        /// Validates the active grid by colouring rows. A row turns red when its key is empty
        /// (BarCode for Western, ChsMdcID for Chinese), or when Count or Price is empty or "0".
        /// Rows that pass every test turn white. Only the exact texts "" and "0" count as missing,
        /// so "0.0" passes.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                //表格颜色
                this.Cursor = Cursors.WaitCursor;
                // The initial value is replaced right away by the active tab's rows.
                DataGridViewRowCollection dgvRows = dgveInStorage.Rows;
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    dgvRows = dgveInStorage.Rows;
                else dgvRows = dgveInChsStorage.Rows;
                foreach (DataGridViewRow dgvRow in dgvRows)
                {
                    // Reports progress per row as index*100/count. For 10 rows it reaches 90 in
                    // the loop, and the 100 after the loop closes it.
                    if (c != null) c(dgvRows.IndexOf(dgvRow) * 100 / dgvRows.Count);
                    if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    {
                        if (dgvRow.Cells["BarCode"].Value.ToString() == "")
                        {
                            dgvRow.DefaultCellStyle.BackColor = Color.Red;
                            // The first failed test stops the row's checks with continue, so a red
                            // row is never reset to white in the same pass.
                            continue;
                        }
                    }
                    else
                    {
                        if (dgvRow.Cells["ChsMdcID"].Value.ToString() == "")
                        {
                            dgvRow.DefaultCellStyle.BackColor = Color.Red;
                            continue;
                        }
                    }
                    if (dgvRow.Cells["Count"].Value.ToString() == "" | dgvRow.Cells["Count"].Value.ToString() == "0")
                    { dgvRow.DefaultCellStyle.BackColor = Color.Red; continue; }
                    if ((dgvRow.Cells["Price"].Value.ToString() == "" | dgvRow.Cells["Price"].Value.ToString() == "0"))
                    { dgvRow.DefaultCellStyle.BackColor = Color.Red; continue; }
                    else dgvRow.DefaultCellStyle.BackColor = Color.White;

                }
                if (c != null) c(100);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is restored in the catch as well, otherwise a failure would leave the
                // wait cursor showing.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }
        #endregion

        #region 中药list
        /// <summary>
        /// Chinese-grid counterpart of the Western cell-click handler, with the same column names
        /// and dispatch to the Chs helpers.
        /// </summary>
        private void dgveInChsStorage_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 & e.ColumnIndex >= 0)
                {
                    string colName = dgveInChsStorage.Columns[e.ColumnIndex].Name;
                    switch (colName)
                    {
                        case "Delete":
                            DeleteChs();
                            break;
                        case "Add":
                            AddChs();
                                break;
                            case "Edit":
                                EditChs();
                                break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// A double-click edits a Chinese row only when the Chinese permission set allows editing.
        /// </summary>
        private void dgveInChsStorage_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                    if (inChsStoragePermission.Edit)
                    EditChs();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 中药字典树
        /// <summary>
        /// Chinese-tree counterpart of tvwMedicine_AfterSelect. It clears the code boxes, resets to
        /// in-storage mode and switches to the Chinese permission set. It then shows either the
        /// whole receipt (node without a Tag) or one category.
        /// </summary>
        private void tvwChsMedicine_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                txtBarCode.Text = "";
                txtChsCode.Text = "";
                rdoInStorage.Checked = true;
                if (tvwChsMedicine.SelectedNode != null)
                {
                    DataTable dt = new DataTable();
                    //判断权限
                    SelectStoragePermission = inChsStoragePermission;
                    // The untagged node lists all Chinese rows of the receipt and returns before
                    // the role permission check.
                    if (tvwChsMedicine.SelectedNode.Tag == null)
                    {
                        dt = inStorageFCD.GetInChsStorage(txtId.Text);
                        lblMsg.Text = string.Format("{0}:{1}条记录", tvwChsMedicine.SelectedNode.Text, dt.Rows.Count);
                        //判断显示正确
                        ShowChsData(dt);
                        ComputeMdcChs();
                        return;
                    }                   
                    //判断权限
                    CheckRolePermission();

                    // The tagged node's Tag string filters the Chinese rows. Chinese totals are
                    // recomputed afterwards.
                    dt = inStorageFCD.GetInChsStorage((tvwChsMedicine.SelectedNode.Tag) as string, txtId.Text);
                    lblMsg.Text = string.Format("{0}:{1}条记录", tvwChsMedicine.SelectedNode.Text, dt.Rows.Count);
                    //判断显示正确
                    ShowChsData(dt);
                    ComputeMdcChs();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 菜单事件
        /// <summary>
        /// A right-click opens the context menu only in in-storage mode. The mouse's screen
        /// position is converted to form-client coordinates because the menu is shown relative to
        /// this form.
        /// </summary>
        private void dgveInStorage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right & rdoInStorage.Checked)
            {
                cmsInStorage.Show(this, PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// The only menu handler without its own try/catch, so an exception from Add or AddChs is
        /// not caught here.
        /// </summary>
        private void mnuItemAdd_Click(object sender, EventArgs e)
        {
            if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                Add();
            else AddChs();
        }
        private void mnuItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    Edit();
                else EditChs();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void mnuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                  if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                      Delete();
                  else DeleteChs();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
        /// <summary>
        /// Menu route to posting. btnInStorage_Click already catches its own exceptions, so this
        /// outer catch rarely fires.
        /// </summary>
        private void mnuItemInStorage_Click(object sender, EventArgs e)
        {
            try
            {
                btnInStorage_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Refresh behaves differently once the receipt is posted (IsInStoraged). It then shows the
        /// receipt's vouchers through ShowDataPage, whichever tab is active. Otherwise it reloads
        /// the active tab's tree selection.
        /// </summary>
        private void mnuItemRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsInStoraged)
                {
                    DataTable dt = inStorageFCD.GetMdcInVouchers(txtId.Text);
                    ShowDataPage(dt);
                }
                else
                {
                    if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                        tvwMedicine_AfterSelect(null, null);
                    else
                        tvwChsMedicine_AfterSelect(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Chinese-grid counterpart of the Western right-click menu, with the same in-storage-only
        /// rule.
        /// </summary>
        private void dgveInChsStorage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right & rdoInStorage.Checked)
            {
                cmsInStorage.Show(this, PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// On first display, each tab that is present gets its tree's first child of the first root
        /// selected, which fires AfterSelect and fills the grid. The Chinese tree is set first, so
        /// when both tabs exist the Western permission set is the one left active. An empty tree
        /// throws, and the error dialog is shown.
        /// </summary>
        private void InStorageFrm_Shown(object sender, EventArgs e)
        {
            try
            {
                if (tbcMedicine.TabPages.Contains(this.tabChsMdcPage))
                {
                    tvwChsMedicine.SelectedNode = tvwChsMedicine.Nodes[0].FirstNode;
                }

                if (tbcMedicine.TabPages.Contains(this.tabMdcPage))
                {
                    tvwMedicine.SelectedNode = tvwMedicine.Nodes[0].FirstNode;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 切换页
        /// <summary>
        /// Resets the lookup state when the tab changes. The code box, message and new-database
        /// checkbox are cleared. The code label, permission set and column order are set for the
        /// new tab, and its grid and supplier list are reloaded. The page count is recomputed last.
        /// </summary>
        private void tbcMedicine_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtChsCode.Text = "";
                lblMsg.Text = "";
                // The checkbox is cleared here before the branches read it, so each switch starts
                // from the tree view rather than a code lookup.
                chkNewDataBase.Checked = false;
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    lblBarCode.Text = "条形码";
                    SelectStoragePermission = inStoragePermission;
                    CheckRolePermission();
                    if (!chkNewDataBase.Checked)
                    {
                        GridColumnOrder(false);
                        tvwMedicine_AfterSelect(null, null);
                    }
                    else
                    {
                        ShowData(inStorageFCD.GetMdcInStorageByBarCode("******"));
                    }
                    MdcSupplyFactory();
                }
                else
                {
                    lblBarCode.Text = "中药ID";
                    SelectStoragePermission = inChsStoragePermission;
                    CheckRolePermission();
                    if (!chkNewDataBase.Checked)
                    {
                        GridChsColumnOrder(false);
                        tvwChsMedicine_AfterSelect(null, null);
                    }
                    else
                    {
                        ShowChsData(inStorageFCD.GetMdcChsInStorageByID("******"));
                    }
                    MdcChsSupplyFactory();
                }
                chkNewDataBase.Checked = false;
                ShowTotalPages();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 导出excel
        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the active grid to Excel. The file name ends in a two-digit-year, month,
                // day stamp taken from the current date.
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    dgveInStorage.ToExcel("药品入库记录" + System.DateTime.Now.ToString("yyMMdd"), this);
                else
                    dgveInChsStorage.ToExcel("中药入库记录" + System.DateTime.Now.ToString("yyMMdd"), this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region dgveInStorage_KeyDown
        /// <summary>
        /// Deletes the selected Western row with the Delete key. This only works because
        /// ProcessCmdKey passes Delete through instead of consuming it.
        /// </summary>
        private void dgveInStorage_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Delete)
                {
                    Delete();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region dgveInChsStorage_KeyDown
        /// <summary>
        /// Chinese-grid counterpart of the Delete key handler, calling DeleteChs.
        /// </summary>
        private void dgveInChsStorage_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Delete)
                {
                    DeleteChs();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 过磅条码
        /// <summary>
        /// On Enter, looks up the trimmed code in the box and fills the active grid. The source
        /// depends on the mode radio: rows on this receipt, existing stock, or the dictionary. The
        /// box is recorded as facouCtrl. When rows come back and Edit is allowed, the editor opens,
        /// and the box is cleared for the next scan.
        /// </summary>
        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    lblSum.Visible = false;
                    facouCtrl = txtBarCode;
                    string barCode = txtBarCode.Text.Trim();
                    DataTable dt = new DataTable();
                    // rows stays 0 when the box is empty, so an empty Enter never opens the
                    // editor.
                    int rows = 0;
                    if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    {
                        if (barCode != "")
                        {
                            // The three radios are checked with separate ifs. If none is checked,
                            // dt stays the empty table created above and zero records are
                            // reported.
                            if (rdoInStorage.Checked)
                                dt = inStorageFCD.GetInStorageByBarCode(barCode, txtId.Text);
                            if (rdoAppendInStorage.Checked)
                                dt = inStorageFCD.GetMdcInStorageByBarCode(barCode);
                            if (rdoDictionary.Checked)
                                dt = inStorageFCD.GetDictionaryMdcByBarCode(barCode);
                            lblMsg.Text = string.Format("找到:{0}条记录", dt.Rows.Count);
                            rows = dt.Rows.Count;
                            ShowData(dt);
                        }
                        if (inStoragePermission.Edit & rows > 0)
                            Edit();
                    }
                    else
                    {
                        if (barCode != "")
                        {
                            // On the Chinese tab only two sources exist: the in-storage mode looks
                            // up by ID without the receipt ID, and every other mode searches
                            // existing stock.
                            if (rdoInStorage.Checked)
                                dt = inStorageFCD.GetInChsStoragById(barCode);
                            else
                                dt = inStorageFCD.GetMdcChsInStorageByID(barCode);
                            lblMsg.Text = string.Format("找到:{0}条记录", dt.Rows.Count);
                            rows = dt.Rows.Count;
                            ShowChsData(dt);
                        }
                        if (inChsStoragePermission.Edit & rows > 0)
                            EditChs();
                    }
                    // Cleared after each Enter, including failed lookups, so the next scan starts
                    // from an empty box.
                    txtBarCode.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the modal search dialog. The bool argument is true on the Western tab and false on
        /// the Chinese tab. Its Completed event is wired to Completing, and each click builds a new
        /// dialog.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                FindInStorageFrm dlgFind;
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    dlgFind = new FindInStorageFrm(true,new MdcRoomPermission(true));
                    dlgFind.Completed += new FindInStorageFrm.CompleteHandler(Completing);
                    dlgFind.ShowDialog();
                }
                else
                {
                    dlgFind = new FindInStorageFrm(false,new MdcRoomPermission(true));
                    dlgFind.Completed += new FindInStorageFrm.CompleteHandler(Completing);
                    dlgFind.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Menu route to the search dialog through the button handler.
        /// </summary>
        private void mnuFind_Click(object sender, EventArgs e)
        {
            try
            {
                btnFind_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 过磅中药编码
        /// <summary>
        /// On Enter, looks up the code as typed, without trimming, in the active tab's
        /// mode-selected source. An empty box in in-storage mode reloads the tree selection. In the
        /// other modes it shows the result of a lookup on a fixed code. Unlike the barcode box,
        /// this box is not cleared afterwards.
        /// </summary>
        private void txtChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    lblSum.Visible = false;
                    facouCtrl = txtChsCode;
                    string chsCode = txtChsCode.Text;
                    DataTable dt = new DataTable();
                    if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    {
                        if (!chsCode.Equals(""))
                        {
                            if (rdoInStorage.Checked)
                                dt = inStorageFCD.GetInStorageByChsCode(chsCode, txtId.Text);
                            if (rdoAppendInStorage.Checked)
                                dt = inStorageFCD.GetMdcInStorageByChsCode(chsCode);
                            if (rdoDictionary.Checked)
                                dt = inStorageFCD.GetDictionaryMdcByChsCode(chsCode);
                            lblMsg.Text = string.Format("找到:{0}条记录", dt.Rows.Count);
                            ShowData(dt);
                        }
                        else
                        {
                            if (rdoInStorage.Checked)
                                tvwMedicine_AfterSelect(null, null);
                            else
                                ShowData(inStorageFCD.GetInStorageByBarCode("******", "***"));
                        }
                    }
                    else
                    {
                        if (!chsCode.Equals(""))
                        {
                            if (rdoInStorage.Checked)
                                dt = inStorageFCD.GetInChsStorageByChsCode(chsCode, txtId.Text);
                            if (rdoAppendInStorage.Checked)
                                dt = inStorageFCD.GetMdcChsInStorageByChsCode(chsCode);
                            if (rdoDictionary.Checked)
                                dt = inStorageFCD.GetDictionaryMdcChsByChsCode(chsCode);
                            lblMsg.Text = string.Format("找到:{0}条记录", dt.Rows.Count);
                            ShowChsData(dt);
                        }
                        else
                        {
                            if (rdoInStorage.Checked)
                                tvwChsMedicine_AfterSelect(null, null);
                            else
                                ShowChsData(inStorageFCD.GetInChsStoragById("******"));
                        }
                    }
                    // Opens an editor based on the grid's result. With a selected row and exactly
                    // one row, that row is edited. With no selected row, a new row is added. With
                    // a selection among several rows, nothing opens. This runs even when the box
                    // was empty.
                    if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    {
                        if (dgveInStorage.SelectedRows.Count > 0)
                        {
                            if (dgveInStorage.RowCount == 1)
                                Edit();
                        }
                        else Add();
                    }
                    else
                    {
                        if (dgveInChsStorage.SelectedRows.Count > 0) 
                        {
                            if (dgveInChsStorage.RowCount == 1)
                                EditChs();
                        }
                        else AddChs();
                    }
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
