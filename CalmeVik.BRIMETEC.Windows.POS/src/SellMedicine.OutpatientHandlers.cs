/*
 * Handles the prescription, patient, fee-item and member parts of the sell-medicine form, mostly
 * as keyboard, mouse and selection event handlers. Search boxes look up matches through
 * sellMedicineFCD and fill a companion list; confirming a choice there loads a patient, member
 * card or fee item and resets the list to a placeholder. Choosing a patient always calls ClearFees
 * before new data is loaded, and a patient state of "11" or "12" opens that patient's
 * prescription. Recompute routines rebuild the prescription ticket and the displayed totals, and
 * the result depends on the shared IsMember flag. Right-click handlers set up the context menus
 * according to whether any of the three sale grids has rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using CalmeVik.BRIMETEC.DBUtility;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.Windows.POS.PrintBase;
using CalmeVik.BRIMETEC.Windows.Report;
using CalmeVik.BRIMETEC.Windows.Member;
using CalmeVik.BRIMETEC.Windows.Find;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    public partial class SellMedicine : Form
    {
        #region
        /// <summary>
        /// 重新计算处方药销售情况
        /// </summary>
        private void ReComputeRHPSMdc()
        {
            // Rebuilds the prescription totals from the grid: each row is renumbered and
            // recomputed, then the ticket, the sum and cost fields and, for members, the fraction
            // and running balances are refreshed.
            int i;
            foreach (DataGridViewRow row in dgvRHPSMdc.Rows)
            {
                // IDs are 1-based in grid order, so the first row gets 1 and the third gets 3.
                // This keeps the numbering continuous after rows are removed.
                i = dgvRHPSMdc.Rows.IndexOf(row);
                i++;
                row.Cells["ID"].Value = i;
                ComputeMdcRow(row);
            }
            // A new TicketData replaces the previous one on every call, so the ticket always
            // matches the grid's current contents.
            ticketMdcDataRHPS = new TicketData();
            ticketMdcDataRHPS.ConsumptionID = lblRHPS_NO.Text;
            ticketMdcDataRHPS.Data = dgvRHPSMdc;
            // The sum is rounded to two decimals with Math.Round's default to-even midpoint rule,
            // then formatted as "0.00". For example, 12.3456 becomes "12.35" and 12.345 becomes
            // "12.34".
            ticketMdcDataRHPS.Sum = Math.Round((Decimal)CommonFCD.GetSum(dgvRHPSMdc), 2).ToString("0.00");
            numRHPSSum.Text = ticketMdcDataRHPS.Sum;
            numRHPSCost.Text = CommonFCD.GetCost(dgvRHPSMdc).ToString();
            // Only members get fraction figures and the running cash and fraction balances.
            // Non-members only have the fraction columns hidden.
            if (IsMember)
            {
                ticketMdcDataRHPS.Fraction = CommonFCD.GetFraction(dgvRHPSMdc).ToString();

                // nebCash and nebFraction must already hold numeric text; otherwise Single.Parse
                // throws, and the exception goes to whichever handler called this method.
                Single currPay = Single.Parse(ticketMdcDataRHPS.Sum);
                nebCurPay.Text = currPay.ToString("0.00");
                Single currFraction = Single.Parse(ticketMdcDataRHPS.Fraction);
                nebCurFraction.Text = currFraction.ToString("0.00");
                // The remaining cash is the card cash minus the current payment. With 100 in
                // nebCash and a current pay of 12.35, this gives about 87.65. Convert.ToString is
                // used here, not the "0.00" format, so float digits can appear in the result.
                nebAllCash.Text = Convert.ToString(Single.Parse(nebCash.Text) - Single.Parse(nebCurPay.Text));
                // Fraction goes the other way: the current purchase's fraction is added to the
                // member's existing fraction.
                nebAllFraction.Text = Convert.ToString(Single.Parse(nebFraction.Text) + Single.Parse(nebCurFraction.Text));
                // Column visibility changes only when the grid has rows. An empty grid keeps
                // whatever visibility it had before.
                if (dgvRHPSMdc.RowCount > 0)
                {
                    dgvRHPSMdc.Columns["Fraction"].Visible = true;
                    dgvRHPSMdc.Columns["FractionBase"].Visible = true;
                }
            }
            else
            {
                if (dgvRHPSMdc.RowCount > 0)
                {
                    dgvRHPSMdc.Columns["Fraction"].Visible = false;
                    dgvRHPSMdc.Columns["FractionBase"].Visible = false;
                }
            }
            // RePMCompute runs last, after the prescription ticket and the displayed totals have
            // been updated.
            RePMCompute();
        }

        #region 病人就诊窗体
        private void ShowPrescriptionInfoToday()
        {
            // DateTime.Now.Date is midnight of the current day, so the list is limited to today's
            // patients. The label then shows the row count of the bound grid.
            dgvPatientInfo.DataSource = sellMedicineFCD.GetCurPatientInfo(DateTime.Now.Date);
            lblPaientMSG.Text = String.Format("正在就诊患者 {0} 个", dgvPatientInfo.RowCount);
        }
        #endregion

        #region 处方药品销售
        
        private void txtRHPSNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter triggers a lookup, using the typed number as it stands. Any exception
                // from FindPrescription is shown in a message box.
                if (e.KeyCode == Keys.Enter)
                {
                    FindPrescription(txtRHPSNo.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvRHPSMdc_MouseDown(object sender, MouseEventArgs e)
        {
            // Builds the cmsRHPS menu on right-click. If all three sale grids are empty, the
            // pending-order item reads "取单" and is enabled only when DelayedPayFrm.DelayPayList
            // has entries. If any grid has rows, it reads "挂单" and is always enabled.
            if (e.Button == MouseButtons.Right)
            {
                // The single & evaluates all three RowCount checks, which gives the same result as
                // && for these plain reads.
                if (dgvSellChsList.RowCount == 0 & dgvSellList.RowCount == 0 & dgvInfos.RowCount == 0)
                {
                    mnu_DekayPayRHPS.Text = "取单";
                    if (DelayedPayFrm.DelayPayList.Count > 0)
                    {
                        mnu_DekayPayRHPS.Enabled = true;
                    }
                    else
                    {
                        mnu_DekayPayRHPS.Enabled = false;
                    }
                }
                else
                {
                    mnu_DekayPayRHPS.Text = "挂单";
                    mnu_DekayPayRHPS.Enabled = true;
                }
                // Delete and split are hidden for the prescription menu. The menu opens at the
                // mouse position converted to the form's client coordinates, because it is shown
                // relative to the form and not the grid.
                mnu_Delete.Visible = false;
                tsmSplit.Visible = false;
                mnu_Delete.Enabled = false;
                cmsRHPS.Show(this, PointToClient(Control.MousePosition));
            }
        }

        private void mnu_Pay_RHPS_Click(object sender, EventArgs e)
        {
            try
            {
                RHPS_Pay();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnu_MemberPay_RHPS_Click(object sender, EventArgs e)
        {
            // The payment way is switched to the member card first. The payment goes ahead only if
            // txtIdentity has more than one character; otherwise the user is sent to enter a card
            // ID.
            cboPayWay.Text = MEMBERCARD;
            if (txtIdentity.Text.Length > 1)
            {
                mnuPay_Click(sender, e);
            }
            else
            {
                rdbID.Checked = true;
                txtID.Focus();
            }
        }

        private void mnu_RefreshRHPS_Click(object sender, EventArgs e)
        {
            try
            {
                ShowPrescriptionInfoToday();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvPatientInfo_MouseDown(object sender, MouseEventArgs e)
        {
            // Same menu setup as dgvRHPSMdc_MouseDown, duplicated line for line, so a change to
            // one should be made to both.
            if (e.Button == MouseButtons.Right)
            {
                if (dgvSellChsList.RowCount == 0 & dgvSellList.RowCount == 0 & dgvInfos.RowCount == 0)
                {
                    mnu_DekayPayRHPS.Text = "取单";
                    if (DelayedPayFrm.DelayPayList.Count > 0)
                    {
                        mnu_DekayPayRHPS.Enabled = true;
                    }
                    else
                    {
                        mnu_DekayPayRHPS.Enabled = false;
                    }
                }
                else
                {
                    mnu_DekayPayRHPS.Text = "挂单";
                    mnu_DekayPayRHPS.Enabled = true;
                }
                mnu_Delete.Visible = false;
                tsmSplit.Visible = false;
                mnu_Delete.Enabled = false;
                cmsRHPS.Show(this, PointToClient(Control.MousePosition));
            }
        }

        private void pnlRHPSInfo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Forwards to the grid handler with a null sender, which that handler never reads.
                dgvRHPSMdc_MouseDown(null, e);
            }
        }
        #endregion

        private void txtIdentity_TextChanged(object sender, EventArgs e)
        {
            // Reacts only when the identity is cleared: membership is dropped and totals are
            // recomputed so member fractions disappear. Non-empty text does nothing here.
            if (String.IsNullOrEmpty(txtIdentity.Text))
            {
                IsMember = false;
                if (tabSellMdc.SelectedTab.Name == "tabRHPS")
                {
                    // On the prescription tab, a number containing "X" takes the ReComputeRHPSMdc
                    // path and any other number takes ReComputeRHPSMdcChs.
                    if (lblRHPS_NO.Text.IndexOf("X") >= 0)
                    {
                        ReComputeRHPSMdc();
                    }
                    else
                    {
                        ReComputeRHPSMdcChs();
                    }
                }
                else
                {
                    // On any other tab, the Chs sale totals are recomputed before the general
                    // ones.
                    ReChsCompute();
                    ReCompute();
                }
            }
        }
        #endregion

        #region 药材销售
        private void txtMdcChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // An empty code on Enter does nothing, so the list keeps its previous
                    // contents.
                    if (String.IsNullOrEmpty(txtMdcChsCode.Text))
                    {
                        return;
                    }
                    // oneTime is reset before each new search, and the list is rebuilt from the
                    // room lookup for the typed code.
                    oneTime = false;
                    cboChsCode.Items.Clear();
                    cboChsCode.Items.AddRange(sellMedicineFCD.GetMdcRoomByChsCode(txtMdcChsCode.Text));
                    cboChsCode.ValueMember = "No";
                    cboChsCode.DisplayMember = "Name";
                    // Clearing the selection first means a choice from an earlier search is not
                    // kept once the new items are in place.
                    cboChsCode.SelectedItem = null;
                    // No match leaves only the ITEM_DEFAULT placeholder. Exactly one match is
                    // selected at once. Two or more open the list at 260 pixels high.
                    if (cboChsCode.Items.Count == 0)
                    {
                        cboChsCode.Items.Clear();
                        cboChsCode.Items.Add(ITEM_DEFAULT);
                    }
                    else
                    {
                        if (cboChsCode.Items.Count == 1)
                        {
                            cboChsCode.SelectedIndex = 0;
                        }
                        else
                        {
                            cboChsCode.DropDownHeight = 260;
                            cboChsCode.DroppedDown = true;
                        }
                        this.Cursor = Cursors.Default;// 显示光标
                    }
                }

                // Down opens the list, moves to the first item and gives it focus. With an empty
                // code it does nothing. The Enter and Down blocks are separate ifs, but a single
                // key event matches only one of them.
                if (e.KeyCode == Keys.Down)//向下键,让输入框选择项目
                {
                    if (!String.IsNullOrEmpty(txtMdcChsCode.Text))
                    {
                        if (!cboChsCode.DroppedDown) cboChsCode.DroppedDown = true;
                        if (cboChsCode.Items.Count > 0) cboChsCode.SelectedIndex = 0;
                        cboChsCode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtMdcChsChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same search pattern as txtMdcChsCode_KeyDown, but it uses the Chs room lookup
                // and fills txtChsCode, which is used as a list control with Items and
                // DroppedDown.
                if (e.KeyCode == Keys.Return)
                {
                    if (String.IsNullOrEmpty(txtMdcChsChsCode.Text))
                    {
                        return;
                    }
                    oneTime = false;
                    txtChsCode.Items.Clear();
                    txtChsCode.Items.AddRange(sellMedicineFCD.GetMdcChsRoomByChsCode(txtMdcChsChsCode.Text));
                    txtChsCode.ValueMember = "No";
                    txtChsCode.DisplayMember = "Name";
                    txtChsCode.SelectedItem = null;
                    if (txtChsCode.Items.Count == 0)
                    {
                        txtChsCode.Items.Clear();
                        txtChsCode.Items.Add(ITEM_DEFAULT);
                    }
                    else
                    {
                        // A single result is chosen directly; with more, the user picks from the
                        // opened list.
                        if (txtChsCode.Items.Count == 1)
                        {
                            txtChsCode.SelectedIndex = 0;
                        }
                        else
                        {
                            txtChsCode.DropDownHeight = 260;
                            txtChsCode.DroppedDown = true;
                        }
                        this.Cursor = Cursors.Default;// 显示光标
                    }
                }

                if (e.KeyCode == Keys.Down)//向下键,让输入框选择项目
                {
                    if (!String.IsNullOrEmpty(txtMdcChsChsCode.Text))
                    {
                        if (!txtChsCode.DroppedDown) txtChsCode.DroppedDown = true;
                        if (txtChsCode.Items.Count > 0) txtChsCode.SelectedIndex = 0;
                        txtChsCode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 随机收费项目销售
        private void cboMPChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter commits the highlighted fee item. If the selection is not a Bind, the
                    // search box is cleared and refocused so a new search can start.
                    Bind itemInfo = cboMPChsCode.SelectedItem as Bind;
                    if (itemInfo != null)
                    {
                        // FindMPCode's result only decides the follow-up. The list and the search
                        // text are reset in both cases.
                        bool sign = FindMPCode(itemInfo.Code);
                        // DataSource is cleared before Items is touched because a WinForms
                        // ComboBox does not allow editing Items while it is data-bound.
                        cboMPChsCode.DataSource = null;
                        cboMPChsCode.Items.Clear();
                        cboMPChsCode.Items.Add(ITEM_DEFAULT);
                        txtMPChsCode.Text = "";
                        // On success, the fee totals are recomputed and the confirm sound plays.
                        // On failure, focus returns to the search box.
                        if (sign)
                        {
                            RePMCompute();
                            EnterSound();
                        }
                        else
                        {
                            txtMPChsCode.Focus();
                        }
                    }
                    else
                    {
                        txtMPChsCode.Text = "";
                        txtMPChsCode.Focus();
                    }
                }
                // Up with the list closed returns to the search box with the caret at the end of
                // the text, so typing continues where it left off.
                if (e.KeyCode == Keys.Up)//向上键
                {
                    if (!cboMPChsCode.DroppedDown)//若下拉框没有下拉
                    {
                        txtMPChsCode.SelectionStart = txtMPChsCode.Text.Length;
                        txtMPChsCode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // oneTime is reset on any failure, as the searches do before a new lookup.
                oneTime = false;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboMPChsCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Bind itemInfo = cboMPChsCode.SelectedItem as Bind;
                if (itemInfo != null)
                {
                    // Commits only when the list is closed, so moving through an open dropdown
                    // with the arrow keys does not add items.
                    if (!cboMPChsCode.DroppedDown)
                    {
                        // Same commit as the Enter path, but this one clears the combo's own text
                        // instead of txtMPChsCode, and on success moves focus to numCount for the
                        // quantity.
                        bool sign = FindMPCode(itemInfo.Code);
                        cboMPChsCode.DataSource = null;
                        cboMPChsCode.Items.Clear();
                        cboMPChsCode.Items.Add(ITEM_DEFAULT);
                        cboMPChsCode.Text = "";
                        if (sign)
                        {
                            RePMCompute();
                            EnterSound();
                            numCount.Focus();
                        }
                        else
                        {
                            txtMPChsCode.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oneTime = false;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 收费项目检索事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件数据</param>
        private void txtMPChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Searches outpatient fee items by code. Unlike the medicine searches, a single
                // match is not picked automatically: any non-empty result opens the list.
                if (e.KeyCode == Keys.Return)
                {
                    if (String.IsNullOrEmpty(txtMPChsCode.Text))
                    {
                        return;
                    }
                    cboMPChsCode.Items.Clear();
                    cboMPChsCode.Items.AddRange(sellMedicineFCD.GetOutPatientsFeesByChsCode(txtMPChsCode.Text));
                    cboMPChsCode.ValueMember = "No";
                    cboMPChsCode.DisplayMember = "Name";
                    cboMPChsCode.SelectedItem = null;
                    if (cboMPChsCode.Items.Count == 0)
                    {
                        cboMPChsCode.Items.Clear();
                        cboMPChsCode.Items.Add(ITEM_DEFAULT);
                    }
                    else
                    {
                        cboMPChsCode.DropDownHeight = 260;
                        cboMPChsCode.DroppedDown = true;
                        this.Cursor = Cursors.Default;// 显示光标
                    }
                }
                if (e.KeyCode == Keys.Down)//向下键,让输入框选择项目
                {
                    if (!String.IsNullOrEmpty(txtMPChsCode.Text))
                    {
                        if (!cboMPChsCode.DroppedDown) cboMPChsCode.DroppedDown = true;
                        if (cboMPChsCode.Items.Count > 0) cboMPChsCode.SelectedIndex = 0;
                        cboMPChsCode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 门诊信息

        #region 就诊病人
        private void btnRegisteredLogin_Click(object sender, EventArgs e)
        {
            // The login dialog supplies the patient ID and name. Nothing changes unless it returns
            // OK.
            RegisteredLoginFrm loginFrm = new RegisteredLoginFrm();
            if (loginFrm.ShowDialog() == DialogResult.OK)
            {
                // Earlier fees are cleared before the new patient is set, and the state is set to
                // "0", which is neither "11" nor "12", so no prescription is opened for this
                // patient.
                ClearFees();
                lblState.Text = "0";
                lblPatientID.Text = loginFrm.PatientID;
                txtPatientName.Text = loginFrm.PatientName;
                DataTable dtPatientInfo = sellMedicineFCD.GetPatientInfoByID(lblPatientID.Text);
                // The member card is loaded only if the patient lookup finds a row. Its PersonID
                // comes from the first row.
                if (dtPatientInfo.Rows.Count > 0)
                {
                    LoadMemberCard(this.txtPatientName.Text, dtPatientInfo.Rows[0]["PersonID"].ToString());
                }
                // The member tab is shown when a card identity was loaded, otherwise today's
                // patient list. The list is then refreshed and focus moves to the fee search.
                if (txtIdentity.Text.Length > 0)
                {
                    tbpPerson.SelectedTab = tbpMember;
                }
                else
                {
                    tbpPerson.SelectedTab = tbpTodayPatient;
                }
                ShowPrescriptionInfoToday();
                txtMPChsCode.Focus();
            }
        }

        private void txtPatientInfoChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down first send focus to txtCardID. With text present, the later Down
                // block also runs and leaves focus on the result list; with empty text, focus
                // stays on txtCardID.
                if (e.KeyCode == Keys.Down)
                {
                    txtCardID.Focus();
                }
                if (e.KeyCode == Keys.Up)
                {
                    txtCardID.Focus();
                }
                if (e.KeyCode == Keys.Return)
                {
                    // Enter with text searches patients by code and fills cboPatientInfoChsCode
                    // with the same placeholder and dropdown rules as the fee search.
                    if (String.IsNullOrEmpty(txtPatientInfoChsCode.Text))
                    {
                        return;
                    }
                    cboPatientInfoChsCode.Items.Clear();
                    cboPatientInfoChsCode.Items.AddRange(sellMedicineFCD.GetPatientInfoByChsCode(txtPatientInfoChsCode.Text));
                    cboPatientInfoChsCode.ValueMember = "No";
                    cboPatientInfoChsCode.DisplayMember = "Name";
                    cboPatientInfoChsCode.SelectedItem = null;
                    if (cboPatientInfoChsCode.Items.Count == 0)
                    {
                        cboPatientInfoChsCode.Items.Clear();
                        cboPatientInfoChsCode.Items.Add(ITEM_DEFAULT);
                    }
                    else
                    {
                        cboPatientInfoChsCode.DropDownHeight = 260;
                        cboPatientInfoChsCode.DroppedDown = true;
                        this.Cursor = Cursors.Default;// 显示光标
                    }
                }
                if (e.KeyCode == Keys.Down)//向下键,让输入框选择项目
                {
                    if (!String.IsNullOrEmpty(txtPatientInfoChsCode.Text))
                    {
                        if (!cboPatientInfoChsCode.DroppedDown) cboPatientInfoChsCode.DroppedDown = true;
                        if (cboPatientInfoChsCode.Items.Count > 0) cboPatientInfoChsCode.SelectedIndex = 0;
                        cboPatientInfoChsCode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboPatientInfoChsCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter on a chosen patient loads that patient's details. With no Bind
                    // selected, the search box is cleared and refocused.
                    Bind itemInfo = cboPatientInfoChsCode.SelectedItem as Bind;
                    if (itemInfo != null)
                    {
                        // Fees are cleared and the name, state and member card are replaced only
                        // when the ID lookup returns a row. Otherwise the old details stay on
                        // screen.
                        DataTable dt = sellMedicineFCD.GetPatientInfoByID(itemInfo.Code);
                        if (dt.Rows.Count > 0)
                        {
                            ClearFees();
                            txtPatientName.Text = dt.Rows[0]["Name"].ToString();
                            lblState.Text = dt.Rows[0]["StateCode"].ToString();
                            LoadMemberCard(txtPatientName.Text, dt.Rows[0]["PersonID"].ToString());
                            if (txtIdentity.Text.Length > 0)
                            {
                                tbpPerson.SelectedTab = tbpMember;
                            }
                            else
                            {
                                tbpPerson.SelectedTab = tbpTodayPatient;
                            }
                        }
                        // The patient ID is taken from the selected item even when the lookup
                        // found nothing, and is set after the other details.
                        lblPatientID.Text = itemInfo.Code;
                        cboPatientInfoChsCode.Items.Clear();
                        cboPatientInfoChsCode.Items.Add(ITEM_DEFAULT);
                        cboPatientInfoChsCode.Text = "";
                        txtPatientInfoChsCode.Text = "";
                        txtMPChsCode.Focus();
                    }
                    else
                    {
                        txtPatientInfoChsCode.Text = "";
                        txtPatientInfoChsCode.Focus();
                    }
                }
                // Up with the list closed returns to the patient search box with the caret at the
                // end.
                if (e.KeyCode == Keys.Up)//向上键
                {
                    if (!cboPatientInfoChsCode.DroppedDown)//若下拉框没有下拉
                    {
                        txtPatientInfoChsCode.SelectionStart = txtPatientInfoChsCode.Text.Length;
                        txtPatientInfoChsCode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboPatientInfoChsCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Bind itemInfo = cboPatientInfoChsCode.SelectedItem as Bind;
                if (itemInfo != null)
                {
                    // Same loading steps as the Enter path, run only once the list has closed so
                    // scrolling does not load each patient passed over.
                    if (!cboPatientInfoChsCode.DroppedDown)
                    {
                        DataTable dt = sellMedicineFCD.GetPatientInfoByID(itemInfo.Code);
                        if (dt.Rows.Count > 0)
                        {
                            ClearFees();
                            txtPatientName.Text = dt.Rows[0]["Name"].ToString();
                            lblState.Text = dt.Rows[0]["StateCode"].ToString();
                            LoadMemberCard(txtPatientName.Text, dt.Rows[0]["PersonID"].ToString());
                            if (txtIdentity.Text.Length > 0)
                            {
                                tbpPerson.SelectedTab = tbpMember;
                            }
                            else
                            {
                                tbpPerson.SelectedTab = tbpTodayPatient;
                            }
                        }
                        lblPatientID.Text = itemInfo.Code;
                        cboPatientInfoChsCode.Items.Clear();
                        cboPatientInfoChsCode.Items.Add(ITEM_DEFAULT);
                        cboPatientInfoChsCode.Text = "";
                        txtPatientInfoChsCode.Text = "";
                        txtMPChsCode.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // oneTime is reset on failure, as in the other selection handlers.
                oneTime = false;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 今日病人

        private void dgvPatientInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Needs a selected row. The patient's ID, name, state and PersonID are read from the
            // named cells of the first selected row.
            if (dgvPatientInfo.SelectedRows.Count > 0)
            {
                ClearFees();
                lblPatientID.Text = dgvPatientInfo.SelectedRows[0].Cells["PatientID"].Value.ToString();
                txtPatientName.Text = dgvPatientInfo.SelectedRows[0].Cells["Name"].Value.ToString();
                lblState.Text = dgvPatientInfo.SelectedRows[0].Cells["StateCode"].Value.ToString();
                LoadMemberCard(txtPatientName.Text, dgvPatientInfo.SelectedRows[0].Cells["PersonID"].Value.ToString());
                // Called directly so the state check runs even when the new state equals the old
                // one, because TextChanged fires only when the text actually changes.
                lblState_TextChanged(null, null);
                txtMPChsCode.Focus();
            }
        }

        private void lblState_TextChanged(object sender, EventArgs e)
        {
            // States "11" and "12" open the patient's prescription; any other state does nothing.
            // The single | evaluates both comparisons.
            if (lblState.Text.Equals("11") | lblState.Text.Equals("12"))
            {
                OpenPatientPrescribe();
            }
        }
        #endregion

        #region 随机项目的折扣
        /// <summary>
        /// 随机收费项目折扣设置
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void mnu_PMDiscount_Click(object sender, EventArgs e)
        {
            try
            {
                // When IsPayDiscount is set, discounts cannot be entered and the method returns at
                // once. dgvInfos_MouseDown hides this menu item in the same case.
                if (SysDispositionFCD.IsPayDiscount) return;
                SellPMDiscountFrm frmDiscount = null;
                int intDiscount = 0;
                if (dgvInfos.SelectedRows.Count > 0)
                {
                    // The dialog starts from the selected row's discount, or from 0 when no row is
                    // selected.
                    intDiscount = Convert.ToInt32(dgvInfos.SelectedRows[0].Cells["Discount"].Value);
                }
                frmDiscount = new SellPMDiscountFrm(intDiscount);
                if (frmDiscount.ShowDialog() == DialogResult.OK)
                {
                    // Type 0 changes only the first selected row and type 2 changes every row,
                    // each setting Discount and PeopleDiscount to the same value. Other types
                    // change nothing, but the totals are still recomputed after OK.
                    switch (frmDiscount.DiscountType)
                    {
                        case 0:
                            // This case reads SelectedRows[0], so with no row selected the
                            // exception reaches the catch and is shown.
                            dgvInfos.SelectedRows[0].Cells["Discount"].Value = frmDiscount.DiscountValue;
                            dgvInfos.SelectedRows[0].Cells["PeopleDiscount"].Value = frmDiscount.DiscountValue;
                            break;
                        case 2:
                            foreach (DataGridViewRow item in dgvInfos.Rows)
                            {
                                item.Cells["Discount"].Value = frmDiscount.DiscountValue;
                                item.Cells["PeopleDiscount"].Value = frmDiscount.DiscountValue;
                            }
                            break;
                        default:
                            break;
                    }
                    RePMCompute();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvInfos_MouseDown(object sender, MouseEventArgs e)
        {
            // Builds the cmsSellMdc menu for the fee-item grid: split and the fee-item discount
            // are shown, and the general discount is hidden.
            if (e.Button == MouseButtons.Right)
            {
                tsmSplit.Visible = true;
                mnu_Discount.Visible = false;
                mnu_PMDiscount.Visible = true;
                if (SysDispositionFCD.IsPayDiscount)//不允许输入折扣
                {
                    mnu_PMDiscount.Visible = false;
                }
                // Same "取单"/"挂单" rule as the prescription menus, applied to mnu_DekayPay.
                if (dgvSellChsList.RowCount == 0 & dgvSellList.RowCount == 0 & dgvInfos.RowCount == 0)
                {
                    mnu_DekayPay.Text = "取单";
                    if (DelayedPayFrm.DelayPayList.Count > 0)
                    {
                        mnu_DekayPay.Enabled = true;
                    }
                    else
                    {
                        mnu_DekayPay.Enabled = false;
                    }
                }
                else
                {
                    mnu_DekayPay.Text = "挂单";
                    mnu_DekayPay.Enabled = true;
                }
                mnu_Delete.Visible = false;
                mnu_PMDelete.Visible = true;
                // Fee-item delete and discount are enabled only when the grid has rows.
                if (dgvInfos.Rows.Count > 0)
                {
                    mnu_PMDelete.Enabled = true;
                    mnu_PMDiscount.Enabled = true;
                }
                else
                {
                    mnu_PMDelete.Enabled = false;
                    mnu_PMDiscount.Enabled = false;
                }
                cmsSellMdc.Show(this, PointToClient(Control.MousePosition));
            }
        }

        private void mnu_PMDelete_Click(object sender, EventArgs e)
        {
            // Only the first selected row is removed.
            if (dgvInfos.SelectedRows.Count > 0)
            {
                dgvInfos.Rows.Remove(dgvInfos.SelectedRows[0]);
            }
        }
        #endregion
        #endregion

        #region 会员信息
        private void cboMemberDrugName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits a member chosen from the name search once the list is closed: the card
                // is looked up by the item's identity code.
                Bind itemInfo = cboMemberDrugName.SelectedItem as Bind;
                if (itemInfo != null)
                {
                    if (!cboMemberDrugName.DroppedDown)
                    {
                        DataTable dtCard = sellMedicineFCD.GetMemberCardByIdentity(itemInfo.Code);
                        // Member fields are cleared before the lookup result is checked, so an
                        // unknown identity leaves the member area empty instead of showing the
                        // previous member.
                        ClearMember();
                        if (dtCard.Rows.Count > 0)
                        {
                            ShowMember(dtCard);
                        }
                        // After a commit the list is reset to ITEM_DEFAULT_N; an empty search
                        // result uses ITEM_DEFAULT instead.
                        cboMemberDrugName.Items.Clear();
                        cboMemberDrugName.Items.Add(ITEM_DEFAULT_N);
                        cboMemberDrugName.Text = "";
                        txtDrugName.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboMemberDrugName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter path of the same member commit. With no Bind selected, the name box is
                    // cleared and refocused.
                    Bind itemInfo = cboMemberDrugName.SelectedItem as Bind;
                    if (itemInfo != null)
                    {
                        DataTable dtCard = sellMedicineFCD.GetMemberCardByIdentity(itemInfo.Code);
                        ClearMember();
                        if (dtCard.Rows.Count > 0)
                        {
                            ShowMember(dtCard);
                        }
                        cboMemberDrugName.Items.Clear();
                        cboMemberDrugName.Items.Add(ITEM_DEFAULT_N);
                        cboMemberDrugName.Text = "";
                        txtDrugName.Text = "";
                    }
                    else
                    {
                        txtDrugName.Text = "";
                        txtDrugName.Focus();
                    }
                }
                // Up with the list closed returns to the name box with the caret at the end.
                if (e.KeyCode == Keys.Up)//向上键
                {
                    if (!cboMemberDrugName.DroppedDown)//若下拉框没有下拉
                    {
                        txtDrugName.SelectionStart = txtDrugName.Text.Length;
                        txtDrugName.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtDrugName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // An empty name on Enter does nothing. Otherwise member cards matching the
                    // name fill the list, which opens at 120 pixels, shorter than the 260 used by
                    // the other searches.
                    if (String.IsNullOrEmpty(txtDrugName.Text))
                    {
                        return;
                    }
                    cboMemberDrugName.Items.Clear();
                    cboMemberDrugName.Items.AddRange(sellMedicineFCD.GetMemberCardByDrugName(txtDrugName.Text));
                    cboMemberDrugName.ValueMember = "No";
                    cboMemberDrugName.DisplayMember = "Name";
                    cboMemberDrugName.SelectedItem = null;
                    if (cboMemberDrugName.Items.Count == 0)
                    {
                        cboMemberDrugName.Items.Clear();
                        cboMemberDrugName.Items.Add(ITEM_DEFAULT);
                    }
                    else
                    {
                        cboMemberDrugName.DropDownHeight = 120;
                        cboMemberDrugName.DroppedDown = true;
                        this.Cursor = Cursors.Default;// 显示光标
                    }
                }
                // Down opens the list, selects the first match and moves focus to it, but only
                // when a name has been typed.
                if (e.KeyCode == Keys.Down)//向下键,让输入框选择项目
                {
                    if (!String.IsNullOrEmpty(txtDrugName.Text))
                    {
                        if (!cboMemberDrugName.DroppedDown) cboMemberDrugName.DroppedDown = true;
                        if (cboMemberDrugName.Items.Count > 0) cboMemberDrugName.SelectedIndex = 0;
                        cboMemberDrugName.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 收费选项
        private void lblPatientID_TextChanged(object sender, EventArgs e)
        {
            // The fee panel and the doctor list are usable only while a patient ID is present, so
            // an empty ID disables both.
            if (String.IsNullOrEmpty(lblPatientID.Text))
            {
                spItemFees.Enabled = false;
                cboDoctor.Enabled = false;
            }
            else
            {
                spItemFees.Enabled = true;
                cboDoctor.Enabled = true;
            }
        }
        #endregion

        #region
        private void cboPayWay_Enter(object sender, EventArgs e)
        {
            // Each of the ten Enter handlers below writes the name of the input that just got
            // focus into spMain.Name, overwriting the control's Name property, so spMain.Name
            // records the last of these inputs entered.
            spMain.Name = "cboPayWay";
        }

        private void txtMPChsCode_Enter(object sender, EventArgs e)
        {
            spMain.Name = "txtMPChsCode";
        }

        private void txtBarCode_Enter(object sender, EventArgs e)
        {
            spMain.Name = "txtBarCode";
        }

        private void txtMdcChsCode_Enter(object sender, EventArgs e)
        {
            spMain.Name = "txtMdcChsCode";
        }

        private void txtChsID_Enter(object sender, EventArgs e)
        {
            spMain.Name = "txtChsID";
        }

        private void txtMdcChsChsCode_Enter(object sender, EventArgs e)
        {
            spMain.Name = "txtMdcChsChsCode";
        }

        private void txtSellCount_Enter(object sender, EventArgs e)
        {
            spMain.Name = "txtSellCount";
        }

        private void nudAmount_Enter(object sender, EventArgs e)
        {
            spMain.Name = "nudAmount";
        }

        private void nebSellCount_Enter(object sender, EventArgs e)
        {
            spMain.Name = "nebSellCount";
        }

        private void txtRHPSNo_Enter(object sender, EventArgs e)
        {
            spMain.Name = "txtRHPSNo";
        }
        #endregion

        private void tbpPerson_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs moves focus to that tab's search box: today's-patient search for
            // tbpTodayPatient, and the card ID box for any other tab.
            if (tbpPerson.SelectedTab == tbpTodayPatient)
            {
                txtPatientInfoChsCode.Focus();
            }
            else
            {
                txtCardID.Focus();
            }
        }

        /// <summary>
        /// 处方打开
        /// </summary>
        /// <param name="id">处方编号</param>
        private void prescriptionPage_OpenPage(string id)
        {
            // Passes the prescription number straight to Open, unchanged.
            Open(id);
        }

      
    }
}
