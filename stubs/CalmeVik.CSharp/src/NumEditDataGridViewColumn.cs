// Stands in for NumEditDataGridViewColumn of the maker's control library CalmeVik.CSharp.Ctrl (not
// available): a grid column whose cells show numbers with DecimalLength places and are edited in a NumEditBox.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CalmeVik.CSharp.Ctrl
{
    public class NumEditDataGridViewColumn : DataGridViewColumn
    {
        int decimalLength = 0;

        public NumEditDataGridViewColumn() : base(new NumEditCell())
        {
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        public int DecimalLength
        {
            get { return decimalLength; }
            set { decimalLength = value; }
        }

        public override object Clone()
        {
            NumEditDataGridViewColumn column = (NumEditDataGridViewColumn)base.Clone();
            column.decimalLength = decimalLength;
            return column;
        }
    }

    public class NumEditCell : DataGridViewTextBoxCell
    {
        int DecimalLength
        {
            get { NumEditDataGridViewColumn column = OwningColumn as NumEditDataGridViewColumn; return column == null ? 0 : column.DecimalLength; }
        }

        public override Type EditType
        {
            get { return typeof(NumEditingControl); }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            decimal number;
            if (value != null && value != DBNull.Value
                && decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                return Math.Round(number, DecimalLength, MidpointRounding.AwayFromZero).ToString("F" + DecimalLength, CultureInfo.CurrentCulture);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // No base call: Mono's DataGridViewTextBoxCell would put its own text box in place of this editing control.
            NumEditingControl control = (NumEditingControl)DataGridView.EditingControl;
            control.DecimalLength = DecimalLength;
            control.Text = Convert.ToString(initialFormattedValue);
        }
    }

    /// <summary>
    /// The NumEditBox that edits a NumEditCell.
    /// </summary>
    class NumEditingControl : NumEditBox, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursors.IBeam; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll) SelectAll();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(e);
        }
    }
}
