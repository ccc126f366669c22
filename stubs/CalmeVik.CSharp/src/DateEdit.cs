// Stands in for DateEdit of the maker's control library CalmeVik.CSharp.Ctrl (not available):
// a masked date box whose Value is "yyyy-MM-dd" text, "    -  -" when empty.
using System.Windows.Forms;

namespace CalmeVik.CSharp.Ctrl
{
    public class DateEdit : UserControl
    {
        MaskedTextBox mtbDate;

        /// <summary>
        /// 相对位置设定
        /// </summary>
        Control enterFoucCtrl = null;
        Control upFoucCtrl = null;
        Control downFoucCtrl = null;
        Control rightFoucCtrl = null;
        Control leftFoucCtrl = null;

        public DateEdit()
        {
            mtbDate = new MaskedTextBox();
            mtbDate.Mask = "0000-00-00";
            mtbDate.PromptChar = ' ';
            mtbDate.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            mtbDate.Dock = DockStyle.Fill;
            mtbDate.KeyDown += new KeyEventHandler(mtbDate_KeyDown);
            Controls.Add(mtbDate);
        }

        /// <summary>
        /// 日期（yyyy-MM-dd），空为"    -  -"；设为""清空
        /// </summary>
        public string Value
        {
            get { return mtbDate.Text.TrimEnd(); }
            set { mtbDate.Text = value; }
        }

        /// <summary>
        /// 回车
        /// </summary>
        public Control FoucEnterContrl
        {
            get { return enterFoucCtrl; }
            set { enterFoucCtrl = value; }
        }

        public Control FoucUpContrl
        {
            get { return upFoucCtrl; }
            set { upFoucCtrl = value; }
        }

        public Control FoucDownContrl
        {
            get { return downFoucCtrl; }
            set { downFoucCtrl = value; }
        }

        public Control FoucRightContrl
        {
            get { return rightFoucCtrl; }
            set { rightFoucCtrl = value; }
        }

        public Control FoucLeftContrl
        {
            get { return leftFoucCtrl; }
            set { leftFoucCtrl = value; }
        }

        void mtbDate_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (enterFoucCtrl != null) enterFoucCtrl.Focus();
                    break;
                case Keys.Up:
                    if (upFoucCtrl != null) upFoucCtrl.Focus();
                    break;
                case Keys.Down:
                    if (downFoucCtrl != null) downFoucCtrl.Focus();
                    break;
                case Keys.Right:
                    if (rightFoucCtrl != null) rightFoucCtrl.Focus();
                    break;
                case Keys.Left:
                    if (leftFoucCtrl != null) leftFoucCtrl.Focus();
                    break;
            }
        }
    }
}
