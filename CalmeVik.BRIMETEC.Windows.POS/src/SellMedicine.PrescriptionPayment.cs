/*
 * Sells a prescription at the point of sale. OpenPrescription and OpenPrescriptionChs read the
 * prescription, the patient and the stock rows through sellMedicineFCD and fill dgvRHPSMdc.
 * ComputeMdcChsRow and ReComputeRHPSMdcChs work out row sums, cost and points, and put the totals
 * into ticketMdcChsDataRHPS and the form's number fields. RHPSPay builds a FeesTicket and runs the
 * branch for the chosen pay way: cash, member card, or an external card interface from PayDllList.
 * lblRHPS_NO, whose 'X' marks Western rather than Chinese data, and the IsMember flag set in
 * RHPSPay are state shared between these methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using NormeTra.BRIMETEC.PayBase;

using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Windows.POS.Print;
using CalmeVik.BRIMETEC.Windows.POS.PrintBase;


namespace CalmeVik.BRIMETEC.Windows.POS
{
    public partial class SellMedicine : System.Windows.Forms.Form
    {
        #region function function function
    
        #region DGV 操作

        /// <summary>
        /// Appends a stock medicine to the Chinese-medicine grid. selCount is the quantity per dose
        /// and amount is the number of doses, taken from lblRHPSAmount. The stock row's columns are
        /// copied and Price is seeded from OutPrice, so ComputeMdcChsRow can price the row straight
        /// away.
        /// </summary>
        private void AddMdcChsRow(DataRow curRow, int selCount, int amount)
        {
            // The old row count is the index of the new row, because RowCount is incremented next.
            int curCount = dgvRHPSMdc.RowCount;
            dgvRHPSMdc.RowCount++;
            // ID is 1-based: with 3 existing rows, curCount is 3, RowCount becomes 4 and ID is 4.
            dgvRHPSMdc.Rows[curCount].Cells["ID"].Value = dgvRHPSMdc.RowCount;
            dgvRHPSMdc.Rows[curCount].Cells["ChsMdcID"].Value = curRow["ID"];
            dgvRHPSMdc.Rows[curCount].Cells["Name"].Value = curRow["Name"];
            dgvRHPSMdc.Rows[curCount].Cells["Standards"].Value = curRow["Standards"];
            dgvRHPSMdc.Rows[curCount].Cells["Unit"].Value = curRow["Unit"];
            dgvRHPSMdc.Rows[curCount].Cells["InPrice"].Value = curRow["InPrice"];
            dgvRHPSMdc.Rows[curCount].Cells["OutPrice"].Value = curRow["OutPrice"];
            dgvRHPSMdc.Rows[curCount].Cells["Price"].Value = curRow["OutPrice"];
            dgvRHPSMdc.Rows[curCount].Cells["Count"].Value = curRow["Count"];
            dgvRHPSMdc.Rows[curCount].Cells["SellCount"].Value = selCount;
            dgvRHPSMdc.Rows[curCount].Cells["Amount"].Value = amount;
            dgvRHPSMdc.Rows[curCount].Cells["ProductionArea"].Value = curRow["ProductionArea"];
            dgvRHPSMdc.Rows[curCount].Cells["UnitCode"].Value = curRow["UnitCode"];
            dgvRHPSMdc.Rows[curCount].Cells["IsDiscount"].Value = curRow["IsDiscount"];
            dgvRHPSMdc.Rows[curCount].Cells["IsFraction"].Value = curRow["IsFraction"];
            dgvRHPSMdc.Rows[curCount].Cells["FractionBase"].Value = curRow["FractionBase"];
            dgvRHPSMdc.Rows[curCount].Cells["InStorageDate"].Value = curRow["InStorageDate"];
            dgvRHPSMdc.Rows[curCount].Cells["PriceCode"].Value = curRow["PriceCode"];
            dgvRHPSMdc.Rows[curCount].Cells["Location"].Value = curRow["Location"];
            dgvRHPSMdc.Rows[curCount].Cells["MedicalInsuranceID"].Value = curRow["MedicalInsuranceID"];

            // An empty or "0" stock discount is stored as "100" percent, meaning full price,
            // because ComputeMdcChsRow divides this value by 100 and a 0 would make the row free.
            if ((curRow["Discount"].ToString() == "") | (curRow["Discount"].ToString() == "0"))
                dgvRHPSMdc.Rows[curCount].Cells["PeopleDiscount"].Value = "100";
            else
                dgvRHPSMdc.Rows[curCount].Cells["PeopleDiscount"].Value = curRow["Discount"];

            // Computing here fills SUM, Cost, EndPrice and Fraction as soon as the row exists.
            ComputeMdcChsRow(dgvRHPSMdc.Rows[curCount]);         
        }

        /// <summary>
        /// Used for a prescribed medicine that is not in stock. Only identifying columns are
        /// filled, and the row is greyed with an error text. OutPrice is left empty and no
        /// computation runs, so ComputeMdcChsRow later returns early for this row and it adds
        /// nothing to the sums.
        /// </summary>
        private void AddMdcChsRow(DataRow curRow, int selCount)
        {
            int curCount = dgvRHPSMdc.RowCount;
            dgvRHPSMdc.RowCount++;
            dgvRHPSMdc.Rows[curCount].Cells["ID"].Value = dgvRHPSMdc.RowCount;
            dgvRHPSMdc.Rows[curCount].Cells["ChsMdcID"].Value = curRow["ID"];
            dgvRHPSMdc.Rows[curCount].Cells["Name"].Value = curRow["Name"];
            dgvRHPSMdc.Rows[curCount].Cells["Unit"].Value = curRow["Unit"];
            dgvRHPSMdc.Rows[curCount].Cells["Count"].Value = curRow["Count"];
            dgvRHPSMdc.Rows[curCount].Cells["SellCount"].Value = selCount;
            dgvRHPSMdc.Rows[curCount].ErrorText = "库存不存在该药品！";
            dgvRHPSMdc.Rows[curCount].DefaultCellStyle.ForeColor = Color.Gray;
        }

        /// <summary>
        /// 重新计算dgv行金额
        /// </summary>
        /// <param name="curRow">需要重新计算的行</param>
        private void ComputeMdcChsRow(DataGridViewRow curRow)
        {
            // tempPrice stays 0 when OutPrice holds an empty string.
            float tempPrice = 0;
            // Rows without a price, such as those from the two-argument AddMdcChsRow, are skipped
            // entirely, leaving their SUM and Cost cells as they were.
            if (curRow.Cells["OutPrice"].Value == null) return;
            if (curRow.Cells["OutPrice"].Value.ToString() != "")
            {
                // The Price cell is copied into OutPrice, so the sale price used below comes from
                // Price.
                curRow.Cells["OutPrice"].Value = curRow.Cells["Price"].Value;
                tempPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
            }
            //药品进价
            float tempInPrice = 0;
            // An empty InPrice or SellCount counts as 0, which zeroes Cost or both Cost and SUM.
            if (curRow.Cells["InPrice"].Value.ToString() != "")
                tempInPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
            //药品数量
            float tempCount = 0;
            if (curRow.Cells["SellCount"].Value.ToString() != "")
                tempCount = float.Parse(curRow.Cells["SellCount"].Value.ToString());

            //按身份设置折扣率
            //如果有会员信息，设置会员卡折扣率
            if (IsMember)
            {
                // Discountable medicines take the member card rate from nebDiscount; a "0" rate is
                // turned into "100", meaning no discount.
                if (bool.Parse(curRow.Cells["IsDiscount"].Value.ToString()))
                {
                    if (nebDiscount.Text == "0")
                        curRow.Cells["Discount"].Value = "100";

                    else
                        curRow.Cells["Discount"].Value = nebDiscount.Text;
                }
                else
                {
                    // Medicines excluded from the member discount fall back to the stock discount
                    // in PeopleDiscount, with "0" or empty meaning full price.
                    if (curRow.Cells["PeopleDiscount"].Value.ToString() == "0" || curRow.Cells["PeopleDiscount"].Value.ToString() == "")
                        curRow.Cells["Discount"].Value = "100";
                    else
                        curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
                }
                // An empty FractionBase is set to "0" so the points step below parses it and skips
                // the division.
                if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()))
                {
                    if (curRow.Cells["FractionBase"].Value.ToString() == "")
                        curRow.Cells["FractionBase"].Value = "0";

                }
            }
            else
            {
                // Non-members get the stock discount directly; AddMdcChsRow has already turned 0
                // or empty into "100".
                curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
            }

            // The percentage becomes a factor, for example "85" gives 0.85.
            float tempDiscount = float.Parse(curRow.Cells["Discount"].Value.ToString()) / 100;

            // Amount is the number of doses and must parse as an integer.
            int tempAmount = int.Parse(curRow.Cells["Amount"].Value.ToString());
            //结算列
            float sum = tempPrice * tempCount * tempDiscount * tempAmount;
            // Example: price 2.5, count 10, discount 0.85 and 3 doses give 2.5 × 10 × 0.85 × 3 =
            // 63.75.
            curRow.Cells["SUM"].Value = sum;
            //成本列
            curRow.Cells["Cost"].Value = tempInPrice * tempCount * tempAmount;
            // The cost written above ignores the discount. EndPrice is the discounted unit price
            // only, for example 2.5 × 0.85 = 2.125, and does not include count or doses.
            curRow.Cells["EndPrice"].Value = tempPrice * tempDiscount;

            // Points are counted only for medicines with IsFraction true; all other rows get 0.
            if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()))
            {
                float tempFractionBase = 0;
                if (curRow.Cells["FractionBase"].Value != null && curRow.Cells["FractionBase"].Value.ToString() != "")
                    tempFractionBase = float.Parse(curRow.Cells["FractionBase"].Value.ToString());

                // Comparing the base formatted to two decimals with "0.00" avoids dividing by
                // zero. Points are the SUM divided by the base, truncated: SUM 63.75 with base 10
                // gives 6. A base that rounds to 0.00 leaves the Fraction cell unchanged.
                if (tempFractionBase.ToString("0.00") != "0.00")
                    curRow.Cells["Fraction"].Value = Math.Truncate(System.Convert.ToDecimal((float.Parse(curRow.Cells["SUM"].Value.ToString()) / tempFractionBase)));
            }

            else
                curRow.Cells["Fraction"].Value = 0;
        }

        #endregion

        /// <summary>
        /// Builds the registration record for a paid prescription. An 'X' in the prescription
        /// number selects the Western data's consumption ID, otherwise the Chinese data's. Patient
        /// and prescription fields stay at their defaults when the lookups return no rows.
        /// </summary>
        private CalmeVik.BRIMETEC.Model.RegisterPrescribe ToPrescribe(PrintBase.Ticket ticket)
        {
            CalmeVik.BRIMETEC.Model.RegisterPrescribe prescribe = new CalmeVik.BRIMETEC.Model.RegisterPrescribe();
            if (this.lblRHPS_NO.Text.IndexOf("X") > -1)
            {
                prescribe.ConsumptionID = ticket.MdcData.ConsumptionID;
            }
            else
            {
                prescribe.ConsumptionID = ticket.MdcChsData.ConsumptionID;
            }
            DataTable dt_Patient = this.sellMedicineFCD.GetPatientInfoByID(this.lblPatientID.Text);
            if (dt_Patient.Rows.Count > 0)
            {
                DataRow drPatient = dt_Patient.Rows[0];
                prescribe.Address = drPatient["Address"].ToString();
                // Age must parse as an integer, or int.Parse throws a FormatException.
                prescribe.Age = int.Parse(drPatient["Age"].ToString());
                prescribe.Name = drPatient["Name"].ToString();
                // The stored Sex value is negated here, while OpenPrescription shows a true stored
                // value as 男.
                prescribe.Sex = !Boolean.Parse(drPatient["Sex"].ToString());
            }
            DataTable dt_PrescriptionInfo = this.sellMedicineFCD.GetPrescriptionInfoByID(this.lblRHPS_NO.Text);
            if (dt_PrescriptionInfo.Rows.Count > 0)
            {
                DataRow drPrescriptionInfo = dt_PrescriptionInfo.Rows[0];
                prescribe.Checker = drPrescriptionInfo["ReviewDruggist"].ToString();
                prescribe.Doctor = drPrescriptionInfo["PrescribingDoctor"].ToString();
                prescribe.Illness = drPrescriptionInfo["ClinicalDiagnosis"].ToString();
                prescribe.Memo = drPrescriptionInfo["Remark"].ToString();
                // The registration date is today's date with no time part, not a date taken from
                // the prescription.
                prescribe.RegDate = System.DateTime.Now.Date;
                prescribe.RegPartType = drPrescriptionInfo["SubjectType"].ToString();
                prescribe.Taker = drPrescriptionInfo["AllocateDruggist"].ToString();
            }
            prescribe.Telephone = "";
            prescribe.RegAddress = "内部";
            return prescribe;
        }

        /// <summary>
        /// Runs only when the grid has rows. The patient state is set to 12 when prescriptionPage
        /// is visible and to 13 otherwise. The prescription is then linked to the fee record that
        /// matches its kind: MedicineFees for numbers containing 'X', ChineseMedicineFees for the
        /// others.
        /// </summary>
        private void RHPS_PayEnd(FeesTicket ticket)
        {
            if (this.dgvRHPSMdc.Rows.Count > 0)
            {
                if (this.prescriptionPage.Visible)
                {
                    this.sellMedicineFCD.UpdatePatientInfoState(ticket.PatientID, 12);
                }
                else
                {
                    this.sellMedicineFCD.UpdatePatientInfoState(ticket.PatientID, 13);
                }
                if (this.lblRHPS_NO.Text.IndexOf('X') >= 0)
                {
                    this.sellMedicineFCD.UpdatePrescriptionInfoPay(this.lblRHPS_NO.Text, ticket.MedicineFees.ID);
                }
                else
                {
                    this.sellMedicineFCD.UpdatePrescriptionInfoPay(this.lblRHPS_NO.Text, ticket.ChineseMedicineFees.ID);
                }
            }

        }

        private void RHPS_Pay()
        {
            // Forwards to RHPSPay.
            this.RHPSPay();
        }

        /// <summary>
        /// Takes payment for the open prescription. Each branch either returns early, which skips
        /// PayEnd, or reaches the cashPayEnd label, which calls PayEnd once. The No and Yes answers
        /// in the member prompt of the default branch call PayEnd themselves and then return.
        /// </summary>
        private void RHPSPay()
        {
            String confirmMsg = null;

            // The new instance is replaced by the ticket built by ToFeesTicket.
            CalmeVik.BRIMETEC.Model.FeesTicket ticket = new CalmeVik.BRIMETEC.Model.FeesTicket();
            //设置ticket的属性
            ticket = ToFeesTicket();
            //将反角信息添加到ticket
            if ((this.txtPatientName.Text == this.txtName.Text) & (this.txtIdentity.Text.Length > 0))
            {
                // The sale counts as a member sale only when the patient name matches the card
                // holder name and an identity is present. IsMember is set here and
                // ComputeMdcChsRow reads it on later recomputations.
                this.IsMember = true;
                ticket.SumFraction = this.nebAllFraction.Text;
                ticket.Fraction = this.nebCurFraction.Text;
                ticket.PatientName = this.txtName.Text;
            }
            else
            {
                IsMember = false;
            }

            ticket.PayWay = this.cboPayWay.Text;

            //诊疗卡原有的余额
            float oldCash = float.Parse(this.nebAllCash.Text);

            // oldCash is parsed before this check, so a non-numeric nebAllCash throws even for an
            // empty sale. A total of zero or less returns silently without PayEnd.
            if (ticket.TotalSum <= 0)
            {
                return;
            }

            //小窗口显示付款金额
            try
            {
                // Any error from the serial display is swallowed, so a display failure never stops
                // the payment.
                if (!POSConfig.PoleDisplayer)
                {
                    SerialPortOutput.Sum(ticket.TotalSum.ToString("0.00"));
                }
            }
            catch { }

            //输入的付款金额
            float pCash = float.Parse(this.nebCash.Text);
            // "现金" is cash; every other pay way goes to the default branch.
            switch (cboPayWay.Text)
            {
                case "现金":
                    // A member paying cash confirms first. When nebCash is non-zero and either
                    // IsFillCash is set or the old balance is positive, the user may pay from the
                    // card instead.
                    if (IsMember)
                    {
                        confirmMsg = "诊疗卡：{0} \n本次消费：{1}\n本次积分：{2}\n确定[{3}]结帐吗？";
                        confirmMsg = string.Format(confirmMsg, this.txtName.Text, this.nebCurPay.Text, this.nebCurFraction.Text, ticket.PayWay);
                        if (MessageBox.Show(confirmMsg, "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;

                        if (pCash != 0)
                        {
                            if (SysDispositionFCD.IsFillCash | oldCash > 0f)
                            {
                                switch (MessageBox.Show(string.Format("诊疗卡余额： {0} ￥， 是否使用<诊疗卡>内余额结帐？ \n  选择：\n     <是>：  [诊疗卡]付款；\n     <否>：  [{1}]付款；\n     <取消>：取消当前付款方式。", pCash, ticket.PayWay), "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                                {
                                    // Yes charges the card through MemberPay and jumps to
                                    // cashPayEnd, skipping the PayCash dialog, MemberConsumption
                                    // and printing. A failed MemberPay returns without PayEnd.
                                    case DialogResult.Yes:
                                        if (!MemberPay(ticket))
                                        {
                                            return;
                                        }

                                        break;
                                    case DialogResult.No:
                                        // No jumps to currencyPay and pays by cash. Any other
                                        // answer cancels.
                                        goto currencyPay;
                                    default:
                                        return;
                                }

                                goto cashPayEnd;
                            }
                        }
                    }
                    else
                    {
                        // Non-members earn no points, so every points field on the ticket is
                        // zeroed.
                        ticket.Fraction = "0";
                        ticket.ChineseMedicineFees.Fraction = "0";
                        ticket.MedicineFees.Fraction = "0";
                        ticket.SumFraction = "0";
                    }

                    // A member who chose No jumps past this block to currencyPay, so for that path
                    // isCanDistinct keeps its earlier value.
                    isCanDistinct = false;
                    if (!IsMember)
                    {
                        // A cash discount can be offered only to non-members, only when both sell
                        // permissions allow a discount, and then only if the system setting
                        // IsPayDiscount is on.
                        if (mdcChsSellPermission.Discount & mdcSellPermission.Discount)
                        {
                            isCanDistinct = SysDispositionFCD.IsPayDiscount;
                        }
                    }

                // The PayCash dialog shows the total and whether a discount may be entered.
                currencyPay:
                    PayCash pCashForm = new PayCash(ticket.TotalSum.ToString("0.00"),isCanDistinct);
                    if (pCashForm.ShowDialog() == DialogResult.OK)
                    {
                        // A discount below 100 reprices the ticket before PayStart, so the
                        // recorded and printed amounts include it.
                        if(pCashForm.Discount<100)
                        {
                            ReComputerTicket(ref ticket, pCashForm.Discount);
                        }
                        PayStart(ticket);
                        if (IsMember)
                        {
                            MemberConsumption(ticket);
                        }

                        // The cash drawer opens when CashBoxEnable is false, as coded.
                        if (!POSConfig.CashBoxEnable)
                        {
                            posPrinter.OpenCashBox(POSConfig.CashBoxType, POSConfig.CashBoxPort);
                        }

                        if (POSConfig.PayedPrint)
                        {
                            this.Print(ticket, pCashForm);
                        }

                    }
                    else
                    {
                        // Cancelling the cash dialog returns without PayEnd.
                        return;
                    }
                    break;
                default:
                    // The member-card pay way needs an identity; without one the sale stops.
                    if ((this.txtIdentity.Text == "") & (ticket.PayWay.Equals(MEMBERCARD)))
                    {
                        MessageBox.Show(NO_MEMBER, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (IsMember)
                    {
                        // A member's card must be in the state CARD_STATE before any pay way is
                        // used.
                        if (txtCardState.Text != CARD_STATE)
                        {
                            MessageBox.Show(string.Format(CARD_INFO, txtCardState.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        //如果是使用诊疗卡支付
                        if (ticket.PayWay.Equals(MEMBERCARD))
                        {
                            // The confirmation for member-card payment shows nebCash as the card
                            // balance.
                            confirmMsg = "----诊疗卡：{0} ----\n----------------------\n卡内余额：{3}￥\n本次消费：{1}\n本次积分：{2}\n----------------------\n确定诊疗卡积分吗？";
                            confirmMsg = string.Format(confirmMsg, this.txtName.Text, this.nebCurPay.Text, this.nebCurFraction.Text,pCash);
                            if (MessageBox.Show(confirmMsg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) return;
                        }
                        else
                        {
                            confirmMsg = "诊疗卡：{0} \n本次消费：{1}\n本次积分：{2}\n确定[{3}]结帐吗？";
                            confirmMsg = string.Format(confirmMsg, this.txtName.Text, this.nebCurPay.Text, this.nebCurFraction.Text, ticket.PayWay);
                            if (MessageBox.Show(confirmMsg, "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
                        }
                        //如果是支持医保卡的支付方式执行该dll接口函数
                        if (CalmeVik.BRIMETEC.Common.Tool.PayDllList.ContainsKey(cboPayWay.Text))
                        {
                            // Pay ways registered in PayDllList go through that interface's Paying
                            // call and need a card ID that has already been read. When it is
                            // missing, the stored card info and the card tab are reset, so the
                            // card must be read again.
                            if (string.IsNullOrEmpty(medicareCardInfo.CardID))
                            {
                                MessageBox.Show("请读取医保卡信息后再操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                medicareCardInfo = new MedicareCardInfo();
                                CalmeVik.BRIMETEC.Common.Tool.PayDllList[cboPayWay.Text].CardTabInfoClear();
                                return;
                            }
                            //调用支付接口函数
                            ResponsePay pay_Result = CalmeVik.BRIMETEC.Common.Tool.PayDllList[cboPayWay.Text].Paying(ticket.ToXml());
                            //如果调用接口函数过程中出现异常（数据不正确、网络问题、排班不存在等问题）
                            if (pay_Result.State > 0)
                            {
                                // A positive State is an interface error: its message is shown and
                                // tab index 2 is selected. A negative State returns silently. Only
                                // a State of 0 goes on to copy the results.
                                MessageBox.Show(pay_Result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                tbpPerson.SelectedIndex = 2;
                                return;
                            }
                            if (pay_Result.State < 0)
                            {
                                return;
                            }
                            // The interface's account cash and payment items are copied to the
                            // ticket so that printing and PayStart can use them.
                            ticket.CardAccountCash = pay_Result.CardInfo.CardAccount;
                            ticket.CardCashPayItems = pay_Result.CardInfo.CardCashPayItems;
                            ticket.CardPayItems = new Dictionary<string, string>();
                            string[] items = pay_Result.CardInfo.CardPayItems;
                            foreach (string item in items)
                            {
                                // Each item must have the form "key:value", for example "A:12.50"
                                // gives key "A" and value "12.50". An item without ':' throws
                                // IndexOutOfRangeException, and a repeated key makes
                                // Dictionary.Add throw.
                                string[] itemParams = item.Split(':');
                                ticket.CardPayItems.Add(itemParams[0], itemParams[1]);
                            }

                            ticket.Response_KeyData = pay_Result.KeyData;
                            // After a successful call the card data is cleared, so the next sale
                            // needs a new card read.
                            medicareCardInfo = new MedicareCardInfo();
                            CalmeVik.BRIMETEC.Common.Tool.PayDllList[cboPayWay.Text].CardTabInfoClear();
                        }
                        else
                        {
                            confirmMsg = "诊疗卡：{0} \n本次消费：{1}\n本次积分：{2}\n确定[{3}]结帐吗？";
                            confirmMsg = string.Format(confirmMsg, this.txtName.Text, this.nebCurPay.Text, this.nebCurFraction.Text, ticket.PayWay);
                            if (MessageBox.Show(confirmMsg, "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
                        }

                    }
                    else
                    {
                        //如果是支持医保卡的支付方式执行该dll接口函数
                        if (CalmeVik.BRIMETEC.Common.Tool.PayDllList.ContainsKey(cboPayWay.Text))
                        {
                            // The non-member interface path is the same as the member path, except
                            // that the missing-card case selects tab index 2 while an interface
                            // error does not.
                            if (string.IsNullOrEmpty(medicareCardInfo.CardID))
                            {
                                MessageBox.Show("未获取到医保卡信息，请读取卡号后再操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                medicareCardInfo = new MedicareCardInfo();
                                CalmeVik.BRIMETEC.Common.Tool.PayDllList[cboPayWay.Text].CardTabInfoClear();
                                tbpPerson.SelectedIndex = 2;
                                return;
                            }
                            //调用支付接口函数
                            ResponsePay pay_Result = CalmeVik.BRIMETEC.Common.Tool.PayDllList[cboPayWay.Text].Paying(ticket.ToXml());
                            //如果调用接口函数过程中出现异常（数据不正确、网络问题、排班不存在等问题）
                            if (pay_Result.State > 0)
                            {
                                MessageBox.Show(pay_Result.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (pay_Result.State < 0)
                            {
                                return;
                            }
                            ticket.CardAccountCash = pay_Result.CardInfo.CardAccount;
                            ticket.CardCashPayItems = pay_Result.CardInfo.CardCashPayItems;
                            ticket.CardPayItems = new Dictionary<string, string>();
                            string[] items = pay_Result.CardInfo.CardPayItems;
                            foreach (string item in items)
                            {
                                string[] itemParams = item.Split(':');
                                ticket.CardPayItems.Add(itemParams[0], itemParams[1]);
                            }

                            ticket.Response_KeyData = pay_Result.KeyData;

                            medicareCardInfo = new MedicareCardInfo();
                            CalmeVik.BRIMETEC.Common.Tool.PayDllList[cboPayWay.Text].CardTabInfoClear();
                        }
                        else
                        {
                            // Pay ways without an interface only need a yes/no confirmation.
                            if (MessageBox.Show(string.Format("是否确定［{0}］结帐？", cboPayWay.Text), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
                        }

                        // Non-members earn no points on any pay way.
                        ticket.Fraction = "0";

                        ticket.MedicineFees.Fraction = "0";

                        ticket.ChineseMedicineFees.Fraction = "0";
                        ticket.SumFraction = "0";
                    }

                    //如果支付卡为诊疗卡先扣款，后支付
                    if (IsMember)
                    {
                        // Member-card payment runs MemberPay when IsFillCash is set or the old
                        // balance is zero or more. Otherwise it stops with an insufficient-balance
                        // message. On success it breaks to the shared PayEnd without calling
                        // PayStart.
                        if (ticket.PayWay.Equals(MEMBERCARD))
                        {
                            if (SysDispositionFCD.IsFillCash | oldCash >= 0f)
                            {
                                if (!MemberPay(ticket))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("诊疗卡内余额不足，请选用其它付款方式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            // Other pay ways for a member ask the same card-or-pay-way question as
                            // the cash branch. No records the sale with PayStart,
                            // MemberConsumption, printing and PayEnd. Yes runs MemberPay then
                            // PayEnd. Both return directly, so PayEnd is not reached a second
                            // time.
                            if (pCash != 0)
                            {
                                if (SysDispositionFCD.IsFillCash | oldCash > 0f)
                                {
                                    switch (MessageBox.Show(string.Format("诊疗卡余额： {0} ￥， 是否使用<诊疗卡>内余额结帐？ \n  选择：\n     <是>：  [诊疗卡]付款；\n     <否>：  [{1}]付款；\n     <取消>：取消当前付款方式。", pCash, ticket.PayWay), "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                                    {
                                        case DialogResult.No:
                                            PayStart(ticket);
                                            MemberConsumption(ticket);
                                            if (POSConfig.PayedPrint)
                                            {
                                                this.Print(ticket);
                                            }
                                            PayEnd(ticket);
                                            return;
                                        case DialogResult.Yes:
                                            if (!MemberPay(ticket))
                                            {
                                                return;
                                            }

                                            PayEnd(ticket);
                                            return;
                                        default:
                                            return;
                                    }
                                }
                            }

                            // Reached when no prompt was shown, either because nebCash is zero or
                            // because neither balance condition holds.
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
                        // Non-member sales are recorded and printed without MemberConsumption.
                        PayStart(ticket);
                        if (POSConfig.PayedPrint)
                        {
                            this.Print(ticket);
                        }
                    }
                    break;
            }
        // Shared end of the cash and member-card paths; PayEnd runs once here.
        cashPayEnd:

            PayEnd(ticket);

        }

        /// <summary>
        /// Prints the current sale without taking payment. The ticket is built as in RHPSPay, but
        /// IsMember is not changed. Any exception is shown in an error box and not rethrown.
        /// </summary>
        private void PrintTicketRHPS()
        {
            try
            {
                CalmeVik.BRIMETEC.Model.FeesTicket ticket = new FeesTicket();
                ticket = ToFeesTicket();
                if ((this.txtPatientName.Text == this.txtName.Text) & (this.txtIdentity.Text.Length > 0))
                {
                    ticket.SumFraction = this.nebAllFraction.Text;
                    ticket.Fraction = this.nebCurFraction.Text;
                    ticket.PatientName = this.txtName.Text;
                }
                ticket.PayWay = this.cboPayWay.Text;
                this.Print(ticket);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Points prescriptionPage at the prescription's patient and refreshes it; the grid is not
        /// touched. When no row is found, nothing changes.
        /// </summary>
        private void FindPrescription(string id)
        {
            DataRow dr = null;
            DataTable dt = this.sellMedicineFCD.GetPrescriptionInfoByID(id);
            if (dt.Rows.Count > 0)
            {
                dr = dt.Rows[0];
                this.lblPatientID.Text = dr["PatientID"].ToString();
                this.prescriptionPage.PaientID = this.lblPatientID.Text;
                this.prescriptionPage.CurrentPrescriptionID = id;
                this.prescriptionPage.RefreshPage();

            }


        }

        /// <summary>
        /// Loads a Western prescription. The dose labels are hidden, then the header and patient
        /// are shown and the grid is rebuilt from the prescribed medicines. Each medicine found in
        /// stock is added with AddMdcRow, and the others with AddMdcRowNo.
        /// </summary>
        private void OpenPrescription(string id)
        {
            this.lblRHPSAmount.Visible = false;
            this.lblAmountUnit.Visible = false;
            DataRow dr = null;
            DataTable dt = this.sellMedicineFCD.GetPrescriptionInfoByID(id);
            if (dt.Rows.Count > 0)
            {
                dr = dt.Rows[0];
                this.lblRHPS_NO.Text = id;
                this.lblIllness.Text = dr["ClinicalDiagnosis"].ToString();
                this.lblSubjectType.Text = dr["SubjectType"].ToString();
                this.lblDoctor.Text = this.cboDoctor.Text = dr["PrescribingDoctor"].ToString();
                this.lblAllocateDruggist.Text = dr["AllocateDruggist"].ToString();
                this.lblReviewDruggist.Text = dr["ReviewDruggist"].ToString();
                this.lblPatientID.Text = dr["PatientID"].ToString();
            }
            // When the prescription lookup returns no row, lblPatientID keeps its previous value
            // and that value is used for this lookup.
            DataTable dt1 = this.sellMedicineFCD.GetPatientInfoByID(this.lblPatientID.Text);
            if (dt1.Rows.Count > 0)
            {
                dr = dt1.Rows[0];
                this.lblName.Text = this.txtPatientName.Text = dr["Name"].ToString();
                // A true stored Sex is shown as 男 and anything else as 女.
                if (System.Convert.ToBoolean(dr["Sex"]))
                {
                    this.lblSex.Text = "男";
                }
                else
                {
                    this.lblSex.Text = "女";
                }
                // Age and its unit are joined as text with no separator.
                this.lblAge.Text = dr["Age"].ToString() + dr["AgeUnit"].ToString();
            }
            DataTable dt2 = this.sellMedicineFCD.GetPrescriptionMedicineByID(id);
            // The grid's columns are set up for Western medicine before the old rows are removed.
            this.InitGridRHPSMdc(this.dgvRHPSMdc);
            this.dgvRHPSMdc.Rows.Clear();
            foreach (DataRow dr1 in dt2.Rows)
            {
                string mdcID = dr1["ID"].ToString();
                // Count must parse as an integer, or the load stops with a FormatException.
                int count = int.Parse(dr1["Count"].ToString());
                DataTable dt3 = this.sellMedicineFCD.GetSellMdcRoom(mdcID);
                if (dt3.Rows.Count > 0)
                {
                    this.AddMdcRow(dt3.Rows[0], count);
                }
                else
                {
                    this.AddMdcRowNo(dr1, count);
                }
            }
        }

        /// <summary>
        /// Adds a Western medicine that is not in stock. Its ID goes into BarCode, no stock or
        /// price columns are set, and the row is greyed with an error text.
        /// </summary>
        private void AddMdcRowNo(DataRow curRow, int selCount)
        {
            int curCount = this.dgvRHPSMdc.RowCount;
            this.dgvRHPSMdc.RowCount++;
            this.dgvRHPSMdc.Rows[curCount].Cells["ID"].Value = this.dgvRHPSMdc.RowCount;
            this.dgvRHPSMdc.Rows[curCount].Cells["BarCode"].Value = curRow["ID"];
            this.dgvRHPSMdc.Rows[curCount].Cells["Name"].Value = curRow["Name"];
            this.dgvRHPSMdc.Rows[curCount].Cells["Standards"].Value = curRow["Standards"];
            this.dgvRHPSMdc.Rows[curCount].Cells["Unit"].Value = curRow["Unit"];
            this.dgvRHPSMdc.Rows[curCount].Cells["SellCount"].Value = selCount;
            this.dgvRHPSMdc.Rows[curCount].ErrorText = "库存不存在该药品！";
            this.dgvRHPSMdc.Rows[curCount].DefaultCellStyle.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Loads a Chinese prescription. It matches OpenPrescription, except that the dose labels
        /// are shown, with a default of "1" replaced by the prescription's Recipes value. Rows use
        /// the Chinese grid layout and stock lookup.
        /// </summary>
        private void OpenPrescriptionChs(string id)
        {
            this.lblRHPSAmount.Visible = true;
            this.lblAmountUnit.Visible = true;
            this.lblRHPSAmount.Text = "1";
            DataRow dr = null;
            DataTable dt = this.sellMedicineFCD.GetPrescriptionInfoByID(id);
            if (dt.Rows.Count > 0)
            {
                dr = dt.Rows[0];
                this.lblRHPS_NO.Text = id;
                this.lblIllness.Text = dr["ClinicalDiagnosis"].ToString();
                this.lblSubjectType.Text = dr["SubjectType"].ToString();
                this.lblDoctor.Text = this.cboDoctor.Text = dr["PrescribingDoctor"].ToString();
                this.lblAllocateDruggist.Text = dr["AllocateDruggist"].ToString();
                this.lblReviewDruggist.Text = dr["ReviewDruggist"].ToString();
                this.lblPatientID.Text = dr["PatientID"].ToString();
                this.lblRHPSAmount.Text = dr["Recipes"].ToString();
            }
            DataTable dt1 = this.sellMedicineFCD.GetPatientInfoByID(this.lblPatientID.Text);
            if (dt1.Rows.Count > 0)
            {
                dr = dt1.Rows[0];
                this.lblName.Text = this.txtPatientName.Text = dr["Name"].ToString();
                if (System.Convert.ToBoolean(dr["Sex"]))
                {
                    this.lblSex.Text = "男";
                }
                else
                {
                    this.lblSex.Text = "女";
                }
                this.lblAge.Text = dr["Age"].ToString() + dr["AgeUnit"].ToString();
            }
            // Medicines come from the Chinese list, and the grid is switched to the Chinese column
            // set.
            DataTable dt2 = this.sellMedicineFCD.GetPrescriptionChsMedicineByID(id);
            this.InitRHPSMdcChsGrid(this.dgvRHPSMdc);
            this.dgvRHPSMdc.Rows.Clear();
            foreach (DataRow dr1 in dt2.Rows)
            {
                string mdcID = dr1["ID"].ToString();
                int count = int.Parse(dr1["Count"].ToString());

                DataTable dt3 = this.sellMedicineFCD.GetSellMdcChsRoom(mdcID);

                if (dt3.Rows.Count > 0)
                {
                    // The dose count is parsed again for each row, so a non-integer Recipes value
                    // throws here on the first medicine found in stock.
                    this.AddMdcChsRow(dt3.Rows[0], count, int.Parse(this.lblRHPSAmount.Text));
                }
                else
                {
                    this.AddMdcChsRow(dr1, count);
                }
            }
        }

        /// <summary>
        /// 重新计算明细药行中的数据，并计算表格中的数据；
        /// </summary>
        private void ReComputeRHPSMdcChs()
        {
            //重新计算dgv中的数据
            foreach (DataGridViewRow dgvRow in dgvRHPSMdc.Rows)
            {
                //序号也重新排序
                int index = dgvRHPSMdc.Rows.IndexOf(dgvRow) + 1;
                // Numbers the rows again from 1 in grid order: after deleting the second of four
                // rows, the rows are numbered 1, 2 and 3.
                dgvRow.Cells["ID"].Value = index;
                // Each row is recomputed so that a change to IsMember or to the member discount
                // reaches every row before totalling.
                ComputeMdcChsRow(dgvRow);
            }
            //赋值给ticket
            this.ticketMdcChsDataRHPS = new TicketData();
            // The ticket data is rebuilt on every call. Data refers to the grid itself, and Sum is
            // the grid total rounded to two decimals.
            this.ticketMdcChsDataRHPS.ConsumptionID = this.lblRHPS_NO.Text;
            this.ticketMdcChsDataRHPS.Data = this.dgvRHPSMdc;
            this.ticketMdcChsDataRHPS.Sum = Math.Round(System.Convert.ToDecimal(CommonFCD.GetSum(this.dgvRHPSMdc)), 2).ToString("0.00");


            // The form's sum and cost fields are refreshed from the same totals.
            this.numRHPSSum.Text = this.ticketMdcChsDataRHPS.Sum;
            this.numRHPSCost.Text = CommonFCD.GetCost(this.dgvRHPSMdc).ToString();
            if (IsMember)
            {
                // For members the points and balances are refreshed. With nebCash 100 and a sale
                // of 63.75 the remaining balance is 36.25, and the total points are the existing
                // points plus this sale's points.
                this.ticketMdcChsDataRHPS.Fraction = CommonFCD.GetFraction(this.dgvRHPSMdc).ToString();
                float curSum = float.Parse(this.numRHPSSum.Text);
                this.nebCurPay.Text = curSum.ToString("0.00");
                float curFraction = float.Parse(this.ticketMdcChsDataRHPS.Fraction);
                this.nebCurFraction.Text = curFraction.ToString("0.00");
                this.nebAllCash.Text = System.Convert.ToString(float.Parse(this.nebCash.Text) - float.Parse(this.nebCurPay.Text));
                this.nebAllFraction.Text = System.Convert.ToString(float.Parse(this.nebFraction.Text) + float.Parse(this.nebCurFraction.Text));
                if (dgvRHPSMdc.Rows.Count > 0)
                {
                    // The Fraction and FractionBase columns are shown or hidden only when the grid
                    // has rows; an empty grid keeps its previous visibility.
                    dgvRHPSMdc.Columns["Fraction"].Visible = true;
                    dgvRHPSMdc.Columns["FractionBase"].Visible = true;
                }
            }
            else
            {
                if (dgvRHPSMdc.Rows.Count > 0)
                {
                    dgvRHPSMdc.Columns["Fraction"].Visible = false;
                    dgvRHPSMdc.Columns["FractionBase"].Visible = false;
                }
            }
            // RePMCompute runs last, after the grid rows and the ticket data have been refreshed.
            this.RePMCompute();
        }

        #endregion
    }
}
