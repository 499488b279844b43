// Stand-in for the maker's WindowsControlLibrary1 library: a text box for numbers (phone, fax,
// service life) that takes digits only, like the CtrlLib stand-in's NumEdit.
namespace WindowsControlLibrary1
{
    public class ControlNumberEdit : CtrlLib.NumEdit
    {
    }
}
