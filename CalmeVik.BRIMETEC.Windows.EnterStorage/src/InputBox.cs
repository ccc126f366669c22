using System;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    /// <summary>
    /// 输入框：输入单号，选择按入库单号或发票单号查找
    /// </summary>
    public partial class InputBox : Form
    {
        public InputBox(string title, string prompt, string value)
        {
            InitializeComponent();
            this.Text = title;
            this.lblPrompt.Text = prompt;
            this.txtValue.Text = value;
        }

        /// <summary>
        /// 输入的单号
        /// </summary>
        public string Value
        {
            get { return this.txtValue.Text.Trim(); }
        }

        /// <summary>
        /// 按入库单号查找（否则按发票单号）
        /// </summary>
        public bool IsInStorageID
        {
            get { return this.rdoInStorageID.Checked; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.Value != "")
                this.DialogResult = DialogResult.OK;
        }
    }
}
