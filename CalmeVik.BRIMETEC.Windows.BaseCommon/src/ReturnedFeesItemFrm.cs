/*
 * Voids a fee bill. Staff enter a bill number and press Enter, and the form loads the bill's fee
 * rows into the grid, recomputes each row and the total, and decides from the bill's card
 * consumption whether it was a card bill. For a card bill it fills the right-hand panel with the
 * card's holder data and its cash and point figures. Voiding runs through ReturnMedicine, which
 * first offers a refund through a registered payment channel (PayDll), then voids the bill through
 * the facade and, for card bills, updates the card. IsMember and the read-only number boxes filled
 * during the lookup are read again when voiding.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using NormeTra.BRIMETEC.PayBase;

namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    public partial class ReturnedFeesItemFrm : Form
    {
        #region 定义参数
        /// <summary>
        /// Also used by the designer as the text of the card-number label.
        /// </summary>
        private const string MEMBERCARD = "诊疗卡";
        /// <summary>
        /// A birthday equal to this text, or empty, leaves the birthday box as ClearMember left it.
        /// </summary>
        private const string DEFALT_DATE = "1753-01-01";
        /// <summary>
        /// Set on every Enter lookup from the bill's card consumption, and read by RePMCompute and
        /// ReturnMedicine, so it always describes the bill loaded last.
        /// </summary>
        private bool IsMember = false;
        /// <summary>
        /// One facade instance serves every lookup and update this form makes.
        /// </summary>
        ReturnedMedicineFCD returnedMedicineFCD = new ReturnedMedicineFCD();
        #endregion

        #region 构造
        /// <summary>
        /// itemID must end in five digits; the box is prefilled with the ID one below it.
        /// </summary>
        public ReturnedFeesItemFrm(string itemID)
        {
            InitializeComponent();
            // The columns are built before any data is bound, because the grid does not generate
            // its own columns.
            this.InitGridOutPatientsFees();
            this.txtConsumptionID.Text = GetLastItemID(itemID);
        }

        /// <summary>
        /// 调用第三方作废接口
        /// </summary>
        /// <param name="dgvMdcList"></param>
        /// <param name="isAllowThirdPay">是否使用第三方退费：如果停用三方退费，则不使用</param>
        /// <returns></returns>
        private bool PayDll(DataGridView dgvMdcList, out bool isAllowThirdPay)
        {
            // Stays false on every path except the one where staff accept the channel refund, so
            // the caller can tell "not offered or declined" from "tried and failed".
            isAllowThirdPay = false;
            // lblItemID holds the bill ID set by the last Enter lookup.
            string itemID = lblItemID.Text;        //门诊缴费
            //当前处方使用第三方结算方式
            string curRowPayWay = dgvMdcList.Rows[0].Cells["PayWay"].Value.ToString();

            // The first row's settlement text is the key into the registered payment handlers; a
            // bill with no matching handler returns false and falls back to the local void.
            if (!Tool.PayDllList.ContainsKey(curRowPayWay))
            {
                return false;
            }

            IPay objDll = Tool.PayDllList[curRowPayWay];
            // A handler that does not allow returns is skipped the same way, without asking staff.
            if (!objDll.IsAllowReturn)
            {
                return false;
            }

            if (MessageBox.Show(string.Format("是否使用[{0}]退费？退费后，金额将返回[{0}]账户", curRowPayWay),
                    "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                isAllowThirdPay = false;
                return false;
            }

            // From here on a false result means the channel refund was tried and failed, and the
            // caller then stops the whole void.
            isAllowThirdPay = true;

            // Only the first row's KeyData of this table is used below; an empty table sends an
            // empty KeyData element.
            var tblFees = returnedMedicineFCD.GetRetailFees(itemID);

            XmlDocument xDoc = new XmlDocument();
            // The request is built as an XML string with a GB2312 declaration: a Ticket root
            // holding FeesID, KeyData, the displayed total as Sum, and an ItemList.
            xDoc.AppendChild(xDoc.CreateXmlDeclaration("1.0", "GB2312", ""));
            //收费头
            System.Xml.XmlElement root = xDoc.CreateElement("Ticket");
            xDoc.AppendChild(root);
            XmlNode fEEsID = xDoc.CreateElement("FeesID");
            fEEsID.InnerText = itemID;
            root.AppendChild(fEEsID);
            XmlNode keyData = xDoc.CreateElement("KeyData");
            // If GetRetailFees returns no rows, KeyData is sent empty.
            keyData.InnerText = tblFees.Rows.Count > 0 ? tblFees.Rows[0]["KeyData"].ToString() : "";
            root.AppendChild(keyData);
            XmlNode sumNode = xDoc.CreateElement("Sum");
            // The displayed total is sent as text, already formatted by RePMCompute with two
            // decimals.
            sumNode.InnerText = this.nebSum.Text;
            root.AppendChild(sumNode);
            XmlNode itemList = xDoc.CreateElement("ItemList");
            //收费行
            foreach (DataGridViewRow drMdc in this.dgvReturn.Rows)
            {
                // Code is a hidden grid column, but it is still bound and read here as the item
                // ID.
                string code = drMdc.Cells["Code"].Value.ToString();
                string name = drMdc.Cells["Name"].Value.ToString();
                string unit = drMdc.Cells["Unit"].Value.ToString();
                string sum = drMdc.Cells["Sum"].Value.ToString();
                XmlNode rowNode = xDoc.CreateElement("Item");
                XmlNode id = xDoc.CreateElement("ID");
                id.InnerText = code;
                rowNode.AppendChild(id);
                XmlNode Name = xDoc.CreateElement("Name");
                Name.InnerText = name;
                rowNode.AppendChild(Name);
                XmlNode Unit = xDoc.CreateElement("Unit");
                Unit.InnerText = unit;
                rowNode.AppendChild(Unit);
                XmlNode count = xDoc.CreateElement("Count");
                // Every bound row gives one Item element; a null cell value throws here and the
                // click handler shows the message.
                count.InnerText = drMdc.Cells["Count"].Value.ToString();
                rowNode.AppendChild(count);
                XmlNode rowSum = xDoc.CreateElement("Sum");
                rowSum.InnerText = sum;
                rowNode.AppendChild(rowSum);
                itemList.AppendChild(rowNode);
            }
            // The item list is attached only after all rows are added.
            root.AppendChild(itemList);
            //执行三方接口
            ResponsePay response = objDll.Return(xDoc.InnerXml);
            // State above zero: the handler's message is shown and the refund counts as failed.
            if (response.State > 0)
            {
                MessageBox.Show(response.Message, "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return false;
            }
            // State below zero also fails, but silently; only zero counts as success.
            if (response.State < 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 获取上一个单据ID
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        private string GetLastItemID(string itemID)
        {
            // Splits off the last five characters as a number and decrements it, keeping the
            // width. Example: "AB00010" gives "AB" + 9, formatted "00009", so "AB00009".
            string firstID = itemID.Substring(0, itemID.Length - 5);
            string endID = itemID.Substring(itemID.Length - 5, 5);
            // int.Parse throws if those five characters are not digits, and an ID shorter than
            // five characters makes Substring throw.
            int lastID = int.Parse(endID) - 1;

            // For a suffix of "00000" the result is -1, which formats as "-00001".
            return firstID + lastID.ToString("00000");
        }

        /// <summary>
        ///     初始化GridOutPatientsFees
        /// </summary>
        private void InitGridOutPatientsFees()
        {
            // Clearing first lets this method run on every lookup without doubling the columns.
            dgvReturn.Columns.Clear();

            // The whole grid is read-only, so the cell validation handlers run only through code,
            // not through typing.
            dgvReturn.ReadOnly = true;
            // Only columns added here are shown; DataPropertyName ties each one to a field of the
            // bound table.
            dgvReturn.AutoGenerateColumns = false;
            //序号
            var column = new DataGridViewTextBoxColumn();
            column.HeaderText = @"序号";
            column.DataPropertyName = "ID";
            column.Name = "ID";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column);
            //时间
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = @"日期";
            column.DataPropertyName = "PayDate";
            column.Name = "PayDate";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(column);
            //ProjectID
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = @"编号";
            column.DataPropertyName = "Code";
            column.Name = "Code";
            dgvReturn.Columns.Add(column);
            //Project
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = @"收费项目";
            column.DataPropertyName = "Name";
            column.Name = "Name";
            dgvReturn.Columns.Add(column);
            //Unit
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = @"单位";
            column.DataPropertyName = "Unit";
            column.Name = "Unit";
            dgvReturn.Columns.Add(column);
            //Price
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = @"单价";
            column.DataPropertyName = "Price";
            column.Name = "Price";
            dgvReturn.Columns.Add(column);
            //Count
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = @"数量";
            column.DataPropertyName = "Count";
            column.Name = "Count";
            dgvReturn.Columns.Add(column);
            //Discount
            var discount = new NumEditDataGridViewColumn();
            discount.HeaderText = @"折扣";
            discount.DataPropertyName = "Discount";
            discount.Name = "Discount";
            discount.DecimalLength = 2;
            discount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(discount);
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = @"科室";
            column.DataPropertyName = "SubjectStudio";
            column.Name = "SubjectStudio";
            dgvReturn.Columns.Add(column);
            //PayWay
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = @"结算方式";
            column.DataPropertyName = "PayWay";
            column.Name = "PayWay";
            dgvReturn.Columns.Add(column);
            //Type
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = @"费用类别";
            column.DataPropertyName = "Type";
            column.Name = "Type";
            dgvReturn.Columns.Add(column);
            //Money
            var money = new NumEditDataGridViewColumn();
            money.HeaderText = @"金额";
            // ComputePMRow and the XML builder read this column as "SUM" and "Sum".
            money.DataPropertyName = "SUM";
            money.Name = "SUM";
            money.DecimalLength = 2;
            money.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvReturn.Columns.Add(money);
            // The display order and the hidden columns are applied after all columns exist,
            // because they are looked up by name.
            this.GridOutPatientsFeesColumnsSort();
        }

        /// <summary>
        ///     GridOutPatientsFees收费项目排序
        /// </summary>
        private void GridOutPatientsFeesColumnsSort()
        {
            // DisplayIndex changes only the on-screen order; cells are still read by column name.
            this.dgvReturn.RowHeadersWidth = 25;
            this.dgvReturn.Columns["ID"].DisplayIndex = 0;
            this.dgvReturn.Columns["PayDate"].DisplayIndex = 1;
            this.dgvReturn.Columns["Name"].DisplayIndex = 2;
            this.dgvReturn.Columns["SubjectStudio"].DisplayIndex = 3;
            this.dgvReturn.Columns["Unit"].DisplayIndex = 4;
            this.dgvReturn.Columns["Price"].DisplayIndex = 5;
            this.dgvReturn.Columns["Count"].DisplayIndex = 6;
            this.dgvReturn.Columns["Discount"].DisplayIndex = 7;
            this.dgvReturn.Columns["PayWay"].DisplayIndex = 8;
            this.dgvReturn.Columns["SUM"].DisplayIndex = 9;

            // Type and Code are hidden but stay bound, so their values remain readable.
            this.dgvReturn.Columns["Type"].Visible = false;
            this.dgvReturn.Columns["Code"].Visible = false;

            this.dgvReturn.Columns["ID"].Width = 40;
            this.dgvReturn.Columns["Discount"].Width = 60;
            this.dgvReturn.Columns["Count"].Width = 60;
            this.dgvReturn.Columns["Code"].Width = 40;
            this.dgvReturn.Columns["Price"].Width = 60;
            this.dgvReturn.Columns["Unit"].Width = 40;
            this.dgvReturn.Columns["Type"].Width = 80;
            this.dgvReturn.Columns["SubjectStudio"].Width = 80;
        }

        /// <summary>
        ///     显示MemberConsumption
        /// </summary>
        /// <param name="consumptionID"></param>
        private void GetMember(string consumptionID)
        {
            // The bill ID keys the card consumption record.
            var mc = returnedMedicineFCD.GetMemberConsumption(consumptionID);
            // When the consumption has no identity card, the member panel stays empty.
            if (!("" == mc.IdentityCard || null == mc.IdentityCard))
            {
                // The card is found by the identity number stored with the consumption, not by the
                // card number.
                this.ShowMember(returnedMedicineFCD.GetMemberCardByIdentity(mc.IdentityCard));
                // The points this bill earned, taken off the card when it is voided.
                this.nebCurFraction.Text = mc.Fraction.ToString();
                // ShowMember has already filled nebFraction with the card's points, so this is the
                // card total after the void. Example: 300 card points, 20 from this bill, gives
                // 280.
                this.nebAllFraction.Text = Convert.ToString(float.Parse(nebFraction.Text) - mc.Fraction);
            }
        }

        /// <summary>
        ///     显示MemberConsumption
        /// </summary>
        /// <param name="tblMember"></param>
        private void ShowMember(System.Data.DataTable tblMember)
        {
            // The panel is emptied first, so no field of an earlier card survives one that this
            // row leaves blank.
            this.ClearMember();
            // Only the first row is read; an empty table throws and the Enter handler shows the
            // message.
            var dr = tblMember.Rows[0];
            this.txtCardState.Text = dr["CardState"].ToString();
            this.txtUserID.Text = dr["ID"].ToString();
            this.txtName.Text = dr["Name"].ToString();
            // Any value other than "女" selects the other button.
            if (dr["Sex"].ToString() == "女")
                this.rdbWoman.Checked = true;
            else
                this.rdbMan.Checked = true;
            // The non-short-circuit & still evaluates both checks; an unparsable date throws.
            if (!dr["Birthday"].ToString().Equals(DEFALT_DATE) & !dr["Birthday"].ToString().Equals(""))
                this.dtpBirthday.Value = DateTime.Parse(dr["Birthday"].ToString()).ToString("yyyy-MM-dd");
            this.txtIdentity.Text = dr["IdentityCard"].ToString();
            this.nebFraction.Text = dr["Fraction"].ToString();
            this.nebCash.Text = dr["Cash"].ToString();
            this.nebDiscount.Text = dr["Discount"].ToString();
            // For a card that is not "正常", staff are warned. The void itself is still allowed, so
            // the card totals are computed as for any card.
            if (this.txtCardState.Text != "正常")
            {
                MessageBox.Show(string.Format("该卡已经 {0}！", this.txtCardState.Text), "提示");
            }
            // This recomputation runs after nebCash is filled, so the new-balance figure includes
            // the card cash.
            this.RePMCompute();
        }

        /// <summary>
        ///     清空会员卡信息
        /// </summary>
        private void ClearMember()
        {
            // Every card field, including the computed pay and point totals, is reset to empty.
            this.txtUserID.Text = "";
            this.txtCardState.Text = "";
            this.txtName.Text = "";
            this.rdbWoman.Checked = false;
            this.rdbMan.Checked = false;
            this.dtpBirthday.Value = "";
            this.txtIdentity.Text = "";
            this.nebFraction.Text = "";
            this.nebCash.Text = "";
            this.nebCurPay.Text = "";
            this.nebAllCash.Text = "";
            this.nebCurFraction.Text = "";
            this.nebAllFraction.Text = "";
            this.nebDiscount.Text = "";
        }

        /// <summary>
        ///     作废单据
        /// </summary>
        private void ReturnMedicine()
        {
            var strMsg = "";
            // Nothing is changed if staff cancel here.
            if (MessageBox.Show(string.Format("是否确定将单据[{0}]作废？", lblItemID.Text), @"提示", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) ==
                DialogResult.Cancel)
                return;

            #region 调用第三方退费接口

            bool isAllowThirdPay = false;
            // The channel refund, if any, happens before any local change to the bill or card.
            bool isPaySuccess = PayDll(dgvReturn, out isAllowThirdPay);

            // Only a tried and failed channel refund aborts; a declined or unavailable channel
            // falls through to the local void.
            if (isAllowThirdPay && !isPaySuccess)
            {
                MessageBox.Show("退药失败！请尝试用其他结算方式退药。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Rows[0] throws on an empty grid; the click handler catches and shows it.
            string payType = dgvReturn.Rows[0].Cells["PayWay"].Value.ToString();
            #endregion

            #region 新方法

            // Both facade calls below run for card and retail bills alike, before any card update.
            string medicineID = lblItemID.Text;

            // Called with zero for the bill ID.
            returnedMedicineFCD.SetRetailFeesCount(0, medicineID);
            // Called for the bill ID with zero.
            returnedMedicineFCD.EditItemFeesPay(medicineID, 0);

            if (IsMember)
            {
                #region 退诊疗卡消费

                // The consumption is read again by bill ID, so the amount used below comes from
                // stored data, not from the grid.
                var mc = returnedMedicineFCD.GetMemberConsumption(medicineID);
                var empConsumption = mc.Consumption;
                var userID = this.txtUserID.Text;
                var identityCard = this.txtIdentity.Text;
                // These values were filled by GetMember, ShowMember and RePMCompute when the bill
                // was loaded. float.Parse throws on an empty box, and the click handler catches
                // and shows that.
                var curFraction = float.Parse(this.nebCurFraction.Text);
                var curPay = float.Parse(this.nebCurPay.Text);
                // The bill's points and the displayed pay amount are sent together with the bill
                // ID.
                returnedMedicineFCD.ReturnMemberConsumption(medicineID, curFraction, curPay);
                #endregion

                // The card-or-cash question is asked only when no third-party refund took place.
                // After a successful channel refund, the card update below always runs, but the
                // money went back through the channel and is not put on the card.
                if (!isAllowThirdPay)
                {

                    if (
                        MessageBox.Show(string.Format("是否将所退金额[{0}元]返回到卡内保存？", this.nebSum.Text), "提示",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        #region 回退用户卡金额等信息
                        // On "No" the card keeps its current cash and only loses this bill's
                        // points. Example: cash 50, points 300, bill points 20 gives 50 and 280.
                        returnedMedicineFCD.UpdateMemberCard(userID, identityCard,
                            float.Parse(this.nebCash.Text),
                            float.Parse(this.nebFraction.Text) - float.Parse(this.nebCurFraction.Text));

                        MessageBox.Show(
                          string.Format("该单据已作废！\n需退现金：{0}元  \n已扣除积分：{1}", nebSum.Text, this.nebCurFraction.Text),
                          "退药成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        #endregion
                        // This path returns before Close, so the form stays open.
                        return;
                    }

                }

                #region 更新病人会员信息
                // Reached when the third-party refund succeeded, or when staff chose to keep the
                // money on the card. Kept on the card, the balance becomes the bill's consumption
                // plus the current card cash; after a channel refund it stays as it is. The points
                // drop by this bill's points.
                returnedMedicineFCD.UpdateMemberCard(userID, identityCard,
                        (isPaySuccess ? 0 : empConsumption) + float.Parse(nebCash.Text),
                        float.Parse(this.nebFraction.Text) - float.Parse(this.nebCurFraction.Text));

                #region 退现金业务（原来算在卡内现金上）
                // A refund kept on the card is recorded as a top-up. Worker is the logged-in user
                // ID prefixed with "R", and Surplus is the card cash as it was before this void.
                if (!isPaySuccess)
                {
                    // Cash is the displayed total.
                    var mfc = new MemberFillCash { CardID = userID, Cash = float.Parse(nebSum.Text), Date = (DateTime.Now).Date, IdentityCard = identityCard, Surplus = float.Parse(nebCash.Text), Worker = "R" + UserLogin.UserID };
                    returnedMedicineFCD.MemberCardFillCash(mfc);
                }
                #endregion

                // The message for money kept on the card.
                strMsg = string.Format("该单据已作废！\n返回诊疗卡内现金：{0}元 \n扣除积分：{1}",
                                       nebSum.Text,
                                       this.nebCurFraction.Text);
                // When the channel refund succeeded, the message names the channel instead.
                if (isPaySuccess)
                {
                    strMsg = string.Format("该单据已作废！\n已返回[{2}]账户金额：{0}元 \n扣除积分：{1}",
                                                 nebSum.Text,
                                                 this.nebCurFraction.Text,
                                                 payType);
                }
                #endregion

                MessageBox.Show(strMsg, "作废", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                #region 退零售
                // A bill without card consumption gets no card update; only the message differs by
                // whether the channel refunded.
                strMsg = string.Format("该单据已作废！\n需退现金：{0}元", nebSum.Text);
                if (isPaySuccess)
                {
                    strMsg = string.Format("该单据已作废！\n已返回[{1}]账户金额：{0}元",
                                           nebSum.Text,
                                           payType);
                }
                #endregion

                MessageBox.Show(strMsg, "作废", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Reached after each completed void except the card-or-cash "No" path.
            this.Close();
            #endregion
        }

        #region 计算金额数量等
        /// <summary>
        ///     计算
        /// </summary>
        private void ComputePMRow(DataGridViewRow curRow)
        {
            // Empty price or count text counts as zero. Discount has no such check, so an empty
            // discount throws.
            float price = 0;
            if (curRow.Cells["Price"].Value.ToString() != "")
                price = float.Parse(curRow.Cells["Price"].Value.ToString());
            float countNum = 0;
            if (curRow.Cells["Count"].Value.ToString() != "")
                countNum = float.Parse(curRow.Cells["Count"].Value.ToString());
            // Discount is a percentage. Example: price 12.5, count 2, discount 80 gives 12.5 × 2 ×
            // 0.8 = 20.
            float discount = float.Parse(curRow.Cells["Discount"].Value.ToString()) / 100f;
            // The computed amount overwrites the bound SUM cell.
            curRow.Cells["SUM"].Value = (price * countNum * discount);
        }

        /// <summary>
        /// 统计明细栏金额
        /// </summary>  
        private void RePMCompute()
        {
            foreach (DataGridViewRow curRow in this.dgvReturn.Rows)
            {
                // Rows are renumbered from 1 into the ID column on each run.
                var id = this.dgvReturn.Rows.IndexOf(curRow) + 1;
                curRow.Cells["ID"].Value = id;
                ComputePMRow(curRow);
            }

            // The grid total from CommonFCD.GetSum passes through float into decimal and is
            // rounded to two places. nebSum then shows, for example, "20.00".
            var total = Math.Round(((decimal)(float)CommonFCD.GetSum(this.dgvReturn)), 2);
            nebSum.Text = total.ToString("0.00");

            if (IsMember)
            {
                // For card bills the current pay equals the bill total, and the new balance is
                // card cash plus that. Example: cash 50 and total 20 give 70.
                this.nebCurPay.Text = this.nebSum.Text;
                // float.Parse throws on an empty nebCash; ShowMember runs this again once the card
                // cash is loaded.
                this.nebAllCash.Text = Convert.ToString(float.Parse(nebCash.Text) + float.Parse(nebCurPay.Text));
            }
        }
        #endregion

        #endregion

        #region 事件
        private void txtConsumptionID_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter starts a lookup; other keys pass through.
                if (e.KeyCode == Keys.Enter)
                {
                    // The box upper-cases input, so a typed "m" also counts. Text without "M" is
                    // mapped to a bill ID through GetRetailFeesID; text with it is used as the
                    // bill ID directly.
                    if (this.txtConsumptionID.Text.IndexOf("M") == -1)
                    {
                        lblItemID.Text = returnedMedicineFCD.GetRetailFeesID(this.txtConsumptionID.Text);
                    }
                    else
                    {
                        lblItemID.Text = this.txtConsumptionID.Text;
                    }
                    // A bill that still has medicine charges is refused, and the grid and panel
                    // keep whatever was shown before.
                    if (this.returnedMedicineFCD.GetRetailFeesExistMDC(lblItemID.Text))
                    {
                        MessageBox.Show("该单据包含药品收费，药品完全退完后才能作废。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // InitGridOutPatientsFees also clears the columns, then rebuilds them before
                    // the new table is bound.
                    dgvReturn.Columns.Clear();
                    InitGridOutPatientsFees();

                    dgvReturn.DataSource = returnedMedicineFCD.GetRetailFeesItems(lblItemID.Text);
                    // The member panel of a bill loaded before is emptied, so a void never
                    // reaches the card of another bill.
                    this.ClearMember();

                    // A positive consumption amount marks the bill as a card bill; zero or less
                    // treats it as retail.
                    var mc = returnedMedicineFCD.GetMemberConsumption(lblItemID.Text);
                    if (mc.Consumption > 0)
                    {
                        IsMember = true;
                    }
                    else
                    {
                        IsMember = false;
                    }

                    // This first run computes the rows and the total before any card data exists.
                    this.RePMCompute();
                    if (IsMember)
                    {
                        // This loads the card fields and runs RePMCompute
                        // again. That second run sees the card cash, so the new-balance figure is
                        // right.
                        GetMember(lblItemID.Text);
                        // The point-total box and its label are shown only with the card panel.
                        pnlMember.Visible = true;
                        this.lblFraction.Visible = true;
                        this.nebAllFraction.Visible = true;
                    }
                    else
                    {
                        pnlMember.Visible = false;
                        this.lblFraction.Visible = false;
                        this.nebAllFraction.Visible = false;
                    }
                    // The void button is re-enabled on each successful lookup.
                    this.btnReturn.Enabled = true;
                    // A zero total on a bill that has rows is taken as already voided, and the
                    // void button stays disabled. An empty grid leaves it enabled.
                    if (this.nebSum.Value == 0 && dgvReturn.Rows.Count > 0)
                    {
                        this.btnReturn.Enabled = false;
                        MessageBox.Show("该单据已经作废！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every lookup failure, including parse and facade errors, ends here as a message
                // box.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Acts only on a column named "ReturnCount"; all other columns pass without checks.
        /// </summary>
        private void dgvReturn_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (dgvReturn.Columns[e.ColumnIndex].Name == "ReturnCount")
                {
                    // The sold count in the Count cell is the upper limit for the entered value.
                    var maxCount = Convert.ToInt32(dgvReturn.Rows[e.RowIndex].Cells["Count"].Value.ToString());
                    if (e.FormattedValue.ToString() != "")
                    {
                        var curCount = Convert.ToInt32(e.FormattedValue);
                        if (curCount > maxCount)
                        {
                            dgvReturn.Rows[e.RowIndex].ErrorText = @"可退数量只能大于出售数量！";
                            e.Cancel = true;
                        }
                        else if (curCount < 0)
                        {
                            dgvReturn.Rows[e.RowIndex].ErrorText = @"可退数量必须大于0！";
                            e.Cancel = true;
                        }
                        else
                        {
                            dgvReturn.Rows[e.RowIndex].ErrorText = "";
                            // A valid entry clears the row error and has the facade recompute the
                            // row.
                            returnedMedicineFCD.ComputeRow(dgvReturn.Rows[e.RowIndex]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvReturn_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Each validated cell edit recomputes the rows and totals.
            this.RePMCompute();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the whole void, including a channel or parse failure, is
                // shown here.
                this.ReturnMedicine();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        ///     Esc退出
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees keys before the focused control, so Escape closes the form from
            // any field, including the grid.
            Keys key = keyData;
            switch (key)
            {
                case Keys.Escape:
                    this.Close();
                    return true;
            }
            // All other keys keep their normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ReturnedFeesItemFrm_Shown(object sender, EventArgs e)
        {
            // Focus goes to the prefilled bill number, so staff can press Enter at once.
            this.txtConsumptionID.Focus();
            // The caret is put after the prefilled text, so staff can edit it or confirm it.
            this.txtConsumptionID.SelectionStart = this.txtConsumptionID.Text.Length;
        }
        #endregion
    }
}
