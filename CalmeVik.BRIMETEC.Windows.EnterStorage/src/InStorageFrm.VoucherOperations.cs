/*
 * Drives the voucher side of the stock-entry form: switching between entry and browse modes,
 * create-database mode, creating, cancelling, printing and finding vouchers,
 * first/previous/next/last paging, and importing stock rows from Excel. Most handlers branch on
 * the selected tab, sending tabMdcPage work to dgveInStorage and the InStorage facade calls and
 * the other tab to dgveInChsStorage and the Chs calls. txtId.Text holds the current voucher ID and
 * is the key for paging, cancelling, reporting and import. Control and column state is rebuilt
 * from SelectStoragePermission on each mode change, and all data access goes through inStorageFCD
 * and baseInfoFCD.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.Report;
using CalmeVik.BRIMETEC.Windows.BaseCommon;

namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
	public partial class InStorageFrm:Form
	{
        #region InStorageEdit 药品入库单据操作
        /// <summary>
        /// Switches the screen between entry mode (rdoInStorage checked) and browse mode; it reads
        /// rdoInStorage rather than the sender, so the outcome is the same whichever radio button
        /// raised the change.
        /// </summary>
        private void rdoAppendInStorage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both search boxes are emptied before the grid is reloaded, so a filter typed in
                // one mode does not carry over into the other.
                txtBarCode.Text = "";
                txtChsCode.Text = "";

                if (this.rdoInStorage.Checked)
                {
                    // In entry mode each editing control is enabled only as far as the user's
                    // SelectStoragePermission flags allow; a user without Add or Delete rights
                    // also gets no Add or Delete grid column.
                    mnuItemInStorage.Enabled = btnInStorage.Enabled = SelectStoragePermission.InStorageItem;
                    mnuItemAdd.Enabled = SelectStoragePermission.Add;
                    mnuItemDelete.Enabled = SelectStoragePermission.Delete;
                    if (this.tbcMedicine.SelectedTab.Name == this.tabMdcPage.Name)
                    {
                        // Calls the tree selection handler directly with null arguments to reload
                        // the grid for the node already selected, which restores the editable
                        // stock rows.
                        this.tvwMedicine_AfterSelect(null, null);

                        this.dgveInStorage.Columns["BatchNumber"].Visible = true;
                        this.dgveInStorage.Columns["ProductionDate"].Visible = true;
                        this.dgveInStorage.Columns["EffectiveDate"].Visible = true;
                        this.dgveInStorage.Columns["InDate"].Visible = true;
                        this.dgveInStorage.Columns["InSum"].Visible = true;
                        this.dgveInStorage.Columns["Worker"].Visible = true;
                        this.dgveInStorage.Columns["Location"].Visible = true;
                        this.dgveInStorage.Columns["SupervisionCode"].Visible = true;
                        this.btnCheck.Enabled = true;
                        this.dgveInStorage.Columns["Add"].Visible = SelectStoragePermission.Add;
                        this.dgveInStorage.Columns["Delete"].Visible = SelectStoragePermission.Delete;
                    }
                    else
                    {
                        this.tvwChsMedicine_AfterSelect(null, null);
                        // This tab's menu items are set through cmsInStorage.Items by name, while
                        // the other branch uses the menu item fields directly.
                        cmsInStorage.Items["mnuItemDelete"].Enabled = SelectStoragePermission.Delete;
                        cmsInStorage.Items["mnuItemInStorage"].Enabled = SelectStoragePermission.InStorageItem;
                        this.btnCheck.Enabled = true;

                        this.dgveInChsStorage.Columns["Location"].Visible = true;
                        this.dgveInChsStorage.Columns["InDate"].Visible = true;
                        this.dgveInChsStorage.Columns["Worker"].Visible = true;
                        this.dgveInChsStorage.Columns["InSum"].Visible = true;
                        this.dgveInChsStorage.Columns["Add"].Visible = SelectStoragePermission.Add;
                        this.dgveInChsStorage.Columns["Delete"].Visible = SelectStoragePermission.Delete;
                    }

                    // Expanding Panel1 of both split containers brings back the tree panes, so
                    // stock can again be picked by category.
                    this.spcMdc.Panel1Collapsed = false;
                    this.spcMdcChs.Panel1Collapsed = false;
                    this.btnLoadInPlan.Enabled = SelectStoragePermission.Load;
                    // btnCheck is assigned in each branch and again here; this final assignment
                    // decides its state.
                    this.btnCheck.Enabled = true;
                    this.btnInStorage.Enabled = SelectStoragePermission.InStorageItem;
                }
                else
                {
                    // Browse mode turns off every editing command whatever the permissions are,
                    // and the sum label is hidden because no entry is in progress.
                    mnuItemInStorage.Enabled = btnInStorage.Enabled = false;
                    mnuItemAdd.Enabled = mnuItemDelete.Enabled = false;
                    this.lblSum.Visible = false;
                    if (this.tbcMedicine.SelectedTab.Name == this.tabMdcPage.Name)
                    {
                        // The grid is refilled through ShowData from a barcode lookup with fixed
                        // arguments, rather than from the rows of the current voucher.
                        this.ShowData(inStorageFCD.GetInStorageByBarCode("******", "***"));

                        this.dgveInStorage.Columns["BatchNumber"].Visible = false;
                        this.dgveInStorage.Columns["ProductionDate"].Visible = false;
                        this.dgveInStorage.Columns["EffectiveDate"].Visible = false;
                        this.dgveInStorage.Columns["InDate"].Visible = false;
                        this.dgveInStorage.Columns["Worker"].Visible = false;
                        this.dgveInStorage.Columns["Add"].Visible = false;
                        this.dgveInStorage.Columns["Delete"].Visible = false;
                        this.dgveInStorage.Columns["Location"].Visible = false;
                        // InSum is hidden only in create-database mode; otherwise it keeps
                        // whatever visibility it already had.
                        if (this.chkNewDataBase.Checked)
                            this.dgveInStorage.Columns["InSum"].Visible = false;
                        this.dgveInStorage.Columns["SupervisionCode"].Visible = false;
                        this.btnCheck.Enabled = false;
                    }
                    else
                    {
                        this.ShowChsData(inStorageFCD.GetInChsStoragById("******"));
                        cmsInStorage.Items["mnuItemDelete"].Enabled = false;
                        cmsInStorage.Items["mnuItemInStorage"].Enabled = false;
                        this.dgveInChsStorage.Columns["Location"].Visible = false;
                        this.dgveInChsStorage.Columns["InDate"].Visible = false;
                        this.dgveInChsStorage.Columns["Worker"].Visible = false;
                        this.dgveInChsStorage.Columns["Add"].Visible = false;
                        this.dgveInChsStorage.Columns["Delete"].Visible = false;
                        if (this.chkNewDataBase.Checked)
                            this.dgveInChsStorage.Columns["InSum"].Visible = false;
                        this.btnCheck.Enabled = false;
                    }
                    // Collapsing Panel1 hides the tree panes, since there is nothing to pick for
                    // entry in browse mode.
                    this.spcMdc.Panel1Collapsed = true;
                    this.spcMdcChs.Panel1Collapsed = true;
                    this.btnLoadInPlan.Enabled = false;
                    this.btnCheck.Enabled = false;
                    this.btnInStorage.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keeps the selected supplier's code in the combo's Tag so that later code can read the
        /// code instead of the display text.
        /// </summary>
        private void cboSupplyFactory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the error provider's marks as soon as the user picks again, so an old
            // validation mark does not stay on screen.
            this.error.Clear();
            Bind bd = this.cboSupplyFactory.SelectedItem as Bind;
            // If the selected item is not a Bind, or nothing is selected, Tag keeps its previous
            // value.
            if (bd != null)
                this.cboSupplyFactory.Tag = bd.Code;
        }
        #endregion


        #region BaseInfo 信息字典
        /// <summary>
        /// Opens the dictionary editor as a modal dialog; its first argument is true for tabMdcPage
        /// and false for the other tab, so it edits the dictionary that matches the page in view.
        /// </summary>
        private void btnDictionary_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tbcMedicine.SelectedTab.Name == this.tabMdcPage.Name)
                {
                    BaseInfoFrm frm = new BaseInfoFrm(true, "字典目录");
                    frm.ShowDialog();
                }
                else
                {
                    BaseInfoFrm frm = new BaseInfoFrm(false, "字典目录");
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region 建库
        /// <summary>
        /// Switches between create-database mode, where stock is entered straight into the
        /// dictionary with no voucher, and normal voucher mode; IsCreate is set from the checkbox
        /// at the end so other code can read the mode.
        /// </summary>
        private void chkNewDataBase_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkNewDataBase.Checked)
            {
                // Voucher commands (new voucher, report, cancel, edit, paging back) are disabled
                // because no voucher is in use while the database is being built.
                this.btnInStorageOder.Enabled = false;
                this.btnReport.Enabled = false;
                this.btnCancel.Enabled = false;
                this.rdoInStorage.Visible = false;
                this.spcMdc.Panel1Collapsed = true;
                this.spcMdcChs.Panel1Collapsed = true;
                // Forces the dictionary radio button on, so the grid works against the dictionary
                // rather than a voucher.
                this.rdoDictionary.Checked = true;
                this.btnLoadInPlan.Enabled = false;
                this.btnCheck.Enabled = false;
                this.btnInStorage.Enabled = false;
                rdoAppendInStorage.Visible = false;
                this.lblList.Visible = true;
                this.rdoDictionary.Visible = true;
                this.btnDictionary.Visible = true;
                this.btnEditOrder.Enabled = false;
                // The barcode and code search boxes are shown only in this mode, for finding
                // existing dictionary entries.
                this.lblBarCode.Visible = true;
                this.txtBarCode.Visible = true;
                this.lblChsCode.Visible = true;
                this.txtChsCode.Visible = true;
                this.btnPrevious.Enabled = false;
                this.btnFirst.Enabled = false;
                this.pnlCreateDB.Visible = true;
                this.pnlOrder.Visible = false;
                // pnlCreateDB takes the height of pnlOrder, which it replaces, so the layout under
                // it does not shift.
                this.pnlCreateDB.Height = this.pnlOrder.Height;
            }
            else
            {
                // Back in voucher mode the edit and entry buttons share the single
                // InStorage_EditOrder permission, while loading a plan uses the Load permission.
                this.btnInStorageOder.Enabled = true;
                this.btnReport.Enabled = true;
                this.rdoInStorage.Visible = false;
                this.spcMdc.Panel1Collapsed = false;
                this.spcMdcChs.Panel1Collapsed = false;
                this.rdoInStorage.Checked = false;
                this.btnLoadInPlan.Enabled = SelectStoragePermission.Load;
                this.btnCheck.Enabled = true;
                this.btnEditOrder.Enabled = this.btnInStorage.Enabled = SelectStoragePermission.InStorage_EditOrder;
                rdoAppendInStorage.Visible = false;
                this.lblList.Visible = false;
                // The dictionary controls are offered only while IsInStoraged is false, so the
                // dictionary cannot be opened from here once the voucher is marked as stocked in.
                if (IsInStoraged)
                {
                    this.rdoDictionary.Visible = false;
                    this.btnDictionary.Visible = false;
                }
                else
                {
                    this.rdoDictionary.Visible = true;
                    this.btnDictionary.Visible = true;
                }
                this.lblBarCode.Visible = false;
                this.txtBarCode.Visible = false;
                this.lblChsCode.Visible = false;
                this.txtChsCode.Visible = false;
                // Checking rdoAppendInStorage puts the screen back into the append state it uses
                // for normal voucher work.
                this.rdoAppendInStorage.Checked = true;
                this.pnlCreateDB.Visible = false;
                this.pnlOrder.Visible = true;
                // Jumps to the last voucher after txtId, or only disables Last and Next when txtId
                // is empty, so the form shows a voucher again after leaving create mode.
                this.btnLast_Click(null, null);
                // Only the tabMdcPage grid gets its batch, date and worker columns restored here;
                // browse-mode hiding of the other grid is left as it is.
                if (this.tbcMedicine.SelectedTab.Name == this.tabMdcPage.Name)
                {
                    this.dgveInStorage.Columns["BatchNumber"].Visible = true;
                    this.dgveInStorage.Columns["ProductionDate"].Visible = true;
                    this.dgveInStorage.Columns["EffectiveDate"].Visible = true;
                    this.dgveInStorage.Columns["InDate"].Visible = true;
                    this.dgveInStorage.Columns["Worker"].Visible = true;
                }
            }

            this.IsCreate = chkNewDataBase.Checked;
        }
        #endregion

        #region 单据操作
        /// <summary>
        /// Opens the voucher editor for the current tab and, when it returns OK, shows the new
        /// voucher and refreshes the page count.
        /// </summary>
        private void btnInStorageOder_Click(object sender, EventArgs e)
        {
            // The dialog built here is kept only when the tab name matches neither case, so in
            // that case a tabMdcPage-style editor (true) is shown.
            InStorageOrder frm = new InStorageOrder(true);
            switch (this.tbcMedicine.SelectedTab.Name)
            {
                case "tabMdcPage":
                    frm = new InStorageOrder(true);
                    break;
                case "tabChsMdcPage":
                    frm = new InStorageOrder(false);
                    break;
            }
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.ShowData(frm.CurMdcInVouchersView);
                this.ShowTotalPages();
                // lblIsIn is hidden because a voucher that was just created has no stock entered
                // yet.
                lblIsIn.Visible = false;
            }
        }

        /// <summary>
        /// Loads the first voucher through the facade, using txtId.Text as its argument, and then
        /// disables First and Previous because there is nothing earlier.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            DataTable dtb = inStorageFCD.First(txtId.Text);
            if (dtb.Rows.Count > 0)
            {
                // Last and Next are enabled only when a voucher was found; with no vouchers at all
                // they keep their current state.
                this.ShowDataPage(dtb);
                this.btnLast.Enabled = true;
                this.btnNext.Enabled = true;
            }
            this.btnPrevious.Enabled = false;
            this.btnFirst.Enabled = false;
        }

        /// <summary>
        /// Steps back one voucher from txtId.Text; an empty result means the start has been
        /// reached, so only First and Previous are turned off and the current page stays.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            DataTable dtb = inStorageFCD.Previous(txtId.Text);
            if (dtb.Rows.Count > 0)
            {
                this.ShowDataPage(dtb);
                this.btnLast.Enabled = true;
                this.btnNext.Enabled = true;
            }
            else
            {
                this.btnPrevious.Enabled = false;
                this.btnFirst.Enabled = false;
            }
        }

        /// <summary>
        /// Moves to the last voucher, or with an empty txtId just disables Last and Next without
        /// querying, since there is no voucher to page from.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            if (this.txtId.Text.Equals(""))
            {
                this.btnLast.Enabled = false;
                this.btnNext.Enabled = false;
            }
            else
            {
                DataTable dtb = inStorageFCD.Last(txtId.Text);
                if (dtb.Rows.Count > 0)
                {
                    this.ShowDataPage(dtb);
                    this.btnPrevious.Enabled = true;
                    this.btnFirst.Enabled = true;
                }
                // Last and Next are disabled even when the query returns nothing, because either
                // way no later voucher can be reached.
                this.btnLast.Enabled = false;
                this.btnNext.Enabled = false;
            }
        }

        /// <summary>
        /// Steps forward one voucher; an empty result means the end has been reached, so Last and
        /// Next are disabled and the page is unchanged.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            DataTable dtb = inStorageFCD.Next(txtId.Text);
            if (dtb.Rows.Count > 0)
            {
                this.ShowDataPage(dtb);
                this.btnPrevious.Enabled = true;
                this.btnFirst.Enabled = true;
            }
            else
            {
                this.btnLast.Enabled = false;
                this.btnNext.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the current voucher after the user confirms, but only when no stock rows have
        /// been entered against it yet.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                string InStorageID = this.txtId.Text;
                if (MessageBox.Show(string.Format("取消入库单据，将会取消该单录入的药品信息。\n确定取消[{0}]单据入库吗？", InStorageID),
                    "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    #region 取消单据入库
                    DataTable dtbIn = null;
                    if (this.tbcMedicine.SelectedTab.Name == this.tabMdcPage.Name)
                    {
                        // Any existing row for this voucher ID blocks the cancel, and the early
                        // return also skips the page-count refresh.
                        dtbIn = inStorageFCD.GetInStorageByID(InStorageID);
                        if (dtbIn.Rows.Count > 0)
                        {
                            MessageBox.Show("该单已有药品入库，无法取消单据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // The voucher record is deleted first and then its stock-entry record,
                        // both keyed by the same voucher ID.
                        inStorageFCD.DeleteMdcInVouchers(InStorageID);
                        inStorageFCD.DeleteInStorage(InStorageID);
                    }
                    else
                    {
                        dtbIn = inStorageFCD.GetInChsStorageByID(InStorageID);
                        if (dtbIn.Rows.Count > 0)
                        {
                            MessageBox.Show("该单已有中药入库，无法取消单据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        inStorageFCD.DeleteMdcChsInVouchers(InStorageID);
                        inStorageFCD.DeleteInChsStorage(InStorageID);
                    }
                    #endregion

                    // The page count is refreshed because one voucher fewer now exists.
                    this.ShowTotalPages();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds a voucher view from the header fields on screen and prints it on A4 paper, using
        /// the template that matches the voucher type.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            try
            {
                MdcInVouchersView mdcIv = new MdcInVouchersView();
                mdcIv.ID = txtId.Text;
                mdcIv.VoucherNo = txtNo.Text;
                mdcIv.InWorker = txtUser.Text;
                mdcIv.Memo = txtMemo.Text;
                mdcIv.VoucherDate = dtpVoucherDate.Value;
                // The stocked-in flag comes from IsInStoraged, not from any control, so the
                // printout reflects the form's current state.
                mdcIv.IsIn = IsInStoraged;
                mdcIv.InStorageType = this.cboInStorageType.Text;
                mdcIv.SupplyFactory = this.cboSupplyFactory.Text;
                // A voucher ID whose "X" is found after the first character gets the InStorage
                // report: for "AX01" IndexOf gives 1, so that branch runs; for "X01" it gives 0,
                // and an ID with no "X" gives -1, so both of those get the InChsStorage report.
                if (mdcIv.ID.IndexOf("X") > 0)
                    ReportTemplate.InStorageReport(BRIMETEC_PaperSize.A4, mdcIv);
                else
                    ReportTemplate.InChsStorageReport(BRIMETEC_PaperSize.A4, mdcIv);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Asks for a number and looks it up either as a voucher ID, searched regardless of tab, or
        /// as an invoice number, searched only within the current tab's vouchers.
        /// </summary>
        private void btnInStorageFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Holds the label used in the not-found message; it changes to the invoice label
                // when the search is by invoice number.
                string sVoucherType = "入库单号";
                InputBox frm = new InputBox("查找", "请输入需查找的单号：", "");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataTable dtb = null;
                    if (frm.IsInStorageID)
                    {
                        dtb = inStorageFCD.GetMdcInVouchers(frm.Value);
                    }
                    else
                    {
                        if (this.tbcMedicine.SelectedTab.Name == this.tabMdcPage.Name)
                        {
                            dtb = inStorageFCD.GetMdcInVouchersByNo(frm.Value);
                        }
                        else
                        {
                            dtb = inStorageFCD.GetMdcChsInVouchersByNo(frm.Value);
                        }
                        sVoucherType = "发票单号";
                    }

                    if (dtb.Rows.Count > 0)
                    {
                        // A match by voucher ID can belong to either tab, so the tab is switched
                        // with the same "X" rule the report uses before the rows are shown.
                        if (frm.IsInStorageID)
                        {
                            if (frm.Value.IndexOf("X") > 0)
                            {
                                this.tbcMedicine.SelectedTab = this.tabMdcPage;
                            }
                            else
                            {
                                this.tbcMedicine.SelectedTab = this.tabChsMdcPage;
                            }
                        }
                        this.ShowDataPage(dtb);
                        // All four paging buttons are enabled after a find, because the voucher
                        // found may have neighbours on both sides.
                        this.btnPrevious.Enabled = true;
                        this.btnFirst.Enabled = true;
                        this.btnLast.Enabled = true;
                        this.btnNext.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show(string.Format("未找到[{0}]{1}！", frm.Value, sVoucherType),
                            "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region 导出、导入Excel
        /// <summary>
        /// Imports stock rows from an Excel file into the current voucher on the selected tab,
        /// skipping rows that fail to convert or already exist, and then reloads the tree view.
        /// </summary>
        private void btnInExcel_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "导入";
                ofd.Filter = "入库文件(*.xls)|*.xls|所有文件(*.*)|*.*";
                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // DoEvents lets the form repaint after the file dialog closes, before the
                    // import starts.
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;

                    if (this.tbcMedicine.SelectedTab == this.tabMdcPage)
                    {
                        // ExecleDs gives null when the file cannot be read, which leads to the
                        // error message below rather than an exception.
                        DataTable dtb = dgveInStorage.ExecleDs(ofd.FileName);
                        if (dtb != null)
                        {
                            int total = dtb.Rows.Count;
                            for (int i = 1; i <= total; i++)
                            {
                                // Progress is worked out with integer division: for 3 rows it
                                // reports 33, 66 and 100; an empty sheet never enters the loop, so
                                // nothing is divided by zero.
                                Completing(i * 100 / total);
                                InStorage inStorage = ToExcelInStorage(dtb.Columns, dtb.Rows[i - 1]);
                                // A null row is one that failed to convert (for example a
                                // non-numeric count or price) and is skipped without a message.
                                if (inStorage == null)
                                    continue;
                                // Each imported row is attached to the voucher whose ID is in
                                // txtId.
                                inStorage.InStorageID = txtId.Text;
                                // A row with a non-empty barcode already recorded for this name,
                                // voucher and batch is skipped; otherwise the same check runs
                                // again and the row is inserted only when no match is found, so an
                                // existing row is never inserted twice.
                                if (!inStorage.BarCode.Equals("") && this.inStorageFCD.IsInStorageExistName(inStorage.BarCode, inStorage.Name, inStorage.InStorageID, inStorage.BatchNumber))
                                    continue;
                                if (!inStorageFCD.IsInStorageExistName(inStorage.BarCode, inStorage.Name, inStorage.InStorageID, inStorage.BatchNumber))
                                {
                                    inStorageFCD.InsertInStorage(inStorage);
                                }
                            }

                            this.tvwMedicine_AfterSelect(null, null);
                        }
                        else
                        {
                            MessageBox.Show("打开文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        DataTable dtb = dgveInChsStorage.ExecleDs(ofd.FileName);
                        if (dtb != null)
                        {
                            int total = dtb.Rows.Count;
                            for (int i = 1; i <= total; i++)
                            {
                                Completing(i * 100 / total);
                                CalmeVik.BRIMETEC.Model.InChsStorage inStorage = ToExcelInChsStorage(dtb.Columns, dtb.Rows[i - 1]);
                                if (inStorage == null)
                                    continue;
                                inStorage.InStorageID = txtId.Text;
                                // The same duplicate rule as for the other tab, keyed by ChsMdcID,
                                // name and voucher ID only, so the batch number plays no part
                                // here.
                                if (!inStorage.ChsMdcID.Equals("") && inStorageFCD.IsInChsStorageExistName(inStorage.ChsMdcID, inStorage.Name, inStorage.InStorageID))
                                    continue;
                                if (!inStorageFCD.IsInChsStorageExistName(inStorage.ChsMdcID, inStorage.Name, inStorage.InStorageID))
                                {
                                    inStorageFCD.InsertInChsStorage(inStorage);
                                }
                            }

                            this.tvwChsMedicine_AfterSelect(null, null);
                        }
                        else
                        {
                            MessageBox.Show("打开文件失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    // The cursor and progress bar are reset after both the success and the
                    // failed-file paths.
                    this.Cursor = Cursors.Default;
                    Completing(100);
                }
            }
            catch (Exception ex)
            {
                // On any exception the cursor and progress are reset and the Excel session is
                // closed through dgveInStorage, whichever tab was importing.
                this.Cursor = Cursors.Default;
                Completing(100);
                dgveInStorage.Excel_Close();
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region 将Excel转为入库对象
        /// <summary>
        /// Reads a cell by column caption and returns "" when the sheet has no such column, so a
        /// missing optional column behaves like an empty cell.
        /// </summary>
        private string GetRowValue(DataColumnCollection headCol, DataRow row, string field)
        {
            if (headCol.Contains(field))
                return row[field].ToString();
            else
                return "";
        }

        /// <summary>
        /// Maps one spreadsheet row to an InStorage record by matching sheet columns to the grid's
        /// header texts; if any parse or lookup throws, it returns null and the caller skips the
        /// row.
        /// </summary>
        private InStorage ToExcelInStorage(DataColumnCollection headCol, DataRow row)
        {
            try
            {
                InStorage inStorage = new InStorage();
                inStorage.BarCode = GetRowValue(headCol, row, dgveInStorage.Columns["BarCode"].HeaderText).Trim();
                inStorage.BatchNumber = GetRowValue(headCol, row, dgveInStorage.Columns["BatchNumber"].HeaderText).Trim();
                // Count and Price have no fallback, so a missing or blank column makes the parse
                // throw and the whole row is rejected.
                inStorage.Count = int.Parse(GetRowValue(headCol, row, dgveInStorage.Columns["Count"].HeaderText).Trim());
                inStorage.Worker = GetRowValue(headCol, row, dgveInStorage.Columns["Worker"].HeaderText).Trim();
                inStorage.LicenseTitle = GetRowValue(headCol, row, dgveInStorage.Columns["LicenseTitle"].HeaderText).Trim();
                inStorage.Name = GetRowValue(headCol, row, dgveInStorage.Columns["Name"].HeaderText).Trim();
                // ChsCode is derived from the trimmed name through Tool.ToChsCode rather than read
                // from the sheet.
                inStorage.ChsCode = Tool.ToChsCode(inStorage.Name);
                inStorage.Price = float.Parse(GetRowValue(headCol, row, dgveInStorage.Columns["Price"].HeaderText).Trim());
                inStorage.Standards = GetRowValue(headCol, row, dgveInStorage.Columns["Standards"].HeaderText).Trim();
                inStorage.Location = GetRowValue(headCol, row, dgveInStorage.Columns["Location"].HeaderText).Trim();
                inStorage.SupervisionCode = GetRowValue(headCol, row, dgveInStorage.Columns["SupervisionCode"].HeaderText).Trim();

                string ProductionDate = GetRowValue(headCol, row, dgveInStorage.Columns["ProductionDate"].HeaderText).Trim();
                // A blank date cell falls back to DEFALT_DATE, while a date that cannot be parsed
                // throws and rejects the row.
                if (ProductionDate != "")
                {
                    inStorage.ProductionDate = DateTime.Parse(ProductionDate);
                }
                else
                {
                    inStorage.ProductionDate = DateTime.Parse(DEFALT_DATE);
                }
                string EffectiveDate = GetRowValue(headCol, row, dgveInStorage.Columns["EffectiveDate"].HeaderText).Trim();
                if (EffectiveDate != "")
                {
                    inStorage.EffectiveDate = DateTime.Parse(EffectiveDate);
                }
                else
                {
                    inStorage.EffectiveDate = DateTime.Parse(DEFALT_DATE);
                }
                string InDate = GetRowValue(headCol, row, dgveInStorage.Columns["InDate"].HeaderText).Trim();
                if (InDate != "")
                {
                    inStorage.InDate = DateTime.Parse(InDate);
                }
                else
                {
                    inStorage.InDate = DateTime.Parse(DEFALT_DATE);
                }

                string Unit = GetRowValue(headCol, row, dgveInStorage.Columns["Unit"].HeaderText).Trim();
                // Unit, dosage form, producer, supplier and type names are turned into codes
                // through the 'X' dictionary, each under its own category key.
                inStorage.UnitCode = baseInfoFCD.GetDictionaryCode('X', "DW", Unit);
                string DrugForm = GetRowValue(headCol, row, dgveInStorage.Columns["DrugForm"].HeaderText).Trim();
                inStorage.DrugFormCode = baseInfoFCD.GetDictionaryCode('X', "JX", DrugForm);
                string ProductionFactory = GetRowValue(headCol, row, dgveInStorage.Columns["ProductionFactory"].HeaderText).Trim();
                inStorage.ProductionFactoryCode = baseInfoFCD.GetDictionaryCode('X', "SC", ProductionFactory);
                string SupplyFactory = GetRowValue(headCol, row, dgveInStorage.Columns["SupplyFactory"].HeaderText).Trim();
                inStorage.SupplyFactoryCode = baseInfoFCD.GetDictionaryCode('X', "GY", SupplyFactory);
                string Type = GetRowValue(headCol, row, dgveInStorage.Columns["Type"].HeaderText).Trim();
                // A blank type cell is given the fixed code "000000" with no dictionary lookup.
                if (Type == "")
                {
                    inStorage.TypeCode = "000000";
                }
                else
                {
                    inStorage.TypeCode = baseInfoFCD.GetDictionaryCode('X', "FL", Type);
                }
                return inStorage;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Does the same mapping as ToExcelInStorage for dgveInChsStorage rows, reading its own
        /// column set and using the 'Z' dictionary for unit, origin, supplier and type; it returns
        /// null when any field fails to convert.
        /// </summary>
        private CalmeVik.BRIMETEC.Model.InChsStorage ToExcelInChsStorage(DataColumnCollection headCol, DataRow row)
        {
            try
            {
                CalmeVik.BRIMETEC.Model.InChsStorage inStorage = new CalmeVik.BRIMETEC.Model.InChsStorage();
                inStorage.ChsMdcID = GetRowValue(headCol, row, dgveInChsStorage.Columns["ChsMdcID"].HeaderText).Trim();
                // As on the other tab, Count and Price must be numeric or the row is rejected.
                inStorage.Count = int.Parse(GetRowValue(headCol, row, dgveInChsStorage.Columns["Count"].HeaderText).Trim());
                inStorage.Worker = GetRowValue(headCol, row, dgveInChsStorage.Columns["Worker"].HeaderText).Trim();
                inStorage.Name = GetRowValue(headCol, row, dgveInChsStorage.Columns["Name"].HeaderText).Trim();
                inStorage.Price = float.Parse(GetRowValue(headCol, row, dgveInChsStorage.Columns["Price"].HeaderText).Trim());
                inStorage.Standards = GetRowValue(headCol, row, dgveInChsStorage.Columns["Standards"].HeaderText).Trim();
                inStorage.Location = GetRowValue(headCol, row, dgveInChsStorage.Columns["Location"].HeaderText).Trim();
                inStorage.ChsCode = Tool.ToChsCode(inStorage.Name);

                string InDate = GetRowValue(headCol, row, dgveInChsStorage.Columns["InDate"].HeaderText).Trim();
                if (InDate != "")
                {
                    inStorage.InDate = DateTime.Parse(InDate);
                }
                else
                {
                    inStorage.InDate = DateTime.Parse(DEFALT_DATE);
                }

                string Unit = GetRowValue(headCol, row, dgveInChsStorage.Columns["Unit"].HeaderText).Trim();
                // Unit, origin, supplier and type codes are looked up in the 'Z' dictionary under
                // their category keys.
                inStorage.UnitCode = baseInfoFCD.GetDictionaryCode('Z', "DW", Unit);
                string ProductionArea = GetRowValue(headCol, row, dgveInChsStorage.Columns["ProductionArea"].HeaderText).Trim();
                inStorage.ProductionAreaCode = baseInfoFCD.GetDictionaryCode('Z', "CD", ProductionArea);
                string SupplyFactory = GetRowValue(headCol, row, dgveInChsStorage.Columns["SupplyFactory"].HeaderText).Trim();
                inStorage.SupplyFactoryCode = baseInfoFCD.GetDictionaryCode('Z', "GY", SupplyFactory);
                string Type = GetRowValue(headCol, row, dgveInChsStorage.Columns["Type"].HeaderText).Trim();
                // A blank type cell again gets the fixed code "000000".
                if (Type == "")
                {
                    inStorage.TypeCode = "000000";
                }
                else
                {
                    inStorage.TypeCode = baseInfoFCD.GetDictionaryCode('Z', "FL", Type);
                }

                inStorage.BatchNumber = GetRowValue(headCol, row, dgveInChsStorage.Columns["BatchNumber"].HeaderText).Trim();
                string EffectiveDate = GetRowValue(headCol, row, dgveInChsStorage.Columns["EffectiveDate"].HeaderText).Trim();
                // The effective and production dates fall back to DEFALT_DATE when blank, as on
                // the other tab.
                if (EffectiveDate != "")
                {
                    inStorage.EffectiveDate = DateTime.Parse(EffectiveDate);
                }
                else
                {
                    inStorage.EffectiveDate = DateTime.Parse(DEFALT_DATE);
                }
                string ProductionDate = GetRowValue(headCol, row, dgveInChsStorage.Columns["ProductionDate"].HeaderText).Trim();
                if (ProductionDate != "")
                {
                    inStorage.ProductionDate = DateTime.Parse(ProductionDate);
                }
                else
                {
                    inStorage.ProductionDate = DateTime.Parse(DEFALT_DATE);
                }

                string ProductionFactory = GetRowValue(headCol, row, dgveInChsStorage.Columns["ProductionFactory"].HeaderText).Trim();
                inStorage.ProductionFactoryCode = baseInfoFCD.GetDictionaryCode('X', "SC", ProductionFactory);
                return inStorage;
            }
            catch
            {
                return null;
            }
        }
        #endregion
        #endregion
    }
}
