using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 现金收款：应收、实收、找零，可选收银折扣
    /// </summary>
    public class PayCash : Form
    {
        private decimal amount;
        private TextBox txtRealPay = new TextBox();
        private NumericUpDown nudDiscount = new NumericUpDown();
        private Label lblPay = new Label();
        private Label lblGivesmall = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        /// <summary>
        /// 收银折扣（100 为不打折）
        /// </summary>
        public decimal Discount
        {
            get { return nudDiscount.Value; }
        }

        /// <summary>
        /// 实收
        /// </summary>
        public decimal RealPay
        {
            get { decimal d; return decimal.TryParse(txtRealPay.Text, out d) ? d : 0; }
        }

        /// <summary>
        /// 找零
        /// </summary>
        public decimal Givesmall
        {
            get { return RealPay - Pay; }
        }

        private decimal Pay
        {
            get { return Math.Round(amount * nudDiscount.Value / 100, 2); }
        }

        /// <param name="amount">应收金额</param>
        /// <param name="canDiscount">是否允许收银折扣</param>
        public PayCash(string amount, bool canDiscount)
        {
            this.amount = decimal.Parse(amount);
            Text = "现金收款";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 170);
            Font = new Font("宋体", 12f);
            AddRow("应收：", lblPay, 10);
            AddRow("折扣(%)：", nudDiscount, 45);
            AddRow("实收：", txtRealPay, 80);
            AddRow("找零：", lblGivesmall, 115);
            nudDiscount.Maximum = 100;
            nudDiscount.Value = 100;
            nudDiscount.Enabled = canDiscount;
            txtRealPay.Text = Pay.ToString("0.00");
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(200, 10, 85, 30);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(200, 45, 85, 30);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            nudDiscount.ValueChanged += delegate { txtRealPay.Text = Pay.ToString("0.00"); ShowPay(); };
            txtRealPay.TextChanged += delegate { ShowPay(); };
            FormClosing += PayCash_FormClosing;
            ShowPay();
        }

        private void AddRow(string caption, Control control, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, top + 3, 85, 24);
            control.SetBounds(95, top, 95, 24);
            Controls.Add(label);
            Controls.Add(control);
        }

        private void ShowPay()
        {
            lblPay.Text = Pay.ToString("0.00");
            lblGivesmall.Text = Givesmall.ToString("0.00");
        }

        private void PayCash_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && Givesmall < 0)
            {
                MessageBox.Show("实收金额不足！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 语音报价：按字符依次播放 wav 目录下的声音文件（0-9、点、元）
        /// </summary>
        public void PaySound(string amount)
        {
            foreach (char c in amount)
            {
                string name = c == '.' ? "dot" : c.ToString();
                Sound.Play(Application.StartupPath + "\\wav\\" + name + ".wav", PlaySoundFlags.SND_FILENAME);
            }
            Sound.Play(Application.StartupPath + "\\wav\\yuan.wav", PlaySoundFlags.SND_FILENAME);
        }
    }
}
