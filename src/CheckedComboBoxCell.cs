/*
 * A combo-box grid cell subclass that adds nothing to its base class.
 */
using System.Windows.Forms;

namespace Dorlario.HoningHMI.Controls
{
    public class CheckedComboBoxCell : DataGridViewComboBoxCell
    {
        public CheckedComboBoxCell()
        {
        }
    }
}
