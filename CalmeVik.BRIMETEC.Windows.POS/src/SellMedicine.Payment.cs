/*
 * Runs the checkout side of the medicine sale form: it totals the sale grids, turns a fee ticket
 * into database writes, and routes a payment through cash, member-card or external payment-DLL
 * flows. SharedPay drives a payment. It builds a ticket, picks a flow from the pay-way combo, may
 * call MemberPay or ReComputerTicket, then calls PayStart to write fees and consumption records
 * and PayEnd to update patient state, tally per-way totals and reset the screen. The grids, the
 * numeric boxes (nebSum, nebCash, nebAllCash, nebCurPay) and IsMember are shared state that these
 * methods read and overwrite. RunPaySum seeds the per-way totals dictionary that
 * AddMdcChsDictionaryValue later increments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;


using CalmeVik.CSharp.Ctrl;

using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.POS.Print;

using NormeTra.BRIMETEC.PayBase;
using MCard = NormeTra.BRIMETEC.PayBase.MedicareCardInfo;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    public partial class SellMedicine : Form
    {

        /// <summary>
        /// Renumbers and reprices every row of dgvInfos, then rebuilds the displayed sale total
        /// and, for members, the balance left after this payment. ReComputerTicket calls it after
        /// changing discounts.
        /// </summary>
        private void RePMCompute()
        {
            // Row number shown in the ID column, 1-based so the first row shows 1.
            int i;
            foreach (DataGridViewRow row in dgvInfos.Rows)
            {
                // IndexOf gives the row's 0-based position, so IDs stay consecutive after rows are
                // removed.
                i = dgvInfos.Rows.IndexOf(row) + 1;
                row.Cells["ID"].Value = i;
                ComputePMRow(row);
            }

            // The grand total is the dgvInfos sum, rounded to cents, plus the two other running
            // totals. For example, 10.00 + 20 + 5 gives 35.00. Math.Round on a decimal rounds a
            // midpoint to even, so 2.345 becomes 2.34.
            decimal sellsum = Math.Round((decimal)CommonFCD.GetSum(dgvInfos), 2) + Convert.ToDecimal(nebAllSum.Text) + Convert.ToDecimal(nebChsAllSum.Text);
            nebSum.Text = sellsum.ToString("0.00");

            // 如果是在西药处方签页，只计算西药和手工输入的处方总金额
            if (tabSellMdc.SelectedTab == tabRHPS)
            {
                // On the prescription tab the other two totals are left out, so with a grid sum of
                // 10.00 and numRHPSSum of 8 the total shown is 18.00 instead of 35.00.
                decimal prescriptionMdcSum = Math.Round((decimal)CommonFCD.GetSum(dgvInfos), 2) + Convert.ToDecimal(numRHPSSum.Text);
                nebSum.Text = prescriptionMdcSum.ToString("0.00");
            }

            // IsMember is set by SharedPay, so this branch follows whatever the last payment
            // attempt decided.
            if (IsMember)
            {
                // For a member the whole sale is the current payment.
                nebCurPay.Text = nebSum.Text;
                // The balance after payment is card cash minus this payment, for example 100 - 35
                // = 65. It is a float, and a negative result means the card cannot cover the sale,
                // which MemberPay checks.
                nebAllCash.Text = Convert.ToString(float.Parse(nebCash.Text) - float.Parse(nebCurPay.Text));
            }

            // A zero or negative total locks the quantity box and pay-way combo so no payment can
            // start. Any positive total unlocks them.
            if (nebSum.Value <= 0)
            {
                numCount.Enabled = false;
                cboPayWay.Enabled = false;
            }
            else
            {
                numCount.Enabled = true;
                cboPayWay.Enabled = true;
            }
        }
        /// <summary>
        /// Appends one product from a lookup row to dgvInfos, with quantity 1 and no discount, and
        /// prices it straight away. The source row must have every column read below, or indexing
        /// it throws.
        /// </summary>
        private void AddMPRow(DataRow curRow)
        {
            // The new row's index equals the row count before growing.
            int newRowIndex = dgvInfos.RowCount;
            // Growing RowCount adds an empty row at newRowIndex.
            dgvInfos.RowCount += 1;
            // RowCount has already grown, so the ID is newRowIndex + 1, which keeps IDs 1-based
            // like RePMCompute.
            dgvInfos.Rows[newRowIndex].Cells["ID"].Value = this.dgvInfos.RowCount;
            dgvInfos.Rows[newRowIndex].Cells["Code"].Value = curRow["Code"];
            dgvInfos.Rows[newRowIndex].Cells["Name"].Value = curRow["Name"];
            dgvInfos.Rows[newRowIndex].Cells["ChsCode"].Value = curRow["ChsCode"];
            dgvInfos.Rows[newRowIndex].Cells["Unit"].Value = curRow["Unit"];
            dgvInfos.Rows[newRowIndex].Cells["Price"].Value = curRow["Price"];
            // The quantity box is reset to 1 and the same text is copied into the new row.
            numCount.Text = "1";
            dgvInfos.Rows[newRowIndex].Cells["Count"].Value = numCount.Text;
            dgvInfos.Rows[newRowIndex].Cells["SubjectStudioCode"].Value = curRow["SubjectStudioCode"];
            dgvInfos.Rows[newRowIndex].Cells["SubjectStudio"].Value = curRow["SubjectStudio"];
            dgvInfos.Rows[newRowIndex].Cells["TypeCode"].Value = curRow["TypeCode"];
            dgvInfos.Rows[newRowIndex].Cells["Type"].Value = curRow["Type"];
            // Both discounts are percentages where 100 means full price. ReComputerTicket
            // multiplies them by a new percentage and divides by 100.
            dgvInfos.Rows[newRowIndex].Cells["Discount"].Value = "100";
            dgvInfos.Rows[newRowIndex].Cells["PeopleDiscount"].Value = "100";
            dgvInfos.Rows[newRowIndex].Cells["IsMemberDiscount"].Value = curRow["IsMemberDiscount"];
            dgvInfos.Rows[newRowIndex].Cells["MedicalInsuranceID"].Value = curRow["MedicalInsuranceID"];
            // Selecting the new row's first cell makes it the target of UpdateMPRow on the next
            // repeat scan.
            dgvInfos.Rows[newRowIndex].Cells[0].Selected = true;
            ComputePMRow(dgvInfos.Rows[newRowIndex]);
        }
        /// <summary>
        /// Adds one to the quantity of the first selected row and mirrors it into numCount. The
        /// cell now holds a float, not text. With no selected row, SelectedRows[0] throws, and a
        /// null Count cell throws on ToString.
        /// </summary>
        private void UpdateMPRow()
        {
            float f = float.Parse(dgvInfos.SelectedRows[0].Cells["Count"].Value.ToString());
            f++;

            numCount.Text = f.ToString();
            dgvInfos.SelectedRows[0].Cells["Count"].Value = f;
        }
 
        /// <summary>
        /// Writes a paid ticket to the database. It makes consumption IDs unique on the
        /// prescription tab, resolves the pay-way code, inserts fee rows, then inserts western and
        /// Chinese medicine consumption from the grids. SharedPay and MemberPay call it before
        /// PayEnd.
        /// </summary>
        private void PayStart(FeesTicket ticket)
        {
            // 如果是西药处方，需要先检查使用的消费ID是否已经存在，如果存在通过获取新ID替换
            if (tabSellMdc.SelectedTab.Name == "tabRHPS")
            {
                // 中药处方
                if (!String.IsNullOrEmpty(ticket.ChineseMedicineFees.ID))
                {
                    // A consumption ID that already exists is replaced by a new one from the
                    // facade, so two prescription payments do not collide on one ID.
                    if (sellMedicineFCD.IsExitsConsumptionID(ticket.ChineseMedicineFees.ID))
                    {
                        ticket.ChineseMedicineFees.ID = sellMedicineFCD.GetConsumptionNewID(ticket.ChineseMedicineFees.ID);
                    }
                }

                // 西药处方
                if (!String.IsNullOrEmpty(ticket.MedicineFees.ID))
                {
                    if (sellMedicineFCD.IsExitsConsumptionID(ticket.MedicineFees.ID))
                    {
                        ticket.MedicineFees.ID = sellMedicineFCD.GetConsumptionNewID(ticket.MedicineFees.ID);
                    }
                }

            }

            // 获取支付方式列表名称与编码的对应关系
            Bind curBind;
            // Only the two pay ways named in the cases get a code here. Any other way keeps
            // whatever PayWayCode the ticket already had.
            switch (ticket.PayWay)
            {
                case "现金":
                    // A fallback code that is overwritten when the combo holds a Bind with the
                    // matching name. The first match wins.
                    ticket.PayWayCode = "000001";
                    foreach (object item in cboPayWay.Items)
                    {
                        curBind = (Bind)item;
                        if (curBind.Name.Equals("现金"))
                        {
                            ticket.PayWayCode = curBind.Code;
                            break;
                        }
                    }
                    break;
                case MEMBERCARD:
                    // Same lookup as the cash case, keyed on the MEMBERCARD constant.
                    ticket.PayWayCode = "000002";
                    foreach (object item in cboPayWay.Items)
                    {
                        curBind = (Bind)item;
                        if (curBind.Name.Equals(MEMBERCARD))
                        {
                            ticket.PayWayCode = curBind.Code;
                            break;
                        }
                    }
                    break;
            }

            // Fee rows are written only for a positive total, so a zero-sum ticket still reaches
            // the consumption steps below but adds no fee records.
            if (ticket.TotalSum > 0)
            {
                // 插入药品费用数据
                sellMedicineFCD.InsertItemFees(ToItemFees(ticket));
                foreach (FeesItem feesitem in ticket.FeesItemList)
                {
                    // One retail fee row per fee item, each stamped with the resolved pay-way code
                    // and any key data returned by a payment DLL.
                    sellMedicineFCD.InsertRetailFees(ToRetailFees(feesitem, ticket.PayWayCode, ticket.Response_KeyData));
                }
                // 中药杂项
                if (!POSConfig.IsMdcFees)
                {
                    // When IsMdcFees is false, extra retail fee rows built from the whole ticket
                    // are written as well.
                    List<RetailFees> retailFeesList = ToRetailFees(ticket);
                    foreach (RetailFees retailFees in retailFeesList)
                    {
                        sellMedicineFCD.InsertRetailFees(retailFees);
                    }
                }
            }

            // By default western items come from dgvSellList and Chinese items from
            // dgvSellChsList.
            DataGridView dgv1 = dgvSellList;
            DataGridView dgv2 = dgvSellChsList;

            // 如果是在西药处方签页，那么实际要提交的是处方编辑界面的Dgv
            if (tabSellMdc.SelectedTab.Name == "tabRHPS")
            {
                // On the prescription tab both SellOut and SellChsOut read the single prescription
                // grid.
                dgv1 = dgvRHPSMdc;
                dgv2 = dgvRHPSMdc;
            }

            // 插入西药消费数据
            if (ticket.MedicineFees.MedicineList.Count > 0 & ticket.MedicineFees.TotalSum > 0)
            {
                // Each consumption block needs both a non-empty medicine list and a positive
                // total. The & operator evaluates both sides. The order is: consumption header,
                // stock-out from the grid, then the pay-way link, all under the same ID.
                SaveConsumption(ticket.MedicineFees.ID);
                sellMedicineFCD.SellOut(dgv1, ticket.MedicineFees.ID);
                ConsmPayWay(ticket.MedicineFees.ID, ticket.PayWayCode);
            }
            // 插入中药消费数据
            if (ticket.ChineseMedicineFees.MedicineList.Count > 0 & ticket.ChineseMedicineFees.TotalSum > 0)
            {
                // The Chinese medicine block follows the same order as the western one, under its
                // own ID.
                SaveChsConsumption(ticket.ChineseMedicineFees.ID);
                sellMedicineFCD.SellChsOut(dgv2, ticket.ChineseMedicineFees.ID);
                ConsmChsPayWay(ticket.ChineseMedicineFees.ID, ticket.PayWayCode);
            }

            // 插入导医信息数据
            if (!cboDoctor.Text.Equals("无"))
            {
                // A guide record is written unless the doctor box holds the entry compared against
                // here. It uses the ticket's own ID, not a medicine-fee ID.
                InsertGuideRecord(ticket.ID);
            }
        }
        /// <summary>
        /// Finishes a sale: updates visit status, totals per payment method, clears the screen and
        /// resets the customer display. Any exception in here is shown to the user, and a failure
        /// part way leaves the remaining steps undone.
        /// </summary>
        private void PayEnd(FeesTicket ticket)
        {
            // Steps run in order, so an exception skips every step after it. This includes
            // clearing the fees and resetting the customer display.
            try
            {
                // 判断是否插入病人信息
                if (IsMember)
                {
                    // Creates or updates the member's patient record before the state updates
                    // below.
                    MemberPayEnd();
                }

                // 更新病人信息状态
                if (this.dgvSellChsList.Rows.Count > 0 | this.dgvSellList.Rows.Count > 0)
                {
                    // When anything was sold, the patient state is set to 13. Members are matched
                    // by identity text and today's date, and others by the patient ID label.
                    if (IsMember)
                    {
                        sellMedicineFCD.UpdatePatientInfoState(txtIdentity.Text, 13, DateTime.Now.Date);
                    }
                    else
                    {
                        sellMedicineFCD.UpdatePatientInfoState(lblPatientID.Text, 13);
                    }
                }
                else
                {
                    // 当病人状态是候诊状态0时，更新病人状态为1（已挂号）
                    if (lblState.Text.Equals("0"))
                    {
                        // With nothing sold, only a patient still in state 0 is moved to state 1.
                        sellMedicineFCD.UpdatePatientInfoState(lblPatientID.Text, 1);
                    }
                }

                // 如果是处方签付款，完成后关闭处方
                if (tabSellMdc.SelectedTab.Name == "tabRHPS")
                {
                    // Prescription payments close their prescription here, before ClearFees
                    // empties the form.
                    RHPS_PayEnd(ticket);
                }

                // Adds this ticket's total to the running sum for its pay way, creating the entry
                // at 0 if missing, and redraws the totals.
                AddMdcChsDictionaryValue(ticket.PayWay, ticket.TotalSum);
                ShowChsPaySum();

                // Fees are cleared only after every step that reads the grids or labels has run.
                ClearFees();

                // Drops any card data left from this payment so the next sale starts without it.
                medicareCardInfo = new MedicareCardInfo();
                if (tabSellMdc.SelectedTab.Name == "tabRHPS")
                {
                    // 处方签付款后，如果还有处方需要接着服务
                    if (prescriptionPage.PageCount > 1)
                    {
                        // If another prescription page is waiting, it is opened so the next
                        // prescription can be served.
                        prescriptionPage.Open();
                    }
                }
                txtIdentityCard.Text = "";
                txtID.Text = "";
                txtPhone.Text = "";
                // Focus goes to ctrlFouc on the medicine page and to the Chinese code box on every
                // other tab.
                if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
                {
                    ctrlFouc.Focus();
                }
                else
                {
                    txtChsCode.Focus();
                }

                // When PoleDisplayer is false, the customer display keeps the sum for four seconds
                // before it is cleared. DoEvents first repaints the form, and the Sleep then
                // blocks the UI thread for the full four seconds.
                if (!POSConfig.PoleDisplayer)
                {
                    // 清空显示窗口
                    Application.DoEvents();
                    Thread.Sleep(4000);
                    SerialPortOutput.Clear();
                }
                // 缴费完成后刷新今日处方信息
                ShowPrescriptionInfoToday();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Replaces each sale row's Count with the Count from the first database row found for its
        /// bar code. Rows with no match keep their value. A null BarCode cell throws on ToString.
        /// </summary>
        private void RefreshMdcCount()
        {
            string barCode;
            DataTable dtbl;
            foreach (DataGridViewRow row in dgvSellList.Rows)
            {
                barCode = row.Cells["BarCode"].Value.ToString();
                dtbl = sellMedicineFCD.GetSell(barCode);
                if (dtbl.Rows.Count > 0)
                {
                    row.Cells["Count"].Value = dtbl.Rows[0]["Count"].ToString();
                }
            }
        }
        /// <summary>
        /// Same refresh as RefreshMdcCount for the Chinese medicine grid, looked up by the ChsMdcID
        /// cell.
        /// </summary>
        private void RefreshMdcChsCount()
        {
            string mdcID;
            DataTable dtbl;
            foreach (DataGridViewRow row in dgvSellChsList.Rows)
            {
                mdcID = row.Cells["ChsMdcID"].Value.ToString();
                dtbl = sellMedicineFCD.GetSellMdcChsRoom(mdcID);
                if (dtbl.Rows.Count > 0)
                {
                    row.Cells["Count"].Value = dtbl.Rows[0]["Count"].ToString();
                }
            }
        }

        // 退还的预备金
        private MemberFillCash ToReturnMemberFillCash()
        {
            // Used by MemberPay when nebCash is negative. Cash holds the magnitude and Surplus
            // keeps the sign, so -30 gives Cash 30 and Surplus -30.
            MemberFillCash member = new MemberFillCash();
            member.CardID = txtUserID.Text;
            member.Cash = Math.Abs(float.Parse(nebCash.Text));
            member.Date = DateTime.Now.Date;
            member.IdentityCard = txtIdentity.Text;
            member.Surplus = float.Parse(nebCash.Text);
            // The worker field is the logged-in user ID with an "H" prefix.
            member.Worker = "H" + UserLogin.UserID;
            return member;
        }
        /// <summary>
        /// For a member, updates today's patient record if one exists, or inserts a new one.
        /// </summary>
        private void MemberPayEnd()
        {
            string patientID = string.Empty;
            // Placeholder values only. Both are overwritten by the out parameters of the call
            // below.
            DateTime currDate = DateTime.Parse("2000-01-01");
            // Returns whether a patient record exists for this identity on today's date, and gives
            // back its ID and date.
            if (sellMedicineFCD.IsPatientInfoMember(txtIdentity.Text, DateTime.Now.Date, out patientID, out currDate))
            {
                // 更新病人信息状态
                if (this.dgvSellChsList.Rows.Count > 0 | this.dgvSellList.Rows.Count > 0)
                {
                    // Same state 13 that PayEnd sets when goods were sold.
                    sellMedicineFCD.UpdatePatientInfoState(txtIdentity.Text, 13, DateTime.Now.Date);
                }
                else
                {
                    // Comparing yyyyMMdd strings checks the calendar day only, ignoring the time.
                    // A record dated today gets state 3 and any other day gets state 1.
                    if (currDate.ToString("yyyyMMdd").Equals(DateTime.Now.ToString("yyyyMMdd")))
                    {
                        sellMedicineFCD.UpdatePatientInfoState(txtIdentity.Text, 3, DateTime.Now.Date);
                    }
                    else
                    {
                        sellMedicineFCD.UpdatePatientInfoState(txtIdentity.Text, 1, DateTime.Now.Date);
                    }
                }
            }
            else
            {
                PatientInfoG patientInfo = ToMemberPatientInfo();
                // 赋值PatientID，以备病人信息表使用
                lblPatientID.Text = patientInfo.ID;
                sellMedicineFCD.InsertPatientInfo(patientInfo);
            }
        }
        /// <summary>
        /// Takes a member-card payment and returns false only when the cashier cancels. In that
        /// case nothing is written and the caller stops. A true result means PayStart and
        /// MemberConsumption have run, and the caller still has to call PayEnd.
        /// </summary>
        private bool MemberPay(FeesTicket ticket)
        {
            // nebAllCash is the card balance after this sale, as set by RePMCompute, so a value
            // below zero means the card falls short.
            float allCash = float.Parse(nebAllCash.Text);
            ticket.PayWay = MEMBERCARD;
            // 如果账户余额不足....
            if (allCash < 0)
            {
                MessageBoxCash messageboxCash = new MessageBoxCash();
                // Yes pays the shortfall in cash. No charges the card anyway. Any other result
                // cancels.
                switch (messageboxCash.ShowDialog())
                {
                    // 欠款付款
                    case DialogResult.Yes:
                        // The cash dialog is opened for the shortfall only, for example 12.5 when
                        // allCash is -12.5. No discount is allowed.
                        PayCash payCash = new PayCash(Convert.ToString(Math.Abs(allCash)), false);
                        if (payCash.ShowDialog() == DialogResult.OK)
                        {
                            // 修改付款方式为现金
                            ticket.PayWay = "现金";
                            PayStart(ticket);
                            float cash = float.Parse(nebCash.Text);
                            // 更新储值卡表
                            if (cash < 0)
                            {
                                // 记录会员操作预备金记录
                                sellMedicineFCD.InsertMemberFillCash(ToReturnMemberFillCash());
                            }
                            // With isPayClear true, the card balance is written as 0 and only the
                            // points are updated.
                            MemberConsumption(ticket, true);
                            // TotalSum is replaced after PayStart has used the full sum, so the
                            // ticket printed below carries only the cash shortfall.
                            ticket.TotalSum = Convert.ToDecimal(Math.Abs(allCash));
                            // The cash box opens when CashBoxEnable is false.
                            if (!POSConfig.CashBoxEnable)
                            {
                                posPrinter.OpenCashBox(POSConfig.CashBoxType, POSConfig.CashBoxPort);
                            }
                            if (POSConfig.PayedPrint)
                            {
                                this.Print(ticket, payCash);
                            }
                        }
                        else
                        {
                            return false;
                        }
                        return true;
                    // 直接付款
                    case DialogResult.No:
                        // 不使用储值金付款
                        PayStart(ticket);
                        MemberConsumption(ticket, false);
                        if (POSConfig.PayedPrint)
                        {
                            this.Print(ticket);
                        }
                        break;
                    default:
                        // Cancel or closing the dialog returns false before anything is written.
                        return false;
                }
            }
            else
            {
                // With enough balance, the card is charged directly and its new balance is taken
                // from nebAllCash.
                PayStart(ticket);
                MemberConsumption(ticket);
                if (POSConfig.PayedPrint)
                {
                    this.Print(ticket);
                }
            }
            return true;
        }
        /// <summary>
        /// Applies an extra percentage discount to every row of all three grids, recomputes them,
        /// and replaces the caller's ticket with one rebuilt from the new totals. This is why the
        /// ticket is passed by ref.
        /// </summary>
        private void ReComputerTicket(ref FeesTicket ticket, decimal discount)
        {
            DataGridViewRow row;
            if (this.dgvSellList.Rows.Count > 0)
            {
                foreach (DataGridViewRow dvgrow in dgvSellList.Rows)
                {
                    row = dvgrow;
                    // 人员折扣
                    row.Cells["PeopleDiscount"].Value = Convert.ToDecimal(row.Cells["PeopleDiscount"].Value) * discount / 100;
                    // 折扣
                    row.Cells["Discount"].Value = Convert.ToDecimal(row.Cells["Discount"].Value) * discount / 100;
                }
                // A grid is recomputed only when it has rows, each with its own routine.
                ReCompute();
            }
            if (this.dgvSellChsList.Rows.Count > 0)
            {
                foreach (DataGridViewRow dvgrow in dgvSellChsList.Rows)
                {
                    row = dvgrow;
                    // 人员折扣
                    row.Cells["PeopleDiscount"].Value = Convert.ToDecimal(row.Cells["PeopleDiscount"].Value) * discount / 100;
                    // 折扣
                    row.Cells["Discount"].Value = Convert.ToDecimal(row.Cells["Discount"].Value) * discount / 100;
                }
                ReChsCompute();
            }
            if (this.dgvInfos.Rows.Count > 0)
            {
                foreach (DataGridViewRow dvgrow in dgvInfos.Rows)
                {
                    row = dvgrow;
                    // 人员折扣
                    row.Cells["PeopleDiscount"].Value = Convert.ToDecimal(row.Cells["PeopleDiscount"].Value) * discount / 100;
                    // 折扣
                    row.Cells["Discount"].Value = Convert.ToDecimal(row.Cells["Discount"].Value) * discount / 100;
                }
                RePMCompute();
            }
            // The old ticket object is dropped, so any fields set on it earlier, such as the
            // member points set in SharedPay, are not kept.
            ticket = ToFeesTicket();
        }
        /// <summary>
        /// Pays for the current sale with the pay way chosen in the combo. Every cancel path
        /// returns early. Most completed paths fall through to PayEnd at the end. The member branch
        /// that prompts to use card balance calls PayEnd itself and returns, so PayEnd runs once
        /// per payment.
        /// </summary>
        private void SharedPay()
        {
            // Nothing happens for a zero or negative total.
            if (this.nebSum.Value <= 0) return;
            txtBarCode.Focus();
            string msg = null;
            FeesTicket ticket = new FeesTicket();
            ticket = ToFeesTicket();

            // The customer counts as a member only when the patient name matches the card name and
            // an identity is present. The & operator evaluates both sides. This updates the shared
            // IsMember flag that RePMCompute and PayEnd read.
            if (txtPatientName.Text == txtName.Text & txtIdentity.Text.Length > 0)
            {
                IsMember = true;
                ticket.SumFraction = nebAllFraction.Text;
                ticket.Fraction = nebCurFraction.Text;
                ticket.PatientName = txtName.Text;
            }
            else
            {
                IsMember = false;
            }

            ticket.PayWay = cboPayWay.Text;
            // Card balance after this sale. Below zero means the card cannot cover it.
            float allCash = float.Parse(nebAllCash.Text);

            if (ticket.TotalSum <= 0)
            {
                // 无任何消费项目，不缴费
            }
            else
            {
                // Errors from the customer display are ignored so that payment continues without
                // it.
                try
                {
                    // 副窗显示
                    if (!POSConfig.PoleDisplayer)
                    {
                        SerialPortOutput.Sum(ticket.TotalSum.ToString("0.00"));
                    }
                }
                catch
                {
                }
                // Cash stored on the card before this sale.
                float cash = Convert.ToSingle(nebCash.Text);
                switch (cboPayWay.Text)
                {
                    case "现金":
                        PayCash payCash;
                        bool isMemberCardPaid = false;
                        bool isOtherWayChosen = false;
                        // 如果是病人选择现金付款，但同时存在储值卡余额，则提示用户储值卡存款消费。
                        if (IsMember)
                        {
                            msg = string.Format("诊疗卡：{0} \n本次消费：{1}\n本次积分：{2}\n确定[{3}]结帐吗？", txtName.Text, nebCurPay.Text, nebCurFraction.Text, ticket.PayWay);
                            // Cancelling the member confirmation returns before anything is
                            // written or reset.
                            if (MessageBox.Show(msg, "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;

                            if (cash != 0)
                            {
                                // The card balance is offered when IsFillCash is set or the
                                // post-sale balance is not negative. A zero post-sale balance
                                // still counts here.
                                if (SysDispositionFCD.IsFillCash | allCash >= 0)
                                {
                                    switch (MessageBox.Show(string.Format("诊疗卡余额： {0} ￥， 是否使用<诊疗卡>内余额结帐？ \n  选择：\n     <是>：  [诊疗卡]付款；\n     <否>：  [{1}]付款；\n     <取消>：取消当前付款方式。", cash, ticket.PayWay), "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                                    {
                                        case DialogResult.No:
                                            isOtherWayChosen = true;
                                            break;
                                        // [诊疗卡]付款
                                        case DialogResult.Yes:
                                            // A cancelled member-card payment resets the discount
                                            // flag and recomputes both grids before leaving.
                                            if (!MemberPay(ticket))
                                            {
                                                nebCurPay.Tag = null;
                                                isCanDistinct = false;
                                                ReCompute();
                                                ReChsCompute();
                                                return;
                                            }
                                            // The card payment has already run PayStart, so the
                                            // cash dialog is skipped and only PayEnd remains.
                                            isMemberCardPaid = true;
                                            break;
                                        // 取消
                                        default:
                                            nebCurPay.Tag = null;
                                            isCanDistinct = false;
                                            ReCompute();
                                            ReChsCompute();
                                            return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-members earn no points, so every fraction field is zeroed before
                            // the ticket is saved.
                            ticket.Fraction = "0";
                            ticket.ChineseMedicineFees.Fraction = "0";
                            ticket.MedicineFees.Fraction = "0";
                            ticket.SumFraction = "0";
                        }
                        if (isMemberCardPaid)
                        {
                            break;
                        }
                        // When the cashier chose another way in the prompt, isCanDistinct keeps
                        // whatever value it already had.
                        if (!isOtherWayChosen)
                        {
                            isCanDistinct = false;
                            if (!IsMember)
                            {
                                // 非会员且具备折扣权限时，按系统参数决定是否可以打折
                                if (mdcChsSellPermission.Discount && mdcSellPermission.Discount)
                                {
                                    isCanDistinct = SysDispositionFCD.IsPayDiscount;
                                }
                            }
                        }
                        // The cash dialog returns the discount the cashier entered. A value of 100
                        // means no discount.
                        payCash = new PayCash(ticket.TotalSum.ToString("0.00"), isCanDistinct);
                        if (payCash.ShowDialog() == DialogResult.OK)
                        {
                            // 重新计算消费折扣
                            if (payCash.Discount < 100)
                            {
                                // Below 100, all grids are rediscounted and the ticket is rebuilt
                                // before it is saved.
                                ReComputerTicket(ref ticket, payCash.Discount);
                            }
                            PayStart(ticket);
                            if (IsMember)
                            {
                                MemberConsumption(ticket);
                            }

                            if (!POSConfig.CashBoxEnable)
                            {
                                posPrinter.OpenCashBox(POSConfig.CashBoxType, POSConfig.CashBoxPort);
                            }
                            if (POSConfig.PayedPrint)
                            {
                                this.Print(ticket, payCash);
                            }
                        }
                        else
                        {
                            // Cancelling the cash dialog undoes the discount state and recomputes
                            // totals so the grids show undiscounted prices again.
                            nebCurPay.Tag = null;
                            isCanDistinct = false;
                            ReCompute();
                            ReChsCompute();
                            return;
                        }
                        break;
                    default:
                        // 如果用户选择储值卡，但是诊疗卡信息为空，也不是诊疗卡缴费。
                        if (txtIdentity.Text == "" & ticket.PayWay.Equals(MEMBERCARD))
                        {
                            MessageBox.Show(NO_MEMBER, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (this.POSConfig.PaySound)
                        {
                            // This dialog is used only for its payment sound. It is never shown.
                            payCash = new PayCash(ticket.TotalSum.ToString(), false);
                            payCash.PaySound(ticket.TotalSum.ToString("0.00"));
                        }
                        if (IsMember)
                        {
                            // A member card whose state text differs from CARD_STATE blocks
                            // payment and shows that state.
                            if (txtCardState.Text != CARD_STATE)
                            {
                                MessageBox.Show(string.Format(CARD_INFO, txtCardState.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (ticket.PayWay.Equals(MEMBERCARD))
                            {
                                msg = string.Format("----诊疗卡：{0} ----\n----------------------\n卡内余额：{3}￥\n本次消费：{1}\n本次积分：{2}\n----------------------\n确定诊疗卡积分吗？",
                            txtName.Text, nebCurPay.Text, nebCurFraction.Text, cash);
                                if (MessageBox.Show(msg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) return;

                            }
                            else
                            {
                                // 如果是刷卡或医保卡付款方式，调用付款接口信息,储值卡用现金方式付款，则避免调用刷卡相关dll
                                if (Tool.PayDllList.ContainsKey(cboPayWay.Text))
                                {
                                    // The payment DLL registered for this pay-way name receives
                                    // the ticket as XML. State greater than 0 is a refusal shown
                                    // to the cashier, below 0 ends silently after resetting card
                                    // data, and 0 continues.
                                    ResponsePay pay = Tool.PayDllList[cboPayWay.Text].Paying(ticket.ToXml());
                                    if (pay.State > 0)
                                    {
                                        MessageBox.Show(pay.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                    else if (pay.State < 0)
                                    {
                                        medicareCardInfo = new MedicareCardInfo();
                                        return;
                                    }
                                    ticket.CardAccountCash = pay.CardInfo.CardAccount;
                                    ticket.CardCashPayItems = pay.CardInfo.CardCashPayItems;
                                    ticket.CardPayItems = new Dictionary<string, string>();
                                    // Each item is split as "key:value", so "A:12.5" adds key A
                                    // with value 12.5. Extra colons drop the rest of the text, a
                                    // missing colon throws IndexOutOfRangeException, and a
                                    // repeated key throws on Add.
                                    foreach (string str in pay.CardInfo.CardPayItems)
                                    {
                                        string[] strArr = str.Split(new char[] { ':' });
                                        ticket.CardPayItems.Add(strArr[0], strArr[1]);
                                    }
                                    // Key data returned by the DLL is stored on the retail fee
                                    // rows that PayStart writes.
                                    ticket.Response_KeyData = pay.KeyData;
                                    medicareCardInfo = new MedicareCardInfo();
                                    // Card data is cleared both in this form and in the DLL once
                                    // its answer has been copied to the ticket.
                                    Tool.PayDllList[cboPayWay.Text].CardTabInfoClear();
                                }
                                else
                                {
                                    msg = string.Format("诊疗：{0} \n本次消费：{1}\n本次积分：{2}\n确定[{3}]结帐吗？",
                                      txtName.Text, nebCurPay.Text, nebCurFraction.Text, ticket.PayWay);
                                    if (MessageBox.Show(msg, "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
                                }
                            }
                        }
                        else
                        {
                            // 如果是刷卡或医保卡付款方式，调用付款接口信息
                            if (Tool.PayDllList.ContainsKey(cboPayWay.Text))
                            {
                                // Same DLL call and state handling as the member branch above, for
                                // non-member patients.
                                ResponsePay pay = Tool.PayDllList[cboPayWay.Text].Paying(ticket.ToXml());
                                if (pay.State > 0)
                                {
                                    MessageBox.Show(pay.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                else if (pay.State < 0)
                                {
                                    medicareCardInfo = new MedicareCardInfo();
                                    return;
                                }
                                ticket.CardAccountCash = pay.CardInfo.CardAccount;
                                ticket.CardCashPayItems = pay.CardInfo.CardCashPayItems;
                                ticket.CardPayItems = new Dictionary<string, string>();
                                foreach (string str in pay.CardInfo.CardPayItems)
                                {
                                    string[] strArr = str.Split(new char[] { ':' });
                                    ticket.CardPayItems.Add(strArr[0], strArr[1]);
                                }
                                ticket.Response_KeyData = pay.KeyData;
                                medicareCardInfo = new MedicareCardInfo();
                                Tool.PayDllList[cboPayWay.Text].CardTabInfoClear();
                            }
                            else
                            {
                                // Pay ways without a DLL just need the cashier to confirm the
                                // amount.
                                if (MessageBox.Show(string.Format("是否确定［{0}］结帐 ￥{1} ？", cboPayWay.Text, ticket.TotalSum.ToString("0.00")), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
                            }
                            // Non-members earn no points on any pay way.
                            ticket.Fraction = "0";
                            ticket.MedicineFees.Fraction = "0";
                            ticket.ChineseMedicineFees.Fraction = "0";
                            ticket.SumFraction = "0";
                        }

                        if (IsMember)
                        {
                            // 如果用户选择储值卡，但是诊疗卡信息为空，也不是诊疗卡缴费。
                            if (ticket.PayWay.Equals(MEMBERCARD))
                            {
                                // 如果系统参数配置为先充后用，则要判断储值卡余额大于0时，才可以储值卡缴费
                                if (SysDispositionFCD.IsFillCash | allCash >= 0)
                                {
                                    if (!MemberPay(ticket)) { return; }
                                }
                                else
                                {
                                    MessageBox.Show("诊疗卡内余额不足，请选用其它付款方式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            else
                            {
                                // The card balance is offered only when the card holds cash and
                                // Response_KeyData is the empty string. A ticket whose key data
                                // was filled with a non-empty value by a payment DLL skips the
                                // offer.
                                if (cash != 0 & ticket.Response_KeyData == "")
                                {
                                    // Unlike the cash case, a zero post-sale balance does not open
                                    // the prompt unless IsFillCash is set.
                                    if (SysDispositionFCD.IsFillCash | allCash > 0)
                                    {
                                        switch (MessageBox.Show(string.Format("诊疗卡余额： {0} ￥， 是否使用<诊疗卡>内余额结帐？ \n  选择：\n     <是>：  [诊疗卡]付款；\n     <否>：  [{1}]付款；\n     <取消>：取消当前付款方式。", cash, ticket.PayWay), "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                                        {
                                            case DialogResult.No:
                                                PayStart(ticket);
                                                MemberConsumption(ticket);
                                                if (POSConfig.PayedPrint)
                                                {
                                                    this.Print(ticket);
                                                }
                                                // This path calls PayEnd itself and returns, so the
                                                // PayEnd at the end of the method is not reached a
                                                // second time.
                                                PayEnd(ticket);
                                                return;
                                            // [诊疗卡]付款
                                            case DialogResult.Yes:
                                                if (!MemberPay(ticket)) { return; }
                                                PayEnd(ticket);
                                                return;
                                            // 取消
                                            default:
                                                return;
                                        }
                                    }
                                }
                                // Reached when there is no card cash, a DLL has already paid, or
                                // the balance condition fails. The payment goes through the chosen
                                // way, and the card balance written is nebCash.
                                PayStart(ticket);
                                MemberConsumption(ticket);
                                if (POSConfig.PayedPrint)
                                {
                                    this.Print(ticket);
                                }
                            }
                        }
                        else
                        {
                            // 非储值卡患者
                            PayStart(ticket);
                            if (POSConfig.PayedPrint)
                            {
                                this.Print(ticket);
                            }
                        }
                        break;
                }

                // Cash, member-card and plain non-member payments all end here. Every cancel path
                // has already returned.
                PayEnd(ticket);
            }
        }
        /// <summary>
        /// Default overload for a normal payment, where the card balance is taken from the form as
        /// described in the full overload.
        /// </summary>
        private void MemberConsumption(FeesTicket ticket)
        {
            MemberConsumption(ticket, false);
        }
        /// <summary>
        /// Records the member's consumption and writes the card's new cash and points. With nebCash
        /// 100 and nebCurPay 30 (so nebAllCash is 70), a member-card payment writes 70 and any
        /// other way writes 100, leaving the cash unchanged.
        /// </summary>
        private void MemberConsumption(FeesTicket ticket, bool isPayClear)
        {
            sellMedicineFCD.InsertMemberConsumption(ToMemberConsumption(ticket, false));

            if (isPayClear)
            {
                //更新卡内余额(付完储值金之后，只扣积分）
                sellMedicineFCD.UpdateMemberCard(txtUserID.Text, txtIdentity.Text, 0f, float.Parse(nebAllFraction.Text));
            }
            else
            {
                float allCash;
                //更新卡内余额
                if (ticket.PayWay.Equals(MEMBERCARD))
                {
                    allCash = float.Parse(nebAllCash.Text);
                    sellMedicineFCD.UpdateMemberCard(txtUserID.Text, txtIdentity.Text, allCash, float.Parse(nebAllFraction.Text));
                }
                else
                {
                    allCash = float.Parse(nebCash.Text);
                    sellMedicineFCD.UpdateMemberCard(txtUserID.Text, txtIdentity.Text, allCash, float.Parse(nebAllFraction.Text));
                }
            }
        }

        private void ReflashAllUserPay()
        {
            ShowChsPaySum();
        }
        private void RunPaySum()
        {
            // The dictionary is rebuilt from scratch. Add throws on a repeated key, so two combo
            // items with the same name, or one named like RETURN_MDC, would fail here.
            mdcChsUserPay.Clear();
            foreach (object obj in cboPayWay.Items)
            {
                // An item that is not a Bind gives null, and reading its Name throws.
                Bind bind = obj as Bind;
                mdcChsUserPay.Add(bind.Name, 0);
            }

            mdcChsUserPay.Add(RETURN_MDC, 0); //增加退药key

            // The handler is set, not added, so repeated calls refresh the display once.
            GetAllUserPaySum = new GetUserPaySum(ReflashAllUserPay);
            // The totals are refreshed on a background thread so the form stays responsive. Being
            // a background thread, it does not keep the process alive at exit.
            Thread sumThread = new Thread(new ThreadStart(RunUserPaySum));
            sumThread.IsBackground = true;
            sumThread.Start();
        }
        private void RunUserPaySum()
        {
            RefreshPayChsSum();
            // The refreshed totals are shown through BeginInvoke because controls must be updated
            // on the thread that created them. The call queues the delegate and returns without
            // waiting.
            this.BeginInvoke(GetAllUserPaySum);
        }
        private void SetMdcChsDictionary(string key, decimal value)
        {
            // Remove then Add acts as an upsert. Add alone would throw when the key already
            // exists, and Remove on a missing key just returns false.
            mdcChsUserPay.Remove(key);
            mdcChsUserPay.Add(key, value);
        }
        private void AddMdcChsDictionaryValue(string key, decimal value)
        {
            decimal temp = 0;
            // A missing key leaves temp at 0, so the first amount creates the entry. An existing
            // 100 plus 25.5 stores 125.5.
            mdcChsUserPay.TryGetValue(key, out temp);
            SetMdcChsDictionary(key, temp + value);
        }
    }
}
