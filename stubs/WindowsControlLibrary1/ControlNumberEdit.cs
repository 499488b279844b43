// Stand-in for the maker's WindowsControlLibrary1 library: a text box for numbers (phone, fax,
// service life) that takes digits only (typing other characters is refused).
using System.Windows.Forms;

namespace WindowsControlLibrary1
{
    public class ControlNumberEdit : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
