// Stand-ins for the CG grid controls (outside code that cannot be had here):
// DetailCalendarView only declares fields of these types.
namespace CG.Controls.Grid.DropDown
{
    public class ExComboBox : System.Windows.Forms.ComboBox
    {
    }
}

namespace CG.Controls.Grid.Checkbox
{
    public class ExCheckBox : System.Windows.Forms.CheckBox
    {
    }
}
