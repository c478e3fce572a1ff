using System;
using System.Windows.Forms;
using BLSoft;

namespace Chameleon_Branding_Player
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Both rendering settings must be applied before any window exists;
            // SetCompatibleTextRenderingDefault throws once one has been created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SingleApplication.Run(new FormMain());
        }
    }
}
