// Test base: opens a screen the way a user does, through the module's menu function on the host
// stand-in, and drives it from inside the screen's modal loop. Message boxes are answered with
// Answer and their texts collected in Messages. Each test starts from an empty data store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BaseImplementModule.Commons.Module;
using ISevicesLib;
using ISevicesLib.Factories;
using SupportLibrary.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ParamManager.Tests
{
    public abstract class ScreenTest : IDisposable
    {
        protected static readonly ParamManagerModule Module = new ParamManagerModule();
        protected static readonly MainFrame Main = new MainFrame(Module);
        protected readonly List<string> Messages = new List<string>();
        protected DialogResult Answer = DialogResult.Yes;

        protected ScreenTest()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            MemoryStore.Clear();
            Module.IsReadOnly = false;
            ExMessageBox.TestAnswer = text => { Messages.Add(text); return Answer; };
        }

        public void Dispose()
        {
            ExMessageBox.TestAnswer = null;
        }

        protected static IParamServices Params
        {
            get { return AbstractServiceFactory.getServiceFactory().CreateParamServices(); }
        }

        /// <summary>Starts the menu function with this FunctionID and drives the screen it opens.</summary>
        protected static void Open<T>(string functionId, Action<T> drive) where T : Form
        {
            Drive(() => Module.Functions.Single(f => f.FunctionID == functionId).start(), drive);
        }

        /// <summary>Runs start, which opens a modal screen of type T, and drives that screen from its loop.</summary>
        protected static void Drive<T>(Action start, Action<T> drive) where T : Form
        {
            Exception error = null;
            List<T> before = Application.OpenForms.OfType<T>().ToList();
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => !before.Contains(f));
                if (form == null) return;
                Application.Idle -= idle;
                try { drive(form); }
                catch (Exception ex) { error = ex; }
                if (!form.IsDisposed && form.Visible) form.Close();
            };
            Application.Idle += idle;
            try { start(); }
            finally { Application.Idle -= idle; }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        protected static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static void Click(Control form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        protected static void Type(Control form, string box, string text)
        {
            Get<Control>(form, box).Text = text;
        }

        /// <summary>The text of one column of every row of a list view, in the order shown.</summary>
        protected static string[] Column(Control form, string list, int column)
        {
            return Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>Selects the row that shows this text in one of its columns, as a click would.</summary>
        protected static void Pick(Control form, string list, string text)
        {
            ListView view = Get<ListView>(form, list);
            ListViewItem row = view.Items.Cast<ListViewItem>().First(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == text));
            view.SelectedItems.Clear();
            row.Selected = true;
            row.Focused = true;
        }

        /// <summary>Each row of a list view as its cells' texts joined by spaces.</summary>
        protected static string[] Rows(Control form, string list)
        {
            return Get<ListView>(form, list).Items.Cast<ListViewItem>()
                .Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)).Trim()).ToArray();
        }

        /// <summary>Raises a protected On... event method of a control, as the user's mouse or keyboard would.</summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>Presses a key in a control, as the keyboard would: its KeyDown handlers run.</summary>
        protected static void Press(Control form, string name, Keys key)
        {
            Raise(Get<Control>(form, name), "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>Clicks the button and tells whether that closed the screen.</summary>
        protected static bool ClickCloses(Form form, string button)
        {
            bool closed = false;
            form.FormClosing += (s, e) => closed = !e.Cancel;
            Click(form, button);
            return closed;
        }
    }
}
