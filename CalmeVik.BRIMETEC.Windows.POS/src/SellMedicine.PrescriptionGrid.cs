/*
 * Extends the medicine-selling form with its event handlers and grid-setup helpers. The handlers
 * can park the current bill and bring it back later, and they also drive the right-click menus on
 * the two medicine panels, prescription registration, discounts, member lookup by phone and
 * cleanup when the form closes. The parked bills live in the static DelayedPayFrm.DelayPayList, so
 * they outlast each DelayedPayFrm instance. Each parked DelayPay holds copies of the three form
 * grids plus the patient, member, doctor, state and pay-way fields. Two helpers build the
 * patient-info grid and a caller-supplied medicine grid column by column and then set their
 * layout.
 */
using System;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using NormeTra.BRIMETEC.PayBase;


using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.POS.PrintBase;
using CalmeVik.BRIMETEC.Windows.POS.Print;



namespace CalmeVik.BRIMETEC.Windows.POS
{
    public partial class SellMedicine : Form
    {
        #region 事件
        /// <summary>
        /// Works as a toggle. When all three grids (western, Chinese, fees) are empty it resumes a
        /// parked bill, and otherwise it parks the current bill and clears the form. With one
        /// parked bill it resumes that bill directly. With several, it resumes only if the picker
        /// dialog returns Yes.
        /// </summary>
        private void mnuDelayPay_Click(object sender, EventArgs e) {
            try {
                // A new dialog is built on every click, but DelayPayList is read through the type
                // name, so the set of parked bills is shared and survives between clicks.
                DelayedPayFrm delay = new DelayedPayFrm(new DelayPay());
                   //有当前账单进行缓存，待续话时使用
                    if (dgvSellList.RowCount == 0 & dgvSellChsList.RowCount == 0 & dgvInfos.RowCount == 0) {
                        // 无记录,进行检查缓存
                        if (DelayedPayFrm.DelayPayList.Keys.Count == 0) {
                            // Nothing is parked and nothing is on screen, so the click does
                            // nothing.
                            return;
                        } else if (DelayedPayFrm.DelayPayList.Keys.Count == 1) {
                            // 缓存数为1,自动续入
                            delay.DelayPayOut(0);
                        } else {
                            // 缓存数大于1,选择续入
                            if (delay.ShowDialog() != DialogResult.Yes)
                                return;
                        }

                        // 装入缓存
                        Tool.CopyDataGrid(delay.CurDelayPay.DataMdc, dgvSellList);
                        // The three cached grids (western, Chinese, fees) are copied back into the
                        // form's grids before any totals are recomputed, because the later Refresh
                        // and Compute calls read from these grids.
                        Tool.CopyDataGrid(delay.CurDelayPay.DataMdcChs, dgvSellChsList);
                        Tool.CopyDataGrid(delay.CurDelayPay.DataFeesInfo, dgvInfos);
                        // 基础信息,会员判断
                        txtPatientName.Text = delay.CurDelayPay.Name;
                        lblPatientID.Text = delay.CurDelayPay.PatientID;
                        // Any member shown from an earlier bill is cleared first, so a non-member
                        // bill does not inherit it.
                        ClearMember();
                        if (delay.CurDelayPay.IsMember) {
                            cboPayWay.Text = delay.CurDelayPay.PayWay;
                            // The member is looked up again by the saved identity. If no row comes
                            // back, the member area stays cleared, although the member tab is
                            // still selected.
                            DataTable MemberTemp = sellMedicineFCD.GetMemberCardByIdentity(delay.CurDelayPay.Identfy);
                            if (MemberTemp.Rows.Count > 0) {
                                ShowMember(MemberTemp);
                            }
                            tbpPerson.SelectedTab = tbpMember;
                        } else {
                            tbpPerson.SelectedTab = tbpTodayPatient;
                        }

                        // 药物页面
                        if (delay.CurDelayPay.DataMdcChs.RowCount > 0) {
                            // The Chinese-medicine page wins when the parked bill has Chinese
                            // rows. For example, 2 western rows and 3 Chinese rows open
                            // tabMdcChsPage.
                            tabSellMdc.SelectedTab = tabMdcChsPage;
                        } else {
                            tabSellMdc.SelectedTab = tabMdcPage;
                        }

                        // When both medicine grids are empty (for example a bill with only fees
                        // rows), the RHPS tab replaces whichever page was chosen above.
                        if (delay.CurDelayPay.DataMdcChs.RowCount == 0 & delay.CurDelayPay.DataMdc.RowCount == 0) {
                            tabSellMdc.SelectedTab = tabRHPS;
                        }

                        lblState.Text = delay.CurDelayPay.State;
                        cboDoctor.Text = delay.CurDelayPay.Doctor;

                        // 调整列
                        ColumnSort();
                        // Column layout is restored first, then the row counts, then the totals:
                        // Chinese, then western, then RePMCompute last.
                        ColumnChsSort();
                        RefreshMdcCount();
                        RefreshMdcChsCount();
                        ReChsCompute();
                        ReCompute();
                        RePMCompute();
                    } else {
                        // 有记录,缓存
                        DelayPay curDelay = new DelayPay();
                        // The name starts out as the patient name and is replaced just below when
                        // a member identity is filled in.
                        curDelay.Name = txtPatientName.Text;
                        // 会员信息保存,患者信息优先
                        if (txtIdentity.Text.Length > 0) { // 选择会员
                            // A non-empty identity box marks the parked bill as a member bill. The
                            // member's trimmed name then overwrites the patient name, and when the
                            // bill is resumed the member is looked up again by this identity.
                            curDelay.IsMember = true;
                            curDelay.Name = txtName.Text.Trim();
                        }
                        curDelay.Identfy = txtIdentity.Text.Trim();
                        // Only the time of day is kept, for example 14:05:09, with no date part.
                        curDelay.Time = System.DateTime.Now.ToString("HH:mm:ss");
                        curDelay.Doctor = cboDoctor.Text;
                        curDelay.PatientID = lblPatientID.Text;
                        curDelay.State = lblState.Text;
                        curDelay.PayWay = cboPayWay.Text;
                        // The three grids are copied into the DelayPay's own grids, so clearing
                        // the form afterwards does not empty the parked copy.
                        Tool.CopyDataGrid(dgvSellList, curDelay.DataMdc);
                        Tool.CopyDataGrid(dgvSellChsList, curDelay.DataMdcChs);
                        Tool.CopyDataGrid(dgvInfos, curDelay.DataFeesInfo);
                        // After the bill is added, ClearFees empties the form. The next click
                        // therefore finds empty grids and takes the resume path.
                        delay.DelayPayAdd(curDelay);
                        ClearFees();
                    }
            } catch (Exception ex) {
                // Any failure while parking or resuming is shown in a message box rather than
                // closing the form.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// On a right click over the Chinese-medicine panel, this hides the PM-delete, delete and
        /// split items of the shared menu. Delete is enabled only when dgvSellChsList has rows.
        /// </summary>
        private void plnMdcChs_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                mnu_PMDelete.Visible = false;
                mnu_Delete.Visible = false;
                tsmSplit.Visible = false;
                if (dgvSellChsList.RowCount > 0) {
                    mnu_Delete.Enabled = true;
                } else {
                    mnu_Delete.Enabled = false;
                }
                // Control.MousePosition is in screen coordinates, so it is converted to this
                // form's client coordinates before the menu is shown relative to the form.
                cmsSellMdc.Show(this, this.PointToClient(System.Windows.Forms.Control.MousePosition));
            }
        }
        /// <summary>
        /// Same menu handling as the Chinese panel, except that the enabled state of delete follows
        /// the western grid dgvSellList.
        /// </summary>
        private void plnMdc_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                mnu_PMDelete.Visible = false;
                mnu_Delete.Visible = false;
                tsmSplit.Visible = false;
                if (dgvSellList.RowCount > 0) {
                    mnu_Delete.Enabled = true;
                } else {
                    mnu_Delete.Enabled = false;
                }
                cmsSellMdc.Show(this, this.PointToClient(System.Windows.Forms.Control.MousePosition));
            }
        }
        /// <summary>
        /// Opens the prescription-registration dialog. Only the western grid is ever passed in.
        /// </summary>
        private void mnuRegisterPrescribe_Click(object sender, EventArgs e) {
            try 
            {
                // A parameterless instance is the fallback. It is the one shown when dgvSellList
                // is empty, whether or not Chinese rows exist.
                Windows.BaseCommon.RegisterPrescribeFrm frm = new Windows.BaseCommon.RegisterPrescribeFrm();
                if (dgvSellList.RowCount > 0) {
                    if (dgvSellChsList.RowCount > 0) {
                        //有西药有中药
                        frm = new Windows.BaseCommon.RegisterPrescribeFrm(lblConsumptionID.Text, "0", dgvSellList);
                    } else {
                        // 只有西药
                        frm = new Windows.BaseCommon.RegisterPrescribeFrm(lblConsumptionID.Text, "0", dgvSellList);
                    }
                } else {
                    // 只有中药
                }
                // The dialog result is not checked, and nothing on this form changes after the
                // dialog closes.
                frm.ShowDialog();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Records the selected doctor against the consumption ID. A doctor must be selected: with
        /// none, b is null and reading Code throws.
        /// </summary>
        private void InsertGuideRecord(string consID)
        {
            Bind b = cboDoctor.SelectedItem as Bind;
            string code = b.Code;
            // The Bind code is split on '|' and only its first part is used. For example, a code
            // of 12|x passes 12. int.Parse throws if that part is not numeric.
            string[] coe = code.Split('|');
            sellMedicineFCD.InsertGuideRecord(consID, int.Parse(coe[0]));
        }
        
        /// <summary>
        /// Lets the user set a discount on one row or on a whole grid, then recomputes that grid's
        /// totals.
        /// </summary>
        private void mnu_Discount_Click(object sender, EventArgs e) {
            try {
                // The menu does nothing while SysDispositionFCD.IsPayDiscount is true.
                if (SysDispositionFCD.IsPayDiscount)
                    return;

                // The menu also does nothing when both medicine grids are empty.
                if (dgvSellList.RowCount == 0 & dgvSellChsList.RowCount == 0)
                    return;

                BaseCommon.SellDiscountFrm frm = null;
                int curDiscount = 0;

                // Only the tab named tabMdcPage counts as western. Any other selected tab,
                // including the RHPS tab, opens the Chinese-medicine variant.
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage") {//西药
                    if (dgvSellList.SelectedRows.Count > 0) {
                        // The first selected row's Discount is passed as the dialog's starting
                        // value. It stays 0 when no row is selected.
                        curDiscount = Convert.ToInt32(dgvSellList.SelectedRows[0].Cells["Discount"].Value);
                    }
                    frm = new Windows.BaseCommon.SellDiscountFrm(true, curDiscount);
                } else {//中药
                    if (dgvSellChsList.SelectedRows.Count > 0) {
                        curDiscount = Convert.ToInt32(dgvSellChsList.SelectedRows[0].Cells["Discount"].Value);
                    }
                    frm = new Windows.BaseCommon.SellDiscountFrm(false,curDiscount);
                }

                if (frm.ShowDialog() == DialogResult.OK) {
                    // DiscountType decides the scope. 0 sets the selected row of the grid chosen
                    // by frm.IsMdc, 1 sets every western row and 2 sets every Chinese row.
                    // Discount and PeopleDiscount always receive the same value.
                    switch (frm.DiscountType) {
                        case 0:
                            if (frm.IsMdc) {
                                if (dgvSellList.SelectedRows.Count > 0) {
                                    dgvSellList.SelectedRows[0].Cells["Discount"].Value = frm.DiscountValue;
                                    dgvSellList.SelectedRows[0].Cells["PeopleDiscount"].Value = frm.DiscountValue;
                                }
                            } else {
                                if (dgvSellChsList.SelectedRows.Count > 0) {
                                    dgvSellChsList.SelectedRows[0].Cells["Discount"].Value = frm.DiscountValue;
                                    dgvSellChsList.SelectedRows[0].Cells["PeopleDiscount"].Value = frm.DiscountValue;
                                }
                            }
                            break;
                        case 1:
                            foreach (DataGridViewRow row in dgvSellList.Rows) {
                                row.Cells["Discount"].Value = frm.DiscountValue;
                                row.Cells["PeopleDiscount"].Value = frm.DiscountValue;
                            }
                            break;
                        case 2:
                            foreach (DataGridViewRow row in dgvSellChsList.Rows) {
                                row.Cells["Discount"].Value = frm.DiscountValue;
                                row.Cells["PeopleDiscount"].Value = frm.DiscountValue;
                            }
                            break;
                    }

                    // Which total is recomputed follows frm.IsMdc, not DiscountType.
                    if (frm.IsMdc) {
                        ReCompute();
                    } else {
                        ReChsCompute();
                    }
                }


            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Checking the phone option enables the box and moves focus to it. Unchecking it disables
        /// the box and empties it, so an old number is not searched later.
        /// </summary>
        private void rdoPhone_CheckedChanged(object sender, EventArgs e) {
            if (rdoPhone.Checked) {
                txtPhone.Enabled = true;
                txtPhone.Focus();
            } else {
                txtPhone.Enabled = false;
                txtPhone.Text = "";
            }
        }
        /// <summary>
        /// In the phone box, the Up arrow switches to the identity-card option and the Down arrow
        /// switches to the ID option. Enter searches members by the trimmed phone number.
        /// </summary>
        private void txtPhone_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Up) {
                    rdbIdentityCard.Checked = true;
                }
        
                if(e.KeyCode ==Keys.Down)
                {
                    rdbID.Checked=true;
                }

                if (e.KeyCode == Keys.Return) {
                    // The current member is cleared before the lookup, so a failed search leaves
                    // no member shown, only the not-found message.
                    ClearMember();
                    DataTable dt = sellMedicineFCD.GetMemberCardByPhone(txtPhone.Text.Trim());
                    if (dt.Rows.Count > 0) {
                        ShowMember(dt);
                    }else{
                        MessageBox.Show("未找到该诊疗卡！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Cleans up when the form closes. Errors are swallowed so that cleanup can never block
        /// closing.
        /// </summary>
        private void SellMedicine_FormClosed(object sender, FormClosedEventArgs e) {
            try {
                // SerialPortOutput.AllBlack is called only when POSConfig.PoleDisplayer is false.
                if (!POSConfig.PoleDisplayer) {
                    SerialPortOutput.AllBlack();
                }
                // Each payment plugin in the shared Tool.PayDllList is disposed. The list is then
                // emptied, so nothing later finds an already-disposed plugin in it.
                foreach (IPay pay in Tool.PayDllList.Values) {
                    pay.Dispose();
                }
                Tool.PayDllList.Clear();
            } catch { }
        }
        #endregion
        #region 方法
        private void InitNo() {
            // The number is XR, then the current date as yyMMdd, then a literal 0, nine characters
            // in all.
            txtRHPSNo.Text = "XR" + System.DateTime.Now.ToString("yyMMdd") + "0";
        }
        /// <summary>
        /// Resets every RHPS label, including lblRHPS_NO's Tag. It sets both numeric boxes to "0",
        /// removes all RHPS rows and replaces both RHPS ticket-data objects with new, empty
        /// TicketData instances.
        /// </summary>
        private void ClearRHPS() {
            lblRHPS_NO.Text = "";
            lblRHPS_NO.Tag = "";
            lblIllness.Text = "";
            lblName.Text = "";
            lblSex.Text = "";
            lblAge.Text = "";
            lblSubjectType.Text = "";
            lblDoctor.Text = "";
            lblAllocateDruggist.Text = "";
            lblReviewDruggist.Text = "";
            numRHPSSum.Text = "0";
            numRHPSCost.Text = "0";
            dgvRHPSMdc.Rows.Clear();
            ticketMdcDataRHPS = new TicketData();
            ticketMdcChsDataRHPS = new TicketData();
        }
        
        /// <summary>
        /// Builds the nine patient-info columns. Each DataPropertyName must match a field of the
        /// bound data. Each Name must match the names used by ColumnGridDataPatientInfoSort.
        /// Columns are appended without clearing first, so each call adds another full set.
        /// </summary>
        private void InitGridDataPatientInfo()
        {
            // With auto-generation off, binding shows only the columns added here, not one column
            // per data field.
            dgvPatientInfo.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn colType1 = new DataGridViewTextBoxColumn();
            colType1.HeaderText = "处方编号";
            colType1.DataPropertyName = "ID";
            colType1.Name = "ID";
            dgvPatientInfo.Columns.Add(colType1);

            DataGridViewTextBoxColumn colType2 = new DataGridViewTextBoxColumn();
            colType2.HeaderText = "患者编号";
            colType2.DataPropertyName = "PatientID";
            colType2.Name = "PatientID";
            dgvPatientInfo.Columns.Add(colType2);

            DataGridViewTextBoxColumn colType3 = new DataGridViewTextBoxColumn();
            colType3.HeaderText = "姓名";
            colType3.DataPropertyName = "Name";
            colType3.Name = "Name";
            dgvPatientInfo.Columns.Add(colType3);

            DataGridViewTextBoxColumn colType4 = new DataGridViewTextBoxColumn();
            colType4.HeaderText = "性别";
            colType4.DataPropertyName = "Sex";
            colType4.Name = "Sex";
            dgvPatientInfo.Columns.Add(colType4);

            DataGridViewTextBoxColumn colType5 = new DataGridViewTextBoxColumn();
            colType5.HeaderText = "年龄";
            colType5.DataPropertyName = "Age";
            colType5.Name = "Age";
            dgvPatientInfo.Columns.Add(colType5);

            DataGridViewTextBoxColumn colType6 = new DataGridViewTextBoxColumn();
            colType6.HeaderText = "费别";
            colType6.DataPropertyName = "FeesType";
            colType6.Name = "FeesType";
            dgvPatientInfo.Columns.Add(colType6);

            DataGridViewTextBoxColumn colType7 = new DataGridViewTextBoxColumn();
            colType7.HeaderText = "状态";
            colType7.DataPropertyName = "State";
            colType7.Name = "State";
            dgvPatientInfo.Columns.Add(colType7);

            // StateCode shares the header text of State. It is hidden in
            // ColumnGridDataPatientInfoSort, so the two never appear side by side.
            DataGridViewTextBoxColumn colType8 = new DataGridViewTextBoxColumn();
            colType8.HeaderText = "状态";
            colType8.DataPropertyName = "StateCode";
            colType8.Name = "StateCode";
            dgvPatientInfo.Columns.Add(colType8);

            DataGridViewTextBoxColumn colType9 = new DataGridViewTextBoxColumn();
            colType9.HeaderText = "身份证号";
            colType9.DataPropertyName = "PersonID";
            colType9.Name = "PersonID";
            dgvPatientInfo.Columns.Add(colType9);
           
            // Layout is applied only after all nine columns exist, because it looks them up by
            // name.
            ColumnGridDataPatientInfoSort();
        }

        /// <summary>
        /// Sets the display order, widths and visibility by column name. A name that was not added
        /// in InitGridDataPatientInfo would fail here.
        /// </summary>
        private void ColumnGridDataPatientInfoSort()
        {
            //行表头宽
            dgvPatientInfo.RowHeadersWidth = 25;

            //列排序
            dgvPatientInfo.Columns["Name"].DisplayIndex = 0;
            dgvPatientInfo.Columns["Sex"].DisplayIndex = 1;
            dgvPatientInfo.Columns["Age"].DisplayIndex = 2;
            dgvPatientInfo.Columns["FeesType"].DisplayIndex = 3;
            dgvPatientInfo.Columns["State"].DisplayIndex = 4;
            // ID gets a display index here even though it is hidden below. Hidden columns still
            // carry their values, so code can read ID, PatientID, PersonID and StateCode from a
            // row's cells.
            dgvPatientInfo.Columns["ID"].DisplayIndex = 5;

            //列宽
            dgvPatientInfo.Columns["ID"].Width = 80;
            dgvPatientInfo.Columns["Name"].Width = 60;
            dgvPatientInfo.Columns["FeesType"].Width = 60;
            dgvPatientInfo.Columns["Sex"].Width = 35;
            dgvPatientInfo.Columns["Age"].Width = 35;

            //列可见
            dgvPatientInfo.Columns["StateCode"].Visible = false;
            dgvPatientInfo.Columns["PatientID"].Visible = false;
            dgvPatientInfo.Columns["PersonID"].Visible = false;
            dgvPatientInfo.Columns["ID"].Visible = false;
        }
        /// <summary>
        /// Builds the medicine grid for any DataGridView passed in. The grid is cleared first, so
        /// repeated calls on the same grid always end with one set of columns.
        /// </summary>
        public void InitGridRHPSMdc(DataGridView dgvRHPS)
        {
              dgvRHPS.Columns.Clear();
              DataGridViewTextBoxColumn colType2 = new DataGridViewTextBoxColumn();
              colType2.HeaderText = "序号";
              colType2.DataPropertyName = "ID";
              colType2.Name = "ID";
              // Header-click sorting is turned off on these columns, so the displayed rows keep
              // the order in which they were added.
              colType2.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType2);

              DataGridViewTextBoxColumn colType3 = new DataGridViewTextBoxColumn();
              colType3.HeaderText = "条形码";
              colType3.DataPropertyName = "BarCode";
              colType3.Name = "BarCode";
              colType3.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType3);

              DataGridViewTextBoxColumn colType4 = new DataGridViewTextBoxColumn() ;
              colType4.HeaderText = "药品名称";
              colType4.DataPropertyName = "Name";
              colType4.Name = "Name";
              colType4.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType4);

              DataGridViewTextBoxColumn colType5 = new DataGridViewTextBoxColumn() ;
              colType5.HeaderText = "批准文号";
              colType5.DataPropertyName = "LicenseTitle";
              colType5.Name = "LicenseTitle";
              colType5.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType5);

              DataGridViewTextBoxColumn colType6 = new DataGridViewTextBoxColumn() ;
              colType6.HeaderText = "生产厂商";
              colType6.DataPropertyName = "ProductionFactory";
              colType6.Name = "ProductionFactory";
              colType6.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType6);

              DataGridViewTextBoxColumn colType7 = new DataGridViewTextBoxColumn() ;
              colType7.HeaderText = "规格";
              colType7.DataPropertyName = "Standards";
              colType7.Name = "Standards";
              colType7.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType7);
              
              DataGridViewTextBoxColumn colType8 = new DataGridViewTextBoxColumn() ;
              colType8.HeaderText = "单位";
              colType8.DataPropertyName = "Unit";
              colType8.Name = "Unit";
              colType8.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType8);

              DataGridViewTextBoxColumn colType81 = new DataGridViewTextBoxColumn();
              colType81.HeaderText = "单位代码";
              colType81.DataPropertyName = "UnitCode";
              colType81.Name = "UnitCode";
              colType81.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType81);

              DataGridViewTextBoxColumn colType9 = new DataGridViewTextBoxColumn() ;
              colType9.HeaderText = "有效日期";
              colType9.DataPropertyName = "EffectiveDate";
              colType9.Name = "EffectiveDate";
              colType9.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType9);

              DataGridViewTextBoxColumn colType10 = new DataGridViewTextBoxColumn() ;
              colType10.HeaderText = "价格代码";
              colType10.DataPropertyName = "PriceCode";
              colType10.Name = "PriceCode";
              colType10.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType10);

              DataGridViewTextBoxColumn colType11 = new DataGridViewTextBoxColumn() ;
              colType11.HeaderText = "批号";
              colType11.DataPropertyName = "BatchNumber";
              colType11.Name = "BatchNumber";
              colType11.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType11);

              CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colType12 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
              colType12.HeaderText = "进价";
              colType12.DataPropertyName = "InPrice";
              colType12.Name = "InPrice";
              // DecimalLength is 2 for prices, discounts, amount and cost, and 0 for stock,
              // quantity and the two points columns.
              colType12.DecimalLength = 2;
              colType12.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType12);

              CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colType13 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn() ;
              colType13.HeaderText = "单价";
              colType13.DataPropertyName = "OutPrice";
              colType13.Name = "OutPrice";
              colType13.SortMode = DataGridViewColumnSortMode.NotSortable;
              colType13.DecimalLength = 2;
              dgvRHPS.Columns.Add(colType13);
              
              CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colType14 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn() ;
              colType14.HeaderText = "当前库存";
              colType14.DataPropertyName = "Count";
              colType14.Name = "Count";
              colType14.DecimalLength = 0;
              colType14.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType14);

              CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colType15 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn() ;
              colType15.HeaderText = "数量";
              colType15.DataPropertyName = "SellCount";
              colType15.Name = "SellCount";
              colType15.DecimalLength = 0;
              colType15.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType15);

              CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colType16 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn() ;
              colType16.HeaderText = "折扣";
              colType16.DataPropertyName = "Discount";
              colType16.Name = "Discount";
              colType16.DecimalLength = 2;
              colType16.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType16);

              CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colType17 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn() ;
              colType17.HeaderText = "大众折扣";
              colType17.DataPropertyName = "PeopleDiscount";
              colType17.Name = "PeopleDiscount";
              colType17.DecimalLength = 2;
              colType17.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType17);

              CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colType18 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn() ;
              colType18.HeaderText = "积分基数";
              colType18.DataPropertyName = "FractionBase";
              colType18.Name = "FractionBase";
              colType18.DecimalLength = 0;
              colType18.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType18);

              CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colType19 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn() ;
              colType19.HeaderText = "积分";
              colType19.DataPropertyName = "Fraction";
              colType19.Name = "Fraction";
              colType19.DecimalLength = 0;
              colType19.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType19);

              CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colType20 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn() ;
              colType20.HeaderText = "金额";
              colType20.DataPropertyName = "SUM";
              colType20.Name = "SUM";
              colType20.DecimalLength = 2;
              colType20.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType20);

              CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn colType21 = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn() ;
              colType21.HeaderText = "成本";
              colType21.DataPropertyName = "Cost";
              colType21.Name = "Cost";
              colType21.DecimalLength = 2;
              colType21.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType21);

              DataGridViewTextBoxColumn  colType22 = new DataGridViewTextBoxColumn() ;
              colType22.HeaderText = "是否积分";
              colType22.DataPropertyName = "IsFraction";
              colType22.Name = "IsFraction";
              colType22.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType22);

              DataGridViewTextBoxColumn  colType23 = new DataGridViewTextBoxColumn() ;
              colType23.HeaderText = "诊疗折扣";
              colType23.DataPropertyName = "IsDiscount";
              colType23.Name = "IsDiscount";
              colType23.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType23);

              DataGridViewTextBoxColumn  colType24 = new DataGridViewTextBoxColumn() ;
              colType24.HeaderText = "入库时间";
              colType24.DataPropertyName = "InStorageDate";
              colType24.Name = "InStorageDate";
              colType24.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType24);

              DataGridViewTextBoxColumn  colType25 = new DataGridViewTextBoxColumn() ;
              colType25.HeaderText = "货位";
              colType25.DataPropertyName = "Location";
              colType25.Name = "Location";
              colType25.SortMode = DataGridViewColumnSortMode.NotSortable;
              dgvRHPS.Columns.Add(colType25);

              DataGridViewTextBoxColumn colType26 = new DataGridViewTextBoxColumn();
              colType26.HeaderText = "成交价格";
              colType26.DataPropertyName = "EndPrice";
              colType26.Name = "EndPrice";
              // EndPrice and MedicalInsuranceID are hidden from the start. They are bound so their
              // values travel with each row without being shown.
              colType26.Visible = false;
              dgvRHPS.Columns.Add(colType26);

              DataGridViewTextBoxColumn colType27 = new DataGridViewTextBoxColumn();
              colType27.HeaderText = "医保目录";
              colType27.DataPropertyName = "MedicalInsuranceID";
              colType27.Name = "MedicalInsuranceID";
              colType27.Visible = false;
              dgvRHPS.Columns.Add(colType27);

              // Called last, after every column it might refer to has been added.
              ColumnRHPSMdcSort();
        }
        #endregion
    }
}
