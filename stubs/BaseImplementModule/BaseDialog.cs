// Stand-in for the host program's BaseImplementModule library: the base of every screen. The host
// (AbstractModule.Show) fills in Module, Monitor and IsReadOnly, then calls connectHandler() and
// LoadData() before showing the screen as a dialog.
using System.Windows.Forms;
using BaseImplementModule.Commons.Module;

namespace BaseImplementModule.Commons.Forms
{
    public class BaseDialog : Form
    {
        /// <summary>The menu function (MD_04_xx) this screen belongs to.</summary>
        public string FunctionID { get; set; }

        /// <summary>Set by the host from the user's rights: the screen must not allow changes.</summary>
        public bool IsReadOnly { get; set; }

        public AbstractModule Module { get; set; }

        /// <summary>The change monitor whose events tell the screen what the data services changed.</summary>
        public global::Monitors.ClientMonitor Monitor { get; set; }

        /// <summary>True once the screen reported unsaved or saved changes through SetDirty.</summary>
        public bool IsDirty { get; private set; }

        /// <summary>Subscribes the screen to the monitor's events; called once before LoadData.</summary>
        public virtual void connectHandler() { }

        /// <summary>Fills the screen from the data services.</summary>
        public virtual void LoadData() { }

        public void SetDirty(bool dirty)
        {
            IsDirty = dirty;
        }

        /// <summary>Shows the wait cursor while the screen loads in the background.</summary>
        public void setLoadingState(bool loading)
        {
            UseWaitCursor = loading;
        }
    }
}
