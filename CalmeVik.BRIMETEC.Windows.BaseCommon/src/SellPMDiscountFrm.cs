using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    /// <summary>
    /// 收费项目折扣：0 当前项目，2 全部项目
    /// </summary>
    public class SellPMDiscountFrm : Form
    {
        private NumericUpDown nudDiscount = new NumericUpDown();
        private RadioButton rdbRow = new RadioButton();
        private RadioButton rdbAll = new RadioButton();

        /// <param name="discount">当前折扣（%）</param>
        public SellPMDiscountFrm(int discount)
        {
            Text = "收费项目折扣";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(260, 140);
            Label label = new Label();
            label.Text = "折扣(%)：";
            label.SetBounds(10, 13, 80, 20);
            nudDiscount.SetBounds(90, 10, 80, 24);
            nudDiscount.Maximum = 100;
            nudDiscount.Value = discount > 0 && discount <= 100 ? discount : 100;
            rdbRow.Text = "当前项目";
            rdbRow.Checked = true;
            rdbRow.SetBounds(10, 45, 110, 24);
            rdbAll.Text = "全部项目";
            rdbAll.SetBounds(130, 45, 110, 24);
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(80, 95, 80, 28);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(170, 95, 80, 28);
            Controls.AddRange(new Control[] { label, nudDiscount, rdbRow, rdbAll, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public int DiscountType
        {
            get { return rdbRow.Checked ? 0 : 2; }
        }

        public int DiscountValue
        {
            get { return (int)nudDiscount.Value; }
        }
    }
}
