/*
 * Builds the columns of the Chinese-medicine stock grid, sets which columns and context-menu items
 * are shown or enabled before a DataTable is bound to either grid, and moves pending entries into
 * stock. What is shown depends on three things: whether the table has rows, the per-grid
 * permission object, and which radio button is checked (rdoInStorage, rdoDictionary, or neither).
 * Both grids share cmsInStorage and btnCheck, so whichever Show method ran last decides their
 * state. The two InStorage overloads turn a view object or a grid row into room, batch and history
 * records through inStorageFCD. They stamp those records with the dtpInStorage date, moving it
 * forward a day at a time past any existing history for the same bar code. They then update or
 * insert the room record, insert the batch, write history and delete the pending entry keyed by
 * txtId.Text.
 */
namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    using CalmeVik.BRIMETEC.Facade;
    using CalmeVik.BRIMETEC.Model;
    using CSharp.Ctrl;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class InStorageFrm : Form
    {
        /// <summary>
        /// Rebuilds dgveInChsStorage from scratch. Each column's Name is the key that ShowChsData
        /// looks up with Columns["..."], and DataPropertyName must match a column of the bound
        /// DataTable. This must run before ShowChsData, because a missing name returns null from
        /// the indexer, and setting Visible on it would throw.
        /// </summary>
        private void InitMdcChsGrid()
        {
            // Clearing first lets the method be called again without duplicating columns; it also
            // resets any visibility set by earlier ShowChsData calls.
            this.dgveInChsStorage.Columns.Clear();
            // With auto-generation on, binding a DataTable would add an extra column for every
            // table field not listed here. Turning it off keeps only the columns defined below.
            this.dgveInChsStorage.AutoGenerateColumns = false;
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = "分类";
            column.DataPropertyName = "Type";
            column.Name = "Type";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column);
            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.HeaderText = "名称";
            column2.DataPropertyName = "Name";
            column2.Name = "Name";
            column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column2);
            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            column3.HeaderText = "单位";
            column3.DataPropertyName = "Unit";
            column3.Name = "Unit";
            column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column3);
            // The numeric columns differ only in DecimalLength: 0 for Count, 4 for Price and 2 for
            // InSum.
            NumEditDataGridViewColumn column4 = new NumEditDataGridViewColumn();
            column4.HeaderText = "采购数量";
            column4.DataPropertyName = "Count";
            column4.Name = "Count";
            column4.DecimalLength = 0;
            column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column4);
            NumEditDataGridViewColumn column5 = new NumEditDataGridViewColumn();
            column5.HeaderText = "进价";
            column5.DataPropertyName = "Price";
            column5.Name = "Price";
            column5.DecimalLength = 4;
            column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column5);
            DataGridViewTextBoxColumn column6 = new DataGridViewTextBoxColumn();
            column6.HeaderText = "涨跌";
            column6.DataPropertyName = "PriceState";
            column6.Name = "PriceState";
            column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column6);
            NumEditDataGridViewColumn column7 = new NumEditDataGridViewColumn();
            column7.HeaderText = "金额";
            column7.DataPropertyName = "InSum";
            column7.Name = "InSum";
            column7.DecimalLength = 2;
            column7.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column7);
            DataGridViewTextBoxColumn column8 = new DataGridViewTextBoxColumn();
            column8.HeaderText = "产地";
            column8.DataPropertyName = "ProductionArea";
            column8.Name = "ProductionArea";
            column8.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column8);
            DataGridViewTextBoxColumn column9 = new DataGridViewTextBoxColumn();
            column9.HeaderText = "产品批号";
            column9.DataPropertyName = "BatchNumber";
            column9.Name = "BatchNumber";
            column9.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column9);
            // ProductionDate, EffectiveDate and InDate are the three CalendarColumn columns; all
            // other bound columns are plain text or numeric.
            CalendarColumn column10 = new CalendarColumn();
            column10.HeaderText = "生产日期";
            column10.DataPropertyName = "ProductionDate";
            column10.Name = "ProductionDate";
            column10.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column10);
            CalendarColumn column11 = new CalendarColumn();
            column11.HeaderText = "有效日期";
            column11.DataPropertyName = "EffectiveDate";
            column11.Name = "EffectiveDate";
            column11.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column11);
            DataGridViewTextBoxColumn column12 = new DataGridViewTextBoxColumn();
            column12.HeaderText = "生产厂商代码";
            column12.DataPropertyName = "ProductionFactoryCode";
            column12.Name = "ProductionFactoryCode";
            column12.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column12);
            DataGridViewTextBoxColumn column13 = new DataGridViewTextBoxColumn();
            column13.HeaderText = "生产厂商";
            column13.DataPropertyName = "ProductionFactory";
            column13.Name = "ProductionFactory";
            column13.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column13);
            DataGridViewTextBoxColumn column14 = new DataGridViewTextBoxColumn();
            column14.HeaderText = "入库单号";
            column14.DataPropertyName = "InStorageID";
            column14.Name = "InStorageID";
            column14.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column14);
            DataGridViewTextBoxColumn column15 = new DataGridViewTextBoxColumn();
            column15.HeaderText = "规格";
            column15.DataPropertyName = "Standards";
            column15.Name = "Standards";
            column15.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column15);
            DataGridViewTextBoxColumn column16 = new DataGridViewTextBoxColumn();
            column16.HeaderText = "供应厂商";
            column16.DataPropertyName = "SupplyFactory";
            column16.Name = "SupplyFactory";
            column16.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column16);
            CalendarColumn column17 = new CalendarColumn();
            column17.HeaderText = "计划时间";
            column17.DataPropertyName = "InDate";
            column17.Name = "InDate";
            column17.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column17);
            // Bound to ChsMdcID; ShowChsData never sets its visibility, so it keeps whatever state
            // it was created with.
            DataGridViewTextBoxColumn column18 = new DataGridViewTextBoxColumn();
            column18.HeaderText = "ID";
            column18.DataPropertyName = "ChsMdcID";
            column18.Name = "ChsMdcID";
            column18.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column18);
            DataGridViewTextBoxColumn column19 = new DataGridViewTextBoxColumn();
            column19.HeaderText = "分类代码";
            column19.DataPropertyName = "TypeCode";
            column19.Name = "TypeCode";
            column19.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column19);
            DataGridViewTextBoxColumn column20 = new DataGridViewTextBoxColumn();
            column20.HeaderText = "单位代码";
            column20.DataPropertyName = "UnitCode";
            column20.Name = "UnitCode";
            column20.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column20);
            DataGridViewTextBoxColumn column21 = new DataGridViewTextBoxColumn();
            column21.HeaderText = "出产地区代码";
            column21.DataPropertyName = "ProductionAreaCode";
            column21.Name = "ProductionAreaCode";
            column21.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column21);
            DataGridViewTextBoxColumn column22 = new DataGridViewTextBoxColumn();
            column22.HeaderText = "供应厂商代码";
            column22.DataPropertyName = "SupplyFactoryCode";
            column22.Name = "SupplyFactoryCode";
            column22.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column22);
            DataGridViewTextBoxColumn column23 = new DataGridViewTextBoxColumn();
            column23.HeaderText = "采购人员";
            column23.DataPropertyName = "Worker";
            column23.Name = "Worker";
            column23.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column23);
            DataGridViewTextBoxColumn column24 = new DataGridViewTextBoxColumn();
            column24.HeaderText = "拼音码";
            column24.DataPropertyName = "ChsCode";
            column24.Name = "ChsCode";
            column24.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column24);
            DataGridViewTextBoxColumn column25 = new DataGridViewTextBoxColumn();
            column25.HeaderText = "货位";
            column25.DataPropertyName = "Location";
            column25.Name = "Location";
            column25.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgveInChsStorage.Columns.Add(column25);
            // Add, Edit and Delete have no DataPropertyName, so they are not bound to table data
            // and show a fixed resource image in every row. Their visibility is switched per mode
            // and permission in ShowChsData.
            DataGridViewImageColumn column26 = new DataGridViewImageColumn();
            column26.HeaderText = "添加";
            column26.Name = "Add";
            column26.Image = Properties.Resources.FORMATDO;
            column26.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dgveInChsStorage.Columns.Add(column26);
            DataGridViewImageColumn column27 = new DataGridViewImageColumn();
            column27.HeaderText = "修改";
            column27.Name = "Edit";
            column27.Image = Properties.Resources.FORMATED;
            column27.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dgveInChsStorage.Columns.Add(column27);
            DataGridViewImageColumn column28 = new DataGridViewImageColumn();
            column28.HeaderText = "删除";
            column28.Name = "Delete";
            column28.Image = Properties.Resources.Delete1;
            column28.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dgveInChsStorage.Columns.Add(column28);
            // Called with true here, after the columns exist. ShowChsData calls it with false
            // after binding.
            this.GridChsColumnOrder(true);
        }

        /// <summary>
        /// Prepares dgveInStorage for a new table and binds it. An empty table hides Edit and
        /// Delete and disables the three menu items whatever the permissions are; otherwise
        /// inStoragePermission decides. The mode branch runs afterwards and can override those
        /// settings. For example, with rows present, rdoDictionary checked and Edit permission
        /// true: Edit is visible and relabelled, Delete is hidden, mnuItemEdit stays enabled, and
        /// Type, Count, Price and InSum are hidden.
        /// </summary>
        private void ShowData(DataTable dataTbl)
        {
            if (dataTbl.Rows.Count == 0)
            {
                this.dgveInStorage.Columns["Delete"].Visible = false;
                this.dgveInStorage.Columns["Edit"].Visible = false;
                this.cmsInStorage.Items["mnuItemDelete"].Enabled = false;
                this.cmsInStorage.Items["mnuItemInStorage"].Enabled = false;
                this.cmsInStorage.Items["mnuItemEdit"].Enabled = false;
            }
            else
            {
                this.dgveInStorage.Columns["Delete"].Visible = this.inStoragePermission.Delete;
                this.cmsInStorage.Items["mnuItemDelete"].Enabled = this.inStoragePermission.Delete;
                this.cmsInStorage.Items["mnuItemInStorage"].Enabled = this.inStoragePermission.InStorageItem;
                this.cmsInStorage.Items["mnuItemEdit"].Enabled = this.inStoragePermission.Edit;
                this.dgveInStorage.Columns["Edit"].Visible = this.inStoragePermission.Edit;
            }
            // SupplyFactory is hidden in every mode and every row-count case.
            this.dgveInStorage.Columns["SupplyFactory"].Visible = false;
            // In stock-entry mode the batch, date, worker and amount columns are all shown, and
            // btnCheck is enabled. Edit and Delete keep the state set by the permission block
            // above.
            if (this.rdoInStorage.Checked)
            {
                this.dgveInStorage.Columns["Edit"].HeaderText = "修改";
                this.dgveInStorage.Columns["BatchNumber"].Visible = true;
                this.dgveInStorage.Columns["ProductionDate"].Visible = true;
                this.dgveInStorage.Columns["EffectiveDate"].Visible = true;
                this.dgveInStorage.Columns["InDate"].Visible = true;
                this.dgveInStorage.Columns["Worker"].Visible = true;
                this.dgveInStorage.Columns["Type"].Visible = true;
                this.dgveInStorage.Columns["Count"].Visible = true;
                this.dgveInStorage.Columns["Price"].Visible = true;
                this.dgveInStorage.Columns["InSum"].Visible = true;
                this.btnCheck.Enabled = true;
            }
            else
            {
                // Outside stock-entry mode only the Edit column's header changes. Its visibility
                // and mnuItemEdit still follow the permission block above.
                this.dgveInStorage.Columns["Edit"].HeaderText = "入库";
                // Dictionary mode hides the four quantity and price columns; the remaining mode
                // shows them.
                if (this.rdoDictionary.Checked)
                {
                    this.dgveInStorage.Columns["Type"].Visible = false;
                    this.dgveInStorage.Columns["Count"].Visible = false;
                    this.dgveInStorage.Columns["Price"].Visible = false;
                    this.dgveInStorage.Columns["InSum"].Visible = false;
                }
                else
                {
                    this.dgveInStorage.Columns["Type"].Visible = true;
                    this.dgveInStorage.Columns["Count"].Visible = true;
                    this.dgveInStorage.Columns["Price"].Visible = true;
                    this.dgveInStorage.Columns["InSum"].Visible = true;
                }
                // These settings run after the permission block, so in any mode other than stock
                // entry, Delete and the two menu items stay off even with full permissions.
                this.dgveInStorage.Columns["Delete"].Visible = false;
                this.cmsInStorage.Items["mnuItemDelete"].Enabled = false;
                this.cmsInStorage.Items["mnuItemInStorage"].Enabled = false;
                this.dgveInStorage.Columns["BatchNumber"].Visible = false;
                this.dgveInStorage.Columns["ProductionDate"].Visible = false;
                this.dgveInStorage.Columns["EffectiveDate"].Visible = false;
                this.dgveInStorage.Columns["InDate"].Visible = false;
                this.dgveInStorage.Columns["Worker"].Visible = false;
                this.btnCheck.Enabled = false;
            }
            // Binding happens after all visibility changes. GridColumnOrder(false) is called once
            // the data is in place.
            this.dgveInStorage.DataSource = dataTbl;
            this.GridColumnOrder(false);
        }

        /// <summary>
        /// Mirror of ShowData for dgveInChsStorage, using inChsStoragePermission. Here
        /// ProductionFactory is toggled together with Type, Count, Price and InSum, and the Add
        /// column is shown in stock-entry mode only when Add permission is set.
        /// ProductionFactoryCode is hidden in non-stock-entry modes but never made visible in this
        /// method. Once hidden, it stays hidden until InitMdcChsGrid rebuilds the columns.
        /// </summary>
        private void ShowChsData(DataTable dataTbl)
        {
            // Because cmsInStorage is shared with ShowData, this empty-table case also disables
            // the menu items for the other grid's context.
            if (dataTbl.Rows.Count == 0)
            {
                this.dgveInChsStorage.Columns["Delete"].Visible = false;
                this.dgveInChsStorage.Columns["Edit"].Visible = false;
                this.cmsInStorage.Items["mnuItemDelete"].Enabled = false;
                this.cmsInStorage.Items["mnuItemInStorage"].Enabled = false;
                this.cmsInStorage.Items["mnuItemEdit"].Enabled = false;
            }
            else
            {
                this.dgveInChsStorage.Columns["Delete"].Visible = this.inChsStoragePermission.Delete;
                this.dgveInChsStorage.Columns["Edit"].Visible = this.inChsStoragePermission.Edit;
                this.cmsInStorage.Items["mnuItemDelete"].Enabled = this.inChsStoragePermission.Delete;
                this.cmsInStorage.Items["mnuItemInStorage"].Enabled = this.inChsStoragePermission.InStorageItem;
                this.cmsInStorage.Items["mnuItemEdit"].Enabled = this.inChsStoragePermission.Edit;
            }
            this.dgveInChsStorage.Columns["SupplyFactory"].Visible = false;
            if (this.rdoInStorage.Checked)
            {
                // In stock-entry mode, Edit and Delete visibility still come from the permission
                // block. Add depends only on the Add permission, even when the table is empty.
                this.dgveInChsStorage.Columns["Edit"].HeaderText = "修改";
                this.dgveInChsStorage.Columns["InDate"].Visible = true;
                this.dgveInChsStorage.Columns["Worker"].Visible = true;
                this.dgveInChsStorage.Columns["Add"].Visible = this.inChsStoragePermission.Add;
                this.dgveInChsStorage.Columns["Type"].Visible = true;
                this.dgveInChsStorage.Columns["Count"].Visible = true;
                this.dgveInChsStorage.Columns["Price"].Visible = true;
                this.dgveInChsStorage.Columns["InSum"].Visible = true;
                this.dgveInChsStorage.Columns["BatchNumber"].Visible = true;
                this.dgveInChsStorage.Columns["ProductionDate"].Visible = true;
                this.dgveInChsStorage.Columns["EffectiveDate"].Visible = true;
                this.dgveInChsStorage.Columns["ProductionFactory"].Visible = true;
                this.btnCheck.Enabled = true;
            }
            else
            {
                // As in ShowData, other modes relabel Edit but leave its visibility and
                // mnuItemEdit as the permission block set them.
                this.dgveInChsStorage.Columns["Edit"].HeaderText = "入库";
                if (this.rdoDictionary.Checked)
                {
                    this.dgveInChsStorage.Columns["Type"].Visible = false;
                    this.dgveInChsStorage.Columns["Count"].Visible = false;
                    this.dgveInChsStorage.Columns["Price"].Visible = false;
                    this.dgveInChsStorage.Columns["InSum"].Visible = false;
                    this.dgveInChsStorage.Columns["ProductionFactory"].Visible = false;
                }
                else
                {
                    this.dgveInChsStorage.Columns["Type"].Visible = true;
                    this.dgveInChsStorage.Columns["Count"].Visible = true;
                    this.dgveInChsStorage.Columns["Price"].Visible = true;
                    this.dgveInChsStorage.Columns["InSum"].Visible = true;
                    this.dgveInChsStorage.Columns["ProductionFactory"].Visible = true;
                }
                // Delete, Add, InDate, Worker and the batch date columns are forced hidden here
                // whatever the permissions, and btnCheck is disabled.
                this.cmsInStorage.Items["mnuItemDelete"].Enabled = false;
                this.cmsInStorage.Items["mnuItemInStorage"].Enabled = false;
                this.dgveInChsStorage.Columns["InDate"].Visible = false;
                this.dgveInChsStorage.Columns["Worker"].Visible = false;
                this.dgveInChsStorage.Columns["Add"].Visible = false;
                this.dgveInChsStorage.Columns["Delete"].Visible = false;
                this.btnCheck.Enabled = false;
                this.dgveInChsStorage.Columns["BatchNumber"].Visible = false;
                this.dgveInChsStorage.Columns["ProductionDate"].Visible = false;
                this.dgveInChsStorage.Columns["EffectiveDate"].Visible = false;
                this.dgveInChsStorage.Columns["ProductionFactoryCode"].Visible = false;
            }
            // Bound only after the column states are final; GridChsColumnOrder(false) runs
            // afterwards.
            this.dgveInChsStorage.DataSource = dataTbl;
            this.GridChsColumnOrder(false);
        }

        /// <summary>
        /// Stores one pending entry given as an InStorageView. The facade builds all three records
        /// from the same view, so they share bar code, name and batch data. Every return before the
        /// final writes leaves the pending entry in place.
        /// </summary>
        private void InStorage(InStorageView inStorageView)
        {
            MdcRoom mdcRoom = this.inStorageFCD.ToMdcRoom(inStorageView);
            MdcBatch mdcBatch = this.inStorageFCD.ToMdcBatch(inStorageView);
            InStorageHistory inStorageHistory = this.inStorageFCD.ToInStorageHistory(inStorageView);
            // Both the batch and the history record get the same moment, including the time of day
            // from the picker.
            mdcBatch.InStorageDate = inStorageHistory.InStorageDate = this.dtpInStorage.Value;
            // History is matched on bar code plus date. If the user cancels the OK/Cancel prompt,
            // nothing has been written and the method returns.
            if (this.inStorageFCD.IsInStoreHistory(inStorageHistory.BarCode, inStorageHistory.InStorageDate))
            {
                string str = "［{0}］批次<{1}>已经入库！\n如果继续入库，该药品可能重复录入，是否确定继续入库？";
                string[] args = new string[] { inStorageHistory.Name, this.dtpInStorage.Value.ToString("yyyy-MM-dd") };
                if (MessageBox.Show(string.Format(str, args), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                {
                    return;
                }
                // Tries the picker's day plus 1, plus 2, and so on until no history matches. For
                // example, if day D+1 is taken and D+2 is free, both records end up stamped D+2.
                // Shifted values come from .Date, so their time is midnight, unlike the unshifted
                // case.
                double num = 0.0;
                do
                {
                    num += 1.0;
                    mdcBatch.InStorageDate = inStorageHistory.InStorageDate = this.dtpInStorage.Value.Date.AddDays(num);
                }
                while (this.inStorageFCD.IsInStoreHistory(inStorageHistory.BarCode, inStorageHistory.InStorageDate));
            }
            // If the bar code already has a room record, it is updated instead of inserted. A zero
            // or negative update result stops the method before any batch or history is written.
            if (this.inStorageFCD.IsMdcRoomExistBarCode(mdcRoom.BarCode))
            {
                if (this.inStorageFCD.UpdateMdcRoomInfo(mdcRoom) <= 0)
                {
                    return;
                }
                // Only after the batch insert succeeds does this run, in order:
                // InStorageDeleteMdcBatch by bar code, then the history insert, then removal of
                // the pending entry using txtId.Text and the batch number.
                if (this.inStorageFCD.IntertMdcBatch(mdcBatch) > 0)
                {
                    this.inStorageFCD.InStorageDeleteMdcBatch(mdcRoom.BarCode);
                    this.inStorageFCD.InsertInStorageHistory(inStorageHistory);
                    this.inStorageFCD.DeleteInStorage(mdcRoom.BarCode, mdcRoom.Name, this.txtId.Text, mdcBatch.BatchNumber);
                }
            }
            else if (this.inStorageFCD.InsertMdcRoom(mdcRoom) > 0)
            {
                // A new room record has already been inserted here. If the batch insert fails, the
                // method returns without writing history or deleting the pending entry, and the
                // room record stays.
                if (this.inStorageFCD.IntertMdcBatch(mdcBatch) <= 0)
                {
                    return;
                }
                this.inStorageFCD.InsertInStorageHistory(inStorageHistory);
                this.inStorageFCD.DeleteInStorage(mdcRoom.BarCode, mdcRoom.Name, this.txtId.Text, mdcBatch.BatchNumber);
            }
        }

        /// <summary>
        /// Stores one grid row, checking its fields first. The checks run in order: empty BarCode,
        /// then Count empty or "0", then Price empty or "0". The first failure paints the row red
        /// and writes nothing. A row whose Count is "0" turns red even when Price is valid, and the
        /// user gets no message.
        /// </summary>
        private void InStorage(DataGridViewRow curRow)
        {
            // The red background is the only feedback for a failed check; the method just ends.
            if (curRow.Cells["BarCode"].Value.ToString() == "")
            {
                curRow.DefaultCellStyle.BackColor = Color.Red;
            }
            else if (curRow.Cells["Count"].Value.ToString() == "" | (curRow.Cells["Count"].Value.ToString() == "0"))
            {
                curRow.DefaultCellStyle.BackColor = Color.Red;
            }
            else if (curRow.Cells["Price"].Value.ToString() == "" | (curRow.Cells["Price"].Value.ToString() == "0"))
            {
                curRow.DefaultCellStyle.BackColor = Color.Red;
            }
            else
            {
                // From here on the row passed the checks, and the same duplicate-date logic as the
                // view overload applies to the row's data.
                MdcRoom mdcRoom = this.inStorageFCD.ToMdcRoom(curRow);
                MdcBatch mdcBatch = this.inStorageFCD.ToMdcBatch(curRow);
                InStorageHistory inStorageHistory = this.inStorageFCD.ToInStorageHistory(curRow);
                // Picker value including its time of day; only the shifted dates below are
                // truncated to midnight.
                mdcBatch.InStorageDate = inStorageHistory.InStorageDate = this.dtpInStorage.Value;
                // Cancelling the prompt leaves the row visible and unchanged, and writes nothing.
                if (this.inStorageFCD.IsInStoreHistory(inStorageHistory.BarCode, inStorageHistory.InStorageDate))
                {
                    string str = "［{0}］批次<{1}>已经入库！\n如果继续入库，该药品可能重复录入，是否确定继续入库？";
                    string[] args = new string[] { inStorageHistory.Name, this.dtpInStorage.Value.ToString("yyyy-MM-dd") };
                    if (MessageBox.Show(string.Format(str, args), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                    {
                        return;
                    }
                    // Same day-by-day search as the view overload: each loop adds one more day to
                    // the picker's date until IsInStoreHistory finds no match.
                    double num = 0.0;
                    do
                    {
                        num += 1.0;
                        mdcBatch.InStorageDate = inStorageHistory.InStorageDate = this.dtpInStorage.Value.Date.AddDays(num);
                    }
                    while (this.inStorageFCD.IsInStoreHistory(inStorageHistory.BarCode, inStorageHistory.InStorageDate));
                }
                // For an existing bar code, the stored record's name is read back and compared
                // with the row's name before anything is overwritten.
                if (this.inStorageFCD.IsMdcRoomExistBarCode(mdcRoom.BarCode))
                {
                    string name = ((MdcRoom) this.inStorageFCD.GetMdcRoomView(mdcRoom.BarCode)).Name;
                    // The prompt appears only when the names differ. Answering No returns before
                    // any write, so the user can assign a different bar code. With equal names,
                    // the update goes ahead without asking.
                    if ((name != mdcRoom.Name) && (MessageBox.Show(string.Format("是否将库存的[{0}]药品信息覆盖为入库药品[{1}]？如果不覆盖，请重新分配条形码。", name, mdcRoom.Name), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
                    {
                        return;
                    }
                    // A failed update stops here, so the existing batches and the pending entry
                    // are left untouched.
                    if (this.inStorageFCD.UpdateMdcRoomInfo(mdcRoom) <= 0)
                    {
                        return;
                    }
                    // ToMdcBatchStorage is applied to the batch before the bar code's existing
                    // batches are removed and the new batch is inserted.
                    this.ToMdcBatchStorage(mdcBatch);
                    // In this overload the bar code's batches are deleted before the new batch is
                    // inserted. If that insert then fails, the bar code has no batch rows and the
                    // row stays visible.
                    this.inStorageFCD.InStorageDeleteMdcBatch(mdcRoom.BarCode);
                    if (this.inStorageFCD.IntertMdcBatch(mdcBatch) > 0)
                    {
                        this.inStorageFCD.InsertInStorageHistory(inStorageHistory);
                        this.inStorageFCD.DeleteInStorage(mdcRoom.BarCode, mdcRoom.Name, this.txtId.Text, mdcBatch.BatchNumber);
                        // The row is hidden only after the batch, history and pending-entry
                        // deletion have all run, so failed rows remain on screen for another try.
                        HideRow(curRow);
                    }
                }
                else if (this.inStorageFCD.InsertMdcRoom(mdcRoom) > 0)
                {
                    // New bar code path: the room record is already inserted. A failed batch
                    // insert returns before history, deletion or hiding the row.
                    if (this.inStorageFCD.IntertMdcBatch(mdcBatch) <= 0)
                    {
                        return;
                    }
                    this.inStorageFCD.InsertInStorageHistory(inStorageHistory);
                    this.inStorageFCD.DeleteInStorage(mdcRoom.BarCode, mdcRoom.Name, this.txtId.Text, mdcBatch.BatchNumber);
                    // Same success sequence as the existing-bar-code branch, with no overwrite
                    // prompt because no stored name exists to compare.
                    HideRow(curRow);
                }
            }
        }
    }
}
