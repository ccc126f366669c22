// Stands in for NumEditBox of the maker's control library CalmeVik.CSharp.Ctrl (not available):
// a text box that takes only a number and shows it with DecimalLength decimal places.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CalmeVik.CSharp.Ctrl
{
    public class NumEditBox : TextBox
    {
        int decimalLength = 0;
        bool isPositiveNumber = true;

        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalLength
        {
            get { return decimalLength; }
            set { decimalLength = value; base.Text = Format(base.Text, base.Text); }
        }

        /// <summary>
        /// 只能输入正数
        /// </summary>
        public bool IsPositiveNumber
        {
            get { return isPositiveNumber; }
            set { isPositiveNumber = value; }
        }

        /// <summary>
        /// 数值（空为0）
        /// </summary>
        public decimal Value
        {
            get
            {
                decimal value;
                return decimal.TryParse(base.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? value : 0m;
            }
        }

        /// <summary>
        /// An empty box reads as zero with DecimalLength places; a number is shown with DecimalLength places;
        /// anything else is refused.
        /// </summary>
        public override string Text
        {
            get { return base.Text.Trim().Length == 0 ? Format("0", "") : base.Text; }
            set { base.Text = Format(value, base.Text); }
        }

        string Format(string text, string old)
        {
            if (text == null || text.Trim().Length == 0) return "";
            decimal value;
            if (!decimal.TryParse(text.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value))
                return old;
            return Math.Round(value, decimalLength, MidpointRounding.AwayFromZero).ToString("F" + decimalLength, CultureInfo.CurrentCulture);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The text as it would be after the key replaced the selection.
            string rest = base.Text.Remove(SelectionStart, SelectionLength);
            string after = rest.Insert(SelectionStart, e.KeyChar.ToString());
            if (char.IsControl(e.KeyChar))
            {
            }
            else if (char.IsDigit(e.KeyChar))
            {
                int dot = after.IndexOf(sep);
                if (dot >= 0 && after.Length - dot - sep.Length > decimalLength) e.Handled = true;
            }
            else if (e.KeyChar.ToString() == sep)
            {
                if (decimalLength == 0 || rest.Contains(sep)) e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (isPositiveNumber || SelectionStart != 0 || rest.StartsWith("-")) e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }
            if (!e.Handled) base.OnKeyPress(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.Text = Format(base.Text, "");
            base.OnValidating(e);
        }
    }
}
