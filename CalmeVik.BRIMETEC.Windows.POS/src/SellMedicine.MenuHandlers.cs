/*
 * Handles the menu, shortcut-key, context-menu and field-validation events of the medicine selling
 * form. The form has two tabs: one sells from the dgvSellList grid and the other from the
 * dgvSellChsList grid. Most handlers first check which tab is selected, or which permission object
 * allows the action, and then either open a modal dialog or edit the selected grid row. Price and
 * count edits are written straight into the selected row's cells and then followed by ReCompute or
 * ReChsCompute, so the totals stay in step with the grid. Most handlers wrap their work in
 * try/catch and show any exception message in a stop-icon box instead of letting it escape the
 * event.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;

using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using CalmeVik.BRIMETEC.Windows.Find;
using CalmeVik.BRIMETEC.Windows.Login;
using CalmeVik.BRIMETEC.Windows.Member;
using CalmeVik.BRIMETEC.Windows.POS.Print;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 药品划价、西药收费
    /// </summary>
    public partial class SellMedicine : Form
    {
        #region 初始化

        /// <summary>
        /// 启用诊疗卡
        /// </summary>
        private void mnuMemberEffective_Click(object sender, EventArgs e)
        {
            // The whole action depends on memberPermission.Effective; without it nothing opens and
            // only the status-bar message changes.
            try
            {
                if (memberPermission.Effective)
                {
                    // With no identity typed in, the card dialog opens with no preset card and the
                    // form's member display is left as it is.
                    if (txtIdentity.Text == "")
                    {
                        MemberCardLog memberCardLog = new MemberCardLog(MemberCardLog.FormType.Effective);
                        memberCardLog.ShowDialog();
                    }
                    else
                    {
                        MemberCardLog memberCardLog = new MemberCardLog(MemberCardLog.FormType.Effective, txtIdentity.Text);
                        memberCardLog.ShowDialog();

                        // After the dialog closes, the card is read again by identity so the form
                        // shows the card's new state. ShowMember is called only when at least one
                        // row comes back, so an unknown identity leaves the display unchanged.
                        System.Data.DataTable dt = sellMedicineFCD.GetMemberCardByIdentity(txtIdentity.Text);
                        if (dt.Rows.Count > 0)
                            ShowMember(dt);
                    }

                }
                else
                {
                    tsslMsg.Visible = true;
                    tsslMsg.Text = "未设定诊疗卡启用的权限";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 注销诊疗卡
        /// </summary>
        private void mnuMemberLogout_Click(object sender, EventArgs e)
        {
            // Mirrors the enable handler, but is gated on memberPermission.Logout and opens the
            // card dialog in Logout mode.
            try
            {

                if (memberPermission.Logout)
                {
                    if (txtIdentity.Text == "")
                    {
                        MemberCardLog memberCardLog = new MemberCardLog(MemberCardLog.FormType.Logout);
                        memberCardLog.ShowDialog();
                    }
                    else
                    {
                        MemberCardLog memberCardLog = new MemberCardLog(MemberCardLog.FormType.Logout, txtIdentity.Text);
                        memberCardLog.ShowDialog();

                        // Reloads the card after the dialog closes so the member panel reflects
                        // the card's new state. An empty result skips ShowMember.
                        System.Data.DataTable dt = sellMedicineFCD.GetMemberCardByIdentity(txtIdentity.Text);
                        if (dt.Rows.Count > 0)
                            ShowMember(dt);
                    }
                }
                else
                {
                    tsslMsg.Visible = true;
                    tsslMsg.Text = "未设定诊疗卡注销的权限";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens the point-rebate dialog when memberPermission.ReturnMoney allows it, preset to the
        /// typed identity if there is one. Unlike the enable and cancel handlers, it does not
        /// reload the member display afterwards.
        /// </summary>
        private void mnuMemberReturnMoney_Click(object sender, EventArgs e)
        {
            try
            {
                if (memberPermission.ReturnMoney)
                {
                    if (txtIdentity.Text == "")
                    {
                        Member.ReturnMoneyFrm returnMoneyFrm = new Member.ReturnMoneyFrm();
                        returnMoneyFrm.ShowDialog();
                    }
                    else
                    {
                        Member.ReturnMoneyFrm returnMoneyFrm = new Member.ReturnMoneyFrm(txtIdentity.Text);
                        returnMoneyFrm.ShowDialog();
                    }
                }
                else
                {
                    tsslMsg.Visible = true;
                    tsslMsg.Text = "未设定诊疗卡积分返利的权限";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 退班注销用户
        /// </summary>
        public void tmnuUserLogout_Click(object sender, EventArgs e)
        {
            // The shift handover runs in three steps, and each one can stop it: confirm the
            // handover, finish ChangeWorkFrm with OK, then log the incoming user in through
            // LogoutFrm.
            try
            {
                if (MessageBox.Show("确定现在交接班吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                    return;

                // The form receives mdcChsUserPay. Any result other than OK, including closing the
                // dialog, ends the handover and leaves the current user logged in.
                ChangeWorkFrm changeWorkFrm = new ChangeWorkFrm(mdcChsUserPay);

                if (changeWorkFrm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                LogoutFrm lafrm = new LogoutFrm();
                lafrm.Text = "接班登陆";
                // On a successful login the form is re-initialised for the new user. b is invoked
                // only if it is set, and RunPaySum runs last, after the re-initialisation.
                if (lafrm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SellMedicineInit();
                    if (b != null)
                        b();
                    RunPaySum();
                }
                else
                {
                    // A cancelled login ends the application. The tray icon is hidden first so it
                    // does not linger in the notification area after the process exits.
                    SplashFrm.notifyIcon.Visible = false;
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Each time focus leaves the code box, its height goes back to 20 and the typed code is
        /// discarded, so the next visit starts from an empty box.
        /// </summary>
        private void txtChsCode_Leave(object sender, EventArgs e)
        {
            txtChsCode.Height = 20;
            txtChsCode.Text = "";
        }

        private void cboChsCode_Leave(object sender, EventArgs e)
        {
            cboChsCode.Height = 20;
            cboChsCode.Text = "";
        }
        #endregion

        #region 处理窗体快捷键功能
        /// <summary>
        /// 控制键盘事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // The switch compares the full keyData, so a key pressed with a modifier such as
                // Shift+Tab does not match a case and goes to the default branch. Returning true
                // marks the key as handled, so the focused control never receives it.
                switch (keyData)
                {
                    case Keys.Tab://切换tabPage
                        // Tab switches between the two sale tabs only while both exist. With a
                        // single tab, Tab keeps its normal focus-moving behaviour.
                        if (tabSellMdc.TabCount > 1)
                        {
                            if (tabSellMdc.SelectedTab == this.tabMdcPage)
                                tabSellMdc.SelectedTab = this.tabMdcChsPage;
                            else
                                tabSellMdc.SelectedTab = this.tabMdcPage;
                            return true;
                        }
                        else
                        {
                            return base.ProcessCmdKey(ref msg, keyData);
                        }
                    case Keys.Pause:
                        // Pause toggles the person panel. When it switches to the member tab, it
                        // selects search by ID and puts focus in the ID box, ready for typing.
                        if (this.tbpPerson.SelectedTab == tbpMember)
                        {
                            this.tbpPerson.SelectedTab = tbpTodayPatient;
                        }
                        else
                        {
                            this.tbpPerson.SelectedTab = tbpMember;
                            this.rdbID.Checked = true;
                            txtID.Focus();
                        }
                        return true;
                    // Print Screen prints the current ticket, Escape closes the form (and so runs
                    // the unpaid-items check in FormClosing), and Insert runs the registration
                    // login button handler.
                    case Keys.Snapshot:
                        mnuPrintToolStripMenuItem_Click(null, null);
                        return true;
                    case Keys.Escape:
                        this.Close();
                        return true;
                    case Keys.Insert:
                        btnRegisteredLogin_Click(null, null);
                        return true;
                    case Keys.Prior:
                        PageUP();
                        return true;
                    case Keys.Next:
                        PageDown();
                        return true;
                    // End works in two presses. The first opens the payment-method drop-down and
                    // focuses it. If spMain's Name is already "cboPayWay", the press runs payment
                    // instead.
                    case Keys.End:
                        if (this.spMain.Name == "cboPayWay")
                        {
                            mnuPay_Click(null, null);
                        }
                        else
                        {
                            cboPayWay.Focus();
                            cboPayWay.DroppedDown = true;
                        }
                        return true;
                    case Keys.Home:
                        // Home enables price editing only when the tab's permission object allows
                        // EditPrice. When dgvInfos has rows, focus moves on from the item price to
                        // numFeesPrice, so the fee price box is the one left focused.
                        if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                        {
                            this.nebPrice.Enabled = mdcSellPermission.EditPrice;
                            this.nebPrice.Focus();
                            if (dgvInfos.Rows.Count > 0)
                            {
                                this.numFeesPrice.Enabled = mdcSellPermission.EditPrice;
                                this.numFeesPrice.Focus();
                            }
                        }
                        else
                        {
                            this.nebChsOutPrice.Enabled = mdcChsSellPermission.EditPrice;
                            this.nebChsOutPrice.Focus();
                            if (dgvInfos.Rows.Count > 0)
                            {
                                this.numFeesPrice.Enabled = mdcChsSellPermission.EditPrice;
                                this.numFeesPrice.Focus();
                            }
                        }
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch
            {
                // Any exception while handling a shortcut falls back to the default key
                // processing, so a failing shortcut does not swallow the key.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion

        #region 打印&开钱箱实现

        /// <summary>
        /// 开钱箱
        /// </summary>
        private void mnuOpenCashBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The cash drawer is opened with the type and port taken from POSConfig, so
                // changes made in the printer settings take effect on the next open.
                posPrinter.OpenCashBox(POSConfig.CashBoxType, POSConfig.CashBoxPort);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        /// <summary>
        /// 打印机设置
        /// </summary>
        public void posDispositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings dialog receives the selected tab's name. After it closes, the input
                // language and sound state are applied again from POSConfig, so changes take
                // effect without restarting the form.
                PosDisposition posDisposition = new PosDisposition(tabSellMdc.SelectedTab.Name);
                posDisposition.ShowDialog();
                InputLanguage.CurrentInputLanguage = DataBaseInfo.GetUserLanguage(POSConfig.InputLanguage);
                // An empty InputLanguage setting turns the IME off for the three code boxes, so
                // they accept direct letter codes. Any value turns the IME on.
                if (string.IsNullOrEmpty(POSConfig.InputLanguage))
                {
                    this.txtMPChsCode.ImeMode = ImeMode.Disable;
                    this.txtMdcChsCode.ImeMode = ImeMode.Disable;
                    this.txtMdcChsChsCode.ImeMode = ImeMode.Disable;
                }
                else
                {
                    this.txtMPChsCode.ImeMode = ImeMode.On;
                    this.txtMdcChsCode.ImeMode = ImeMode.On;
                    this.txtMdcChsChsCode.ImeMode = ImeMode.On;
                }
                SoundState();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void mnuPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FeesTicket ft = new FeesTicket();
                ft = ToFeesTicket();
                // Member points and the member name are copied onto the ticket only when the
                // patient name matches the member name and an identity has been entered. Otherwise
                // the ticket keeps whatever ToFeesTicket produced for those fields.
                if (txtPatientName.Text == txtName.Text && txtIdentity.Text.Length > 0)
                {
                    ft.SumFraction = this.nebAllFraction.Text;
                    ft.Fraction = nebCurFraction.Text;
                    ft.PatientName = txtName.Text;
                }
                ft.PayWay = cboPayWay.Text;
                Print(ft);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region 码洋控件处理
        private void nebSellCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Validation acts only on the first selected row. When no row is selected, the
                // value is not checked and nothing is written.
                this.error.Clear();
                if (this.dgvSellList.SelectedRows.Count > 0)
                {
                    DataGridViewRow dgrMdcRow = this.dgvSellList.SelectedRows[0];
                    // int.Parse throws on empty or non-integer text. The catch then shows the
                    // message but does not set e.Cancel, so focus is still allowed to leave.
                    int iTemp = int.Parse(this.nebSellCount.Text);
                    if (iTemp < 0)
                    {
                        this.error.SetError(this.nebSellCount, "不能录入负数！");
                        e.Cancel = true;
                        return;
                    }
                    else if (iTemp > 32767)
                    {
                        this.error.SetError(this.nebSellCount, "录入数据超出范围（32767）！");
                        e.Cancel = true;
                        return;
                    }
                    // The count is written to the row before it is compared with stock. For
                    // example, entering 5 when the row's Count is 3 shows the stock warning, but
                    // SellCount stays 5 and the totals are still recomputed.
                    dgrMdcRow.Cells["SellCount"].Value = iTemp;
                    int iUnNeedCount = Convert.ToInt32(dgrMdcRow.Cells["Count"].Value);
                    if (iUnNeedCount < iTemp)
                        MessageBox.Show(UNNEED, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        this.nebCount.Text = iUnNeedCount.ToString();
                    ReCompute();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtSellCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The error provider is cleared only when a row is selected. With no selection,
                // any earlier error mark stays in place.
                if (this.dgvSellChsList.SelectedRows.Count > 0)
                {
                    this.error.Clear();
                    DataGridViewRow dgrChsRow = this.dgvSellChsList.SelectedRows[0];
                    int iNum = int.Parse(this.txtSellCount.Text);
                    if (iNum < 0)
                    {
                        this.error.SetError(this.txtSellCount, "不能录入负数！");
                        e.Cancel = true;
                        return;
                    }
                    // The quantity and the multiplier from nudAmount are both stored on the row.
                    // Stock is checked against their product: 3 × 7 = 21 against a Count of 20
                    // shows the warning, yet the values are kept and ReChsCompute still runs.
                    int iAmount = Convert.ToInt32(this.nudAmount.Value);
                    dgrChsRow.Cells["SellCount"].Value = iNum;
                    dgrChsRow.Cells["Amount"].Value = iAmount;
                    int iUnNeedCount = Convert.ToInt32(dgrChsRow.Cells["Count"].Value);
                    if (iUnNeedCount < iNum * iAmount)
                        MessageBox.Show(UNNEED, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ReChsCompute();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region 其他事件
        /// <summary>
        /// 屏蔽单引号输入
        /// </summary>
        private void cboChsCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A single quote is marked handled and never reaches the box. Every other key is also
            // passed to the form's own OnKeyPress.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// 屏蔽单引号输入
        /// </summary>
        private void txtChsCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// 处理右键菜单
        /// </summary>
        private void dgvSellList_MouseDown(object sender, MouseEventArgs e)
        {
            // Both grids share one context menu, cmsSellMdc, so each right-click first resets
            // which items are visible for this grid. The discount item is hidden whenever
            // SysDispositionFCD.IsPayDiscount is set.
            if (e.Button == MouseButtons.Right)
            {
                this.mnu_PMDelete.Visible = false;
                this.mnu_Delete.Visible = true;
                this.tsmSplit.Visible = true;
                this.mnu_Discount.Visible = true;
                mnu_PMDiscount.Visible = false;
                if (SysDispositionFCD.IsPayDiscount)
                {
                    mnu_Discount.Visible = false;
                }
                // The hold/recall item changes with the state of the sale. With all three grids
                // empty it becomes 取单 and is enabled only when DelayedPayFrm.DelayPayList holds at
                // least one held sale. With any rows present it becomes 挂单 and is always enabled.
                if (this.dgvSellChsList.RowCount == 0 && this.dgvSellList.RowCount == 0 && this.dgvInfos.RowCount == 0)
                {
                    this.mnu_DekayPay.Text = "取单";
                    if (DelayedPayFrm.DelayPayList.Count > 0)
                    {
                        this.mnu_DekayPay.Enabled = true;
                    }
                    else
                    {
                        this.mnu_DekayPay.Enabled = false;
                    }
                }
                else
                {
                    this.mnu_DekayPay.Text = "挂单";
                    this.mnu_DekayPay.Enabled = true;
                }
                // Delete is enabled only when this grid has rows. The menu then opens at the
                // cursor, converted to the form's client coordinates.
                if (this.dgvSellList.RowCount > 0)
                {
                    this.mnu_Delete.Enabled = true;
                }
                else
                {
                    this.mnu_Delete.Enabled = false;
                }
                cmsSellMdc.Show(this, PointToClient(MousePosition));
            }
        }

        /// <summary>
        /// 处理中药右键菜单
        /// </summary>
        private void dgvSellChsList_MouseDown(object sender, MouseEventArgs e)
        {
            // Same menu set-up as the other grid's right-click, but the Delete item depends on
            // dgvSellChsList's rows.
            if (e.Button == MouseButtons.Right)
            {
                this.mnu_PMDelete.Visible = false;
                this.mnu_Delete.Visible = true;
                this.tsmSplit.Visible = true;
                this.mnu_Discount.Visible = true;
                mnu_PMDiscount.Visible = false;
                if (SysDispositionFCD.IsPayDiscount)
                {
                    mnu_Discount.Visible = false;
                }
                if (this.dgvSellChsList.RowCount == 0 && this.dgvSellList.RowCount == 0 && this.dgvInfos.RowCount == 0)
                {
                    this.mnu_DekayPay.Text = "取单";
                    if (DelayedPayFrm.DelayPayList.Count > 0)
                    {
                        this.mnu_DekayPay.Enabled = true;
                    }
                    else
                    {
                        this.mnu_DekayPay.Enabled = false;
                    }
                }
                else
                {
                    this.mnu_DekayPay.Text = "挂单";
                    this.mnu_DekayPay.Enabled = true;
                }
                if (this.dgvSellChsList.RowCount > 0)
                {
                    this.mnu_Delete.Enabled = true;
                }
                else
                {
                    this.mnu_Delete.Enabled = false;
                }
                cmsSellMdc.Show(this, PointToClient(MousePosition));
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        private void mnuPassword_Click(object sender, EventArgs e)
        {
            try
            {
                // The password dialog opens for the user who is currently logged in, so after a
                // shift handover it opens for the incoming user.
                EditPasswordFrm ePFrm = new EditPasswordFrm(UserLogin.UserID);
                ePFrm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 快速查询
        /// </summary>
        private void mnuFind_Click(object sender, EventArgs e)
        {
            try
            {
                // The quick search respects the Find permission of the selected tab. Without it
                // nothing opens and no message is shown. The first argument tells the search form
                // which tab it serves.
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    if (mdcSellPermission.Find)
                    {
                        FindSellFrm fsFrm = new FindSellFrm(true, new MdcRoomPermission(true));
                        fsFrm.ShowDialog();
                    }
                }
                else
                {
                    if (mdcChsSellPermission.Find)
                    {
                        FindSellFrm fsFrm = new FindSellFrm(false, new MdcRoomPermission(true));
                        fsFrm.ShowDialog();
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// The context-menu Find item runs the same search as the main menu.
        /// </summary>
        private void mnu_Find_Click(object sender, EventArgs e)
        {
            mnuFind_Click(sender, e);
        }
        private void mnu_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected row of the selected tab's grid is removed. With no
                // selection, SelectedRows[0] throws and the catch shows the error. Totals are not
                // recomputed here.
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    dgvSellList.Rows.Remove(this.dgvSellList.SelectedRows[0]);
                }
                else
                {
                    dgvSellChsList.Rows.Remove(this.dgvSellChsList.SelectedRows[0]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void nebPrice_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                this.error.Clear();
                if (this.dgvSellList.SelectedRows.Count > 0)
                {
                    DataGridViewRow dgrMdcRow = this.dgvSellList.SelectedRows[0];
                    // A price that does not parse throws into the catch without cancelling, so
                    // focus may leave. A negative price is rejected and keeps focus in the box.
                    float floatTemp = float.Parse(this.nebPrice.Text);
                    if (floatTemp < 0)
                    {
                        this.error.SetError(this.nebPrice, "不能录入负数！");
                        e.Cancel = true;
                        return;
                    }
                    dgrMdcRow.Cells["OutPrice"].Value = floatTemp;
                    ReCompute();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void nebChsOutPrice_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (this.dgvSellChsList.SelectedRows.Count > 0)
                {
                    this.error.Clear();
                    DataGridViewRow dgrChsRow = this.dgvSellChsList.SelectedRows[0];
                    float floatTemp = float.Parse(this.nebChsOutPrice.Text);
                    if (floatTemp < 0)
                    {
                        this.error.SetError(this.nebChsOutPrice, "不能录入负数！");
                        e.Cancel = true;
                        return;
                    }
                    // Both Price and OutPrice on the row are set to the same entered value before
                    // the totals are recomputed.
                    dgrChsRow.Cells["Price"].Value = floatTemp;
                    dgrChsRow.Cells["OutPrice"].Value = floatTemp;
                    ReChsCompute();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 退出前确认未结帐的收费项目
        /// </summary>
        private void SellMedicine_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing asks for confirmation only while nebSum is above zero. Cancel keeps the
                // form open, and a zero sum closes without asking.
                if (this.nebSum.Value > 0)
                {
                    if (MessageBox.Show("还有未结帐的收费项目，确定退出吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void nebPrice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter applies the price the same way the Validating handler does. Here a
                // negative value only marks the error and there is no focus to cancel, so the row
                // is left unchanged.
                if (e.KeyData == Keys.Enter)
                {
                    this.error.Clear();
                    if (this.dgvSellList.SelectedRows.Count > 0)
                    {
                        DataGridViewRow dgrMdcRow = this.dgvSellList.SelectedRows[0];
                        float floatTemp = float.Parse(this.nebPrice.Text);
                        if (floatTemp < 0)
                        {
                            this.error.SetError(this.nebPrice, "不能录入负数！");
                            return;
                        }
                        dgrMdcRow.Cells["OutPrice"].Value = floatTemp;
                        ReCompute();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void nebChsOutPrice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter applies the price the same way as on validation, writing both Price and
                // OutPrice and then recomputing.
                if (e.KeyData == Keys.Enter)
                {
                    if (this.dgvSellChsList.SelectedRows.Count > 0)
                    {
                        this.error.Clear();
                        DataGridViewRow dgrChsRow = this.dgvSellChsList.SelectedRows[0];
                        float floatTemp = float.Parse(this.nebChsOutPrice.Text);
                        if (floatTemp < 0)
                        {
                            this.error.SetError(this.nebChsOutPrice, "不能录入负数！");
                            return;
                        }
                        dgrChsRow.Cells["Price"].Value = floatTemp;
                        dgrChsRow.Cells["OutPrice"].Value = floatTemp;
                        ReChsCompute();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 设置精确焦点
        /// </summary>
        private void SellMedicine_Shown(object sender, EventArgs e)
        {
            try
            {
                // RunPaySum runs before the tab check, so it also runs when the application is
                // about to exit.
                RunPaySum();

                // When no tab is selected, the user has no sale page assigned, so the application
                // is ended here.
                if (tabSellMdc.SelectedTab == null)
                {
                    MessageBox.Show("未分配权限！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }

                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    ctrlFouc.Focus();
                }
                else
                {
                    this.txtChsCode.Focus();
                }
                // This Focus call comes after the tab-specific one, so focus ends in the patient
                // code box whichever tab is selected.
                txtPatientInfoChsCode.Focus();
                if (!POSConfig.PoleDisplayer)
                {
                    //初始化单片机串口
                    SerialPortOutput.PortName = POSConfig.PoleDisplayerPort;
                    // The serial port is named from POSConfig.PoleDisplayerPort and initialised
                    // only while POSConfig.PoleDisplayer is false.
                    SerialPortOutput.Init();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region 处计算器
        /// <summary>
        /// 修改本次积分
        /// </summary>
        private void mnuEditFraction_Click(object sender, EventArgs e)
        {
            // The current-points box is editable only with the EditFraction permission of the
            // selected tab. It receives focus either way.
            if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
            {
                this.nebCurFraction.Enabled = mdcSellPermission.EditFraction;
                this.nebCurFraction.Focus();
            }
            else
            {
                this.nebCurFraction.Enabled = mdcChsSellPermission.EditFraction;
                this.nebCurFraction.Focus();
            }
        }
        /// <summary>
        /// 计算累计积分
        /// </summary>
        private void nebCurFraction_TextChanged(object sender, EventArgs e)
        {
            // Accumulated points are recomputed on every change as the previous total plus the
            // points for this sale. For example, 120 + 15 shows 135.
            this.nebAllFraction.Text = Convert.ToString(nebFraction.Value + nebCurFraction.Value);
        }

        /// <summary>
        /// 启动计算器
        /// </summary>
        private void nmu_Cacl_Click(object sender, EventArgs e)
        {
            try
            {
                Process[] PArray;

                // Every running process named calc is ended before a new one starts, so only one
                // calculator is open at a time.
                PArray = Process.GetProcessesByName("calc"); //结束正在运行的计算器
                //查找进程应用
                foreach (Process PName in PArray)
                {
                    PName.Kill();
                }
                //启动计算器calc.exe
                Process.Start("calc.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region 处方笺
        private void chkIsPrescribe_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Ticking or clearing the box changes the totals of the dgvSellChsList sale, so
                // they are recomputed right away.
                ReChsCompute();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 处方信息录入
        /// </summary>
        private void mnuPrescribe_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region 药品报损
        /// <summary>
        /// 报损药品
        /// </summary>
        private void mnuScrapsMdc_Click(object sender, EventArgs e)
        {
            try
            {
                // The write-off dialogs receive a permission object that hides the purchase price
                // and shows the selling price. The selected tab decides which write-off form
                // opens.
                MdcRoomPermission moduleAuthorize = new MdcRoomPermission();
                moduleAuthorize.ViewInPrice = false;
                moduleAuthorize.ViewOutPrice = true;

                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")//西药
                {
                    ScrapsMdcFrm sMdcFrm = new ScrapsMdcFrm(moduleAuthorize);
                    sMdcFrm.ShowDialog();
                }
                else//中药
                {
                    ScrapsMdcChsFrm sMdcChsFrm = new ScrapsMdcChsFrm(moduleAuthorize);
                    sMdcChsFrm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region 帮助
        /// <summary>
        /// 帮助
        /// </summary>
        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Opens the selling topic from the help namespace set on helpBRIMETEC, with this form
            // as the parent.
            Help.ShowHelp(this, helpBRIMETEC.HelpNamespace, "Work/Sell.htm");
        }
        #endregion
    }
}
