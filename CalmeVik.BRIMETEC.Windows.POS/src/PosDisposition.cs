using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Windows.POS.Print;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 收银设置：打印机、钱箱、客显、声音、输入法
    /// </summary>
    public class PosDisposition : Form
    {
        private Properties.Settings config = Properties.Settings.Default;
        private ComboBox cboPrinter = new ComboBox();
        private CheckBox chkPayedPrint = new CheckBox();
        private CheckBox chkCashBox = new CheckBox();
        private ComboBox cboCashBoxType = new ComboBox();
        private TextBox txtCashBoxPort = new TextBox();
        private CheckBox chkPoleDisplayer = new CheckBox();
        private TextBox txtPoleDisplayerPort = new TextBox();
        private CheckBox chkPaySound = new CheckBox();
        private ComboBox cboInputLanguage = new ComboBox();
        private TextBox txtPayWayShortCut = new TextBox();

        /// <param name="tabName">打开设置时所在的售药页</param>
        public PosDisposition(string tabName)
        {
            Text = "收银设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(380, 330);
            int top = 10;
            AddRow("小票打印机：", cboPrinter, ref top);
            AddRow("", chkPayedPrint, ref top);
            AddRow("", chkCashBox, ref top);
            AddRow("钱箱类型：", cboCashBoxType, ref top);
            AddRow("钱箱端口：", txtCashBoxPort, ref top);
            AddRow("", chkPoleDisplayer, ref top);
            AddRow("客显串口：", txtPoleDisplayerPort, ref top);
            AddRow("", chkPaySound, ref top);
            AddRow("输入法：", cboInputLanguage, ref top);
            AddRow("指定结帐：", txtPayWayShortCut, ref top);
            chkPayedPrint.Text = "付款后打印小票";
            chkCashBox.Text = "付款后打开钱箱";
            chkPoleDisplayer.Text = "使用客显";
            chkPaySound.Text = "语音报价";
            cboPrinter.Items.Add("");
            foreach (string printer in PrinterSettings.InstalledPrinters) cboPrinter.Items.Add(printer);
            cboCashBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCashBoxType.Items.AddRange(new object[] { "本机钱箱", "网口钱箱" });
            cboInputLanguage.Items.Add("");
            foreach (InputLanguage language in InputLanguage.InstalledInputLanguages) cboInputLanguage.Items.Add(language.LayoutName);

            cboPrinter.Text = config.PrinterName;
            chkPayedPrint.Checked = config.PayedPrint;
            chkCashBox.Checked = !config.CashBoxEnable;
            cboCashBoxType.SelectedIndex = config.CashBoxType;
            txtCashBoxPort.Text = config.CashBoxPort;
            chkPoleDisplayer.Checked = !config.PoleDisplayer;
            txtPoleDisplayerPort.Text = config.PoleDisplayerPort;
            chkPaySound.Checked = config.PaySound;
            cboInputLanguage.Text = config.InputLanguage;
            txtPayWayShortCut.Text = config.PayWayShortCut;

            Button btnTest = new Button();
            btnTest.Text = "测试打印";
            btnTest.SetBounds(100, top + 5, 80, 28);
            btnTest.Click += delegate
            {
                try { new POSPrinter(cboPrinter.Text).TestPrint("测试打印\n" + DateTime.Now); }
                catch (Exception ex) { MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
            };
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.SetBounds(190, top + 5, 80, 28);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(280, top + 5, 80, 28);
            Controls.AddRange(new Control[] { btnTest, btnOK, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(380, top + 45);
        }

        private void AddRow(string caption, Control control, ref int top)
        {
            if (caption.Length > 0)
            {
                Label label = new Label();
                label.Text = caption;
                label.SetBounds(10, top + 3, 90, 20);
                Controls.Add(label);
            }
            control.SetBounds(100, top, 260, 24);
            Controls.Add(control);
            top += 28;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            config.PrinterName = cboPrinter.Text;
            config.PayedPrint = chkPayedPrint.Checked;
            config.CashBoxEnable = !chkCashBox.Checked;
            config.CashBoxType = cboCashBoxType.SelectedIndex;
            config.CashBoxPort = txtCashBoxPort.Text;
            config.PoleDisplayer = !chkPoleDisplayer.Checked;
            config.PoleDisplayerPort = txtPoleDisplayerPort.Text;
            config.PaySound = chkPaySound.Checked;
            config.InputLanguage = cboInputLanguage.Text;
            config.PayWayShortCut = txtPayWayShortCut.Text;
            config.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
