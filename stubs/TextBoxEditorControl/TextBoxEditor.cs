// Stand-in for the maker's TextBoxEditorControl library: the text box the screens use for prices.
// A plain TextBox.
using System.Windows.Forms;

namespace TextBoxEditorControl
{
    public class TextBoxEditor : TextBox
    {
    }
}
