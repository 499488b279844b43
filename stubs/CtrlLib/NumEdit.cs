// Stand-in for the maker's CtrlLib library: a text box that takes digits only (typing other
// characters is refused; control keys such as Backspace still work).
using System.Windows.Forms;

namespace CtrlLib
{
    public class NumEdit : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
