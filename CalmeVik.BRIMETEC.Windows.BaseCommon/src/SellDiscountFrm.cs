using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    /// <summary>
    /// 药品折扣：0 当前行，1 全部西药，2 全部中药
    /// </summary>
    public class SellDiscountFrm : Form
    {
        private bool isMdc;
        private NumericUpDown nudDiscount = new NumericUpDown();
        private RadioButton rdbRow = new RadioButton();
        private RadioButton rdbAll = new RadioButton();

        /// <param name="isMdc">true 西药，false 中药</param>
        /// <param name="discount">当前折扣（%）</param>
        public SellDiscountFrm(bool isMdc, int discount)
        {
            this.isMdc = isMdc;
            Text = isMdc ? "西药折扣" : "中药折扣";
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
            rdbRow.Text = "当前药品";
            rdbRow.Checked = true;
            rdbRow.SetBounds(10, 45, 110, 24);
            rdbAll.Text = isMdc ? "全部西药" : "全部中药";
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

        public bool IsMdc
        {
            get { return isMdc; }
        }

        public int DiscountType
        {
            get { return rdbRow.Checked ? 0 : (isMdc ? 1 : 2); }
        }

        public int DiscountValue
        {
            get { return (int)nudDiscount.Value; }
        }
    }
}
