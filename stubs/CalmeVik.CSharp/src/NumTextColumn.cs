// Stands in for NumTextColumn of the maker's control library CalmeVik.CSharp.Ctrl (not available):
// a text column for long digit strings (card and identity-card numbers) that DataGridExtend exports as text.
using System.Windows.Forms;

namespace CalmeVik.CSharp.Ctrl
{
    public class NumTextColumn : DataGridViewTextBoxColumn
    {
    }
}
