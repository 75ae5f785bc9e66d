using System;
using System.Windows.Forms;

namespace TellaLia
{
    static class Program
    {
        /// <summary>
        /// The main entry point of the application: runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
