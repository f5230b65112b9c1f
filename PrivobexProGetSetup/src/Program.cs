using System;
using System.IO;
using System.Windows.Forms;

namespace Privobex.ProGet.Setup
{
    internal static class Program
    {
        /// <summary>
        /// Shows the wizard, which installs ProGet.msi from the folder of this exe; "/uninstall"
        /// removes the installed product (and its IIS site and pool) without the wizard.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length > 0 && string.Equals(args[0], "/uninstall", StringComparison.OrdinalIgnoreCase))
            {
                Environment.ExitCode = SetupForm.Uninstall() ? 0 : 1;
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SetupForm(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProGet.msi")));
        }
    }
}
