/*
 * Drives the SetupForm wizard: moving between pages, a full install and uninstall, reusing an
 * earlier install's folder and port, failure pages for a package that cannot be found and for a
 * busy Windows Installer, launching from the completion page, and refusing an unknown service
 * account. Assertions follow the clicks directly, so each Next finishes its work, including the
 * install, before it returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Privobex.ProGet.Setup;
using Privobex.ProGet.Setup.Panels;
using Xunit;

namespace Setup.Tests
{
    public class WizardTests
    {
        public WizardTests()
        {
            Machine.Seed();
        }

        [Fact]
        public void FirstPageMovesToServiceAccount()
        {
            using (var form = new SetupForm(Machine.MsiPath))
            {
                form.Show();
                Assert.NotNull(Machine.Find<FolderPicker>(form, "fpTarget"));
                Assert.False(Machine.Find<Button>(form, "btnBack").Enabled);

                // Leaving the folder page removes fpTarget from the control tree, so Find returns
                // null for it.
                Machine.Next(form);

                Assert.Null(Machine.Find<FolderPicker>(form, "fpTarget"));
                Assert.NotNull(Machine.Find<Control>(form, "AdvancedUser"));
                Assert.True(Machine.Find<Button>(form, "btnBack").Enabled);
            }
        }

        [Fact]
        public void InstallsWithLocalSystemThenUninstalls()
        {
            var target = Path.Combine(Machine.Dir, "ProGet");
            using (var form = new SetupForm(Machine.MsiPath))
            {
                form.Show();
                Machine.Find<FolderPicker>(form, "fpTarget").Text = target;
                // The three clicks pass the folder page, then the account page with its default
                // LocalSystem account, and then run the install.
                Machine.Next(form);
                Machine.Next(form);
                Machine.Next(form);

                Assert.NotNull(Machine.Find<Control>(form, "InstallComplete"));
                // After a successful install Cancel is disabled, unlike on the failure page.
                Assert.False(Machine.Find<Button>(form, "btnCancel").Enabled);
                Assert.True(Machine.Find<Button>(form, "btnLaunch").Visible);
            }

            Assert.Equal(new Version(4, 8, 6), Installation.GetInstalledVersion(SetupForm.UpgradeCode));
            Assert.Equal(target, Installation.GetProperty(SetupForm.UpgradeCode, "InstallLocation"));
            Assert.Equal("LocalSystem", Installation.GetProperty(SetupForm.UpgradeCode, "SERVICEUSER"));
            Assert.Contains("Installation completed successfully", File.ReadAllText(SetupForm.MsiLogFile));
            Assert.Equal("ProGet", IIS.Current.GetConflictingSite(81));

            // Uninstall must remove both the installed product and the IIS site on port 81.
            Assert.True(SetupForm.Uninstall());
            Assert.Null(Installation.GetInstalledVersion(SetupForm.UpgradeCode));
            Assert.Null(IIS.Current.GetConflictingSite(81));
        }

        [Fact]
        public void SecondRunKeepsEarlierFolderAndPort()
        {
            var target = Path.Combine(Machine.Dir, "Earlier");
            // Installs without the wizard, then writes a web.config whose Port is 8624. WEBPORT
            // coming out as 8624 shows the wizard carried that port over from the earlier
            // install's Web\web.config.
            Assert.True(Installation.Install(Machine.MsiPath, new InstallSettings { TargetPath = target }));
            Directory.CreateDirectory(Path.Combine(target, "Web"));
            File.WriteAllText(Path.Combine(target, "Web", "web.config"), "<configuration><appSettings><add key=\"Port\" value=\"8624\"/></appSettings></configuration>");

            using (var form = new SetupForm(Machine.MsiPath))
            {
                form.Show();
                Assert.Equal(target, Machine.Find<FolderPicker>(form, "fpTarget").Text);
                Machine.Next(form);
                Machine.Next(form);
                Machine.Next(form);
            }

            Assert.Equal("8624", Installation.GetProperty(SetupForm.UpgradeCode, "WEBPORT"));
            // Uninstalls so that later tests find no product already installed.
            Assert.True(SetupForm.Uninstall());
        }

        [Fact]
        public void FailedInstallEndsOnInstallFailed()
        {
            // The path points to a package that does not exist. Windows Installer error 1619 means
            // the package could not be opened.
            using (var form = new SetupForm(Path.Combine(Machine.Dir, "missing.msi")))
            {
                form.Show();
                Machine.Next(form);
                Machine.Next(form);
                Machine.Next(form);

                var failed = Machine.Find<Control>(form, "InstallFailed");
                Assert.NotNull(failed);
                Assert.Equal("Windows Installer could not install ProGet. See its log: " + SetupForm.MsiLogFile, Machine.Find<Label>(failed, "lblMessage").Text);
                Assert.True(Machine.Find<Button>(form, "btnCancel").Enabled);
            }

            Assert.Contains("Error 1619", File.ReadAllText(SetupForm.MsiLogFile));
        }

        [Fact]
        public void InstallWaitsForARunningWindowsInstaller()
        {
            // Windows Installer holds the "_MSIExecute" mutex while an install runs. Owning it
            // here makes the wizard see a busy installer, and it is released in finally so later
            // tests can install.
            var running = new Mutex(true, "_MSIExecute");
            try
            {
                using (var form = new SetupForm(Machine.MsiPath))
                {
                    form.Show();
                    Machine.Next(form);
                    Machine.Next(form);
                    Machine.Next(form);

                    var failed = Machine.Find<Control>(form, "InstallFailed");
                    Assert.StartsWith("Another installation is in progress.", Machine.Find<Label>(failed, "lblMessage").Text);
                }
            }
            finally
            {
                running.ReleaseMutex();
                running.Close();
            }
        }

        [Fact]
        public void CompletePageLaunchesItsTarget()
        {
            var marker = Path.Combine(Machine.Dir, "launched");
            var script = Path.Combine(Machine.Dir, "launch.sh");
            // The script only touches a marker file. chmod makes it executable so it can be
            // started directly on a Unix-like host.
            File.WriteAllText(script, "#!/bin/sh\ntouch '" + marker + "'\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            using (var form = new Form())
            {
                form.Controls.Add(new InstallComplete { AllowLaunch = true, LaunchTarget = script });
                form.Show();
                Machine.Find<Button>(form, "btnLaunch").PerformClick();
                // Clicking launch hides the hosting form.
                Assert.False(form.Visible);
            }

            // The launch runs in another process, so this polls up to 50 times, 100 ms apart,
            // about 5 seconds, for the marker.
            for (int i = 0; i < 50 && !File.Exists(marker); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(marker));
        }

        [Fact]
        public void AccountPageRefusesUnknownAccount()
        {
            using (var form = new SetupForm(Machine.MsiPath))
            {
                form.Show();
                Machine.Next(form);
                Machine.Find<RadioButton>(form, "rbOther").Checked = true;
                // Eight hex digits from a new GUID give a user name that should not exist.
                Machine.Find<TextBox>(form, "tbUser").Text = "nosuch" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Machine.Next(form);

                // The wizard stays on the account page.
                Assert.NotNull(Machine.Find<Control>(form, "AdvancedUser"));
                var invalid = Machine.Find<Label>(form, "lblInvalid");
                Assert.True(invalid.Visible);
                // Win32 error 1326 is the logon failure for an unknown user name or a bad
                // password, and the label shows the system message for it.
                Assert.Equal(new Win32Exception(1326).Message, invalid.Text);
            }
        }
    }
}
