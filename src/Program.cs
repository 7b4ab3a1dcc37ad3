using System;
using System.Windows.Forms;

namespace MELREMEX.Obras.BluePrint
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any control is created, so this call precedes
            // the form's construction.
            Application.EnableVisualStyles();
            // This must run before the first window is created, otherwise it throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // Run returns when FrmPrincipal closes, which ends the application.
            Application.Run(new FrmPrincipal());
        }
    }
}
