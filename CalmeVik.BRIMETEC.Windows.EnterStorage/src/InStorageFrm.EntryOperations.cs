/*
 * Moves pending stock-receipt entries from two grids into stored stock through the inStorageFCD
 * facade, and opens the add and edit dialogs that feed those grids. One grid holds entries keyed
 * by bar code, the other holds Chinese-medicine entries keyed by ID. Batch runs walk every row,
 * stamp the chosen supplier and receipt ID on it, and store each visible row with binding
 * suspended, passing percentages to c. Storing one Chinese-medicine row validates it, shifts its
 * date past days already in history, updates or inserts the room record and batch, writes history
 * and then deletes the pending entry. LoadInPlan fills pending entries from a plan table, filtered
 * by the chosen supplier.
 */
namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    using CalmeVik.CSharp.Ctrl;
    using CalmeVik.BRIMETEC.Facade;
    using CalmeVik.BRIMETEC.Model;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class InStorageFrm : Form
    {
        /// <summary>
        /// Adjusts an entry's count against the stored batch for the same bar code, but only when
        /// SysDispositionFCD.InCountTogether is set. The object passed in is changed in place and
        /// also returned.
        /// </summary>
        private MdcBatch ToMdcBatchStorage(MdcBatch mdcBatch)
        {
            if (SysDispositionFCD.InCountTogether)
            {
                MdcBatchView mdcBatchView = inStorageFCD.GetMdcBatchView(mdcBatch.BarCode);
                // Only a negative stored count is merged in, so an entry of 100 against a stored
                // -30 becomes 70. A stored count of zero or more leaves the entry unchanged.
                if (mdcBatchView.Count < 0)
                {
                    mdcBatch.Count = mdcBatch.Count + mdcBatchView.Count;
                }
            }
            return mdcBatch;
        }
        /// <summary>
        /// Same rule as ToMdcBatchStorage, except the stored batch is looked up by the entry's ID
        /// rather than by a bar code. The caller in this file ignores the return value and relies
        /// on the passed batch being changed in place.
        /// </summary>
        private MdcChsBatch ToMdcChsBatchStorage(MdcChsBatch mdcBatch)
        {
            if (SysDispositionFCD.InCountTogether)
            {
                MdcChsBatchView mdcChsBatchView = inStorageFCD.GetMdcChsBatchView(mdcBatch.ID);
                if (mdcChsBatchView.Count < 0)
                {
                    mdcBatch.Count = mdcBatch.Count + mdcChsBatchView.Count;
                }
            }
            return mdcBatch;
        }
        /// <summary>
        /// Stores every visible row of dgveInStorage, one row at a time, and reports progress after
        /// each stored row.
        /// </summary>
        private void InStorage()
        {
            BindingManagerBase BindingManagerBase = this.BindingContext[dgveInStorage.DataSource];
            int num = this.dgveInStorage.Rows.Count;
            foreach (DataGridViewRow row in (IEnumerable) this.dgveInStorage.Rows)
            {
                int index = this.dgveInStorage.Rows.IndexOf(row);
                // Supplier and receipt ID are stamped on each row before the visibility check, so
                // hidden rows receive them as well.
                row.Cells["SupplyFactory"].Value = this.cboSupplyFactory.Text;
                row.Cells["SupplyFactoryCode"].Value = this.cboSupplyFactory.Tag as string;
                row.Cells["InStorageID"].Value = this.txtId.Text.Trim();
                // Rows that are not visible are neither stored nor counted in a progress report.
                if (!row.Visible)
                {
                    continue;
                }
                // Binding is suspended around each store call and resumed right after it. For a
                // bound DataGridView, the row at the currency manager's position cannot be made
                // invisible while binding is active, and the store step may hide the row it has
                // just stored.
                BindingManagerBase.SuspendBinding();
                InStorage(row);
                BindingManagerBase.ResumeBinding();
                // The percentage uses integer division on the zero-based index. With 10 rows, the
                // row at index 3 gives 30 and the last row gives 90, so the closing call reports
                // 100.
                if (c != null)
                {
                    c((int)(index * 100 / num));
                }
            }
            if (c != null)
            {
                c(100);
            }            
        }
        /// <summary>
        /// Stores one entry that comes straight from the add dialog rather than from a grid row. It
        /// therefore skips the grid checks, the name-overwrite prompt and the count merge that the
        /// row overload applies.
        /// </summary>
        private void InChsStorage(InChsStorageView inChsStorageView)
        {
            MdcChsRoom mdcChsRoom = inStorageFCD.ToMdcChsRoom(inChsStorageView);
            MdcChsBatch mdcChsBatch = inStorageFCD.ToMdcChsBatch(inChsStorageView);
            InChsStorageHistory inChsStorageHistory = inStorageFCD.ToInChsStorageHistory(inChsStorageView);
            DateTime inStorageDate;
            // The history record and the batch both take the receipt date from dtpInStorage, and
            // every later date change sets both so they stay equal.
            inChsStorageHistory.InStorageDate = inStorageDate = this.dtpInStorage.Value;
            mdcChsBatch.InStorageDate = inStorageDate;
            // The first check uses the picker's value, a day with no time. Once the user confirms,
            // the loop below moves to midnight of the picked day and steps forward one day at a
            // time until history has no entry for this item on that day. For example, if the
            // picked day and the next two are taken, the receipt is dated three days later. Cancel
            // returns before anything is written, so the pending entry stays.
            if (inStorageFCD.IsInChsStoreHistory(inChsStorageHistory.ChsMdcID, inChsStorageHistory.InStorageDate))
            {
                double num = (double)0;
                if (MessageBox.Show(string.Format("［{0}］批次<{1}>已经入库！\n如果继续入库，该药品可能重复录入，是否确定继续入库？", inChsStorageHistory.Name, this.dtpInStorage.Value.ToString("yyyy-MM-dd")), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    do
                    {
                        num = num + (double)1;
                        inChsStorageHistory.InStorageDate = inStorageDate = this.dtpInStorage.Value.Date.AddDays(num);
                        mdcChsBatch.InStorageDate = inStorageDate;
                    }
                    while (inStorageFCD.IsInChsStoreHistory(inChsStorageHistory.ChsMdcID, inChsStorageHistory.InStorageDate));
                }
                else
                {
                    return;
                }
            }
            // For a known ID, the room record is updated and the batch inserted first. Only when
            // both calls report a positive count are InstorageDeleteChsBatch, the history insert
            // and removal of the pending entry carried out.
            if (inStorageFCD.IsMdcChsRoomExistID(mdcChsRoom.ID))
            {
                if (inStorageFCD.UpdateMdcChsRoomInfo(mdcChsRoom) > 0 && inStorageFCD.IntertMdcChsBatch(mdcChsBatch) > 0)
                {
                    inStorageFCD.InstorageDeleteChsBatch(mdcChsRoom.ID);
                    inStorageFCD.InsertInChsStorageHistory(inChsStorageHistory);
                    inStorageFCD.DeleteInChsStorage(mdcChsRoom.ID, mdcChsRoom.Name, this.txtId.Text);
                }
            }
            else
            {
                // An unknown ID gets a fresh one from GetNewMdcChsRoomID, which is written to the
                // room, the batch and the history record alike.
                string str;
                mdcChsRoom.ID = str = inStorageFCD.GetNewMdcChsRoomID();
                mdcChsBatch.ID = str;
                inChsStorageHistory.ChsMdcID = str;
                // Answering No writes nothing. The && chain also stops at the first insert that
                // returns zero, which leaves the history insert and the pending-entry removal
                // undone.
                if (MessageBox.Show(string.Format("是否新增中药品种［{0}］?", mdcChsRoom.Name), "选择", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && inStorageFCD.InsertMdcChsRoom(mdcChsRoom) > 0 && inStorageFCD.IntertMdcChsBatch(mdcChsBatch) > 0)
                {
                    inStorageFCD.InsertInChsStorageHistory(inChsStorageHistory);
                    inStorageFCD.DeleteInChsStorage(mdcChsRoom.ID, mdcChsRoom.Name, this.txtId.Text);
                }
            }
        }
        /// <summary>
        /// Stores one Chinese-medicine grid row. A row with an empty ChsMdcID, or with a Count or
        /// Price whose text is exactly empty or "0", is painted red and nothing is written.
        /// </summary>
        private void InChsStorage(DataGridViewRow curRow)
        {
            MdcChsRoom mdcChsRoom = inStorageFCD.ToMdcChsRoom(curRow);
            MdcChsBatch mdcChsBatch = inStorageFCD.ToMdcChsBatch(curRow);
            if (curRow.Cells["ChsMdcID"].Value.ToString() == "")
            {
                curRow.DefaultCellStyle.BackColor = Color.Red;
            }
            else if ((curRow.Cells["Count"].Value.ToString() == "") | (curRow.Cells["Count"].Value.ToString() == "0"))
            {
                curRow.DefaultCellStyle.BackColor = Color.Red;
            }
            else if ((curRow.Cells["Price"].Value.ToString() == "") | (curRow.Cells["Price"].Value.ToString() == "0"))
            {
                curRow.DefaultCellStyle.BackColor = Color.Red;
            }
            else
            {
                InChsStorageHistory inChsStorageHistory = inStorageFCD.ToInChsStorageHistory(curRow);
                DateTime inStorageDate;
                inChsStorageHistory.InStorageDate = inStorageDate = this.dtpInStorage.Value;
                mdcChsBatch.InStorageDate = inStorageDate;
                if (inStorageFCD.IsInChsStoreHistory(inChsStorageHistory.ChsMdcID, inChsStorageHistory.InStorageDate))
                {
                    double num = (double)0;
                    if (MessageBox.Show(string.Format("［{0}］批次<{1}>已经入库！\n如果继续入库，该药品可能重复录入，是否确定继续入库？", inChsStorageHistory.Name, this.dtpInStorage.Value.ToString("yyyy-MM-dd")), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        do
                        {
                            num = num + (double)1;
                            inChsStorageHistory.InStorageDate = inStorageDate = this.dtpInStorage.Value.Date.AddDays(num);
                            mdcChsBatch.InStorageDate = inStorageDate;
                        }
                        while (inStorageFCD.IsInChsStoreHistory(inChsStorageHistory.ChsMdcID, inChsStorageHistory.InStorageDate));
                    }
                    else
                    {
                        return;
                    }
                }
                // For an existing ID, a stored name that differs from the row's name triggers a
                // prompt before overwriting. Answering No returns with nothing written, and the
                // prompt asks the user to assign a different code instead.
                if (inStorageFCD.IsMdcChsRoomExistID(mdcChsRoom.ID))
                {
                    string str = ((MdcChsRoom) inStorageFCD.GetMdcChsRoomView(mdcChsRoom.ID)).Name;
                    if (str != mdcChsRoom.Name && MessageBox.Show(string.Format("是否将库存的[{0}]药品信息覆盖为入库药品[{1}]？如果不覆盖，请重新分配条形码。", str, mdcChsRoom.Name), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    // The count merge reads the stored batch view for this ID before
                    // InstorageDeleteChsBatch runs for the same ID, and the new batch is inserted
                    // after that. With InCountTogether on, an entry of 50 against a stored -20 is
                    // inserted as 30.
                    if (inStorageFCD.UpdateMdcChsRoomInfo(mdcChsRoom) > 0)
                    {
                        ToMdcChsBatchStorage(mdcChsBatch);
                        inStorageFCD.InstorageDeleteChsBatch(mdcChsRoom.ID);
                        if (inStorageFCD.IntertMdcChsBatch(mdcChsBatch) > 0)
                        {
                            inStorageFCD.InsertInChsStorageHistory(inChsStorageHistory);
                            inStorageFCD.DeleteInChsStorage(mdcChsRoom.ID, mdcChsRoom.Name, this.txtId.Text);
                            // Only a row whose batch insert succeeded is passed to HideRow. After
                            // a failure HideRow is not called, so a later batch run reaches the
                            // row again if it is still visible.
                            HideRow(curRow);
                        }
                    }
                }
                else if (inStorageFCD.InsertMdcChsRoom(mdcChsRoom) > 0 && inStorageFCD.IntertMdcChsBatch(mdcChsBatch) > 0)
                {
                    inStorageFCD.InsertInChsStorageHistory(inChsStorageHistory);
                    inStorageFCD.DeleteInChsStorage(mdcChsRoom.ID, mdcChsRoom.Name, this.txtId.Text);
                    HideRow(curRow);
                }
            }
        }
        /// <summary>
        /// Chinese-medicine counterpart of InStorage(), with the same skip, binding and progress
        /// rules. Here the receipt ID is copied into the rows without trimming.
        /// </summary>
        private void InChsStorage()
        {
            int num = this.dgveInChsStorage.Rows.Count;
            BindingManagerBase BindingManagerBase = this.BindingContext[dgveInChsStorage.DataSource];
            foreach (DataGridViewRow row in (IEnumerable) this.dgveInChsStorage.Rows)
            {
                int index = this.dgveInChsStorage.Rows.IndexOf(row);
                row.Cells["SupplyFactory"].Value = this.cboSupplyFactory.Text;
                row.Cells["SupplyFactoryCode"].Value = this.cboSupplyFactory.Tag as string;
                row.Cells["InStorageID"].Value = this.txtId.Text;
                if (!row.Visible)
                {
                    continue;
                }
                BindingManagerBase.SuspendBinding();
                InChsStorage(row);
                BindingManagerBase.ResumeBinding();
                if (c != null)
                {
                    c((int)(index * 100 / num));
                }
            }
            if (c != null)
            {
                c(100);
            }
        }
        /// <summary>
        /// Opens the edit dialog on an entry built from dgveInChsStorage. It does nothing unless
        /// rdoDictionary is visible and the edit permission is granted.
        /// </summary>
        private void EditChs()
        {
            if (!rdoDictionary.Visible)
            {
                return;
            }
            if (!inChsStoragePermission.Edit)
            {
                return;
            }
            InChsStorageView inChsStorageView = CalmeVik.BRIMETEC.Common.Tool.ToModelValue(dgveInChsStorage, new InChsStorageView()) as InChsStorageView;
            // When chkNewDataBase is clear and a supplier with a Tag is chosen, the form's
            // supplier replaces whatever supplier the entry carried. In new-database mode the
            // entry keeps its own supplier.
            if (!chkNewDataBase.Checked && cboSupplyFactory.Tag != null)
            {
                inChsStorageView.SupplyFactory = cboSupplyFactory.Text;
                inChsStorageView.SupplyFactoryCode = cboSupplyFactory.Tag as string;
            }
            inChsStorageView.InStorageID = this.txtId.Text;
            InChsStorageEdit InChsStorageEdit = new InChsStorageEdit(inChsStorageView, inChsStoragePermission, chkNewDataBase.Checked);
            // OK copies the edited values back into the selected row. Yes does the same and then
            // stores that row at once, suspending binding as the batch run does. Any other result
            // refreshes the list, but only when rdoInStorage is checked.
            switch (InChsStorageEdit.ShowDialog())
            {
                case DialogResult.OK:
                    {
                        ShowData(InChsStorageEdit.CurInChsStorageView);
                        break;
                    }
                case DialogResult.Yes:
                    {
                        ShowData(InChsStorageEdit.CurInChsStorageView);
                        BindingManagerBase BindingManagerBase = this.BindingContext[dgveInChsStorage.DataSource];
                        BindingManagerBase.SuspendBinding();
                        // This needs a selected row, the same one ShowData has just written into.
                        InChsStorage(dgveInChsStorage.SelectedRows[0]);
                        BindingManagerBase.ResumeBinding();
                        break;
                    }
                default:
                    if (this.rdoInStorage.Checked)
                    {
                        mnuItemRefresh_Click(null, null);
                    }
                    break;
            }
            // Outside rdoInStorage mode, the grid is filled by ShowChsData with the result of
            // GetInChsStoragById for a fixed key.
            if (!this.rdoInStorage.Checked)
            {
                ShowChsData(this.inStorageFCD.GetInChsStoragById("******"));
            }
            // Both code inputs are cleared and focus returns to facouCtrl for the next entry.
            txtChsCode.Text = "";
            this.txtBarCode.Text = "";
            facouCtrl.Focus();
        }
        /// <summary>
        /// Starts a new Chinese-medicine entry, with the type preset from the tree selection, under
        /// the same visibility and permission guards as EditChs.
        /// </summary>
        private void AddChs()
        {
            if (!rdoDictionary.Visible)
            {
                return;
            }
            if (!inChsStoragePermission.Add)
            {
                return;
            }
            InChsStorageView inChsStorageView = new InChsStorageView();
            if (tvwChsMedicine.SelectedNode != null)
            {
                // A node with a Tag supplies both the type text and the type code. A node without
                // a Tag falls back to the first child of the first top-level node, and only that
                // child's text is used, so TypeCode stays unset.
                if (tvwChsMedicine.SelectedNode.Tag != null)
                {
                    inChsStorageView.Type = tvwChsMedicine.SelectedNode.Text;
                    inChsStorageView.TypeCode = tvwChsMedicine.SelectedNode.Tag as string;
                }
                else
                {
                    inChsStorageView.Type = tvwChsMedicine.Nodes[0].FirstNode.Text;
                }
            }
            if (!chkNewDataBase.Checked && cboSupplyFactory.Tag != null)
            {
                inChsStorageView.SupplyFactory = cboSupplyFactory.Text;
                inChsStorageView.SupplyFactoryCode = cboSupplyFactory.Tag as string;
            }
            inChsStorageView.InStorageID = this.txtId.Text;
            InChsStorageEdit InChsStorageEdit = new InChsStorageEdit(inChsStorageView, inChsStoragePermission, chkNewDataBase.Checked);
            // OK refreshes the list. Yes stores the dialog's entry directly through the view
            // overload, without a refresh. Any other result changes nothing.
            switch (InChsStorageEdit.ShowDialog())
            {
                case DialogResult.OK:
                    mnuItemRefresh_Click(null, null);
                    break;

                case DialogResult.Yes:
                    InChsStorage(InChsStorageEdit.CurInChsStorageView);
                    break;
            }
        }
        /// <summary>
        /// Removes the selected pending entry, keyed by ChsMdcID, name and receipt ID, after a Yes
        /// confirmation. With no selected row nothing happens, and the grid row is removed locally
        /// rather than reloaded.
        /// </summary>
        private void DeleteChs()
        {
            if (!rdoDictionary.Visible)
            {
                return;
            }
            if (!inChsStoragePermission.Delete)
            {
                return;
            }
            if ((this.dgveInChsStorage.SelectedRows.Count > 0) && (MessageBox.Show(string.Format("确定删除［{0}］记录吗？", this.dgveInChsStorage.SelectedRows[0].Cells["Name"].Value.ToString()), "提示：", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                inStorageFCD.DeleteInChsStorage(this.dgveInChsStorage.SelectedRows[0].Cells["ChsMdcID"].Value.ToString(), this.dgveInChsStorage.SelectedRows[0].Cells["Name"].Value.ToString(), this.txtId.Text);
                this.dgveInChsStorage.Rows.Remove(this.dgveInChsStorage.SelectedRows[0]);
            }
        }
        /// <summary>
        /// Copies a view into the selected row of dgveInChsStorage, so a row must be selected.
        /// Dates are written as yyyy-MM-dd text rather than as DateTime values.
        /// </summary>
        private void ShowData(InChsStorageView inStorage)
        {
            dgveInChsStorage.SelectedRows[0].Cells["ChsCode"].Value = inStorage.ChsCode;
            dgveInChsStorage.SelectedRows[0].Cells["ChsMdcID"].Value = inStorage.ChsMdcID;
            dgveInChsStorage.SelectedRows[0].Cells["Count"].Value = inStorage.Count;
            dgveInChsStorage.SelectedRows[0].Cells["InDate"].Value = inStorage.InDate.ToString("yyyy-MM-dd");
            dgveInChsStorage.SelectedRows[0].Cells["Name"].Value = inStorage.Name;
            dgveInChsStorage.SelectedRows[0].Cells["Price"].Value = inStorage.Price;
            dgveInChsStorage.SelectedRows[0].Cells["ProductionArea"].Value = inStorage.ProductionArea;
            dgveInChsStorage.SelectedRows[0].Cells["ProductionAreaCode"].Value = inStorage.ProductionAreaCode;
            dgveInChsStorage.SelectedRows[0].Cells["Standards"].Value = inStorage.Standards;
            dgveInChsStorage.SelectedRows[0].Cells["SupplyFactory"].Value = inStorage.SupplyFactory;
            dgveInChsStorage.SelectedRows[0].Cells["SupplyFactoryCode"].Value = inStorage.SupplyFactoryCode;
            dgveInChsStorage.SelectedRows[0].Cells["Type"].Value = inStorage.Type;
            dgveInChsStorage.SelectedRows[0].Cells["TypeCode"].Value = inStorage.TypeCode;
            dgveInChsStorage.SelectedRows[0].Cells["Unit"].Value = inStorage.Unit;
            dgveInChsStorage.SelectedRows[0].Cells["UnitCode"].Value = inStorage.UnitCode;
            dgveInChsStorage.SelectedRows[0].Cells["Worker"].Value = inStorage.Worker;
            dgveInChsStorage.SelectedRows[0].Cells["ProductionDate"].Value = inStorage.ProductionDate.ToString("yyyy-MM-dd");
            dgveInChsStorage.SelectedRows[0].Cells["ProductionFactory"].Value = inStorage.ProductionFactory;
            dgveInChsStorage.SelectedRows[0].Cells["ProductionFactoryCode"].Value = inStorage.ProductionFactoryCode;
            dgveInChsStorage.SelectedRows[0].Cells["EffectiveDate"].Value = inStorage.EffectiveDate.ToString("yyyy-MM-dd");
            dgveInChsStorage.SelectedRows[0].Cells["BatchNumber"].Value = inStorage.BatchNumber;
            dgveInChsStorage.SelectedRows[0].Cells["Location"].Value = inStorage.Location;
        }
        /// <summary>
        /// Same copy for dgveInStorage, which also carries the bar code, license, drug form,
        /// supervision code and ID code columns.
        /// </summary>
        private void ShowData(InStorageView inStorage)
        {
            dgveInStorage.SelectedRows[0].Cells["BarCode"].Value = inStorage.BarCode;
            dgveInStorage.SelectedRows[0].Cells["BatchNumber"].Value = inStorage.BatchNumber;
            dgveInStorage.SelectedRows[0].Cells["ChsCode"].Value = inStorage.ChsCode;
            dgveInStorage.SelectedRows[0].Cells["Count"].Value = inStorage.Count;
            dgveInStorage.SelectedRows[0].Cells["EffectiveDate"].Value = inStorage.EffectiveDate.ToString("yyyy-MM-dd");
            dgveInStorage.SelectedRows[0].Cells["InDate"].Value = inStorage.InDate.ToString("yyyy-MM-dd");
            dgveInStorage.SelectedRows[0].Cells["LicenseTitle"].Value = inStorage.LicenseTitle;
            dgveInStorage.SelectedRows[0].Cells["Name"].Value = inStorage.Name;
            dgveInStorage.SelectedRows[0].Cells["Price"].Value = inStorage.Price;
            dgveInStorage.SelectedRows[0].Cells["ProductionDate"].Value = inStorage.ProductionDate.ToString("yyyy-MM-dd");
            dgveInStorage.SelectedRows[0].Cells["ProductionFactory"].Value = inStorage.ProductionFactory;
            dgveInStorage.SelectedRows[0].Cells["ProductionFactoryCode"].Value = inStorage.ProductionFactoryCode;
            dgveInStorage.SelectedRows[0].Cells["Standards"].Value = inStorage.Standards;
            dgveInStorage.SelectedRows[0].Cells["SupplyFactory"].Value = inStorage.SupplyFactory;
            dgveInStorage.SelectedRows[0].Cells["SupplyFactoryCode"].Value = inStorage.SupplyFactoryCode;
            dgveInStorage.SelectedRows[0].Cells["Type"].Value = inStorage.Type;
            dgveInStorage.SelectedRows[0].Cells["TypeCode"].Value = inStorage.TypeCode;
            dgveInStorage.SelectedRows[0].Cells["Unit"].Value = inStorage.Unit;
            dgveInStorage.SelectedRows[0].Cells["UnitCode"].Value = inStorage.UnitCode;
            dgveInStorage.SelectedRows[0].Cells["Worker"].Value = inStorage.Worker;
            dgveInStorage.SelectedRows[0].Cells["DrugForm"].Value = inStorage.DrugForm;
            dgveInStorage.SelectedRows[0].Cells["DrugFormCode"].Value = inStorage.DrugFormCode;
            dgveInStorage.SelectedRows[0].Cells["Location"].Value = inStorage.Location;
            dgveInStorage.SelectedRows[0].Cells["SupervisionCode"].Value = inStorage.SupervisionCode;
            dgveInStorage.SelectedRows[0].Cells["IDCode"].Value = inStorage.IDCode;
        }
        /// <summary>
        /// Bar-code counterpart of AddChs with the same tree and supplier presets. Here a Yes
        /// result stores the entry and then refreshes, while OK only refreshes.
        /// </summary>
        private void Add()
        {
            if (!rdoDictionary.Visible)
            {
                return;
            }
            if (!inStoragePermission.Add)
            {
                return;
            }
            InStorageView inStorageView = new InStorageView();
            if (tvwMedicine.SelectedNode != null)
            {
                if (tvwMedicine.SelectedNode.Tag != null)
                {
                    inStorageView.Type = tvwMedicine.SelectedNode.Text;
                    inStorageView.TypeCode = tvwMedicine.SelectedNode.Tag as string;
                }
                else
                {
                    inStorageView.Type = tvwMedicine.Nodes[0].FirstNode.Text;
                }
            }
            if (!chkNewDataBase.Checked && cboSupplyFactory.Tag != null)
            {
                inStorageView.SupplyFactory = cboSupplyFactory.Text;
                inStorageView.SupplyFactoryCode = cboSupplyFactory.Tag as string;
            }
            inStorageView.InStorageID = this.txtId.Text;
            InStorageEdit InStorageEdit = new InStorageEdit(inStorageView, inStoragePermission, chkNewDataBase.Checked);
            switch (InStorageEdit.ShowDialog())
            {
                case DialogResult.OK:
                    mnuItemRefresh_Click(null, null);
                    break;

                case DialogResult.Yes:
                    InStorage(InStorageEdit.CurInStorageView);
                    mnuItemRefresh_Click(null, null);
                    break;
            }
        }
        /// <summary>
        /// Bar-code counterpart of EditChs, with the same guards and dialog-result handling. The
        /// row stored on Yes goes through InStorage(DataGridViewRow).
        /// </summary>
        private void Edit()
        {
            if (!rdoDictionary.Visible)
            {
                return;
            }
            if (!inStoragePermission.Edit)
            {
                return;
            }
            InStorageView inStorageView = CalmeVik.BRIMETEC.Common.Tool.ToModelValue(dgveInStorage, new InStorageView()) as InStorageView;
            if (!chkNewDataBase.Checked && cboSupplyFactory.Tag != null)
            {
                inStorageView.SupplyFactory = cboSupplyFactory.Text;
                inStorageView.SupplyFactoryCode = cboSupplyFactory.Tag as string;
            }
            inStorageView.InStorageID = this.txtId.Text;
            InStorageEdit InStorageEdit = new InStorageEdit(inStorageView, inStoragePermission, chkNewDataBase.Checked);
            switch (InStorageEdit.ShowDialog())
            {
                case DialogResult.OK:
                    {
                        ShowData(InStorageEdit.CurInStorageView);
                        break;
                    }
                case DialogResult.Yes:
                    {
                        ShowData(InStorageEdit.CurInStorageView);
                        BindingManagerBase BindingManagerBase = this.BindingContext[dgveInStorage.DataSource];
                        BindingManagerBase.SuspendBinding();
                        InStorage(dgveInStorage.SelectedRows[0]);
                        BindingManagerBase.ResumeBinding();
                        break;
                    }
                default:
                    if (this.rdoInStorage.Checked)
                    {
                        mnuItemRefresh_Click(null, null);
                    }
                    break;
            }
            if (!this.rdoInStorage.Checked)
            {
                // Outside rdoInStorage mode, ShowData is called with the result of
                // GetInStorageByBarCode for fixed arguments.
                ShowData(this.inStorageFCD.GetInStorageByBarCode("******", "***"));
            }
            txtChsCode.Text = "";
            this.txtBarCode.Text = "";
            facouCtrl.Focus();
        }
        /// <summary>
        /// Pending bar-code entries are keyed by bar code, name, receipt ID and batch number, so
        /// two batches of one bar code are deleted separately.
        /// </summary>
        private void Delete()
        {
            if (!this.rdoDictionary.Visible)
            {
                return;
            }
            if (!inStoragePermission.Delete)
            {
                return;
            }
            if ((this.dgveInStorage.SelectedRows.Count > 0) && (MessageBox.Show(string.Format("确定删除［{0}］记录吗？", this.dgveInStorage.SelectedRows[0].Cells["Name"].Value.ToString()), "提示：", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                inStorageFCD.DeleteInStorage(this.dgveInStorage.SelectedRows[0].Cells["BarCode"].Value.ToString(), this.dgveInStorage.SelectedRows[0].Cells["Name"].Value.ToString(), this.txtId.Text, this.dgveInStorage.SelectedRows[0].Cells["BatchNumber"].Value.ToString());
                this.dgveInStorage.Rows.Remove(this.dgveInStorage.SelectedRows[0]);
            }
        }

        /// <summary>
        /// Pulls the plan table from GetInterPlan and turns each of its rows into a pending entry
        /// for the current receipt.
        /// </summary>
        private void LoadInPlan()
        {
            // The supplier code is read once. With no supplier selected every plan row is taken;
            // otherwise only rows whose SupplyFactoryCode equals this code are taken.
            string cboSupplyFactoryTag = this.cboSupplyFactory.Tag as string;
            DataTable dt = inStorageFCD.GetInterPlan();
            if (c != null)
            {
                c(0);
            }
            foreach (DataRow dr in dt.Rows)
            {
                InStorage inStorage = inStorageFCD.ToInStorage(dr);
                inStorage.InStorageID = this.txtId.Text;
                // Each entry gets its location looked up by bar code and an empty supervision
                // code, whatever the plan row held.
                inStorage.Location = inStorageFCD.GetLocation(inStorage.BarCode);
                inStorage.SupervisionCode = "";
                if (this.cboSupplyFactory.SelectedItem == null || cboSupplyFactoryTag.Equals(inStorage.SupplyFactoryCode))
                {
                    // An entry matching bar code, name, receipt ID and batch is updated in place.
                    // Otherwise it is inserted unless IsPlanInStore reports true for its bar code
                    // and InDate, in which case the row is skipped.
                    if (inStorageFCD.IsInStorageExistName(inStorage.BarCode, inStorage.Name, this.txtId.Text, inStorage.BatchNumber))
                    {
                        inStorageFCD.UpdateInStorage(inStorage);
                    }
                    else
                    {
                        if (!inStorageFCD.IsPlanInStore(inStorage.BarCode, inStorage.InDate))
                        {
                            inStorageFCD.InsertInStorage(inStorage);
                        }
                    }
                    // Progress is reported only for rows that pass the supplier filter, using the
                    // row's index in the whole table. With 4 rows, the row at index 2 reports 50.
                    if (c != null)
                    {
                        c((int)(((int)dt.Rows.IndexOf(dr) * 100) / dt.Rows.Count));
                    }
                }
            }
            
            if (c != null)
            {
                c((int)100);
            }
            
            // After the closing 100 and a completion message, tvwMedicine_AfterSelect is called
            // directly with null sender and event arguments.
            MessageBox.Show("载入数据完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            tvwMedicine_AfterSelect(null, null);
        }
    }
}
