// The start: does the host program's part and no more. It loads the settings module into the
// host stand-in's main window, which lists the module's functions and opens its start function.
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BaseImplementModule.Commons.Module;
using ParamManager;

namespace ParamManagerExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The screens read and write numbers the Vietnamese way (1.234.567).
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("vi-VN");
            Application.EnableVisualStyles();
            Application.Run(new MainFrame(new ParamManagerModule()));
        }
    }
}
