/*
 * A grid column whose cell template is a CheckedComboBoxCell, so rows added to it get that cell
 * type.
 */
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls
{
    public class DataGridViewCheckedComboBoxColumn : DataGridViewColumn
    {
        public DataGridViewCheckedComboBoxColumn()
        {
            CellTemplate = new CheckedComboBoxCell();
        }
    }
}
