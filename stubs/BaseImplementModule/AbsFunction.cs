// Stand-in for the host program's BaseImplementModule library: a menu function of a module. The
// module creates one of each and gives it its Module; the main window lists them in its menu.
using System.Windows.Forms;
using BaseImplementModule.Commons.Module;

namespace BaseImplementModule.Commons.Functions
{
    public abstract class AbsFunction : global::Communication.Function.IFunction
    {
        public abstract string Description { get; }
        public abstract string FunctionID { get; }
        public abstract string FunctionName { get; }

        /// <summary>Opens the function's screen, normally through Module.Show(typeof(...)).</summary>
        public abstract void start();

        public virtual Shortcut ShortCutKey
        {
            get { return Shortcut.None; }
        }

        public AbstractModule Module { get; set; }
    }
}
