/*
 * Gives the setup tests one shared environment. A static constructor sets up a temp folder,
 * environment variables, a config file and registry keys once per process. Helpers find controls
 * by name and press a wizard's Next button. Parallel test runs are disabled because every test
 * shares this state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Setup.Tests
{
    /// <summary>
    /// Seeds the stand-ins once per run, before the installer's code first looks: a fresh stand-in
    /// folder (Windows Installer records, applicationHost.config) and Mono's file registry with
    /// IIS 7 and ASP.NET installed.
    /// </summary>
    internal static class Machine
    {
        /// <summary>
        /// A static field initializer runs before the static constructor body, so Dir is set when
        /// the constructor creates it.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "setup-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs once per AppDomain, on first use of any member, and it must run before installer
        /// code reads these variables or keys.
        /// </summary>
        static Machine()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("STANDIN_DIR", Dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            File.WriteAllText(Path.Combine(Dir, "applicationHost.config"), "<configuration />");
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\InetStp"))
                key.SetValue("MajorVersion", 7);
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\InetStp\Components"))
                key.SetValue("ASPNET", 1);
        }

        /// <summary>
        /// The body is empty because calling it triggers the static constructor.
        /// </summary>
        public static void Seed()
        {
        }

        public static string MsiPath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProGet.msi"); } }

        /// <summary>
        /// Searches all nested controls. SingleOrDefault returns null when nothing has the name,
        /// which the tests' Assert.Null checks depend on, and throws if two controls share it.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).SingleOrDefault();
        }

        /// <summary>
        /// Clicks btnNext.
        /// </summary>
        public static void Next(Form form)
        {
            Find<Button>(form, "btnNext").PerformClick();
        }
    }
}
