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
        /// 退回录入了退药数量的各行：退药记录、库存、零售明细、消费单、支付记录、单据费用和诊疗卡
        /// </summary>
        /// <returns>退回的药品数量</returns>
        public int Return()
        {
            Consumption consumption = new Consumption();
            consumption.ID = txtConsumptionID.Text;
            int amount = 0;
            // 整行退完的西药行数（西药消费单的 Amount 是行数，中药的是剂数）、留下的金额、退回的积分
            short lines = 0;
            bool allReturned = true;
            double left = 0;
            float fraction = 0;
            foreach (DataGridViewRow row in dgvReturn.Rows)
            {
                int returnCount = 0;
                if (row.Cells["ReturnCount"].Value != DBNull.Value && row.Cells["ReturnCount"].Value != null)
                    returnCount = Math.Max(Convert.ToInt32(row.Cells["ReturnCount"].Value), 0);
                int leftCount = Convert.ToInt32(row.Cells["Count"].Value) - returnCount;
                left += Convert.ToDouble(row.Cells["OutPrice"].Value) * leftCount * Convert.ToDouble(row.Cells["Discount"].Value) / 100;
                allReturned &= leftCount == 0;
                if (returnCount <= 0) continue;
                returnedMedicineFCD.ComputeRow(row);
                DateTime inDate = Convert.ToDateTime(row.Cells["InStorageDate"].Value);
                returnedMedicineFCD.SaveReturnedMedicine(row, txtReason.Text);
                if (IsMdc)
                {
                    string barCode = row.Cells["BarCode"].Value.ToString();
                    returnedMedicineFCD.ReturnMdcRoom(barCode, returnCount, Convert.ToSingle(row.Cells["OutPrice"].Value), inDate);
                    returnedMedicineFCD.UpdateRetail(row.Cells["SNO"].Value.ToString(), barCode, consumption.ID, leftCount, inDate);
                    if (leftCount == 0) lines++;
                }
                else
                {
                    string chsMdcID = row.Cells["ChsMdcID"].Value.ToString();
                    returnedMedicineFCD.ReturnMdcChsRoom(chsMdcID, returnCount);
                    returnedMedicineFCD.UpdateRetailChs(chsMdcID, consumption.ID, leftCount, inDate);
                }
                consumption.Cost += Convert.ToSingle(row.Cells["Cost"].Value);
                consumption.RealPay += Convert.ToSingle(row.Cells["SUM"].Value);
                if (row.Cells["Fraction"].Value != DBNull.Value) fraction += Convert.ToSingle(row.Cells["Fraction"].Value);
                amount += returnCount;
            }
            if (amount == 0) return 0;
            // 中药的剂数在整单退完时才清零
            if (allReturned)
            {
                returnedMedicineFCD.ReturnConsumptionAll(consumption.ID);
            }
            else
            {
                consumption.Amount = lines;
                returnedMedicineFCD.ReturnConsumption(consumption);
            }
            float stays = (float)Math.Round(left, 2);
            returnedMedicineFCD.ReturnPay(consumption.ID, stays);
            ReturnFees(consumption.ID, stays, fraction);
            return amount;
        }

        /// <summary>
        /// 冲减该消费单所在单据的药品划价和收费（交班、单据作废读它们），诊疗卡单据退回积分和金额
        /// </summary>
        /// <param name="consumptionID">消费单号</param>
        /// <param name="stays">该消费单留下的金额</param>
        /// <param name="fraction">退回的积分</param>
        private void ReturnFees(string consumptionID, float stays, float fraction)
        {
            string feesID = returnedMedicineFCD.GetRetailFeesID(consumptionID);
            if (feesID == "") return;
            foreach (DataRow fees in returnedMedicineFCD.GetRetailFees(feesID).Rows)
            {
                if (fees["ItemID"].ToString() != consumptionID) continue;
                float pay = Convert.ToSingle(fees["Price"]) - stays;
                returnedMedicineFCD.ReturnRetailFees(consumptionID, pay);
                returnedMedicineFCD.ReturnItemFees(feesID, pay);
                MemberConsumption mc = returnedMedicineFCD.GetMemberConsumption(feesID);
                if (mc.Consumption <= 0) continue;
                returnedMedicineFCD.ReturnMemberConsumption(feesID, fraction, pay);
                DataRow card = returnedMedicineFCD.GetMemberCardByIdentity(mc.IdentityCard).Rows[0];
                float cash = Convert.ToSingle(card["Cash"]);
                float cardFraction = Convert.ToSingle(card["Fraction"]) - fraction;
                if (MessageBox.Show(string.Format("是否将所退金额[{0}元]返回到卡内保存？", pay.ToString("0.00")), "提示",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // 退现金：卡内余额不变，只扣除积分
                    returnedMedicineFCD.UpdateMemberCard(card["ID"].ToString(), mc.IdentityCard, cash, cardFraction);
                }
                else
                {
                    returnedMedicineFCD.UpdateMemberCard(card["ID"].ToString(), mc.IdentityCard, cash + pay, cardFraction);
                    MemberFillCash mfc = new MemberFillCash { CardID = card["ID"].ToString(), Cash = pay, Date = DateTime.Now.Date, IdentityCard = mc.IdentityCard, Surplus = cash, Worker = "R" + UserLogin.UserID };
                    returnedMedicineFCD.MemberCardFillCash(mfc);
                }
            }
        }
    }
}
