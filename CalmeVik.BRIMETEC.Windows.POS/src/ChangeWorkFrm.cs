using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.POS.Print;
using CalmeVik.BRIMETEC.Windows.POS.PrintBase;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 交接班：显示本班各支付方式收款，确定后打印交接单
    /// </summary>
    public class ChangeWorkFrm : Form
    {
        private WorkTicket workTicket = new WorkTicket();
        private CheckBox chkPrint = new CheckBox();

        public ChangeWorkFrm(Dictionary<string, decimal> userPay)
        {
            Text = "交接班";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            workTicket.Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            workTicket.WorkOver = UserLogin.UserName;
            ListView lvwPay = new ListView();
            lvwPay.View = View.Details;
            lvwPay.Columns.Add("支付方式", 150);
            lvwPay.Columns.Add("收款", 120);
            foreach (KeyValuePair<string, decimal> pay in userPay)
            {
                workTicket.EndPay.Add(pay.Key, pay.Value);
                workTicket.Sum += pay.Value;
                lvwPay.Items.Add(pay.Key).SubItems.Add(pay.Value.ToString("0.00"));
            }
            lvwPay.Items.Add("合计").SubItems.Add(workTicket.Sum.ToString("0.00"));
            lvwPay.SetBounds(10, 10, 290, 180);
            chkPrint.Text = "打印交接单";
            chkPrint.Checked = true;
            chkPrint.SetBounds(10, 200, 120, 24);
            Button btnOK = new Button();
            btnOK.Text = "交班";
            btnOK.SetBounds(130, 198, 80, 28);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(220, 198, 80, 28);
            Controls.AddRange(new Control[] { lvwPay, chkPrint, btnOK, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(310, 236);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkPrint.Checked)
                {
                    new POSPrinter(Properties.Settings.Default.PrinterName).Print(workTicket);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "打印交接单", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
