using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 退药：按消费单号（X 西药 / Z 中药）读出明细，录入退药数量后退回库存并冲减消费
    /// </summary>
    public class ReturnedMedicineFrm : Form
    {
        private ReturnedMedicineFCD returnedMedicineFCD = new ReturnedMedicineFCD();
        private TextBox txtConsumptionID = new TextBox();
        private TextBox txtReason = new TextBox();
        private DataGridView dgvReturn = new DataGridView();
        private Button btnReturn = new Button();

        public ReturnedMedicineFrm()
        {
            Text = "退药";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(760, 400);
            Label lblID = new Label();
            lblID.Text = "消费单号：";
            lblID.SetBounds(10, 13, 80, 20);
            txtConsumptionID.SetBounds(90, 10, 180, 24);
            Label lblReason = new Label();
            lblReason.Text = "退药原因：";
            lblReason.SetBounds(290, 13, 80, 20);
            txtReason.SetBounds(370, 10, 250, 24);
            btnReturn.Text = "退药";
            btnReturn.SetBounds(640, 8, 100, 28);
            dgvReturn.SetBounds(10, 45, 740, 345);
            dgvReturn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvReturn.AllowUserToAddRows = false;
            dgvReturn.AllowUserToDeleteRows = false;
            Controls.AddRange(new Control[] { lblID, txtConsumptionID, lblReason, txtReason, btnReturn, dgvReturn });
            txtConsumptionID.KeyDown += txtConsumptionID_KeyDown;
            dgvReturn.CellEndEdit += dgvReturn_CellEndEdit;
            btnReturn.Click += btnReturn_Click;
        }

        private bool IsMdc
        {
            get { return txtConsumptionID.Text.IndexOf('X') >= 0; }
        }

        private void txtConsumptionID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            try
            {
                Find(txtConsumptionID.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 读出消费单明细
        /// </summary>
        public void Find(string consumptionID)
        {
            txtConsumptionID.Text = consumptionID;
            DataTable dt = IsMdc ? returnedMedicineFCD.GetReturnMedicine(consumptionID) : returnedMedicineFCD.GetReturnMedicineChs(consumptionID);
            dt.Columns.Add("ReturnCount", typeof(int));
            dt.Columns.Add("Cost", typeof(float));
            dt.Columns.Add("Fraction", typeof(decimal));
            dgvReturn.DataSource = dt;
            foreach (DataGridViewColumn column in dgvReturn.Columns)
            {
                column.ReadOnly = column.Name != "ReturnCount";
            }
            dgvReturn.Columns["ReturnCount"].HeaderText = "退药数量";
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("未找到该消费单！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void dgvReturn_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow row = dgvReturn.Rows[e.RowIndex];
                if (row.Cells["ReturnCount"].Value != DBNull.Value && Convert.ToInt32(row.Cells["ReturnCount"].Value) > Convert.ToInt32(row.Cells["Count"].Value))
                {
                    MessageBox.Show("退药数量不能大于销售数量！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    row.Cells["ReturnCount"].Value = row.Cells["Count"].Value;
                }
                returnedMedicineFCD.ComputeRow(row);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            try
            {
                dgvReturn.EndEdit();
                if (Return() > 0)
                {
                    MessageBox.Show("退药完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Find(txtConsumptionID.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 退回录入了退药数量的各行：退药记录、库存、零售明细、消费单和支付记录
        /// </summary>
        /// <returns>退回的药品数量</returns>
        public int Return()
        {
            Consumption consumption = new Consumption();
            consumption.ID = txtConsumptionID.Text;
            int amount = 0;
            foreach (DataGridViewRow row in dgvReturn.Rows)
            {
                if (row.Cells["ReturnCount"].Value == DBNull.Value || row.Cells["ReturnCount"].Value == null) continue;
                int returnCount = Convert.ToInt32(row.Cells["ReturnCount"].Value);
                if (returnCount <= 0) continue;
                returnedMedicineFCD.ComputeRow(row);
                int leftCount = Convert.ToInt32(row.Cells["Count"].Value) - returnCount;
                DateTime inDate = Convert.ToDateTime(row.Cells["InStorageDate"].Value);
                returnedMedicineFCD.SaveReturnedMedicine(row, txtReason.Text);
                if (IsMdc)
                {
                    string barCode = row.Cells["BarCode"].Value.ToString();
                    returnedMedicineFCD.ReturnMdcRoom(barCode, returnCount, Convert.ToSingle(row.Cells["OutPrice"].Value), inDate);
                    returnedMedicineFCD.UpdateRetail(row.Cells["SNO"].Value.ToString(), barCode, consumption.ID, leftCount, inDate);
                }
                else
                {
                    string chsMdcID = row.Cells["ChsMdcID"].Value.ToString();
                    returnedMedicineFCD.ReturnMdcChsRoom(chsMdcID, returnCount);
                    returnedMedicineFCD.UpdateRetailChs(chsMdcID, consumption.ID, leftCount, inDate);
                }
                consumption.Cost += Convert.ToSingle(row.Cells["Cost"].Value);
                consumption.RealPay += Convert.ToSingle(row.Cells["SUM"].Value);
                amount += returnCount;
            }
            if (amount == 0) return 0;
            consumption.Amount = (short)amount;
            returnedMedicineFCD.ReturnConsumption(consumption);
            returnedMedicineFCD.ReturnPay(consumption.ID, consumption.RealPay);
            return amount;
        }
    }
}
