/*
 * Shows one batch of a drug, found by its bar code and in-storage date, as read-only details,
 * counts and a grid of its sales. The constructor builds the grid columns first. It then loads the
 * batch row from StorageManageFCD.GetTrackBatch into the disabled fields and binds GetRetail's
 * sales table to the grid. A bar code carrying '*' after its first character switches the form to
 * its split-package layout. The split-package button opens a nested TrackBatch for the same code
 * plus '*', reusing the in-storage date and the room permission.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    public partial class TrackBatch : Form
    {
        /// <summary>
        /// The in-storage date is written in this format and later handed as a string to the nested
        /// dialog, whose constructor parses it back with DateTime.Parse.
        /// </summary>
        private const string DATE_FORMAT = "yyyy-MM-dd";

        private StorageManageFCD storageManageFCD = new StorageManageFCD();

        /// <summary>
        /// This default is replaced in the constructor; the field keeps the caller's permission so
        /// btnTrackScraps_Click can pass it to the nested dialog.
        /// </summary>
        private MdcRoomPermission mdcRoomPerm = new MdcRoomPermission(false);

        public TrackBatch(string barCode, string inDate, MdcRoomPermission mdcRoomPermission)
        {
            // InitSellMdc needs the grid that InitializeComponent creates. The named columns must
            // exist before the binding below and before the price-column lookups at the end.
            InitializeComponent();

            InitSellMdc();

            mdcRoomPerm = mdcRoomPermission;

            txtBarCode.Text = barCode;

            cboProductionFactory.Height = 20;
            cboSupplyFactory.Height = 20;

            // DateTime.Parse throws on an unparseable inDate. For the nested dialog that exception
            // reaches the catch in btnTrackScraps_Click.
            DateTime date = DateTime.Parse(inDate);
            this.dtpInStorageDate.Value = date.ToString(DATE_FORMAT);

            //显示批次信息
            ShowData(storageManageFCD.GetTrackBatch(barCode, date));

            //显示出售信息
            this.dgvSellMedicine.DataSource = storageManageFCD.GetRetail(barCode, date);

            // IndexOf('*') > 0 matches a star anywhere except the first position: "123*" gives 3
            // and takes this branch, while "*123" gives 0 and does not. The nested dialog always
            // arrives here because its bar code ends in "*".
            if (barCode.IndexOf('*') > 0)//拆零药品情况
            {
                btnTrackScraps.Visible = false;
                enbScrapsCount.Visible = false;
                lblUnit3.Visible = false;
                lblUnit6.Visible = false;
                lblScrapsCount.Visible = false;
                lblInCount.Text = "拆零数量";
                lblInWork.Text = "拆零人员";
                this.Text = string.Format("［{0}］批次拆零跟踪", txtName.Text);
            }
            else
            {
                // Only the exact text "0" that ShowData copied from ScrapsCount hides the button.
                // Empty or any other formatting of zero leaves it visible.
                if (enbScrapsCount.Text.Equals("0"))
                {
                    btnTrackScraps.Visible = false;
                }
                else
                {
                    btnTrackScraps.Visible = true;
                }

                enbScrapsCount.Visible = true;
                lblUnit3.Visible = true;
                lblScrapsCount.Visible = true;

            }

            // Price visibility is set only here, from the parameter. GridSellMdcColumnOrder never
            // touches these two columns, so rerunning it on Shown keeps this choice.
            dgvSellMedicine.Columns["InPrice"].Visible = mdcRoomPermission.ViewInPrice;
            dgvSellMedicine.Columns["OutPrice"].Visible = mdcRoomPermission.ViewOutPrice;
        }

        /// <summary>
        /// Adds eleven columns. Each Name is the key used by GridSellMdcColumnOrder and the
        /// permission lines. Each DataPropertyName must match a column of the table returned by
        /// GetRetail, or that grid column stays empty.
        /// </summary>
        private void InitSellMdc()
        {
            DataGridViewColumn colBatchNum = new DataGridViewTextBoxColumn();
            colBatchNum.HeaderText = "出售数量";
            colBatchNum.DataPropertyName = "Count";
            colBatchNum.Name = "Count";
            this.dgvSellMedicine.Columns.Add(colBatchNum);

            DataGridViewColumn colInPrice = new DataGridViewTextBoxColumn();
            colInPrice.HeaderText = "进价";
            colInPrice.DataPropertyName = "InPrice";
            colInPrice.Name = "InPrice";
            this.dgvSellMedicine.Columns.Add(colInPrice);

            DataGridViewColumn colOutPrice = new DataGridViewTextBoxColumn();
            colOutPrice.HeaderText = "售价";
            colOutPrice.DataPropertyName = "OutPrice";
            colOutPrice.Name = "OutPrice";
            this.dgvSellMedicine.Columns.Add(colOutPrice);

            DataGridViewColumn colUnit = new DataGridViewTextBoxColumn();
            colUnit.HeaderText = "单位";
            colUnit.DataPropertyName = "Unit";
            colUnit.Name = "Unit";
            this.dgvSellMedicine.Columns.Add(colUnit);

            DataGridViewColumn colUnitCode = new DataGridViewTextBoxColumn();
            colUnitCode.HeaderText = "单位代码";
            colUnitCode.DataPropertyName = "UnitCode";
            colUnitCode.Name = "UnitCode";
            this.dgvSellMedicine.Columns.Add(colUnitCode);

            DataGridViewColumn colBarCode = new DataGridViewTextBoxColumn();
            colBarCode.HeaderText = "条形码";
            colBarCode.DataPropertyName = "BarCode";
            colBarCode.Name = "BarCode";
            this.dgvSellMedicine.Columns.Add(colBarCode);

            // A numeric edit column with zero decimal places, so the discount shows as a whole
            // number.
            NumEditDataGridViewColumn colDiscount = new NumEditDataGridViewColumn();
            colDiscount.HeaderText = "打折";
            colDiscount.DataPropertyName = "Discount";
            colDiscount.Name = "Discount";
            colDiscount.DecimalLength = 0;
            this.dgvSellMedicine.Columns.Add(colDiscount);

            DataGridViewColumn colRetailDate = new DataGridViewTextBoxColumn();
            colRetailDate.HeaderText = "出售时间";
            colRetailDate.DataPropertyName = "RetailDate";
            colRetailDate.Name = "RetailDate";
            this.dgvSellMedicine.Columns.Add(colRetailDate);

            DataGridViewColumn colStorageDate = new DataGridViewTextBoxColumn();
            colStorageDate.HeaderText = "入库时间";
            colStorageDate.DataPropertyName = "InStorageDate";
            colStorageDate.Name = "InStorageDate";
            this.dgvSellMedicine.Columns.Add(colStorageDate);

            DataGridViewColumn colConsumptionID = new DataGridViewTextBoxColumn();
            colConsumptionID.HeaderText = "消费号";
            colConsumptionID.DataPropertyName = "ConsumptionID";
            colConsumptionID.Name = "ConsumptionID";
            this.dgvSellMedicine.Columns.Add(colConsumptionID);

            DataGridViewColumn colWorker = new DataGridViewTextBoxColumn();
            colWorker.HeaderText = "出售人员";
            colWorker.DataPropertyName = "Worker";
            colWorker.Name = "Worker";
            this.dgvSellMedicine.Columns.Add(colWorker);

            GridSellMdcColumnOrder();
        }

        /// <summary>
        /// Eight columns get explicit display positions; Worker, UnitCode and InStorageDate take
        /// the remaining slots. The name indexer returns null for an unknown name, so renaming a
        /// column in InitSellMdc without updating it here fails with a NullReferenceException.
        /// </summary>
        private void GridSellMdcColumnOrder()
        {
            this.dgvSellMedicine.Columns["BarCode"].DisplayIndex = 0;
            this.dgvSellMedicine.Columns["Count"].DisplayIndex = 1;
            this.dgvSellMedicine.Columns["Unit"].DisplayIndex = 2;
            this.dgvSellMedicine.Columns["OutPrice"].DisplayIndex = 3;
            this.dgvSellMedicine.Columns["Discount"].DisplayIndex = 4;
            this.dgvSellMedicine.Columns["InPrice"].DisplayIndex = 5;
            this.dgvSellMedicine.Columns["ConsumptionID"].DisplayIndex = 6;
            this.dgvSellMedicine.Columns["RetailDate"].DisplayIndex = 7;

            this.dgvSellMedicine.Columns["UnitCode"].Visible = false;

            this.dgvSellMedicine.Columns["BarCode"].Width = 100;
            this.dgvSellMedicine.Columns["Unit"].Width = 40;
            this.dgvSellMedicine.Columns["Discount"].Width = 40;
            this.dgvSellMedicine.Columns["Count"].Width = 60;
            this.dgvSellMedicine.Columns["OutPrice"].Width = 60;
            this.dgvSellMedicine.Columns["InPrice"].Width = 60;
            this.dgvSellMedicine.Columns["RetailDate"].Width = 75;
            this.dgvSellMedicine.Columns["InStorageDate"].Width = 75;
            this.dgvSellMedicine.Columns["Worker"].Width = 60;

            // BarCode and InStorageDate are hidden because the form already shows both above the
            // grid.
            this.dgvSellMedicine.Columns["BarCode"].Visible = false;
            this.dgvSellMedicine.Columns["InStorageDate"].Visible = false;
        }

        /// <summary>
        /// Only the first row is used. An empty table leaves every field at its designer value and
        /// the counts blank. A missing column name in a non-empty row throws.
        /// </summary>
        private void ShowData(DataTable tblBatch)
        {
            if (tblBatch.Rows.Count > 0)
            {
                DataRow rowBatch = tblBatch.Rows[0];
                cboMdcType.Text = rowBatch["Type"].ToString();
                txtName.Text = rowBatch["Name"].ToString();
                cboProductionFactory.Text = rowBatch["ProductionFactory"].ToString();
                txtLicenseTitle.Text = rowBatch["LicenseTitle"].ToString();
                cboSupplyFactory.Text = rowBatch["SupplyFactory"].ToString();
                // The same unit text fills the unit box and the six small labels beside the count
                // boxes.
                string unit;
                this.cboUnit.Text = unit = rowBatch["Unit"].ToString();
                this.lblUnit1.Text = unit = unit;
                this.lblUnit2.Text = unit = unit;
                this.lblUnit3.Text = unit = unit;
                this.lblUnit4.Text = unit = unit;
                this.lblUnit5.Text = unit = unit;
                this.lblUnit6.Text = unit = unit;
                txtStandards.Text = rowBatch["Standards"].ToString();
                nebPrice.Text = rowBatch["InPrice"].ToString();
                txtBatchNumber.Text = rowBatch["BatchNumber"].ToString();
                // A DBNull date gives an empty string here. Skipping it avoids a Parse failure and
                // leaves the date box at its blank placeholder.
                if (rowBatch["EffectiveDate"].ToString() != "")
                    dtpEffectiveDate.Value = DateTime.Parse(rowBatch["EffectiveDate"].ToString()).ToString(DATE_FORMAT);
                if (rowBatch["ProductionDate"].ToString() != "")
                    dtpProductionDate.Value = DateTime.Parse(rowBatch["ProductionDate"].ToString()).ToString(DATE_FORMAT);
                txtInWork.Text = rowBatch["Worker"].ToString();

                nebCurCount.Text = rowBatch["CurCount"].ToString();
                nebSellCount.Text = rowBatch["SellCount"].ToString();
                nebCount.Text = rowBatch["Count"].ToString();
                enbScrapsCount.Text = rowBatch["ScrapsCount"].ToString();
                nebOutStorage.Text = rowBatch["OutCount"].ToString();
                nebCheckStorage.Text = rowBatch["CheckCount"].ToString();
            }
        }

        /// <summary>
        /// Runs the column layout again after the form appears, when the grid is already bound, so
        /// the order, widths and hidden columns set before binding are applied once more.
        /// </summary>
        private void TrackBatch_Shown(object sender, EventArgs e)
        {
            GridSellMdcColumnOrder();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnTrackScraps_Click(object sender, EventArgs e)
        {
            try
            {
                // Appending "*" makes the nested dialog look up the split-package batch and take
                // the split layout. Its date is this form's in-storage date string in DATE_FORMAT.
                TrackBatch dlg = new TrackBatch(txtBarCode.Text + "*", dtpInStorageDate.Value, this.mdcRoomPerm);
                dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception from building the nested dialog, such as a failed date parse or
                // data query, is shown in a message box and this form stays open.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
