/*
 * Lays out and fills the dgvRHPSMdc prescription grid on the SellMedicine form, and opens a
 * prescription by id. ColumnRHPSMdcSort arranges a column set that already exists on the grid.
 * InitRHPSMdcChsGrid instead builds its own column set, which includes ChsMdcID and Amount, and
 * then arranges it with ColumnRHPSChsSort. Open clears the totals, replaces both TicketData
 * objects and branches on the id to load and recompute the prescription. AddMdcRow appends a row
 * copied from a DataRow, and ComputeMdcRow then derives that row's Discount, EndPrice, SUM, Cost
 * and Fraction cells from the row's own cells and from the form's IsMember and nebDiscount.
 */
#region using

using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Windows.POS.PrintBase;

#endregion

namespace CalmeVik.BRIMETEC.Windows.POS
{
    public partial class SellMedicine : System.Windows.Forms.Form
    {
        /// <summary>
        /// 处方中药栏InitColumn后调整列位置
        /// </summary>
        private void ColumnRHPSMdcSort()
        {
            // The grid must already hold every column named in this method, including BarCode,
            // BatchNumber, EffectiveDate, LicenseTitle and ProductionFactory. A missing name makes
            // Columns[name] return null, and the property set then throws NullReferenceException.
            // Slots are assigned from 0 upward, so each column moves into a slot whose lower
            // neighbours are already fixed.
            dgvRHPSMdc.Columns["ID"].DisplayIndex = 0;
            dgvRHPSMdc.Columns["Name"].DisplayIndex = 1;
            dgvRHPSMdc.Columns["Location"].DisplayIndex = 2;
            dgvRHPSMdc.Columns["Standards"].DisplayIndex = 3;
            dgvRHPSMdc.Columns["Unit"].DisplayIndex = 4;
            dgvRHPSMdc.Columns["BatchNumber"].DisplayIndex = 5;
            dgvRHPSMdc.Columns["OutPrice"].DisplayIndex = 6;
            dgvRHPSMdc.Columns["Count"].DisplayIndex = 7;
            // Count and SellCount are both given slot 7. SellCount is set second, so it takes the
            // slot and pushes Count one place to the right.
            dgvRHPSMdc.Columns["SellCount"].DisplayIndex = 7;

            // From here on, each assignment targets slot 8 or higher. It only shifts columns
            // already at or above its own slot, so ID through SellCount keep slots 0 to 7.
            dgvRHPSMdc.Columns["Discount"].DisplayIndex = 8;
            dgvRHPSMdc.Columns["SUM"].DisplayIndex = 9;
            dgvRHPSMdc.Columns["LicenseTitle"].DisplayIndex = 10;
            dgvRHPSMdc.Columns["ProductionFactory"].DisplayIndex = 11;
            dgvRHPSMdc.Columns["Cost"].DisplayIndex = 12;
            dgvRHPSMdc.Columns["UnitCode"].DisplayIndex = 13;
            dgvRHPSMdc.Columns["Fraction"].DisplayIndex = 14;
            dgvRHPSMdc.Columns["PeopleDiscount"].DisplayIndex = 15;
            dgvRHPSMdc.Columns["FractionBase"].DisplayIndex = 16;
            dgvRHPSMdc.Columns["IsFraction"].DisplayIndex = 17;
            dgvRHPSMdc.Columns["IsDiscount"].DisplayIndex = 18;
            dgvRHPSMdc.Columns["InPrice"].DisplayIndex = 19;

            // Widths are in pixels. Widths given to columns that are hidden below only take effect
            // if those columns are shown again.
            dgvRHPSMdc.Columns["ID"].Width = 40;
            dgvRHPSMdc.Columns["Name"].Width = 120;
            dgvRHPSMdc.Columns["Standards"].Width = 80;
            dgvRHPSMdc.Columns["Unit"].Width = 40;
            dgvRHPSMdc.Columns["Discount"].Width = 40;
            dgvRHPSMdc.Columns["OutPrice"].Width = 60;
            dgvRHPSMdc.Columns["Location"].Width = 60;
            dgvRHPSMdc.Columns["InPrice"].Width = 60;
            dgvRHPSMdc.Columns["SellCount"].Width = 40;
            dgvRHPSMdc.Columns["Cost"].Width = 70;
            dgvRHPSMdc.Columns["SUM"].Width = 70;
            dgvRHPSMdc.Columns["PeopleDiscount"].Width = 50;
            dgvRHPSMdc.Columns["FractionBase"].Width = 60;
            dgvRHPSMdc.Columns["Fraction"].Width = 50;
            dgvRHPSMdc.Columns["IsFraction"].Width = 50;
            dgvRHPSMdc.Columns["IsDiscount"].Width = 50;
            dgvRHPSMdc.Columns["BatchNumber"].Width = 70;
            // Narrow row headers leave more room for the data columns.
            dgvRHPSMdc.RowHeadersWidth = 25;

            // After the hiding below, only these columns named in this method remain visible, in
            // this order: ID, Name, Standards, Unit, OutPrice, SellCount, Discount and SUM.
            dgvRHPSMdc.Columns["BatchNumber"].Visible = false;
            dgvRHPSMdc.Columns["EffectiveDate"].Visible = false;

            dgvRHPSMdc.Columns["BarCode"].Visible = false;
            dgvRHPSMdc.Columns["UnitCode"].Visible = false;
            dgvRHPSMdc.Columns["PriceCode"].Visible = false;
            dgvRHPSMdc.Columns["Count"].Visible = false;
            dgvRHPSMdc.Columns["LicenseTitle"].Visible = false;
            dgvRHPSMdc.Columns["ProductionFactory"].Visible = false;
            dgvRHPSMdc.Columns["InStorageDate"].Visible = false;
            dgvRHPSMdc.Columns["InPrice"].Visible = false;
            dgvRHPSMdc.Columns["Cost"].Visible = false;
            dgvRHPSMdc.Columns["PeopleDiscount"].Visible = false;
            dgvRHPSMdc.Columns["FractionBase"].Visible = false;
            dgvRHPSMdc.Columns["Fraction"].Visible = false;
            dgvRHPSMdc.Columns["IsFraction"].Visible = false;
            dgvRHPSMdc.Columns["IsDiscount"].Visible = false;
            dgvRHPSMdc.Columns["Location"].Visible = false;
            dgvRHPSMdc.Columns["Location"].Width = 60;
        }
        /// <summary>
        /// 初始化处方成套栏
        /// </summary>
        /// <param name="dgvRHPS">要初始化列的表格</param>
        public void InitRHPSMdcChsGrid(DataGridView dgvRHPS)
        {
            // Clearing first means a repeat call rebuilds the column set instead of adding
            // duplicates. Later code looks cells up by the Name values set here, so those names
            // must stay unique and unchanged.
            dgvRHPS.Columns.Clear();

            // DataPropertyName only matters when the grid is bound to a data source. Name is the
            // key that Columns[...] and Cells[...] use. NotSortable stops header clicks from
            // reordering the rows.
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = "序号";
            column.DataPropertyName = "ID";
            column.Name = "ID";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "中药ID";
            column.DataPropertyName = "ChsMdcID";
            column.Name = "ChsMdcID";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "中药名称";
            column.DataPropertyName = "Name";
            column.Name = "Name";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "产地";
            column.DataPropertyName = "ProductionArea";
            column.Name = "ProductionArea";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "规格";
            column.DataPropertyName = "Standards";
            column.Name = "Standards";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "单位";
            column.DataPropertyName = "Unit";
            column.Name = "Unit";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "单位代码";
            column.DataPropertyName = "UnitCode";
            column.Name = "UnitCode";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            // Numeric columns use NumEditDataGridViewColumn with a per-column DecimalLength. The
            // values are 4 for prices, SUM and Cost; 2 for the two discount columns; and 0 for
            // Count, SellCount, Amount, FractionBase and Fraction.
            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "进价";
            numeditcolumn.DataPropertyName = "InPrice";
            numeditcolumn.Name = "InPrice";
            numeditcolumn.DecimalLength = 4;
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(numeditcolumn);

            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "单价";
            numeditcolumn.DataPropertyName = "OutPrice";
            numeditcolumn.Name = "OutPrice";
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            numeditcolumn.DecimalLength = 4;
            dgvRHPS.Columns.Add(numeditcolumn);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "价格代码";
            column.DataPropertyName = "PriceCode";
            column.Name = "PriceCode";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "原单价";
            numeditcolumn.DataPropertyName = "Price";
            numeditcolumn.Name = "Price";
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            numeditcolumn.DecimalLength = 4;
            dgvRHPS.Columns.Add(numeditcolumn);

            // Count receives the source row's Count, while SellCount receives the quantity passed
            // in. ComputeMdcRow multiplies by SellCount only, so Count never enters SUM or Cost.
            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "当前库存";
            numeditcolumn.DataPropertyName = "Count";
            numeditcolumn.Name = "Count";
            numeditcolumn.DecimalLength = 0;
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(numeditcolumn);

            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "数量";
            numeditcolumn.DataPropertyName = "SellCount";
            numeditcolumn.Name = "SellCount";
            numeditcolumn.DecimalLength = 0;
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(numeditcolumn);

            // Amount exists only in this layout. ComputeMdcRow does not read it.
            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "剂量";
            numeditcolumn.DataPropertyName = "Amount";
            numeditcolumn.Name = "Amount";
            numeditcolumn.DecimalLength = 0;
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(numeditcolumn);


            // Discount and PeopleDiscount hold percentages. ComputeMdcRow divides Discount by 100,
            // and 0 or empty is turned into 100 before use.
            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "折扣";
            numeditcolumn.DataPropertyName = "Discount";
            numeditcolumn.Name = "Discount";
            numeditcolumn.DecimalLength = 2;
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(numeditcolumn);

            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "大众折扣";
            numeditcolumn.DataPropertyName = "PeopleDiscount";
            numeditcolumn.Name = "PeopleDiscount";
            numeditcolumn.DecimalLength = 2;
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(numeditcolumn);

            // Fraction is filled by ComputeMdcRow as SUM divided by FractionBase, truncated, when
            // IsFraction is true.
            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "积分基数";
            numeditcolumn.DataPropertyName = "FractionBase";
            numeditcolumn.Name = "FractionBase";
            numeditcolumn.DecimalLength = 0;
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(numeditcolumn);

            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "积分";
            numeditcolumn.DataPropertyName = "Fraction";
            numeditcolumn.Name = "Fraction";
            numeditcolumn.DecimalLength = 0;
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(numeditcolumn);

            // SUM and Cost are outputs. ComputeMdcRow overwrites them each time it runs on the
            // row.
            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "金额";
            numeditcolumn.DataPropertyName = "SUM";
            numeditcolumn.Name = "SUM";
            numeditcolumn.DecimalLength = 4;
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(numeditcolumn);

            numeditcolumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            numeditcolumn.HeaderText = "成本";
            numeditcolumn.DataPropertyName = "Cost";
            numeditcolumn.Name = "Cost";
            numeditcolumn.DecimalLength = 4;
            numeditcolumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(numeditcolumn);

            // IsFraction and IsDiscount are plain text columns. ComputeMdcRow passes their text to
            // bool.Parse, so they must hold "True" or "False", or FormatException is thrown.
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "是否积分";
            column.DataPropertyName = "IsFraction";
            column.Name = "IsFraction";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "诊疗折扣";
            column.DataPropertyName = "IsDiscount";
            column.Name = "IsDiscount";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "入库时间";
            column.DataPropertyName = "InStorageDate";
            column.Name = "InStorageDate";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "货位";
            column.DataPropertyName = "Location";
            column.Name = "Location";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvRHPS.Columns.Add(column);

            // EndPrice and MedicalInsuranceID are hidden here at creation, because
            // ColumnRHPSChsSort does not touch their visibility. EndPrice receives the discounted
            // unit price from ComputeMdcRow.
            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "成交价格";
            column.DataPropertyName = "EndPrice";
            column.Name = "EndPrice";
            column.Visible = false;
            dgvRHPS.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "医保目录";
            column.DataPropertyName = "MedicalInsuranceID";
            column.Name = "MedicalInsuranceID";
            column.Visible = false;
            dgvRHPS.Columns.Add(column);

            // ColumnRHPSChsSort works on the dgvRHPSMdc field, not on the dgvRHPS argument. The
            // arrangement therefore lands on the passed grid only when that grid is dgvRHPSMdc.
            ColumnRHPSChsSort();
        }
        /// <summary>
        /// 处方中药栏InitColumn后调整列位置
        /// </summary>
        private void ColumnRHPSChsSort()
        {
            // Slots 0 to 20 are each used once. This layout has ChsMdcID, Amount and
            // ProductionArea but lacks BarCode, BatchNumber, EffectiveDate, LicenseTitle and
            // ProductionFactory, so ColumnRHPSMdcSort cannot run on it without throwing.
            dgvRHPSMdc.Columns["ID"].DisplayIndex = 0;
            dgvRHPSMdc.Columns["Name"].DisplayIndex = 1;
            dgvRHPSMdc.Columns["ChsMdcID"].DisplayIndex = 2;
            dgvRHPSMdc.Columns["Location"].DisplayIndex = 3;
            dgvRHPSMdc.Columns["Standards"].DisplayIndex = 4;
            dgvRHPSMdc.Columns["InPrice"].DisplayIndex = 5;
            dgvRHPSMdc.Columns["OutPrice"].DisplayIndex = 6;
            dgvRHPSMdc.Columns["Unit"].DisplayIndex = 7;
            dgvRHPSMdc.Columns["Count"].DisplayIndex = 8;
            dgvRHPSMdc.Columns["SellCount"].DisplayIndex = 9;
            dgvRHPSMdc.Columns["Discount"].DisplayIndex = 10;
            dgvRHPSMdc.Columns["Amount"].DisplayIndex = 11;
            dgvRHPSMdc.Columns["SUM"].DisplayIndex = 12;
            dgvRHPSMdc.Columns["ProductionArea"].DisplayIndex = 13;
            dgvRHPSMdc.Columns["Cost"].DisplayIndex = 14;
            dgvRHPSMdc.Columns["UnitCode"].DisplayIndex = 15;
            dgvRHPSMdc.Columns["Fraction"].DisplayIndex = 16;
            dgvRHPSMdc.Columns["PeopleDiscount"].DisplayIndex = 17;
            dgvRHPSMdc.Columns["FractionBase"].DisplayIndex = 18;
            dgvRHPSMdc.Columns["IsFraction"].DisplayIndex = 19;
            dgvRHPSMdc.Columns["IsDiscount"].DisplayIndex = 20;

            // Widths in pixels. Amount is kept as narrow as SellCount.
            dgvRHPSMdc.Columns["ID"].Width = 40;
            dgvRHPSMdc.Columns["Name"].Width = 120;
            dgvRHPSMdc.Columns["Standards"].Width = 80;
            dgvRHPSMdc.Columns["Unit"].Width = 40;
            dgvRHPSMdc.Columns["Discount"].Width = 40;
            dgvRHPSMdc.Columns["OutPrice"].Width = 60;
            dgvRHPSMdc.Columns["InPrice"].Width = 60;
            dgvRHPSMdc.Columns["Location"].Width = 60;
            dgvRHPSMdc.Columns["SellCount"].Width = 40;
            dgvRHPSMdc.Columns["Cost"].Width = 70;
            dgvRHPSMdc.Columns["SUM"].Width = 70;
            dgvRHPSMdc.Columns["Amount"].Width = 40;
            dgvRHPSMdc.Columns["PeopleDiscount"].Width = 50;
            dgvRHPSMdc.Columns["FractionBase"].Width = 60;
            dgvRHPSMdc.Columns["Fraction"].Width = 50;
            dgvRHPSMdc.Columns["IsFraction"].Width = 50;
            dgvRHPSMdc.Columns["IsDiscount"].Width = 50;
            dgvRHPSMdc.Columns["ChsMdcID"].Width = 60;
            dgvRHPSMdc.RowHeadersWidth = 25;

            // ChsMdcID is set visible and then hidden again further down, and the later line wins.
            // The visible result, in order, is ID, Name, Standards, OutPrice, Unit, SellCount,
            // Discount, Amount and SUM.
            dgvRHPSMdc.Columns["Price"].Visible = false;
            dgvRHPSMdc.Columns["ChsMdcID"].Visible = true;
            dgvRHPSMdc.Columns["UnitCode"].Visible = false;
            dgvRHPSMdc.Columns["PriceCode"].Visible = false;
            dgvRHPSMdc.Columns["Count"].Visible = false;
            dgvRHPSMdc.Columns["ProductionArea"].Visible = false;
            dgvRHPSMdc.Columns["InStorageDate"].Visible = false;
            dgvRHPSMdc.Columns["InPrice"].Visible = false;
            dgvRHPSMdc.Columns["Cost"].Visible = false;
            dgvRHPSMdc.Columns["ChsMdcID"].Visible = false;
            dgvRHPSMdc.Columns["PeopleDiscount"].Visible = false;
            dgvRHPSMdc.Columns["FractionBase"].Visible = false;
            dgvRHPSMdc.Columns["Fraction"].Visible = false;
            dgvRHPSMdc.Columns["IsFraction"].Visible = false;
            dgvRHPSMdc.Columns["IsDiscount"].Visible = false;
            dgvRHPSMdc.Columns["Location"].Visible = false;
        }

        /// <summary>
        /// 打开处方，分新方和旧方
        /// </summary>
        /// <param name="id"></param>
        private void Open(string id)
        {
            // A null or empty id returns before anything changes, so the current tab, totals and
            // ticket data stay as they were.
            if (string.IsNullOrEmpty(id)) return;
            // Switches to the prescription tab before loading, so the grid being filled is on
            // screen.
            tabSellMdc.SelectedTab = tabRHPS;
            //行头

            lblPatientID.Text = "";
            // The totals are cleared and both TicketData objects are replaced whichever branch
            // runs below. This keeps values from the previously opened prescription out of the one
            // being opened.
            nebCurFraction.Text = "";
            nebCurPay.Text = "";
            nebAllFraction.Text = "";
            nebAllCash.Text = "";
            ticketMdcChsDataRHPS = new TicketData();
            ticketMdcDataRHPS = new TicketData();

            // The test is case-sensitive and matches an uppercase X anywhere in the id. For
            // example, "X105" takes this branch and "105" takes the other. Each branch pairs a
            // loader with its own recompute method.
            if (id.IndexOf("X") > -1)
            {
                //原有处方的修改，打开处方的时候，默认打开的就是处方编辑界面
                OpenPrescription(id);
                //设置处方药品的金额
                ReComputeRHPSMdc();
            }
            else
            {
                // Every non-empty id without an uppercase X is loaded by OpenPrescriptionChs and
                // then totalled by ReComputeRHPSMdcChs.
                OpenPrescriptionChs(id);
                //设置处方药品的金额
                ReComputeRHPSMdcChs();
            }
        }

        /// <summary>
        /// Appends one row to dgvRHPSMdc by raising RowCount. This needs an unbound grid, because
        /// setting RowCount on a bound grid throws InvalidOperationException. It also needs the
        /// ColumnRHPSMdcSort column set: cells such as BarCode or BatchNumber are missing from the
        /// InitRHPSMdcChsGrid layout, and Cells[name] would throw ArgumentException. The source
        /// DataRow must carry every column read here.
        /// </summary>
        private void AddMdcRow(System.Data.DataRow curRow, int selCount)
        {
            //新增行
            int curRowIdx = dgvRHPSMdc.RowCount;
            // curRowIdx is read before the increment, so it indexes the new row. ID takes RowCount
            // after the increment, which gives a 1-based sequence: on an empty grid the row is
            // index 0 with ID 1.
            dgvRHPSMdc.RowCount++;
            dgvRHPSMdc.Rows[curRowIdx].Cells["ID"].Value = dgvRHPSMdc.RowCount;
            dgvRHPSMdc.Rows[curRowIdx].Cells["BarCode"].Value = curRow["BarCode"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["Name"].Value = curRow["Name"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["Standards"].Value = curRow["Standards"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["Unit"].Value = curRow["Unit"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["InPrice"].Value = curRow["InPrice"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["OutPrice"].Value = curRow["OutPrice"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["Count"].Value = curRow["Count"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["SellCount"].Value = selCount;
            dgvRHPSMdc.Rows[curRowIdx].Cells["LicenseTitle"].Value = curRow["LicenseTitle"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["ProductionFactory"].Value = curRow["ProductionFactory"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["UnitCode"].Value = curRow["UnitCode"];

            dgvRHPSMdc.Rows[curRowIdx].Cells["IsDiscount"].Value = curRow["IsDiscount"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["IsFraction"].Value = curRow["IsFraction"];            
            dgvRHPSMdc.Rows[curRowIdx].Cells["FractionBase"].Value = curRow["FractionBase"];

            dgvRHPSMdc.Rows[curRowIdx].Cells["InStorageDate"].Value = curRow["InStorageDate"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["BatchNumber"].Value = curRow["BatchNumber"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["PriceCode"].Value = curRow["PriceCode"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["EffectiveDate"].Value = curRow["EffectiveDate"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["Location"].Value = curRow["Location"];
            dgvRHPSMdc.Rows[curRowIdx].Cells["MedicalInsuranceID"].Value = curRow["MedicalInsuranceID"];

            // DBNull.Value.ToString() is empty, so a null Discount, like "" or "0", becomes
            // PeopleDiscount 100, which means full price. A value of 85 is copied through and
            // later gives a ratio of 0.85 for non-members.
            if (curRow["Discount"].ToString() == "" | curRow["Discount"].ToString() == "0")
                dgvRHPSMdc.Rows[curRowIdx].Cells["PeopleDiscount"].Value = "100";
            else
                dgvRHPSMdc.Rows[curRowIdx].Cells["PeopleDiscount"].Value = curRow["Discount"];
            // The calculation runs last because it reads IsDiscount, IsFraction, FractionBase and
            // PeopleDiscount, all of which are written above.
            ComputeMdcRow(dgvRHPSMdc.Rows[curRowIdx]);
        }

        /// <summary>
        /// Recomputes every derived cell of one row and can be run again after an edit, since it
        /// overwrites Discount, EndPrice, SUM, Cost and, when the point base is non-zero, Fraction.
        /// Its inputs are the row's cells plus IsMember and nebDiscount.
        /// </summary>
        private void ComputeMdcRow(DataGridViewRow curRow)
        {
            float mOutPrice = 0;
            // A null OutPrice ends the method with nothing written. An empty OutPrice counts as
            // price 0.
            if (curRow.Cells["OutPrice"].Value == null) return;
            if (curRow.Cells["OutPrice"].Value.ToString() != "")
                mOutPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
            float mInPrice = 0;
            // InPrice and SellCount must be non-null, because only empty text is checked and
            // mapped to 0. float.Parse uses the current culture and throws FormatException on text
            // that is not a number.
            if (curRow.Cells["InPrice"].Value.ToString() != "")
                mInPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
            float mCount = 0;
            if (curRow.Cells["SellCount"].Value.ToString() != "")
                mCount = float.Parse(curRow.Cells["SellCount"].Value.ToString());

            // For members, IsDiscount chooses the percentage. When true, nebDiscount's text is
            // used, with "0" mapped to 100. Otherwise PeopleDiscount is used, with "0" or ""
            // mapped to 100. An empty FractionBase is also written back as "0" when IsFraction is
            // true. Non-members get PeopleDiscount copied unchanged, so it relies on AddMdcRow
            // having already turned ""/"0" into 100.
            if (IsMember)
            {
                //折扣
                if (bool.Parse(curRow.Cells["IsDiscount"].Value.ToString()))
                {
                    //是否享受诊疗折扣
                    if (nebDiscount.Text == "0")
                        curRow.Cells["Discount"].Value = "100";
                    else
                        curRow.Cells["Discount"].Value = nebDiscount.Text;
                }
                else
                {
                    //是否享受大众折扣
                    if (curRow.Cells["PeopleDiscount"].Value.ToString() == "0" | curRow.Cells["PeopleDiscount"].Value.ToString() == "")
                        curRow.Cells["Discount"].Value = "100";
                    else
                        curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
                }

                //积分基数
                if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()))
                {
                    //是否享受积分
                    if (curRow.Cells["FractionBase"].Value.ToString() == "")
                        curRow.Cells["FractionBase"].Value = "0";
                }
            }
            else
            {
                //折扣
                curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
            }

            // Worked example: OutPrice 12.5, SellCount 3, Discount 80 gives a ratio of 0.8,
            // EndPrice 10 and SUM 30. The discount applies to both the unit price and the line
            // total.
            float mRatio = float.Parse(curRow.Cells["Discount"].Value.ToString()) / 100;
            curRow.Cells["EndPrice"].Value = (float)(mOutPrice * mRatio);
            curRow.Cells["SUM"].Value = (float)(mOutPrice * mCount * mRatio);
            // Cost is the purchase price times the quantity, with no discount. For example,
            // InPrice 8 times 3 gives 24.
            curRow.Cells["Cost"].Value = (float)(mInPrice * mCount);

            //计算积分
            if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()))
            {
                // IsFraction must parse as a bool here as well. When it is false, Fraction is set
                // to 0 below.
                float mFractionBase = 0;

                // When FractionBase is null or empty the base stays 0, so no points are given.
                if (curRow.Cells["FractionBase"].Value != null && curRow.Cells["FractionBase"].Value.ToString() != "")
                    mFractionBase = float.Parse(curRow.Cells["FractionBase"].Value.ToString());

                // The base is compared after rounding to two decimals, so a base under 0.005
                // counts as zero. In that case the Fraction cell is left with whatever value it
                // already had. SUM is read back from the cell just written. With SUM 30 and base 7
                // the result is 4.2857, which Math.Truncate cuts toward zero to 4.
                if (mFractionBase.ToString("0.00") != "0.00")
                    curRow.Cells["Fraction"].Value = Math.Truncate(Convert.ToDecimal(float.Parse(curRow.Cells["SUM"].Value.ToString()) / mFractionBase));
            }
            else
                curRow.Cells["Fraction"].Value = 0;
        }
    }


}
