/*
 * Event handlers for a stock management form with two top-level tabs: one for regular medicine
 * (tabMdcPage) and one for Chinese medicine (tabChsMdcPage). Switching tabs sets the shared
 * SelectRoomPermission field, which the right-click menu handlers later read to enable or disable
 * items. The export path builds a SQL WHERE fragment from three inputs: the scrap checkbox state,
 * the cboView filter text and the Tag of the selected tree node. It passes that fragment to
 * storageManageFCD, while the other sub-tabs export their grids directly. Most handlers catch any
 * exception and show its message in an error box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using CalmeVik.BRIMETEC.Windows.Report;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.OutStorage;
using CalmeVik.BRIMETEC.Windows.CheckStorage;
using CalmeVik.BRIMETEC.Windows.Find;
using CalmeVik.BRIMETEC.Windows.Login;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    public partial class StorageManageFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Makes the form follow the active top-level tab: the barcode prompt text, the permission
        /// set, the combo boxes and the tree-driven grid contents. The Chinese branch also calls
        /// GridSMChsColumnOrder(false), which the regular branch does not.
        /// </summary>
        private void tbcMedicine_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears any leftover status message from the previously active tab before the new
                // tab's state is loaded.
                lblMsg.Text = "";
                if (tbcMedicine.SelectedTab.Name == "tabChsMdcPage") //中药
                {
                    lblChsID.Text = "输入ID：";
                    txtBarCode.Text = "";
                    // SelectRoomPermission is assigned before CheckRolePermission and the tree
                    // handler run, so anything they read from it already matches the newly
                    // selected tab.
                    SelectRoomPermission = mdcChsRoomPermission;
                    GridSMChsColumnOrder(false);
                    InitMdcChsCombox();
                    CheckRolePermission();
                    // Calls the tree's AfterSelect handler directly with null sender and args, so
                    // that handler must not depend on either argument.
                    tvwChsMedicine_AfterSelect(null, null);
                }
                else
                {
                    lblChsID.Text = "扫描条形码：";
                    txtBarCode.Text = "";
                    // The regular-medicine tab uses mdcRoomPermission; every later menu check
                    // reads it through SelectRoomPermission until the tab changes again.
                    SelectRoomPermission = mdcRoomPermission;
                    InitMdcCombox();
                    CheckRolePermission();
                    tvwMedicine_AfterSelect(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Right-click handler for the Chinese stock grid. It sets each context menu item from the
        /// selected stock row, the batch grid selection and SelectRoomPermission, then shows the
        /// menu at the cursor.
        /// </summary>
        private void dgveStorageChsManage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The change-barcode item is always hidden for this grid, whatever the
                    // selection.
                    mnuChangeBarCode.Visible = false;

                    // With no selected stock row the method returns before the menu is shown, so a
                    // right-click on an empty selection does nothing.
                    if (dgveStorageChsManage.SelectedRows.Count < 1) return;

                    // With no batch row selected in dgvMdcChsBatch, all four batch-related items
                    // are disabled together, but the menu is still shown.
                    if (dgvMdcChsBatch.SelectedRows.Count == 0)
                    {
                        mnuSellPrice.Enabled = mnuScraps.Enabled = mnuCurTrackBatch.Enabled = mnuCheckStorage.Enabled = false;
                    }
                    else
                    {
                        mnuCurTrackBatch.Enabled = true;

                        // Changing the sell price needs both the Edit and the ViewOutPrice rights;
                        // either one alone leaves the item disabled.
                        mnuSellPrice.Enabled = SelectRoomPermission.Edit && SelectRoomPermission.ViewOutPrice;

                        mnuCheckStorage.Enabled = SelectRoomPermission.Check;

                        string id = dgveStorageChsManage.SelectedRows[0].Cells["ID"].Value.ToString();
                        // An asterisk at any position after the first character disables
                        // scrapping. This matches the like '%*' test the export filter uses for
                        // scrapped rows. An ID whose only asterisk is its first character has
                        // IndexOf 0, so it falls through to the permission check.
                        if (id.IndexOf('*') > 0)
                        {
                            mnuScraps.Enabled = false;
                        }
                        else
                        {
                            mnuScraps.Enabled = SelectRoomPermission.ScarpsMdc;
                        }
                    }
                    // Control.MousePosition is in screen coordinates; PointToClient converts it to
                    // form coordinates because the menu is shown relative to this form.
                    cmsStorageMng.Show(this, this.PointToClient(System.Windows.Forms.Control.MousePosition));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Context menu entry that reuses the track-batch button handler; that handler has its own
        /// try/catch, so errors normally surface there.
        /// </summary>
        private void mnuItemTrackBatch_Click(object sender, EventArgs e)
        {
            try
            {
                btnTrackBatch_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Right-click handler for the regular in-storage grid. It hides the out-storage report
        /// item, shows the prescribe item, and shows the in-storage report item only if the room
        /// permission allows InStgReport.
        /// </summary>
        private void dgveInStorage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mnuOutStorageReport.Visible = false;
                mnuRegisterMdcBatchPrescribe.Visible = true;
                mnuInStorageReport.Visible = SelectRoomPermission.InStgReport;
                // The report item is enabled only when a row is selected, its InStorageID is
                // non-empty and its last character is not "0". For example, "R12" enables it,
                // while "R10" or "" disables it.
                if (dgveInStorage.SelectedRows.Count > 0)
                {
                    string id = dgveInStorage.SelectedRows[0].Cells["InStorageID"].Value.ToString();
                    if (id.Length > 0)
                    {
                        // Only the final character is examined; Substring(Length - 1, 1) is safe
                        // here because the empty case was excluded just above.
                        if (id.Substring(id.Length - 1, 1).Equals("0"))
                        {
                            mnuInStorageReport.Enabled = false;
                        }
                        else
                        {
                            mnuInStorageReport.Enabled = true;
                        }
                    }
                    else
                    {
                        mnuInStorageReport.Enabled = false;
                    }
                }
                else
                {
                    mnuInStorageReport.Enabled = false;
                }
                cmsInStorage.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// Same logic as the regular in-storage handler, except that the batch-prescribe item is
        /// hidden for the Chinese grid. Both handlers share cmsInStorage and its items.
        /// </summary>
        private void dgveInChsStorage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mnuOutStorageReport.Visible = false;
                mnuRegisterMdcBatchPrescribe.Visible = false;
                mnuInStorageReport.Visible = SelectRoomPermission.InStgReport;
                if (dgveInChsStorage.SelectedRows.Count > 0)
                {
                    string id = dgveInChsStorage.SelectedRows[0].Cells["InStorageID"].Value.ToString();
                    if (id.Length > 0)
                    {
                        if (id.Substring(id.Length - 1, 1).Equals("0"))
                        {
                            mnuInStorageReport.Enabled = false;
                        }
                        else
                        {
                            mnuInStorageReport.Enabled = true;
                        }
                    }
                    else
                    {
                        mnuInStorageReport.Enabled = false;
                    }
                }
                else
                {
                    mnuInStorageReport.Enabled = false;
                }
                cmsInStorage.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// 药品库存报表
        /// </summary>
        private void btnReport_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The wait cursor is reset on both the success and the error path. Without the
                // reset in the catch block, a failed report would leave the cursor busy.
                this.Cursor = Cursors.WaitCursor;
                // Only the regular tab's name is tested, so any other active tab produces the
                // Chinese-medicine room report. Both reports use A4 paper.
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    ReportTemplate.MdcRoomReport(BRIMETEC_PaperSize.A4);
                }
                else
                {
                    ReportTemplate.MdcChsRoomReport(BRIMETEC_PaperSize.A4);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the error is shown first and then Completing(100) is called.
                Completing(100);
            }
        }

        //药品库存数据
        private DataTable ToChsStorageManageExcel()
        {
            // Builds the WHERE fragment for the Chinese stock export. It starts from the scrap
            // checkbox, then appends conditions with "where" if the fragment is still empty or
            // "and" otherwise. For example, Unchecked, the UNSELL view and a node tagged T give "
            // where MdcChsRoom.ID not like '%*' and IsUnSell=1 and TypeCode='T' ", with the
            // original spacing.
            string strWhere = "";
            // Checked keeps only IDs ending in '*', Unchecked excludes them, and Indeterminate
            // applies no scrap condition, leaving the fragment empty.
            switch (chkScrapsMdc.CheckState)
            {
                case CheckState.Checked:
                    strWhere = " where MdcChsRoom.ID  like '%*'";
                    break;
                case CheckState.Unchecked:
                    strWhere = " where MdcChsRoom.ID not like '%*'";
                    break;
                case CheckState.Indeterminate:
                    strWhere = "";
                    break;
            }
            // Each view is tested in its own if, and this method handles only five of them: ALL,
            // UNSELL, NOPRICE, NOFRACTION and NOSTRAGE_ARRAGE. Any other cboView text leaves only
            // the scrap condition.
            if (cboView.Text == ALL)
            {
                // A null Tag means the root node is selected, so the ALL view adds no category
                // filter at all.
                if (tvwChsMedicine.SelectedNode.Tag == null)
                {
                    //说明当前项已经选择categoryMessage根节点。
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        // The node Tag is read with "as string", so a Tag of another type formats
                        // as an empty TypeCode.
                        strWhere = string.Format(" where  TypeCode='{0}' ", tvwChsMedicine.SelectedNode.Tag as string);
                    }
                    else
                    {
                        strWhere += string.Format(" and  TypeCode='{0}' ", tvwChsMedicine.SelectedNode.Tag as string);
                    }
                }
            }
            // The unsellable view keeps only rows with IsUnSell=1, narrowed to the selected
            // category when the node has a Tag.
            if (cboView.Text == UNSELL)
            {
                if (tvwChsMedicine.SelectedNode.Tag == null)
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = " where IsUnSell=1 ";
                    }
                    else
                    {
                        strWhere += " and IsUnSell=1 ";
                    }
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = string.Format("  where IsUnSell=1  and  TypeCode='{0}' ", tvwChsMedicine.SelectedNode.Tag as string);
                    }
                    else
                    {
                        strWhere += string.Format("  and IsUnSell=1  and  TypeCode='{0}' ", tvwChsMedicine.SelectedNode.Tag as string);
                    }
                }
            }
            // The no-price view keeps sellable rows whose OutPrice is zero.
            if (cboView.Text == NOPRICE)
            {
                if (tvwChsMedicine.SelectedNode.Tag == null)
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = " where OutPrice=0 and  IsUnSell=0 ";
                    }
                    else
                    {
                        strWhere += " and OutPrice=0 and  IsUnSell=0";
                    }
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = string.Format("  where OutPrice=0 and  IsUnSell=0 and  TypeCode='{0}' ", tvwChsMedicine.SelectedNode.Tag as string);
                    }
                    else
                    {
                        strWhere += string.Format("  and OutPrice=0 and  IsUnSell=0  and  TypeCode='{0}' ", tvwChsMedicine.SelectedNode.Tag as string);
                    }
                }
            }
            // The no-fraction view keeps sellable rows whose FractionBase is zero.
            if (cboView.Text == NOFRACTION)
            {
                if (tvwChsMedicine.SelectedNode.Tag == null)
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = " where FractionBase=0 and  IsUnSell=0 ";
                    }
                    else
                    {
                        strWhere += " and FractionBase=0 and  IsUnSell=0 ";
                    }
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = string.Format("  where FractionBase=0 and  IsUnSell=0  and  TypeCode='{0}' ", tvwChsMedicine.SelectedNode.Tag as string);
                    }
                    else
                    {
                        strWhere += string.Format("  and FractionBase=0  and  IsUnSell=0 and  TypeCode='{0}' ", tvwChsMedicine.SelectedNode.Tag as string);
                    }
                }
            }

            // A row matches when either stock limit is zero; the parentheses keep the or from
            // binding with the IsUnSell and TypeCode conditions that follow.
            if (cboView.Text == NOSTRAGE_ARRAGE)
            {
                if (tvwChsMedicine.SelectedNode.Tag == null)
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere += " where  (MinStorage=0 or MaxStorage=0)  and  IsUnSell=0 ";
                    }
                    else
                    {
                        strWhere += " and  (MinStorage=0 or MaxStorage=0) and  IsUnSell=0 ";
                    }
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = string.Format(" where  (MinStorage=0 or MaxStorage=0) and  IsUnSell=0 and  TypeCode='{0}' ", tvwChsMedicine.SelectedNode.Tag as string);
                    }

                    else
                    {
                        strWhere += string.Format(" and  (MinStorage=0 or MaxStorage=0) and  IsUnSell=0  and  TypeCode='{0}' ", tvwChsMedicine.SelectedNode.Tag as string);
                    }
                }
            }
            // The assembled fragment, possibly empty, is passed unchanged to the facade, which
            // returns the rows to export.
            return storageManageFCD.ToMdcChsRoomExcel(strWhere);
        }

        //药品库存数据
        private DataTable ToStorageManageExcel()
        {
            // Regular-medicine counterpart of the Chinese export filter. It builds the same kind
            // of WHERE fragment, and it also handles the two expiry views, EFFECTIVED and
            // EFFECTIVING.
            string strWhere = "";
            switch (chkScrapsMdc.CheckState)
            {
                case CheckState.Checked:
                    // For regular medicine the scrap marker is tested on MdcRoom.BarCode rather
                    // than on an ID column.
                    strWhere = " where MdcRoom.BarCode  like '%*' ";
                    break;
                case CheckState.Unchecked:
                    strWhere = " where MdcRoom.BarCode not like '%*' ";
                    break;
                case CheckState.Indeterminate:
                    strWhere = "";
                    break;

            }

            // Views are matched by comparing cboView.Text with the constants, so the filter
            // depends on the combo's displayed text.
            if (cboView.Text == ALL)
            {
                if (tvwMedicine.SelectedNode.Tag == null)
                {
                    //说明当前项已经选择categoryMessage根节点。
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = string.Format(" where  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                    else
                    {
                        strWhere += string.Format(" and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                }
            }
            if (cboView.Text == UNSELL)
            {
                // With the root node selected (null Tag), only the unsellable condition is added,
                // with no TypeCode.
                if (tvwMedicine.SelectedNode.Tag == null)
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = " where IsUnSell=1 ";
                    }
                    else
                    {
                        strWhere += " and IsUnSell=1 ";
                    }
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = string.Format("  where IsUnSell=1  and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                    else
                    {
                        strWhere += string.Format("  and IsUnSell=1  and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                }
            }
            if (cboView.Text == NOPRICE)
            {
                // The no-price condition is ANDed with IsUnSell=0, so unsellable items are left
                // out of this view.
                if (tvwMedicine.SelectedNode.Tag == null)
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = " where OutPrice=0 and  IsUnSell=0 ";
                    }
                    else
                    {
                        strWhere += " and OutPrice=0 and  IsUnSell=0";
                    }
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = string.Format("  where OutPrice=0 and  IsUnSell=0 and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                    else
                    {
                        strWhere += string.Format("  and OutPrice=0 and  IsUnSell=0  and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                }
            }
            if (cboView.Text == NOFRACTION)
            {
                if (tvwMedicine.SelectedNode.Tag == null)
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = " where FractionBase=0 and  IsUnSell=0 ";
                    }
                    else
                    {
                        strWhere += " and FractionBase=0 and  IsUnSell=0 ";
                    }
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = string.Format("  where FractionBase=0 and  IsUnSell=0  and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                    else
                    {
                        strWhere += string.Format("  and FractionBase=0  and  IsUnSell=0 and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                }
            }

            // Rows missing either the minimum or the maximum stock level are selected; the
            // condition is written with "+=" even when the fragment was empty, which gives the
            // same result as assignment there.
            if (cboView.Text == NOSTRAGE_ARRAGE)
            {
                if (tvwMedicine.SelectedNode.Tag == null)
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere += " where  (MinStorage=0 or MaxStorage=0)  and  IsUnSell=0 ";
                    }
                    else
                    {
                        strWhere += " and  (MinStorage=0 or MaxStorage=0) and  IsUnSell=0 ";
                    }
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = string.Format(" where  (MinStorage=0 or MaxStorage=0) and  IsUnSell=0 and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }

                    else
                    {
                        strWhere += string.Format(" and  (MinStorage=0 or MaxStorage=0) and  IsUnSell=0  and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                }
            }
            // The expired view keeps rows whose EffectiveDate is at or before the current moment
            // and excludes one fixed date literal. Unlike the other views, it adds no IsUnSell
            // condition.
            if (cboView.Text == EFFECTIVED)
            {
                if (tvwMedicine.SelectedNode.Tag == null)
                {
                    if (strWhere.Equals(""))
                    {
                        // The current time is inserted as text using DateTime.ToString(), so the
                        // literal follows the machine's culture format.
                        strWhere = " where EffectiveDate<='" + System.DateTime.Now.ToString() + "' and EffectiveDate<> '1753-01-01' ";
                    }
                    else
                    {
                        strWhere += " and EffectiveDate<='" + System.DateTime.Now.ToString() + "' and EffectiveDate<> '1753-01-01' ";
                    }
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        // The date text is concatenated into the format string before
                        // string.Format runs, so only {0} is replaced with the node Tag.
                        strWhere = string.Format(" where EffectiveDate<='" + System.DateTime.Now.ToString() + "' and EffectiveDate<> '1753-01-01'   and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                    else
                    {
                        strWhere += string.Format(" and EffectiveDate<='" + System.DateTime.Now.ToString() + "' and EffectiveDate<> '1753-01-01'   and  TypeCode='{0}' ", tvwMedicine.SelectedNode.Tag as string);
                    }
                }
            }
            // The soon-to-expire window runs from after midnight today up to the current moment
            // plus SysDispositionFCD.EffectiveDay days. For example, with EffectiveDay 30 at
            // 15:00, it spans today at 00:00 (exclusive) to 15:00 thirty days later (inclusive).
            if (cboView.Text == EFFECTIVING)
            {
                if (tvwMedicine.SelectedNode.Tag == null)
                {
                    if (strWhere.Equals(""))
                    {
                        // The lower bound uses Now.Date, which has no time part, while the upper
                        // bound uses Now with its time, so the window is not a whole number of
                        // days.
                        strWhere = " where  EffectiveDate>'" + System.DateTime.Now.Date.ToString() + "' and EffectiveDate<='" + System.DateTime.Now.AddDays(SysDispositionFCD.EffectiveDay).ToString() + "' and EffectiveDate<>'1753-01-01' and  IsUnSell=0 ";
                    }

                    else
                    {
                        strWhere = strWhere + " and  EffectiveDate>'" + System.DateTime.Now.Date.ToString() + "' and EffectiveDate<='" + System.DateTime.Now.AddDays(SysDispositionFCD.EffectiveDay).ToString() + "' and EffectiveDate<>'1753-01-01' and  IsUnSell=0 ";
                    }
                }
                else
                {
                    if (strWhere.Equals(""))
                    {
                        strWhere = string.Format(" where  EffectiveDate>'" + System.DateTime.Now.Date.ToString() + "' and EffectiveDate<='" + System.DateTime.Now.AddDays(SysDispositionFCD.EffectiveDay).ToString() + "' and EffectiveDate<>'1753-01-01'   and  TypeCode='{0}' and  IsUnSell=0 ", tvwMedicine.SelectedNode.Tag as string);
                    }
                    else
                    {
                        strWhere = strWhere + string.Format(" and  EffectiveDate>'" + System.DateTime.Now.Date.ToString() + "' and EffectiveDate<='" + System.DateTime.Now.AddDays(SysDispositionFCD.EffectiveDay).ToString() + "' and EffectiveDate<>'1753-01-01'   and  TypeCode='{0}' and  IsUnSell=0 ", tvwMedicine.SelectedNode.Tag as string);
                    }
                }
            }
            // The regular export queries the facade instead of reading the grid, so the file holds
            // every row matching the filter rather than only the visible grid rows.
            return storageManageFCD.ToMdcRoomExcel(strWhere);
        }

        /// <summary>
        /// EXCEL
        /// </summary>
        private void btnExcel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // pChnDesc is the file-name prefix. It starts as the tab's category word and is
                // replaced by the selected row's Name when one exists.
                string pChnDesc, getName;
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    pChnDesc = "药品";

                    // The sub-tab is matched by its control Name; a name not listed here matches
                    // no case and nothing is exported.
                    switch (tabMdc.SelectedTab.Name)
                    {
                        case "storageMangePage":
                            getName = "";
                            // IsSaveFile asks for the target path and returns it in getName; the
                            // default name is a label followed by a yyMMdd stamp.
                            if (dgveStorageManage.IsSaveFile(out getName, "药品管理记录" + DateTime.Now.ToString("yyMMdd")))
                            {
                                // The path is treated as CSV if ".csv" appears anywhere in it, not
                                // only at the end; any other path is written as Excel.
                                if (getName.IndexOf(".csv") > -1)
                                    dgveStorageManage.ToCSV(ToStorageManageExcel(), getName, this);
                                else
                                    dgveStorageManage.ToExcel(ToStorageManageExcel(), getName, this);
                            }
                            break;
                        case "sellMedicinePage":
                            // For the sales, in-storage, out-storage and check tabs, the grid is
                            // exported directly. The file name starts with the selected row's Name
                            // cell when it is non-null, otherwise with the category word.
                            if (dgvSellMedicine.SelectedRows.Count != 0)
                            {
                                if (dgvSellMedicine.SelectedRows[0].Cells["Name"].Value != null)
                                {
                                    pChnDesc = dgvSellMedicine.SelectedRows[0].Cells["Name"].Value.ToString();
                                }
                            }
                            // For example, a selected row named N gives "N销售记录" followed by the
                            // six-digit yyMMdd stamp; with no selection the name starts with "药品".
                            dgvSellMedicine.ToExcel(pChnDesc + "销售记录" + DateTime.Now.ToString("yyMMdd"), this);
                            break;
                        case "inStoragePage":
                            if (dgveInStorage.SelectedRows.Count != 0)
                            {
                                if (dgveInStorage.SelectedRows[0].Cells["Name"].Value != null)
                                {
                                    pChnDesc = dgveInStorage.SelectedRows[0].Cells["Name"].Value.ToString();
                                }
                            }
                            dgveInStorage.ToExcel(pChnDesc + "入库记录" + DateTime.Now.ToString("yyMMdd"), this);
                            break;
                        case "outStoragePage":
                            if (dgvOutStorage.SelectedRows.Count != 0)
                            {
                                if (dgvOutStorage.SelectedRows[0].Cells["Name"].Value != null)
                                {
                                    pChnDesc = dgvOutStorage.SelectedRows[0].Cells["Name"].Value.ToString();
                                }
                            }
                            dgvOutStorage.ToExcel(pChnDesc + "出库记录" + DateTime.Now.ToString("yyMMdd"), this);
                            break;
                        case "checkStoragePage":
                            if (dgvCheckStorage.SelectedRows.Count != 0)
                            {
                                if (dgvCheckStorage.SelectedRows[0].Cells["Name"].Value != null)
                                {
                                    pChnDesc = dgvCheckStorage.SelectedRows[0].Cells["Name"].Value.ToString();
                                }
                            }
                            dgvCheckStorage.ToExcel(pChnDesc + "盘点记录" + DateTime.Now.ToString("yyMMdd"), this);
                            break;
                    }
                }
                else
                {
                    // The Chinese tab mirrors the regular one, with "中药" as the fallback prefix
                    // and its own set of sub-tab names.
                    pChnDesc = "中药";
                    switch (tabChsMdc.SelectedTab.Name)
                    {
                        case "storageChsMangePage":
                            getName = "";
                            // The Chinese stock export also queries through the facade, using
                            // ToChsStorageManageExcel for the filter.
                            if (dgveStorageChsManage.IsSaveFile(out getName, "中药管理记录" + DateTime.Now.ToString("yyMMdd")))
                            {
                                if (getName.IndexOf(".csv") > -1)
                                    dgveStorageChsManage.ToCSV(ToChsStorageManageExcel(), getName, this);
                                else
                                    dgveStorageChsManage.ToExcel(ToChsStorageManageExcel(), getName, this);

                            }
                            break;
                        case "sellChsMedicinePage":
                            if (dgvSellChsMedicine.SelectedRows.Count != 0)
                            {
                                if (dgvSellChsMedicine.SelectedRows[0].Cells["Name"].Value != null)
                                {
                                    pChnDesc = dgvSellChsMedicine.SelectedRows[0].Cells["Name"].Value.ToString();
                                }
                            }
                            dgvSellChsMedicine.ToExcel(pChnDesc + "销售记录" + DateTime.Now.ToString("yyMMdd"), this);
                            break;
                        case "inChsStoragePage":
                            if (dgveInChsStorage.SelectedRows.Count != 0)
                            {
                                if (dgveInChsStorage.SelectedRows[0].Cells["Name"].Value != null)
                                {
                                    pChnDesc = dgveInChsStorage.SelectedRows[0].Cells["Name"].Value.ToString();
                                }
                            }
                            dgveInChsStorage.ToExcel(pChnDesc + "入库记录" + DateTime.Now.ToString("yyMMdd"), this);
                            break;
                        case "outChsStoragePage":
                            if (dgvOutChsStorage.SelectedRows.Count != 0)
                            {
                                if (dgvOutChsStorage.SelectedRows[0].Cells["Name"].Value != null)
                                {
                                    pChnDesc = dgvOutChsStorage.SelectedRows[0].Cells["Name"].Value.ToString();
                                }
                            }
                            dgvOutChsStorage.ToExcel(pChnDesc + "出库记录" + DateTime.Now.ToString("yyMMdd"), this);
                            break;
                        case "checkChsStoragePage":
                            if (dgvCheckChsStorage.SelectedRows.Count != 0)
                            {
                                if (dgvCheckChsStorage.SelectedRows[0].Cells["Name"].Value != null)
                                {
                                    pChnDesc = dgvCheckChsStorage.SelectedRows[0].Cells["Name"].Value.ToString();
                                }
                            }
                            dgvCheckChsStorage.ToExcel(pChnDesc + "盘点记录" + DateTime.Now.ToString("yyMMdd"), this);
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgveStorageChsManage_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifier keys, so only an unmodified Delete key triggers
                // deletion; Shift+Delete does not.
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

        private void dgveStorageManage_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same as the Chinese grid, but calls Delete() for the regular stock grid.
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

        /// <summary>
        /// 追踪与批次信息
        /// </summary>
        private void btnTrackBatch_Click(object sender, EventArgs e)
        {
            try
            {

                // Opens the batch-tracking dialog for the selected stock row. Chinese items are
                // identified by their ID cell and regular items by their BarCode cell.
                if (tbcMedicine.SelectedTab.Name == "tabChsMdcPage")
                {
                    // With no selected row the handler returns silently and opens no dialog.
                    if (dgveStorageChsManage.SelectedRows.Count <= 0) return;
                    DataGridViewRow row = dgveStorageChsManage.SelectedRows[0];
                    string id = row.Cells["ID"].Value.ToString();

                    // The date picker value is passed as a yyyy-MM-dd string, together with the
                    // tab-specific permission field rather than SelectRoomPermission.
                    TrackChsBatch chsBatch = new TrackChsBatch(id, dtpInStorageDate.Value.ToString("yyyy-MM-dd"), mdcChsRoomPermission);
                    chsBatch.ShowDialog();

                }
                else
                {
                    if (dgveStorageManage.SelectedRows.Count <= 0) return;
                    DataGridViewRow row = dgveStorageManage.SelectedRows[0];
                    string barcode = row.Cells["BarCode"].Value.ToString();

                    // The regular dialog is built the same way, but with the barcode and
                    // mdcRoomPermission; it is modal, so the form waits until it closes.
                    TrackBatch trackBatch = new TrackBatch(barcode, dtpInStorageDate.Value.ToString("yyyy-MM-dd"), mdcRoomPermission);
                    trackBatch.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the view reruns the active tab's tree handler, so the grid is rebuilt
                // under the new view text.
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    tvwMedicine_AfterSelect(null, null);
                else
                    tvwChsMedicine_AfterSelect(null, null);

                // MnuViewState runs after the grid refresh, with the same view text the filters
                // compare against.
                MnuViewState(cboView.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 批次管理
        /// </summary>
        private void btnBatchManage_Click(object sender, EventArgs e)
        {
            try
            {
                BatchManageFrm frm;
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    // The boolean tells BatchManageFrm which tab opened it: true for regular
                    // medicine, false for Chinese medicine.
                    frm = new BatchManageFrm(true);
                    // The grid is refreshed only when the dialog returns OK; any other result
                    // leaves the current data as shown.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        mnuItemRefresh_Click(null, null);
                    }
                }
                else
                {
                    frm = new BatchManageFrm(false);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        mnuItemRefresh_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
