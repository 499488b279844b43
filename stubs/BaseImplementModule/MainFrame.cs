// Stand-in for the host program's main window: a menu titled by the module's name listing its
// functions (with their shortcuts); it opens the module's start function once it is shown, and
// answers the screens' questions about the host (one fixed signed-in user, nothing else editing).
using System;
using System.Linq;
using System.Windows.Forms;
using BaseImplementModule.Commons.Functions;
using Communication.Function;

namespace BaseImplementModule.Commons.Module
{
    public class MainFrame : Form, IMainframe
    {
        private readonly AbstractModule module;

        public MainFrame(AbstractModule module)
        {
            this.module = module;
            module.Mainframe = this;
            Text = "ParamManager - " + module.ModuleName;
            Width = 800;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;

            var menu = new MenuStrip { Name = "menuStrip" };
            var moduleMenu = new ToolStripMenuItem(module.ModuleName) { Name = "menu_" + module.ModuleID };
            foreach (AbsFunction f in module.Functions)
            {
                var item = new ToolStripMenuItem(f.FunctionName) { Name = "menu_" + f.FunctionID, Tag = f, ToolTipText = f.Description };
                item.Click += (s, e) => f.start();
                // Shortcut values are Keys combinations; an invalid one is left off rather than thrown.
                var keys = (Keys)f.ShortCutKey;
                if (keys != Keys.None && ToolStripManager.IsValidShortcut(keys)) item.ShortcutKeys = keys;
                moduleMenu.DropDownItems.Add(item);
            }
            menu.Items.Add(moduleMenu);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            AbsFunction start = module.Functions.FirstOrDefault(f => f.FunctionID == module.StartFunctionID);
            // Queued so the main window paints before the start screen opens as a dialog over it.
            if (start != null) BeginInvoke(new MethodInvoker(start.start));
        }

        /// <summary>No other screen of the host is editing.</summary>
        public IFunction mainframeIsEdit()
        {
            return null;
        }

        public void endEditOnMainframe() { }

        public void StopChat() { }

        /// <summary>Sign-in stand-in: one fixed user.</summary>
        public global::Entities.UserEntity getUser()
        {
            return new global::Entities.UserEntity { Id = 1 };
        }
    }
}
