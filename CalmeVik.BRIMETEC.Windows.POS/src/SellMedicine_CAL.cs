/*
 * Builds and drives the Chinese-medicine sale grid on the SellMedicine form: defining its columns,
 * looking up a scanned medicine, adding or incrementing its line, pricing each line and totalling
 * the sale. InitChsGrid creates every column and then calls ColumnChsSort to set order, widths and
 * visibility; the column Name strings set there are the keys every later method indexes by.
 * FindChsMdcID queries sellMedicineFCD, rejects stopped or unpriced items, then either increments
 * the selected line through UpdateChsRow or adds a new one. ComputeChsRow prices a single line,
 * and ReChsCompute renumbers and reprices all lines, rebuilds ticketMdcChsData and, for members,
 * merges it with ticketMdcData into the payment and points fields. Shared form state includes the
 * oneTime guard, IsMember, isCanDistinct, nebDiscount and the two ticket objects.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Windows.POS.Print;
using CalmeVik.BRIMETEC.Windows.POS.PrintBase;

namespace CalmeVik.BRIMETEC.Windows.POS
{

    public partial class SellMedicine : Form
    {
        #region CAL 处理中药相关
        public void InitChsGrid()
        {
            #region dgvSellChsList
            // Clearing first lets this method run again without duplicating columns. Each column's
            // Name is the key that ColumnChsSort, ComputeChsRow and ReChsCompute use to find
            // cells, while DataPropertyName binds it to the field of the same name in the bound
            // data.
            dgvSellChsList.Columns.Clear();

            DataGridViewTextBoxColumn tbcID = new DataGridViewTextBoxColumn();
            tbcID.HeaderText = "序号";
            tbcID.DataPropertyName = "ID";
            tbcID.Name = "ID";
            tbcID.ReadOnly = true;
            tbcID.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcID);

            DataGridViewTextBoxColumn tbcChsMdcID = new DataGridViewTextBoxColumn();
            tbcChsMdcID.HeaderText = "中药ID";
            tbcChsMdcID.DataPropertyName = "ChsMdcID";
            tbcChsMdcID.Name = "ChsMdcID";
            tbcChsMdcID.ReadOnly = true;
            tbcChsMdcID.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcChsMdcID);

            DataGridViewTextBoxColumn tbcName = new DataGridViewTextBoxColumn();
            tbcName.HeaderText = "中药名称";
            tbcName.DataPropertyName = "Name";
            tbcName.Name = "Name";
            tbcName.ReadOnly = true;
            tbcName.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcName);

            DataGridViewTextBoxColumn tbcProductionArea = new DataGridViewTextBoxColumn();
            tbcProductionArea.HeaderText = "产地";
            tbcProductionArea.DataPropertyName = "ProductionArea";
            tbcProductionArea.Name = "ProductionArea";
            tbcProductionArea.ReadOnly = true;
            tbcProductionArea.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcProductionArea);

            DataGridViewTextBoxColumn tbcStandards = new DataGridViewTextBoxColumn();
            tbcStandards.HeaderText = "规格";
            tbcStandards.DataPropertyName = "Standards";
            tbcStandards.Name = "Standards";
            tbcStandards.ReadOnly = true;
            tbcStandards.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcStandards);

            DataGridViewTextBoxColumn tbcUnit = new DataGridViewTextBoxColumn();
            tbcUnit.HeaderText = "单位";
            tbcUnit.DataPropertyName = "Unit";
            tbcUnit.Name = "Unit";
            tbcUnit.ReadOnly = true;
            tbcUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcUnit);

            DataGridViewTextBoxColumn tbcUnitCode = new DataGridViewTextBoxColumn();
            tbcUnitCode.HeaderText = "单位代码";
            tbcUnitCode.DataPropertyName = "UnitCode";
            tbcUnitCode.Name = "UnitCode";
            tbcUnitCode.ReadOnly = true;
            tbcUnitCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcUnitCode);

            // InPrice feeds only the Cost figure in ComputeChsRow (InPrice × SellCount × Amount);
            // it is hidden later in ColumnChsSort.
            NumEditDataGridViewColumn tbcInPrice = new NumEditDataGridViewColumn();
            tbcInPrice.HeaderText = "进价";
            tbcInPrice.DataPropertyName = "InPrice";
            tbcInPrice.Name = "InPrice";
            tbcInPrice.DecimalLength = 4;
            tbcInPrice.ReadOnly = true;
            tbcInPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcInPrice);

            // OutPrice is the unit price used in the line sum, but ComputeChsRow overwrites it
            // from the hidden Price column on every recompute.
            NumEditDataGridViewColumn tbcOutPrice = new NumEditDataGridViewColumn();
            tbcOutPrice.HeaderText = "单价";
            tbcOutPrice.DataPropertyName = "OutPrice";
            tbcOutPrice.Name = "OutPrice";
            tbcOutPrice.ReadOnly = true;
            tbcOutPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            tbcOutPrice.DecimalLength = 4;
            dgvSellChsList.Columns.Add(tbcOutPrice);

            DataGridViewTextBoxColumn tbcPriceCode = new DataGridViewTextBoxColumn();
            tbcPriceCode.HeaderText = "价格代码";
            tbcPriceCode.DataPropertyName = "PriceCode";
            tbcPriceCode.Name = "PriceCode";
            tbcPriceCode.ReadOnly = true;
            tbcPriceCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcPriceCode);

            // PriceName is the one column created with ReadOnly set to false, marked with a light
            // green background; no items are added to the combo box here, and ColumnChsSort shows
            // it only when the user's EditPrice permission is set.
            DataGridViewComboBoxColumn tbcCbo = new DataGridViewComboBoxColumn();
            tbcCbo.HeaderText = "价格类型";
            tbcCbo.DataPropertyName = "PriceName";
            tbcCbo.Name = "PriceName";
            tbcCbo.ReadOnly = false;
            tbcCbo.SortMode = DataGridViewColumnSortMode.NotSortable;
            tbcCbo.DefaultCellStyle.BackColor = Color.LightGreen;
            tbcCbo.DropDownWidth = 200;
            dgvSellChsList.Columns.Add(tbcCbo);

            // Price holds the original unit price and stays hidden; ComputeChsRow copies it into
            // OutPrice each time a line is priced, so it is the real source of the unit price.
            NumEditDataGridViewColumn tbcPrice = new NumEditDataGridViewColumn();
            tbcPrice.HeaderText = "原单价";
            tbcPrice.DataPropertyName = "Price";
            tbcPrice.Name = "Price";
            tbcPrice.ReadOnly = true;
            tbcPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            tbcPrice.DecimalLength = 4;
            dgvSellChsList.Columns.Add(tbcPrice);

            // Count is the stock on hand; SetAmount compares it with SellCount × dosage to warn
            // about shortages.
            NumEditDataGridViewColumn tbcCount = new NumEditDataGridViewColumn();
            tbcCount.HeaderText = "当前库存";
            tbcCount.DataPropertyName = "Count";
            tbcCount.Name = "Count";
            tbcCount.DecimalLength = 0;
            tbcCount.ReadOnly = true;
            tbcCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcCount);

            // SellCount and Amount are both factors of the line sum; ComputeChsRow parses Amount
            // with int.Parse, so it must hold a whole number.
            NumEditDataGridViewColumn tbcSellCount = new NumEditDataGridViewColumn();
            tbcSellCount.HeaderText = "数量";
            tbcSellCount.DataPropertyName = "SellCount";
            tbcSellCount.Name = "SellCount";
            tbcSellCount.DecimalLength = 0;
            tbcSellCount.ReadOnly = true;
            tbcSellCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcSellCount);

            NumEditDataGridViewColumn tbcAmount = new NumEditDataGridViewColumn();
            tbcAmount.HeaderText = "剂量";
            tbcAmount.DataPropertyName = "Amount";
            tbcAmount.Name = "Amount";
            tbcAmount.DecimalLength = 0;
            tbcAmount.ReadOnly = true;
            tbcAmount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcAmount);

            // Discount is stored as a percentage and divided by 100 in ComputeChsRow, so 90 means
            // 90% of the price and 100 means no discount.
            NumEditDataGridViewColumn tbcDiscount = new NumEditDataGridViewColumn();
            tbcDiscount.HeaderText = "折扣";
            tbcDiscount.DataPropertyName = "Discount";
            tbcDiscount.Name = "Discount";
            tbcDiscount.DecimalLength = 2;
            tbcDiscount.ReadOnly = true;
            tbcDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcDiscount);

            // PeopleDiscount is the fallback discount percentage: non-members always get it, and
            // members get it for lines not flagged IsDiscount.
            NumEditDataGridViewColumn tbcPeopleDiscount = new NumEditDataGridViewColumn();
            tbcPeopleDiscount.HeaderText = "大众折扣";
            tbcPeopleDiscount.DataPropertyName = "PeopleDiscount";
            tbcPeopleDiscount.Name = "PeopleDiscount";
            tbcPeopleDiscount.DecimalLength = 2;
            tbcPeopleDiscount.ReadOnly = true;
            tbcPeopleDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcPeopleDiscount);


            // FractionBase is the divisor used to turn a line's sum into points; Fraction receives
            // the truncated result.
            NumEditDataGridViewColumn tbcFractionBase = new NumEditDataGridViewColumn();
            tbcFractionBase.HeaderText = "积分基数";
            tbcFractionBase.DataPropertyName = "FractionBase";
            tbcFractionBase.Name = "FractionBase";
            tbcFractionBase.DecimalLength = 0;
            tbcFractionBase.ReadOnly = true;
            tbcFractionBase.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcFractionBase);
            NumEditDataGridViewColumn tbcFraction = new NumEditDataGridViewColumn();
            tbcFraction.HeaderText = "积分";
            tbcFraction.DataPropertyName = "Fraction";
            tbcFraction.Name = "Fraction";
            tbcFraction.DecimalLength = 0;
            tbcFraction.ReadOnly = true;
            tbcFraction.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcFraction);

            NumEditDataGridViewColumn tbcSum = new NumEditDataGridViewColumn();
            tbcSum.HeaderText = "金额";
            tbcSum.DataPropertyName = "SUM";
            tbcSum.Name = "SUM";
            tbcSum.DecimalLength = 4;
            tbcSum.ReadOnly = true;
            tbcSum.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcSum);

            NumEditDataGridViewColumn tbcCost = new NumEditDataGridViewColumn();
            tbcCost.HeaderText = "成本";
            tbcCost.DataPropertyName = "Cost";
            tbcCost.Name = "Cost";
            tbcCost.DecimalLength = 4;
            tbcCost.ReadOnly = true;
            tbcCost.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcCost);

            // IsFraction and IsDiscount are read with bool.Parse in ComputeChsRow, so their cell
            // text must be "True" or "False".
            DataGridViewTextBoxColumn tbcIsFraction = new DataGridViewTextBoxColumn();
            tbcIsFraction.HeaderText = "是否积分";
            tbcIsFraction.DataPropertyName = "IsFraction";
            tbcIsFraction.Name = "IsFraction";
            tbcIsFraction.ReadOnly = true;
            tbcIsFraction.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcIsFraction);

            DataGridViewTextBoxColumn tbcIsDiscount = new DataGridViewTextBoxColumn();
            tbcIsDiscount.HeaderText = "诊疗折扣";
            tbcIsDiscount.DataPropertyName = "IsDiscount";
            tbcIsDiscount.Name = "IsDiscount";
            tbcIsDiscount.ReadOnly = true;
            tbcIsDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcIsDiscount);

            DataGridViewTextBoxColumn tbcInStorageDate = new DataGridViewTextBoxColumn();
            tbcInStorageDate.HeaderText = "入库时间";
            tbcInStorageDate.DataPropertyName = "InStorageDate";
            tbcInStorageDate.Name = "InStorageDate";
            tbcInStorageDate.ReadOnly = true;
            tbcInStorageDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcInStorageDate);

            DataGridViewTextBoxColumn tbcLocation = new DataGridViewTextBoxColumn();
            tbcLocation.HeaderText = "货位";
            tbcLocation.DataPropertyName = "Location";
            tbcLocation.Name = "Location";
            tbcLocation.ReadOnly = true;
            tbcLocation.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvSellChsList.Columns.Add(tbcLocation);

            // EndPrice and MedicalInsuranceID are hidden when created and get no display index or
            // width in ColumnChsSort; ComputeChsRow writes the discounted unit price into
            // EndPrice.
            DataGridViewTextBoxColumn tbcEndPrice = new DataGridViewTextBoxColumn();
            tbcEndPrice.HeaderText = "成交价格";
            tbcEndPrice.DataPropertyName = "EndPrice";
            tbcEndPrice.Name = "EndPrice";
            tbcEndPrice.Visible = false;
            dgvSellChsList.Columns.Add(tbcEndPrice);

            DataGridViewTextBoxColumn tbc = new DataGridViewTextBoxColumn();
            tbc.HeaderText = "医保目录";
            tbc.DataPropertyName = "MedicalInsuranceID";
            tbc.Name = "MedicalInsuranceID";
            tbc.Visible = false;
            dgvSellChsList.Columns.Add(tbc);
            #endregion

            // Must run after all columns are added, because ColumnChsSort looks each column up by
            // name and an unknown name makes the indexer return null, causing an exception on
            // assignment.
            ColumnChsSort();
        }
        private void ColumnChsSort()
        {
            #region //处理中药

            // These display indexes (0 to 21) set the visual order of 22 columns; Price,
            // PriceCode, InStorageDate, EndPrice and MedicalInsuranceID are not given one and keep
            // their default positions.
            dgvSellChsList.Columns["ID"].DisplayIndex = 0;
            dgvSellChsList.Columns["Name"].DisplayIndex = 1;
            dgvSellChsList.Columns["ChsMdcID"].DisplayIndex = 2;
            dgvSellChsList.Columns["Location"].DisplayIndex = 3;
            dgvSellChsList.Columns["Standards"].DisplayIndex = 4;
            dgvSellChsList.Columns["InPrice"].DisplayIndex = 5;
            dgvSellChsList.Columns["PriceName"].DisplayIndex = 6;
            dgvSellChsList.Columns["OutPrice"].DisplayIndex = 7;
            dgvSellChsList.Columns["Unit"].DisplayIndex = 8;
            dgvSellChsList.Columns["Count"].DisplayIndex = 9;
            dgvSellChsList.Columns["SellCount"].DisplayIndex = 10;
            dgvSellChsList.Columns["Discount"].DisplayIndex = 11;
            dgvSellChsList.Columns["Amount"].DisplayIndex = 12;
            dgvSellChsList.Columns["SUM"].DisplayIndex = 13;
            dgvSellChsList.Columns["ProductionArea"].DisplayIndex = 14;
            dgvSellChsList.Columns["Cost"].DisplayIndex = 15;
            dgvSellChsList.Columns["UnitCode"].DisplayIndex = 16;
            dgvSellChsList.Columns["Fraction"].DisplayIndex = 17;
            dgvSellChsList.Columns["PeopleDiscount"].DisplayIndex = 18;
            dgvSellChsList.Columns["FractionBase"].DisplayIndex = 19;
            dgvSellChsList.Columns["IsFraction"].DisplayIndex = 20;
            dgvSellChsList.Columns["IsDiscount"].DisplayIndex = 21;

            // Widths are set only for the listed columns; the rest keep the grid's default width.
            dgvSellChsList.Columns["ID"].Width = 40;
            dgvSellChsList.Columns["Name"].Width = 120;
            dgvSellChsList.Columns["Standards"].Width = 80;
            dgvSellChsList.Columns["Unit"].Width = 40;
            dgvSellChsList.Columns["Discount"].Width = 40;
            dgvSellChsList.Columns["OutPrice"].Width = 60;
            dgvSellChsList.Columns["InPrice"].Width = 60;
            dgvSellChsList.Columns["Location"].Width = 60;
            dgvSellChsList.Columns["SellCount"].Width = 40;
            dgvSellChsList.Columns["Cost"].Width = 70;
            dgvSellChsList.Columns["SUM"].Width = 70;
            dgvSellChsList.Columns["Amount"].Width = 40;
            dgvSellChsList.Columns["PeopleDiscount"].Width = 50;
            dgvSellChsList.Columns["FractionBase"].Width = 60;
            dgvSellChsList.Columns["Fraction"].Width = 50;
            dgvSellChsList.Columns["IsFraction"].Width = 50;
            dgvSellChsList.Columns["IsDiscount"].Width = 50;
            dgvSellChsList.Columns["ChsMdcID"].Width = 60;
            dgvSellChsList.RowHeadersWidth = 25;

            // ChsMdcID is first set visible and then hidden further down, so the later assignment
            // wins and the ID column ends up hidden along with the cost, stock and points columns.
            dgvSellChsList.Columns["Price"].Visible = false;
            dgvSellChsList.Columns["ChsMdcID"].Visible = true;
            dgvSellChsList.Columns["UnitCode"].Visible = false;
            dgvSellChsList.Columns["PriceCode"].Visible = false;
            dgvSellChsList.Columns["Count"].Visible = false;
            dgvSellChsList.Columns["ProductionArea"].Visible = false;
            dgvSellChsList.Columns["InStorageDate"].Visible = false;
            dgvSellChsList.Columns["ChsMdcID"].Visible = false;
            dgvSellChsList.Columns["InPrice"].Visible = false;
            dgvSellChsList.Columns["Cost"].Visible = false;
            dgvSellChsList.Columns["Location"].Visible = false;
            dgvSellChsList.Columns["PeopleDiscount"].Visible = false;
            dgvSellChsList.Columns["FractionBase"].Visible = false;
            dgvSellChsList.Columns["Fraction"].Visible = false;
            dgvSellChsList.Columns["IsFraction"].Visible = false;
            dgvSellChsList.Columns["IsDiscount"].Visible = false;

            // The price-type selector is shown only to users whose mdcChsSellPermission allows
            // editing prices.
            dgvSellChsList.Columns["PriceName"].Visible = this.mdcChsSellPermission.EditPrice;
            #endregion
        }


        /// <summary>
        /// 查找该ID的药品
        /// </summary>
        /// <param name="chsMdcID"></param>
        /// <returns></returns>
        private bool FindChsMdcID(string chsMdcID)
        {
            // oneTime acts as a re-entry guard: MessageBox.Show pumps messages, so a second lookup
            // could start while one is still running, and the guard makes such a call return false
            // immediately.
            if (oneTime) return false;
            oneTime = true;
            // The finally block clears the guard on every exit, including when the query or a
            // Parse call throws, so a failed lookup never leaves scanning blocked.
            try
            {
                // Only the first returned row is used; an empty result falls through to the "not
                // found" branch.
                DataTable dtChsMdcID = sellMedicineFCD.GetSellMdcChsRoom(chsMdcID);
                if (dtChsMdcID.Rows.Count > 0)
                {
                    // bool.Parse expects the IsUnSell text to be "True" or "False"; a stopped item
                    // is refused and focus goes back to the code box.
                    bool isUnSell = bool.Parse(dtChsMdcID.Rows[0]["IsUnSell"].ToString());
                    if (isUnSell)
                    {
                        MessageBox.Show("该中药已经停售！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtMdcChsChsCode.Focus();
                        oneTime = false;
                        return false;
                    }
                    float OutPrice = 0;
                    // An empty OutPrice stays 0, so a missing price and a zero price are both
                    // rejected as unpriced.
                    if (dtChsMdcID.Rows[0]["OutPrice"].ToString() != "") { OutPrice = float.Parse(dtChsMdcID.Rows[0]["OutPrice"].ToString()); }
                    if (OutPrice == 0)
                    {
                        MessageBox.Show("未定价！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtMdcChsChsCode.Focus();
                        oneTime = false;
                        return false;
                    }


                    // If the medicine is already listed, its selected line gains one unit;
                    // otherwise txtSellCount is set to "10" before the new row is added.
                    if (IsExistID(chsMdcID))
                        UpdateChsRow();
                    else
                    {
                        txtSellCount.Text = "10";
                        AddChsRow(dtChsMdcID.Rows[0]);
                    }

                    try
                    {
                        // The unit price, formatted with two decimals, is sent through
                        // SerialPortOutput only when POSConfig.PoleDisplayer is false.
                        if (!POSConfig.PoleDisplayer)
                        {
                            SerialPortOutput.UnitPrice(OutPrice.ToString("0.00"));
                        }
                    }
                    catch
                    {
                        // A failure while sending to the display is swallowed and the lookup still
                        // reports success, because the line has already been added or updated.
                        oneTime = false;
                        return true;
                    }
                }
                else
                {
                    MessageBox.Show("未找到该ID的药品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtMdcChsChsCode.Focus();
                    oneTime = false;
                    return false;
                }
                oneTime = false;
                return true;
            }
            finally
            {
                oneTime = false;
            }
        }

        private void ReChsCompute()
        {
            int i;
            foreach (DataGridViewRow row in dgvSellChsList.Rows)
            {
                i = dgvSellChsList.Rows.IndexOf(row) + 1;
                row.Cells["ID"].Value = i;
                ComputeChsRow(row);
            }
            // A fresh TicketData is built on each recompute and holds the grid itself as its Data,
            // so it reflects the grid's current rows.
            ticketMdcChsData = new TicketData();
            ticketMdcChsData.ConsumptionID = lblChsConsumptionID.Text;
            ticketMdcChsData.Data = dgvSellChsList;
            // The grid total is rounded to two decimals, e.g. a sum of 37.456 becomes "37.46", and
            // that string feeds both the ticket and the total box.
            ticketMdcChsData.Sum = Math.Round((decimal)CommonFCD.GetSum(dgvSellChsList), 2).ToString("0.00");
            nebChsAllSum.Text = ticketMdcChsData.Sum;

            nebChsCost.Text = CommonFCD.GetCost(dgvSellChsList).ToString();
            // For members the Chinese-medicine totals are merged with ticketMdcData: e.g. cash
            // 100, this sum 30.50 and the other sum 20.00 give a current payment of 50.50 and
            // nebAllCash 49.5. ticketMdcData.Sum and Fraction must hold numeric strings or
            // float.Parse throws.
            if (this.IsMember)
            {
                ticketMdcChsData.Fraction = CommonFCD.GetFraction(dgvSellChsList).ToString();
                float SumMdc = float.Parse(nebChsAllSum.Text) + float.Parse(ticketMdcData.Sum);
                nebCurPay.Text = SumMdc.ToString("0.00");
                float FractionMdc = float.Parse(ticketMdcChsData.Fraction) + float.Parse(ticketMdcData.Fraction);
                nebCurFraction.Text = FractionMdc.ToString("0.00");

                nebAllCash.Text = Convert.ToString(float.Parse(nebCash.Text) - float.Parse(nebCurPay.Text));
                // Running points are the points already held in nebFraction plus the points earned
                // by this sale.
                nebAllFraction.Text = Convert.ToString(float.Parse(nebFraction.Text) + float.Parse(nebCurFraction.Text));
                // The points columns are shown only while a member is attached and are hidden
                // again otherwise.
                dgvSellChsList.Columns["Fraction"].Visible = true;
                dgvSellChsList.Columns["FractionBase"].Visible = true;
            }
            else
            {
                dgvSellChsList.Columns["Fraction"].Visible = false;
                dgvSellChsList.Columns["FractionBase"].Visible = false;
            }
            // Calls the selection-changed handler directly with null sender and arguments, so that
            // handler must not rely on them.
            dgvSellChsList_SelectionChanged(null, null);

            // RePMCompute runs last, after the Chinese-medicine totals and ticket have been
            // refreshed.
            RePMCompute();


        }

        /// <summary>
        /// Copies the dosage from nudAmount into every line and warns for each line whose stock is
        /// below SellCount × dosage; e.g. Count 50, SellCount 10 and dosage 7 need 70 and trigger a
        /// warning. It does not stop the sale, and it does not recompute sums.
        /// </summary>
        private void SetAmount()
        {
            float Count, SellCount;
            foreach (DataGridViewRow row in dgvSellChsList.Rows)
            {
                row.Cells["Amount"].Value = nudAmount.Value;
                Count = float.Parse(row.Cells["Count"].Value.ToString());
                SellCount = float.Parse(row.Cells["SellCount"].Value.ToString());
                if (Count < SellCount * Convert.ToSingle(nudAmount.Value))
                    MessageBox.Show(string.Format("［{0}］库存不足！", row.Cells["Name"].Value.ToString()), "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        ///  中药行的计算
        /// </summary>
        /// <param name="curRow"></param>
        private void ComputeChsRow(DataGridViewRow curRow)
        {
            // When OutPrice has a value it is reset from Price, so any earlier unit price in
            // OutPrice is replaced by the original price; an empty OutPrice leaves the price at 0.
            // Cell values must not be null, because ToString is called on them.
            float OutPrice = 0;
            if (curRow.Cells["OutPrice"].Value.ToString() != "")
            {
                curRow.Cells["OutPrice"].Value = curRow.Cells["Price"].Value;
                OutPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
            }
            float InPrice = 0;
            if (curRow.Cells["InPrice"].Value.ToString() != "") InPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
            float SellCount = 0;
            if (curRow.Cells["SellCount"].Value.ToString() != "") SellCount = float.Parse(curRow.Cells["SellCount"].Value.ToString());

            // Members on a line flagged IsDiscount get the form-wide nebDiscount, where "0" is
            // treated as 100 (no discount), unless isCanDistinct is set, in which case the line's
            // existing Discount is kept.
            if (this.IsMember)//会员
            {
                if (bool.Parse(curRow.Cells["IsDiscount"].Value.ToString()))//-----------------诊疗折扣
                {
                    if (!this.isCanDistinct)
                    {
                        if (nebDiscount.Text == "0")
                            curRow.Cells["Discount"].Value = "100";
                        else
                            curRow.Cells["Discount"].Value = nebDiscount.Text;
                    }

                }
                else
                {
                    // For member lines that are not flagged IsDiscount, a PeopleDiscount of 0 or
                    // empty becomes 100; otherwise PeopleDiscount is copied.
                    if (curRow.Cells["PeopleDiscount"].Value.ToString() == "0" | curRow.Cells["PeopleDiscount"].Value.ToString() == "") //会员折扣为0
                        curRow.Cells["Discount"].Value = "100";
                    else
                        curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
                }
                // An empty FractionBase on a points-eligible member line is normalised to "0", so
                // the points step below can parse it.
                if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()))//判断是否积分
                {
                    if (curRow.Cells["FractionBase"].Value.ToString() == "")
                        curRow.Cells["FractionBase"].Value = "0";
                }
            }
            else //非会员
            {
                // Non-members take PeopleDiscount as it stands, with no substitution.
                curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
            }

            // Worked example: OutPrice 2.5, SellCount 10, Discount 90 → 0.9 and Amount 7 give SUM
            // 157.5; with InPrice 1.2 the Cost is 84 and EndPrice is 2.25.
            float Discount = float.Parse(curRow.Cells["Discount"].Value.ToString()) / 100;

            int Amount = int.Parse(curRow.Cells["Amount"].Value.ToString());
            float Sum = OutPrice * SellCount * Discount * Amount;


            curRow.Cells["SUM"].Value = Sum;
            curRow.Cells["Cost"].Value = InPrice * SellCount * Amount;
            curRow.Cells["EndPrice"].Value = OutPrice * Discount;


            // Points are the line sum divided by FractionBase with the fraction dropped, e.g.
            // 157.5 / 10 gives 15. A base that formats as 0.00 leaves Fraction unchanged, which
            // avoids dividing by zero, and lines not flagged IsFraction get 0.
            if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()))
            {
                float Fe = 0;
                if (curRow.Cells["FractionBase"].Value != null && curRow.Cells["FractionBase"].Value.ToString() != "")
                    Fe = float.Parse(curRow.Cells["FractionBase"].Value.ToString());
                if (Fe.ToString("0.00") != "0.00")
                    curRow.Cells["Fraction"].Value = Math.Truncate(Convert.ToDecimal(float.Parse(curRow.Cells["SUM"].Value.ToString()) / Fe));
            }
            else curRow.Cells["Fraction"].Value = 0;

        }

        /// <summary>
        /// Works on the first selected row and needs one to exist. It adds one unit, mirrors the
        /// new count into txtSellCount and reprices only that line; grid totals are not refreshed
        /// here.
        /// </summary>
        private void UpdateChsRow()
        {
            float SellCount = float.Parse(dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value.ToString());
            SellCount++;
            txtSellCount.Text = SellCount.ToString();
            dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value = SellCount;
            ComputeChsRow(dgvSellChsList.SelectedRows[0]);
        }
        #endregion
    }
}
