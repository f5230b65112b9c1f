/*
 * What the wizard's pages collect, shared by the host form with every page (Initialize reads it,
 * Commit writes it), and turned into the Windows Installer command line by GetMsiParameters.
 */
using System;
using System.IO;
using System.Text;

namespace Privobex.ProGet.Setup
{
    public delegate Panels.SetupPanel GetPanel();

    public sealed class InstallSettings
    {
        public InstallSettings()
        {
            // Mono on Linux has no Program Files folder (an empty path); there programs go in /opt.
            var programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            this.TargetPath = Path.Combine(programFiles.Length == 0 ? "/opt" : programFiles, "ProGet");
            this.UserAccount = "LocalSystem";
            this.Port = 81;
        }

        public string TargetPath { get; set; }
        public string UserAccount { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }

        public string GetMsiParameters()
        {
            var buffer = new StringBuilder();
            AppendParameter(buffer, "TARGETDIR", this.TargetPath);
            AppendParameter(buffer, "SERVICEUSER", this.UserAccount);
            AppendParameter(buffer, "SERVICEPASSWORD", this.Password);
            AppendParameter(buffer, "WEBPORT", this.Port.ToString());
            return buffer.ToString();
        }

        private static void AppendParameter(StringBuilder buffer, string name, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;

            if (buffer.Length > 0)
                buffer.Append(' ');

            // Windows Installer reads a doubled quote inside a quoted value as one quote.
            buffer.Append(name).Append("=\"").Append(value.Replace("\"", "\"\"")).Append('"');
        }
    }

    internal static class InternalLog
    {
        /// <summary>
        /// The setup's own log, beside the Windows Installer log in the temp folder.
        /// </summary>
        public static readonly string LogFile = Path.Combine(Path.GetTempPath(), "ProGetSetup.log");

        public static void LogInformation(string message)
        {
            File.AppendAllText(LogFile, DateTime.Now.ToString("s") + " " + message + Environment.NewLine);
        }
    }
}
