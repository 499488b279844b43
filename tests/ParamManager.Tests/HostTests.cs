/*
 * Starts the whole module in a MainFrame message loop and checks its menu from an Application.Idle
 * handler, because Application.Run blocks until the main window closes. The handler waits until a
 * ProfessionManagerForm is open, then reads the first menu's item texts and shortcut keys and
 * closes that form. On a later idle call, once the form is disposed, the handler unhooks itself
 * and closes the main window so that Run returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseImplementModule.Commons.Module;
using ParamManager.Functions.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class HostTests : ScreenTest
    {
        [Fact]
        public void StartingTheModuleListsItsFunctionsAndOpensProfessions()
        {
            var main = new MainFrame(new ParamManagerModule());
            Form professions = null;
            string[] menu = null;
            Keys[] shortcuts = null;
            EventHandler idle = null;
            // idle is declared as null first so that the lambda can remove itself from
            // Application.Idle.
            idle = (sender, e) =>
            {
                if (professions == null)
                {
                    professions = Application.OpenForms.OfType<ProfessionManagerForm>().FirstOrDefault();
                    if (professions == null) return;
                    var items = ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripMenuItem>();
                    menu = items.Select(i => i.Text).ToArray();
                    // Keys.None is dropped so that items without a shortcut do not count as
                    // duplicates.
                    shortcuts = items.Select(i => i.ShortcutKeys).Where(k => k != Keys.None).ToArray();
                    professions.Close();
                }
                else if (professions.IsDisposed)
                {
                    Application.Idle -= idle;
                    main.Close();
                }
            };
            Application.Idle += idle;
            Application.Run(main);
            Assert.NotNull(professions);
            Assert.Contains("Nghề nghiệp", menu);
            Assert.Contains("Tham số hệ thống", menu);
            Assert.Contains("Ghế khám", menu);
            Assert.Equal(Module.Functions.Count, menu.Length);
            // Each shortcut opens one function only.
            Assert.Equal(shortcuts.Length, shortcuts.Distinct().Count());
        }
    }
}
