/*
 * Record-level actions for the storage form: editing and deleting Western medicine and Chinese
 * medicine (Chs) records and their batches, and loading the main grid for the selected tree node
 * and view mode. Each edit or delete reads its keys from the selected grid row and checks a
 * permission flag, except the batch deletes. Before deleting, it asks the storageManageFCD facade
 * for sales records and refuses if any exist. It then updates the grid rows directly, or calls
 * mnuItemRefresh_Click to reload. The WHERE-fragment helpers turn the tri-state chkScrapsMdc
 * checkbox into SQL text that the facade queries append to their own statements.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    public partial class StorageManageFrm : Form
    {
        #region Frm控件事件

        /// <summary>
        /// 药品修改
        /// </summary>
        private void Edit()
        {
            // Returns silently when the edit permission is off, so a disabled user gets no
            // message.
            if (!this.mdcRoomPermission.Edit) return;
            // Builds the view model from the currently selected row of the main grid, so a row
            // must be selected before this runs.
            MdcRoomView mdcRoomView = Tool.ToModelValue(dgveStorageManage, new MdcRoomView()) as MdcRoomView;
            StorageManageEdit dlg = new StorageManageEdit(mdcRoomView);
            // On OK only the selected row is rewritten in place from the dialog's returned view,
            // which keeps the current selection. Any other result reloads the whole grid through
            // the refresh handler, passing null sender and args.
            if (dlg.ShowDialog() == DialogResult.OK)
            {  
                ShowData(dlg.CurMdcRoomView);                
            }
            else
            { 
                mnuItemRefresh_Click(null, null);
            }
        }

        /// <summary>
        /// 药品删除
        /// </summary>
        private void Delete()
        {
            // Deletion is blocked entirely without the delete permission.
            if (!this.mdcRoomPermission.Delete) return;
            if (dgveStorageManage.SelectedRows.Count > 0)
            {
                // The BarCode cell is the key for every query and delete below.
                string barCode = dgveStorageManage.SelectedRows[0].Cells["BarCode"].Value.ToString();
                // Any retail row for this barcode stops the delete, so a medicine that has been
                // sold keeps its stock and price history.
                if (storageManageFCD.GetRetail(barCode).Rows.Count > 0)
                {
                    MessageBox.Show("该药品已经存在销售记录，删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;           
                }

                if (MessageBox.Show(string.Format("删除[{0}]记录将删除该药的所有入库信息，确定删除吗？",
                  dgveStorageManage.SelectedRows[0].Cells["Name"].Value.ToString()), "提示：",
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Batch and price rows are removed only when the room delete reports at least
                    // one affected row. If it returns 0, nothing else is deleted and the grid row
                    // stays.
                    if (storageManageFCD.DeleteMdcRoom(barCode) > 0)
                    {
                        storageManageFCD.DeleteMdcBatch(barCode);
                        storageManageFCD.DeleteMdcPrice(barCode);
                        
                        // The grid row is removed after the database deletes, so the grid only
                        // loses rows that were actually deleted.
                        dgveStorageManage.Rows.Remove(this.dgveStorageManage.SelectedRows[0]);

                        // With no rows left, the batch grid would still show the deleted
                        // medicine's batches, so it is cleared.
                        if (dgveStorageManage.Rows.Count == 0)
                        {
                            Tool.ClearDataGrid(dgvMdcBatch);
                        }
                        else
                        {
                            // If removal left nothing selected, the last row is selected. Other
                            // code reads SelectedRows[0] and needs a selection. For example, with
                            // 5 rows left, index 4 is selected.
                            if (dgveStorageManage.SelectedRows.Count == 0)
                            {
                                dgveStorageManage.Rows[dgveStorageManage.Rows.Count - 1].Selected = true;
                            }

                            dgveStorageManage.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 批次删除
        /// </summary>
        private void DeleteBatch()
        {
            // This batch delete has no permission check and does nothing unless a batch row is
            // selected.
            if (dgvMdcBatch.SelectedRows.Count > 0)
            {
                System.Windows.Forms.DataGridViewRow curRow = dgvMdcBatch.SelectedRows[0];
                // Only an untouched batch can be deleted: current Count must equal the received
                // InCount. The two are compared by their text, so Count "10" and InCount "10"
                // pass, while "8" against "10" returns silently with no message.
                if (curRow.Cells["Count"].Value.ToString() != curRow.Cells["InCount"].Value.ToString())
                {
                    return;
                }

                // The date is parsed from the cell value and used with the barcode to identify the
                // batch in the sales check and both deletes.
                DateTime inStorageDate = Convert.ToDateTime(curRow.Cells["InStorageDate"].Value);
                string barCode = curRow.Cells["BarCode"].Value.ToString();
                // This sales check is narrowed to the barcode and in-storage date, so sales from
                // other batches of the same medicine do not block it.
                if (storageManageFCD.GetRetail(barCode, inStorageDate).Rows.Count > 0)
                {
                    MessageBox.Show("该批次药品已经存在销售记录，不能删除批次记录！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The confirmation text takes the medicine name from the main grid's selected row,
                // so that grid must also have a selection. The date is shown as yyyy-MM-dd, for
                // example "Name---2020-03-15".
                if (MessageBox.Show(string.Format("确定删除[{0}---{1}]批次吗？",
                   dgveStorageManage.SelectedRows[0].Cells["Name"].Value.ToString(), inStorageDate.ToString("yyyy-MM-dd")), "提示：",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The in-storage history rows for the batch are removed first, then the batch
                    // itself, and finally the grid row. The return values are not checked.
                    storageManageFCD.DeleteInStorageHisBatch(barCode, inStorageDate);
                    storageManageFCD.DeleteMdcBatch(barCode, inStorageDate);
                    dgvMdcBatch.Rows.Remove(curRow);
                }
            }
        }

        #region 中药相关事件
        /// <summary>
        /// 中药药品修改后显示
        /// </summary>
        private void ShowData(MdcChsRoomView mdcChsRoomView)
        {
            // Copies every field of the edited Chinese medicine back into the selected row of the
            // Chs grid, so the row reflects the save without a reload. It assumes a row is
            // selected.
            dgveStorageChsManage.SelectedRows[0].Cells["ChsCode"].Value = mdcChsRoomView.ChsCode;
            dgveStorageChsManage.SelectedRows[0].Cells["Discount"].Value = mdcChsRoomView.Discount;
            dgveStorageChsManage.SelectedRows[0].Cells["FractionBase"].Value = mdcChsRoomView.FractionBase;
            dgveStorageChsManage.SelectedRows[0].Cells["ID"].Value = mdcChsRoomView.ID;
            dgveStorageChsManage.SelectedRows[0].Cells["IsDiscount"].Value = mdcChsRoomView.IsDiscount;
            dgveStorageChsManage.SelectedRows[0].Cells["IsFraction"].Value = mdcChsRoomView.IsFraction;
            dgveStorageChsManage.SelectedRows[0].Cells["IsUnSell"].Value = mdcChsRoomView.IsUnSell;
            dgveStorageChsManage.SelectedRows[0].Cells["MaxStorage"].Value = mdcChsRoomView.MaxStorage;
            dgveStorageChsManage.SelectedRows[0].Cells["MinStorage"].Value = mdcChsRoomView.MinStorage;
            dgveStorageChsManage.SelectedRows[0].Cells["Name"].Value = mdcChsRoomView.Name;
            dgveStorageChsManage.SelectedRows[0].Cells["ProductionArea"].Value = mdcChsRoomView.ProductionArea;
            dgveStorageChsManage.SelectedRows[0].Cells["ProductionAreaCode"].Value = mdcChsRoomView.ProductionAreaCode;
            dgveStorageChsManage.SelectedRows[0].Cells["Standards"].Value = mdcChsRoomView.Standards;
            dgveStorageChsManage.SelectedRows[0].Cells["Type"].Value = mdcChsRoomView.Type;
            dgveStorageChsManage.SelectedRows[0].Cells["TypeCode"].Value = mdcChsRoomView.TypeCode;
            dgveStorageChsManage.SelectedRows[0].Cells["Unit"].Value = mdcChsRoomView.Unit;
            dgveStorageChsManage.SelectedRows[0].Cells["UnitCode"].Value = mdcChsRoomView.UnitCode;
            dgveStorageChsManage.SelectedRows[0].Cells["ProductionFactory"].Value = mdcChsRoomView.ProductionFactory;
            dgveStorageChsManage.SelectedRows[0].Cells["ProductionFactoryCode"].Value = mdcChsRoomView.ProductionFactoryCode;
        }

        /// <summary>
        /// 批次数据
        /// </summary>
        private void ShowData(MdcChsBatchView mdcChsBatchView)
        {
            // Writes an edited batch view into the selected Chs batch row. It requires a selected
            // row in dgvMdcChsBatch.
            dgvMdcChsBatch.SelectedRows[0].Cells["Count"].Value = mdcChsBatchView.Count;
            dgvMdcChsBatch.SelectedRows[0].Cells["ID"].Value = mdcChsBatchView.ID;
            dgvMdcChsBatch.SelectedRows[0].Cells["InCount"].Value = mdcChsBatchView.InCount;
            dgvMdcChsBatch.SelectedRows[0].Cells["InPrice"].Value = mdcChsBatchView.InPrice;
            // The in-storage date is stored as a yyyy-MM-dd string. DeleteChsBatch later turns it
            // back into a DateTime with Convert.ToDateTime, so the format must stay parseable.
            dgvMdcChsBatch.SelectedRows[0].Cells["InStorageDate"].Value = mdcChsBatchView.InStorageDate.ToString("yyyy-MM-dd");
            dgvMdcChsBatch.SelectedRows[0].Cells["OutPrice"].Value = mdcChsBatchView.OutPrice;
            dgvMdcChsBatch.SelectedRows[0].Cells["SupplyFactory"].Value = mdcChsBatchView.SupplyFactory;
            dgvMdcChsBatch.SelectedRows[0].Cells["SupplyFactoryCode"].Value = mdcChsBatchView.SupplyFactoryCode;
            dgvMdcChsBatch.SelectedRows[0].Cells["PriceName"].Value = mdcChsBatchView.PriceName;
            dgvMdcChsBatch.SelectedRows[0].Cells["PriceCode"].Value = mdcChsBatchView.PriceCode;
            dgvMdcChsBatch.SelectedRows[0].Cells["BatchNumber"].Value = mdcChsBatchView.BatchNumber;
            // Production and effective dates are assigned as they are, unlike InStorageDate, so
            // the grid's own formatting applies to them.
            dgvMdcChsBatch.SelectedRows[0].Cells["ProductionDate"].Value = mdcChsBatchView.ProductionDate;
            dgvMdcChsBatch.SelectedRows[0].Cells["EffectiveDate"].Value = mdcChsBatchView.EffectiveDate;
            dgvMdcChsBatch.SelectedRows[0].Cells["Location"].Value = mdcChsBatchView.Location;
        }

        /// <summary>
        /// 添加中药药品记录
        /// </summary>
        private void AddChs()
        {
            // Without the add permission the dialog is never opened.
            if (!this.mdcChsRoomPermission.Add) return;
            MdcChsRoomView mdcChsRoomView = new MdcChsRoomView();
            // The new record is prefilled with the medicine type from the tree. A node whose Tag
            // holds a type code supplies both name and code. A node without a Tag supplies only
            // the first root node's text as Type, and TypeCode stays unset.
            if (tvwChsMedicine.SelectedNode != null)
            {
                if (tvwChsMedicine.SelectedNode.Tag != null)
                {
                    mdcChsRoomView.Type = tvwChsMedicine.SelectedNode.Text;
                    mdcChsRoomView.TypeCode = tvwChsMedicine.SelectedNode.Tag as string;
                }
                else
                {
                    mdcChsRoomView.Type = tvwChsMedicine.Nodes[0].Text;
                }
            }

            StorageChsManageEdit dlg = new StorageChsManageEdit(mdcChsRoomView);
            // The dialog result is ignored: the grid is always reloaded, so a cancelled add still
            // triggers a refresh.
            dlg.ShowDialog();
            mnuItemRefresh_Click(null, null);
        }

        /// <summary>
        /// 中药药品修改
        /// </summary>
        private void EditChs()
        {
            // Mirrors Edit for the Chinese medicine grid: OK patches the selected row through
            // ShowData(MdcChsRoomView), and anything else reloads.
            if (!this.mdcChsRoomPermission.Edit) return;
            MdcChsRoomView mdcChsRoomView = Tool.ToModelValue(dgveStorageChsManage, new MdcChsRoomView()) as MdcChsRoomView;
            StorageChsManageEdit dlg = new StorageChsManageEdit(mdcChsRoomView);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ShowData(dlg.CurMdcChsRoomView);
            }
            else
            {
                mnuItemRefresh_Click(null, null);
            }
        }

        /// <summary>
        /// 药品删除
        /// </summary>
        private void DeleteChs()
        {
            if (!this.mdcChsRoomPermission.Delete) return;

            if (dgveStorageChsManage.SelectedRows.Count > 0)
            {
                // Chinese medicines are keyed by their ID cell. It is held in barCode and passed
                // to the Chs facade methods the same way a barcode is in Delete.
                string barCode = dgveStorageChsManage.SelectedRows[0].Cells["ID"].Value.ToString();
                // Any recorded sale of this Chinese medicine blocks the delete.
                if (storageManageFCD.GetRetailChs(barCode).Rows.Count > 0)
                {
                    MessageBox.Show("该药品已经存在销售记录，删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (MessageBox.Show(string.Format("删除[{0}]记录将删除该药的所有入库信息，确定删除吗？",
                    dgveStorageChsManage.SelectedRows[0].Cells["Name"].Value.ToString()), "提示：",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Batch and price rows are deleted only when the room delete affected at least
                    // one row.
                    if (storageManageFCD.DeleteMdcChsRoom(barCode) > 0)
                    {
                        storageManageFCD.DeleteMdcChsBatch(barCode);
                        storageManageFCD.DeleteMdcChsPrice(barCode);
            
                        dgveStorageChsManage.Rows.Remove(this.dgveStorageChsManage.SelectedRows[0]);

                        // After removal the Chs batch grid is cleared when no medicines remain.
                        // Otherwise the last row is selected when removal left no selection.
                        if (dgveStorageChsManage.Rows.Count == 0)
                        {
                            Tool.ClearDataGrid(dgvMdcChsBatch);
                        }
                        else
                        {
                            if (dgveStorageChsManage.SelectedRows.Count == 0)
                            {
                                dgveStorageChsManage.Rows[dgveStorageChsManage.Rows.Count - 1].Selected = true;
                            }

                            dgveStorageChsManage.Refresh();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 批次删除
        /// </summary>
        private void DeleteChsBatch()
        {
            // Same rules as DeleteBatch, applied to the Chs grids: there is no permission check,
            // and the batch must have Count equal to InCount, compared as text.
            if (dgvMdcChsBatch.SelectedRows.Count > 0)
            {
                DataGridViewRow curRow = dgvMdcChsBatch.SelectedRows[0];
                if (curRow.Cells["Count"].Value.ToString() != curRow.Cells["InCount"].Value.ToString())
                {
                    return;
                }

                // Parses the yyyy-MM-dd text that ShowData(MdcChsBatchView) writes into this cell.
                DateTime inStorageDate = Convert.ToDateTime(curRow.Cells["InStorageDate"].Value);
                string barCode = curRow.Cells["ID"].Value.ToString();
                // The sales check is limited to this ID and in-storage date, so only sales from
                // this batch block it.
                if (storageManageFCD.GetRetailChs(barCode, inStorageDate).Rows.Count > 0)
                {
                    MessageBox.Show("该批次中药已经存在销售记录，不能删除批次记录！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The name is read from the Chs medicine grid's selected row, which must exist for
                // the confirmation to build.
                if (MessageBox.Show(string.Format("确定删除[{0}---{1}]批次吗？",
                   dgveStorageChsManage.SelectedRows[0].Cells["Name"].Value.ToString(), inStorageDate.ToString("yyyy-MM-dd")), "提示：",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The history rows for the batch are deleted first, then the batch row, and
                    // finally the grid row.
                    storageManageFCD.DeleteInChsStorageHisBatch(barCode, inStorageDate);
                    storageManageFCD.DeleteMdcChsBatch(barCode, inStorageDate);
                    dgvMdcChsBatch.Rows.Remove(curRow);
                }
            }
        }

        #endregion

        #region SQL条件语句

        /// <summary>
        /// 全部显示类型SQL条件
        /// </summary>
        /// <returns></returns>
        private string GetAllSqlWhere()
        {
            // The tri-state scraps checkbox picks the filter. Checked keeps barcodes matching LIKE
            // '%*', Unchecked excludes them, and Indeterminate returns an empty string, so no
            // filter is applied. The fragment starts with " where" because it is appended to a
            // query that has no condition yet; the leading space keeps the concatenation valid.
            string sqlWhere = "";
            switch (this.chkScrapsMdc.CheckState)
            {
                case CheckState.Checked:
                    sqlWhere = " where BarCode  like '%*'";
                    break;
                case CheckState.Unchecked:
                    sqlWhere = " where BarCode not like '%*'";
                    break;
                case CheckState.Indeterminate:
                    sqlWhere = "";
                    break;
            }

            return sqlWhere;
        }

        /// <summary>
        /// 特殊显示类型SQL条件
        /// </summary>
        /// <returns></returns>
        private string GetTypeSqlWhere()
        {
            // Same three-way filter as GetAllSqlWhere, but it begins with " and" so it can follow
            // a query that already has a WHERE condition, such as a type-code or view-mode
            // condition.
            string sqlWhere = "";
            switch (this.chkScrapsMdc.CheckState)
            {
                case CheckState.Checked:
                    sqlWhere = " and BarCode  like '%*'";
                    break;
                case CheckState.Unchecked:
                    sqlWhere = " and BarCode not like '%*'";
                    break;
                case CheckState.Indeterminate:
                    sqlWhere = "";
                    break;
            }

            return sqlWhere;
        }
        #endregion
        
        #endregion

        #region 自定义

        /// <summary>
        /// 选择左侧项-显示对应的药品信息
        /// </summary>
        private void ShowSelectTypeData()
        {
            // Nothing is loaded until a tree node is selected.
            if (this.tvwMedicine.SelectedNode == null) return;
            DataTable dtb = new DataTable();

            // Each view mode is an independent if that compares cboView.Text with a form constant.
            // Every block whose constant matches runs, and if none matches, the grid and lblMsg
            // are left unchanged.
            if (this.cboView.Text == this.ALL)
            {
                // A node with a null Tag means all types. Only this ALL branch uses the " where"
                // fragment; every other mode's untyped query gets the " and" fragment.
                if (this.tvwMedicine.SelectedNode.Tag == null)
                {
                    dtb = this.storageManageFCD.GetMdcRoom(GetAllSqlWhere());
                    // The status text is GetScripString() plus the view text, then
                    // "-node:count条记录". For example, node "X" with 25 rows ends in "-X:25条记录".
                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
                else
                {
                    // A typed node runs CheckRolePermission before querying, and passes the node's
                    // Tag string as the type code.
                    CheckRolePermission();
                    dtb = this.storageManageFCD.GetMdcRoom(this.tvwMedicine.SelectedNode.Tag as string, GetTypeSqlWhere());
                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
            }

            // The unsold-medicine view takes the same branches, using the " and" fragment in both.
            if (this.cboView.Text == this.UNSELL)
            {
                if (this.tvwMedicine.SelectedNode.Tag == null)
                {
                    dtb = this.storageManageFCD.GetMdcUnSell(GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
                else
                {
                    CheckRolePermission();
                    dtb = this.storageManageFCD.GetMdcUnSell(this.tvwMedicine.SelectedNode.Tag as string,
                        GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
            }

            // Lists medicines without an out price, for all types or for the selected type code.
            if (this.cboView.Text == this.NOPRICE)
            {
                if (this.tvwMedicine.SelectedNode.Tag == null)
                {
                    dtb = this.storageManageFCD.GetMdcRoomNoOutPrice(GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
                else
                {
                    CheckRolePermission();
                    dtb = this.storageManageFCD.GetMdcRoomNoOutPrice(this.tvwMedicine.SelectedNode.Tag as string,
                        GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
            }

            // The PRICE_ERR view asks the facade's GetErrOutPrice for the records it returns,
            // scoped the same way by node.
            if (this.cboView.Text == this.PRICE_ERR)
            {
                if (this.tvwMedicine.SelectedNode.Tag == null)
                {
                    dtb = this.storageManageFCD.GetErrOutPrice(GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录",
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
                else
                {
                    CheckRolePermission();
                    dtb = this.storageManageFCD.GetErrOutPrice(this.tvwMedicine.SelectedNode.Tag as string,
                        GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录",
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
            }

            // Lists medicines that the facade's no-fraction query returns, using the " and"
            // filter.
            if (this.cboView.Text == this.NOFRACTION)
            {
                if (this.tvwMedicine.SelectedNode.Tag == null)
                {
                    dtb = this.storageManageFCD.GetMdcRoomNoFraction(GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
                else
                {
                    CheckRolePermission();
                    dtb = this.storageManageFCD.GetMdcRoomNoFraction(this.tvwMedicine.SelectedNode.Tag as string,
                        GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
            }

            // Lists medicines returned by the no-storage-range query, for all types or for one
            // type code.
            if (this.cboView.Text == this.NOSTRAGE_ARRAGE)
            {
                if (this.tvwMedicine.SelectedNode.Tag == null)
                {
                    dtb = this.storageManageFCD.GetMdcRoomNoStorageRange(GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
                else
                {
                    CheckRolePermission();
                    dtb = this.storageManageFCD.GetMdcRoomNoStorageRange(
                        this.tvwMedicine.SelectedNode.Tag as string, GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
            }

            // The EFFECTIVED view lists records returned by the facade's effectived query.
            if (this.cboView.Text == this.EFFECTIVED)
            {
                if (this.tvwMedicine.SelectedNode.Tag == null)
                {
                    dtb = this.storageManageFCD.GetMdcRoomEffectived(GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
                else
                {
                    CheckRolePermission();
                    dtb = this.storageManageFCD.GetMdcRoomEffectived(this.tvwMedicine.SelectedNode.Tag as string, 
                        GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
            }

            // EFFECTIVING also passes SysDispositionFCD.EffectiveDay, the system day setting, to
            // the facade ahead of the scraps filter. Both branches share the same filter rules.
            if (this.cboView.Text == this.EFFECTIVING)
            {
                if (this.tvwMedicine.SelectedNode.Tag == null)
                {
                    dtb = this.storageManageFCD.GetMdcRoomEffectiving(SysDispositionFCD.EffectiveDay, GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
                else
                {
                    CheckRolePermission();
                    dtb = this.storageManageFCD.GetMdcRoomEffectiving(this.tvwMedicine.SelectedNode.Tag as string,
                        SysDispositionFCD.EffectiveDay, GetTypeSqlWhere());

                    this.lblMsg.Text = string.Format(GetScripString() + cboView.Text + "-{0}:{1}条记录", 
                        this.tvwMedicine.SelectedNode.Text, dtb.Rows.Count);
                    ShowData(dtb);
                }
            }           
        }

        #region 获取中药显示类型
        /// <summary>
        /// 获取中药全部显示类型
        /// </summary>
        /// <returns></returns>
        private string GetChsAllSqlWhere()
        {
            // The Chinese medicine version of GetAllSqlWhere filters on the ID column instead of
            // BarCode. It reads the same chkScrapsMdc checkbox, so one checkbox drives both
            // medicine kinds.
            string sqlWhere = "";
            switch (this.chkScrapsMdc.CheckState)
            {
                case CheckState.Checked:
                    sqlWhere = " where ID  like '%*'";
                    break;
                case CheckState.Unchecked:
                    sqlWhere = " where ID not like '%*'";
                    break;
                case CheckState.Indeterminate:
                    sqlWhere = "";
                    break;
            }

            return sqlWhere;
        }

        /// <summary>
        /// 获取中药特殊显示类型
        /// </summary>
        /// <returns></returns>
        private string GetChsTypeSqlWhere()
        {
            // Returns the " and" form of the ID filter for queries that already have a condition.
            // Indeterminate yields an empty string and no filter.
            string sqlWhere = "";
            switch (this.chkScrapsMdc.CheckState)
            {
                case CheckState.Checked:
                    sqlWhere = " and ID  like '%*'";
                    break;
                case CheckState.Unchecked:
                    sqlWhere = " and ID not like '%*'";
                    break;
                case CheckState.Indeterminate:
                    sqlWhere = "";
                    break;
            }

            return sqlWhere;
        }

        #endregion
        
        #endregion
    }
}
