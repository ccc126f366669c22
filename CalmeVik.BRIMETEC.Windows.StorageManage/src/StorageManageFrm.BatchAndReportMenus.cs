/*
 * Handles the batch grids' action clicks and the form's menu and button commands: editing and
 * deleting batches, printing in/out storage and dispensing reports, price tags, bar-code changes,
 * supplier details and bar-code lookup. Nearly every handler branches on whether the selected tab
 * is "tabMdcPage" (the Western medicine side) or the other tab (the Chinese medicine side), then
 * reads the first selected row of the matching grid. Menu handlers reuse the grid handlers by
 * calling the double-click handlers with null sender and args, so those handlers work from the
 * current selection rather than from event data. Most handlers show any exception in an error
 * message box instead of letting it escape.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using CalmeVik.BRIMETEC.Windows.Report;


namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    /// <summary>
    /// 药品出入库管理界面
    /// 功能：
    /// 1.当前库房：设置药剂科当前库房及药房当前库房，相当于切换库房
    /// 2.库存数量：显示指定(药品、药房、库房、入库批批)库存药品的详细信息及库存数量
    /// 3.入库管理：入库及其批次的详细信息，同时可以输出入库单(采购入库表)
    /// 4.出库管理：出库的详细信息，同时可以输出出库单(采购出库表)
    /// </summary>
    public partial class StorageManageFrm : Form
    {
        #region 药房库房药品批次信息管理

        /// <summary>
        /// 删除事件
        /// </summary>
        private void dgvMdcBatch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the column header row gives RowIndex -1, and a click on the row
                // header gives ColumnIndex -1; both are ignored, so only real data cells reach the
                // switch.
                if (e.RowIndex < 0 | e.ColumnIndex < 0) return;
                string columnName = dgvMdcBatch.Columns[e.ColumnIndex].Name;
                // Only the columns named "Delete" and "Edit" act as action columns; clicks on any
                // other column fall through to default and do nothing.
                switch (columnName)
                {
                    case "Delete":
                        //删除批次
                        DeleteBatch();
                        break;
                    case "Edit":
                        // The double-click edit handler is reused with null arguments, so the
                        // batch it edits comes from the grid's current selection, not from this
                        // click's event args.
                        dgvMdcBatch_CellDoubleClick(null, null);
                        //编辑批次
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from deleting or editing a batch are reported to the user here rather
                // than propagated to the grid.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除事件
        /// </summary>
        private void dgvMdcChsBatch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 | e.ColumnIndex < 0) return;
                // Mirrors dgvMdcBatch_CellClick for the Chinese medicine batch grid, with the same
                // header-click filtering and the same column-name dispatch.
                string columnName = dgvMdcChsBatch.Columns[e.ColumnIndex].Name;
                switch (columnName)
                {
                    case "Delete":
                        //删除批次
                        DeleteChsBatch();
                        break;

                    case "Edit":
                        dgvMdcChsBatch_CellDoubleClick(null, null);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///删除批次
        /// </summary>
        private void mnuDeleteBatch_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected tab decides which batch list is affected, so a menu command always
                // works on the grid the user can see.
                if (tbcMedicine.SelectedTab.Name.Equals("tabMdcPage"))
                {
                    DeleteBatch();
                }
                else
                {
                    DeleteChsBatch();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///编辑批次
        /// </summary>
        private void mnuEditBatch_Click(object sender, EventArgs e)
        {
            try
            {
                if(tbcMedicine.SelectedTab.Name.Equals("tabMdcPage"))
                {
                    dgvMdcBatch_CellDoubleClick(null, null);
                }
                else
                {
                    dgvMdcChsBatch_CellDoubleClick(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
 
        #endregion

        #region 菜单方法
        private void mnuInOutStorage_Click(object sender, EventArgs e)
        {
            try
            {
                string barCode = "";
                // The card is kept for Western medicine only (by bar code), so the Chinese tab
                // prints nothing.
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage" && dgveStorageManage.SelectedRows.Count > 0)
                {
                    // The bar code comes from the first selected row of dgveStorageManage; if that
                    // cell is null, ToString throws and the catch below shows the message.
                    barCode = dgveStorageManage.SelectedRows[0].Cells["BarCode"].Value.ToString();
                    ReportTemplate.InOutStorageReport(BRIMETEC_PaperSize.A4横向, barCode);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 药品入库单(采购单)
        /// </summary>
        private void mnuInStorageReport_Click(object sender, EventArgs e)
        {
            try
            {
                string inStockID = "";
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    if (dgveInStorage.SelectedRows.Count > 0)
                    {
                        inStockID = dgveInStorage.SelectedRows[0].Cells["InStorageID"].Value.ToString();
                        // The voucher is loaded again from the facade by the row's InStorageID
                        // rather than taken from the grid, so the printed slip shows the stored
                        // record.
                        MdcInVouchersView mdcInVouchersView = storageManageFCD.GetMdcInVouchers(inStockID);
                        // A view whose ID is null counts as not found, and in that case nothing is
                        // printed and no message is shown.
                        if (mdcInVouchersView.ID != null)
                        {
                            ReportTemplate.InStorageReport(BRIMETEC_PaperSize.A4横向, mdcInVouchersView);
                        }

                    }
                }
                else
                {
                    if (dgveInChsStorage.SelectedRows.Count > 0)
                    {
                        inStockID = dgveInChsStorage.SelectedRows[0].Cells["InStorageID"].Value.ToString();
                        // The Chinese branch uses the same voucher lookup but prints it with a
                        // different report template.
                        MdcInVouchersView mdcInVouchersView = storageManageFCD.GetMdcInVouchers(inStockID);
                        if (mdcInVouchersView.ID != null)
                        {
                            ReportTemplate.InChsStorageReport(BRIMETEC_PaperSize.A4横向, mdcInVouchersView);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 药房药品领药登记表
        /// </summary>
        private void mnuRegisterMdcBatchPrescribe_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    // With no selected row the handler returns quietly; on the Chinese tab nothing
                    // is printed at all.
                    if (dgveStorageManage.SelectedRows.Count <= 0) return;

                    DataGridViewRow row = dgveStorageManage.SelectedRows[0];
                    string barCode = row.Cells["BarCode"].Value.ToString();
                    // The date picker dtpInStorageDate supplies the date for the register,
                    // together with the selected row's bar code.
                    ReportTemplate.RegisterMdcBatchPrescribe(BRIMETEC_PaperSize.A4横向, barCode, this.dtpInStorageDate.Value);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPriceTag_Click(object sender, EventArgs e)
        {
            PriceTagFrm priceTagFrm = null;
            // The flag passed to PriceTagFrm is true on the Western tab and false otherwise; this
            // handler has no try/catch, so errors from the dialog escape to the caller.
            if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
            {
                 priceTagFrm = new PriceTagFrm(true);              
            }
            else
            {
                 priceTagFrm = new PriceTagFrm(false);              
            }
            priceTagFrm.ShowDialog();         
        }

        /// <summary>
        /// 收费药品转普通药时修改条码
        /// </summary>
        private void mnuChangeBarCode_Click(object sender, EventArgs e)
        {
            // Tool.ToModelValue fills a new MdcRoomView from dgveStorageManage; because the result
            // is cast with "as", it is null if another type comes back.
            MdcRoomView mdcRoomView = Tool.ToModelValue(dgveStorageManage, new MdcRoomView()) as MdcRoomView;
            BarCodeChangeFrm barCodeChanegeFrm = new BarCodeChangeFrm(mdcRoomView);
            if (barCodeChanegeFrm.ShowDialog() == DialogResult.OK)
            {
                // The grid is refreshed only when the bar-code dialog returns OK, so a cancelled
                // change leaves the displayed data as it was.
                this.mnuItemRefresh_Click(null, null);
            }
        }

        /// <summary>
        /// 输入条码时还原查询条件
        /// </summary>
        private void txtBarCode_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //还原状态栏查询条件
            cboView.Text = ALL;
        }

        private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key runs a lookup, so a scanner that ends its input with Enter
                // triggers one query per scan.
                if (e.KeyCode == Keys.Enter)
                {
                    DataTable dtBind = new DataTable();
                    string barCode = this.txtBarCode.Text;
                    if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                    {
                        // An empty box triggers no search; instead the tree selection handler runs
                        // with null arguments to reload the list for the current tree node.
                        if (barCode != "")
                        {
                            dtBind = storageManageFCD.GetMdcRoomByBarCode(barCode);
                            // The status text reports the row count, for example "找到:3条记录" when
                            // the lookup returns three rows.
                            this.lblMsg.Text = string.Format("找到:{0}条记录", dtBind.Rows.Count);
                            ShowData(dtBind);
                        }
                        else
                        {
                            //刷新
                            tvwMedicine_AfterSelect(null, null);
                        }
                        // The inner tab control switches to its first page so the results are
                        // visible even if another page was open.
                        tabMdc.SelectedIndex = 0;
                    }
                    else
                    {
                        if (barCode != "")
                        {
                            // On the Chinese tab the typed text is passed to GetMdcChsRoomByID, so
                            // it is looked up as an ID rather than as a bar code.
                            dtBind = storageManageFCD.GetMdcChsRoomByID(barCode);
                            this.lblMsg.Text = string.Format("找到:{0}条记录", dtBind.Rows.Count);
                            ShowChsData(dtBind);
                        }
                        else
                        {
                            //刷新
                            tvwChsMedicine_AfterSelect(null, null);
                        }
                        tabChsMdc.SelectedIndex = 0;
                    }
                    // The box is cleared after every Enter, whether the search succeeded or not,
                    // so the next scan starts empty.
                    this.txtBarCode.Text = "";
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }




        #endregion

        private void dgveInStorage_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Maps PriceState values to symbols: 0 or "" becomes "--" in black, 1 becomes "↑" in
            // red, and -1 becomes "↓" in green. object.Equals matches only a boxed Int32 (or the
            // empty string), so a value such as a long 1 is left unchanged.
            if (dgveInStorage.Columns[e.ColumnIndex].Name == "PriceState")
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                if (object.Equals(e.Value, 0) || object.Equals(e.Value, ""))
                {
                    e.Value = "--";
                    e.CellStyle.ForeColor = Color.Black;
                }
                // Once the first block has replaced the value with "--", it is a string, so this
                // check and the next one cannot match it a second time.
                if (object.Equals(e.Value, 1))
                {
                    e.Value = "↑";
                    e.CellStyle.ForeColor = Color.Red;
                }
                if (object.Equals(e.Value, -1))
                {
                    e.Value = "↓";
                    e.CellStyle.ForeColor = Color.Green;
                }
            }
        }

        private void dgveInChsStorage_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Applies the same PriceState mapping as dgveInStorage_CellFormatting to the Chinese
            // inbound grid.
            if (dgveInChsStorage.Columns[e.ColumnIndex].Name == "PriceState")
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                if (object.Equals(e.Value, 0) || object.Equals(e.Value, ""))
                {
                    e.Value = "--";
                    e.CellStyle.ForeColor = Color.Black;
                }
                if (object.Equals(e.Value, 1))
                {
                    e.Value = "↑";
                    e.CellStyle.ForeColor = Color.Red;
                }
                if (object.Equals(e.Value, -1))
                {
                    e.Value = "↓";
                    e.CellStyle.ForeColor = Color.Green;
                }
            }
        }

        private void tsmSupplayMdc_Click(object sender, EventArgs e)
        {
            string suppleFactoryCode = "";
            string suppleFactoryName = "";
            frmSupplyFactoryInfo supleFactoryDetails = null;
            if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
            {
                // An empty batch grid stops the handler; but if there are rows and none is
                // selected, the dialog still opens with an empty code and an empty name.
                if (dgvMdcBatch.RowCount < 1) return;
                if (dgvMdcBatch.SelectedRows.Count > 0)
                {
                    suppleFactoryCode = dgvMdcBatch.SelectedRows[0].Cells["SupplyFactoryCode"].Value.ToString();
                    suppleFactoryName = dgvMdcBatch.SelectedRows[0].Cells["SupplyFactory"].Value.ToString();
                }
                // The third argument is true for the Western batch grid and false for the Chinese
                // one; the fourth is false on both paths.
                supleFactoryDetails = new frmSupplyFactoryInfo(suppleFactoryCode, suppleFactoryName, true, false);
            }
            else
            {
                if (dgvMdcChsBatch.RowCount < 1) return;
                if (dgvMdcChsBatch.SelectedRows.Count > 0)
                {
                    suppleFactoryCode = dgvMdcChsBatch.SelectedRows[0].Cells["SupplyFactoryCode"].Value.ToString();
                    suppleFactoryName = dgvMdcChsBatch.SelectedRows[0].Cells["SupplyFactory"].Value.ToString(); ;
                }
                supleFactoryDetails = new frmSupplyFactoryInfo(suppleFactoryCode, suppleFactoryName, false, false);
            }
            // The supplier dialog is modal, and there is no try/catch here, so a null supplier
            // cell makes ToString throw out of this handler.
            supleFactoryDetails.ShowDialog();
        }

        private void mnuOutStorageReport_Click(object sender, EventArgs e)
        {
            try
            {
                string consumptionID = "";
                if (tbcMedicine.SelectedTab.Name == "tabMdcPage")
                {
                    if (dgvOutStorage.SelectedRows.Count >0)
                    {
                       // The consumption ID of the selected outbound row is the only input to the
                       // report; when no row is selected, nothing is printed.
                       consumptionID = dgvOutStorage.SelectedRows[0].Cells["ConsumptionID"].Value.ToString();
                        ReportTemplate.OutMdcStorageReport(BRIMETEC_PaperSize.A4横向, consumptionID);
                    }
                }
                else
                {
                    if (dgvOutChsStorage.SelectedRows.Count > 0)
                    {
                        consumptionID = dgvOutChsStorage.SelectedRows[0].Cells["ConsumptionID"].Value.ToString();
                        // The Chinese outbound grid is printed with its own template,
                        // OutMdcChsStorageReport.
                        ReportTemplate.OutMdcChsStorageReport(BRIMETEC_PaperSize.A4横向, consumptionID);
                    }
                }
                   
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public delegate void CompleteHandler(int present);
    }
}
