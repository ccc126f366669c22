// Stands in for CalendarColumn of the maker's control library CalmeVik.CSharp.Ctrl (not available):
// a grid column of dates shown as yyyy-MM-dd and edited with a date picker.
using System;
using System.Windows.Forms;

namespace CalmeVik.CSharp.Ctrl
{
    public class CalendarColumn : DataGridViewColumn
    {
        public CalendarColumn() : base(new CalendarCell())
        {
        }
    }

    public class CalendarCell : DataGridViewTextBoxCell
    {
        public CalendarCell()
        {
            Style.Format = "yyyy-MM-dd";
        }

        public override Type EditType
        {
            get { return typeof(CalendarEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // No base call: Mono's DataGridViewTextBoxCell would put its own text box in place of this editing control.
            CalendarEditingControl control = (CalendarEditingControl)DataGridView.EditingControl;
            DateTime date;
            // Cells hold a DateTime or yyyy-MM-dd text.
            control.Value = DateTime.TryParse(Convert.ToString(Value), out date) ? date : DateTime.Now;
        }
    }

    /// <summary>
    /// The date picker that edits a CalendarCell.
    /// </summary>
    class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        public CalendarEditingControl()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd";
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursor; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object EditingControlFormattedValue
        {
            get { return Value.ToString("yyyy-MM-dd"); }
            set { DateTime date; if (DateTime.TryParse(Convert.ToString(value), out date)) Value = date; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs e)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(e);
        }
    }
}
