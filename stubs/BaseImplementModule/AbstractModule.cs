// Stand-in for the host program's BaseImplementModule library: a module of the host. It finds its
// own menu functions in the concrete module's assembly and shows their screens as dialogs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using BaseImplementModule.Commons.Functions;
using Communication.Function;

namespace BaseImplementModule.Commons.Module
{
    public abstract class AbstractModule
    {
        private List<AbsFunction> functions;

        public abstract string StartFunctionID { get; }
        public abstract string ModuleID { get; }
        public abstract string ModuleName { get; }
        public abstract string Description { get; }
        public abstract string FileHelp { get; }
        public abstract bool IsParamModule { get; }
        public abstract Shortcut ShortCutKey { get; }

        /// <summary>Set by the host from the user's rights; handed to every screen the module shows.</summary>
        public bool IsReadOnly { get; set; }

        /// <summary>The host's main window (set by MainFrame's constructor).</summary>
        public IMainframe Mainframe { get; set; }

        /// <summary>Every non-abstract AbsFunction subclass of the module's assembly (internal ones
        /// too), created once, with this module as their Module, in FunctionID order.</summary>
        public IList<AbsFunction> Functions
        {
            get
            {
                if (functions == null)
                {
                    Type[] types;
                    try { types = GetType().Assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                    functions = types
                        .Where(t => typeof(AbsFunction).IsAssignableFrom(t) && !t.IsAbstract)
                        .Select(t => (AbsFunction)Activator.CreateInstance(t, true))
                        .OrderBy(f => f.FunctionID, StringComparer.Ordinal)
                        .ToList();
                    foreach (AbsFunction f in functions) f.Module = this;
                }
                return functions;
            }
        }

        /// <summary>Creates the screen, gives it the module, the monitor and IsReadOnly, calls
        /// connectHandler() then LoadData(), shows it modally over the main window and disposes it
        /// when it closes.</summary>
        public void Show(Type formType)
        {
            BaseDialog created;
            try { created = (BaseDialog)Activator.CreateInstance(formType); }
            catch (TargetInvocationException ex)
            {
                // The screen's constructor failed: report its own exception, not the reflection wrapper.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            using (var dialog = created)
            {
                dialog.Module = this;
                dialog.Monitor = global::Monitors.ClientMonitor.Instance;
                dialog.IsReadOnly = IsReadOnly;
                dialog.connectHandler();
                dialog.LoadData();
                var owner = Mainframe as IWin32Window;
                if (owner != null) dialog.ShowDialog(owner);
                else dialog.ShowDialog();
            }
        }
    }
}
