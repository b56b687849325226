using System;
using System.Windows.Forms;
using RegistryCode;

namespace norviTia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Started at every login; Exit removes the same name again.
            AddToStartup.AddApplicationToStartup("soltaBex Accessibility", Application.ExecutablePath);
            Application.Run(new frmSplash());
        }
    }
}
