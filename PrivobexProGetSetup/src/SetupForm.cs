/*
 * The wizard's host form. It keeps one InstallSettings, shows one page at a time (install folder,
 * service account, ready to install, then InstallComplete or InstallFailed), calls Initialize when
 * it shows a page and OnNextClicked/Commit on Next, follows ForcePanelChange, and enables Next, Back
 * and Cancel from the page's IsValid, AllowPanelChange and AllowCancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Privobex.ProGet.Setup.Panels;

namespace Privobex.ProGet.Setup
{
    public sealed class SetupForm : Form
    {
        /// <summary>
        /// Stays the same across ProGet versions, so the lookups and the uninstall below find any
        /// installed version by it.
        /// </summary>
        public static readonly Guid UpgradeCode = new Guid("{6F1C0E52-8A3D-4B7E-9C21-5D4A7B3E9F10}");
        /// <summary>
        /// Install and Uninstall both log to this one path in the user's temp folder.
        /// </summary>
        public static readonly string MsiLogFile = Path.Combine(Path.GetTempPath(), "ProGetInstall.log");
        private const string SiteName = "ProGet";
        private const string AppPoolName = SiteName + "AppPool";

        /// <summary>
        /// The one settings object every page reads in Initialize and writes in Commit, so values
        /// entered on one page reach later ones.
        /// </summary>
        private readonly InstallSettings settings = new InstallSettings();
        private readonly string msiPath;
        private SetupPanel current;
        private InstallFolder folderPage;
        private AdvancedUser userPage;
        private InstallStep installPage;
        private InstallComplete completePage;

        private Panel pnlContent;
        private Button btnBack;
        private Button btnNext;
        private Button btnCancel;

        public SetupForm(string msiPath)
        {
            this.msiPath = msiPath;
            this.InitializeComponent();

            this.completePage = new InstallComplete { InstalledProductName = "ProGet" };
            // The lambdas defer the lookups: userPage and folderPage are still null when
            // installPage is built, and are read only when NextPanel or PreviousPanel is asked
            // for.
            this.installPage = new InstallStep(this.Install, () => this.completePage, () => this.userPage);
            this.userPage = new AdvancedUser(() => this.installPage, () => this.folderPage);
            this.folderPage = new InstallFolder(() => this.userPage);

            // An earlier install gives its folder, and its web.config its port.
            InternalLog.LogInformation("Setup started; 64-bit OS: " + Detection.Is64BitOS);
            var version = Installation.GetInstalledVersion(UpgradeCode);
            if (version != null)
            {
                // InstallLocation replaces the default path only when the property is found; a
                // null keeps the old value.
                this.settings.TargetPath = Installation.GetProperty(UpgradeCode, "InstallLocation") ?? this.settings.TargetPath;
                int port;
                // A missing or non-numeric Port leaves settings.Port as it was; "8624" would set
                // it, "" would not.
                if (int.TryParse(Detection.ReadConfigValue(Path.Combine(this.settings.TargetPath, "Web", "web.config"), "Port"), out port))
                    this.settings.Port = port;

                InternalLog.LogInformation("ProGet " + version + " is installed in " + this.settings.TargetPath);
            }

            // Shown last, so the first page's Initialize sees the values read above.
            this.ShowPanel(this.folderPage);
        }

        public static bool Uninstall()
        {
            // The site and pool are removed before Windows Installer takes out the product; the
            // finally turns logging off even if Uninstall throws.
            if (HasIis)
                DeleteWebSite();

            Installation.EnableLogging(MsiLogFile);
            try
            {
                return Installation.Uninstall(UpgradeCode, null);
            }
            finally
            {
                Installation.DisableLogging();
            }
        }

        /// <summary>
        /// Runs the install for InstallStep; returns null on success, otherwise the message
        /// InstallFailed shows.
        /// </summary>
        private string Install(InstallSettings settings)
        {
            // Checked first, so nothing is changed while another install is running.
            if (Detection.IsWindowsInstallerRunning)
                return "Another installation is in progress. Wait for it to finish, then run setup again.";

            try
            {
                var iis = HasIis;
                if (iis)
                {
                    // A site on the same port blocks the install unless it is this installer's own
                    // site, which is recreated below; e.g. "Default Web Site" bound to port 80
                    // with Port 80 returns the message.
                    var site = IIS.Current.GetConflictingSite(settings.Port);
                    if (site != null && site != SiteName)
                        return string.Format("Port {0} is already used by the web site \"{1}\".", settings.Port, site);
                }

                // Logging covers only the msi call; the finally turns it off whether Install
                // returns or throws, and an exception still reaches the catch below.
                Installation.EnableLogging(MsiLogFile);
                try
                {
                    if (!Installation.Install(this.msiPath, settings))
                        return "Windows Installer could not install ProGet. See its log: " + MsiLogFile;
                }
                finally
                {
                    Installation.DisableLogging();
                }

                if (iis)
                {
                    // Removes any site and pool left by an earlier install, so they are created
                    // afresh with the current account, path and port.
                    DeleteWebSite();
                    IIS.Current.CreateAppPool(AppPoolName, settings.UserAccount, settings.Password);
                    IIS.Current.CreateWebSite(SiteName, Path.Combine(settings.TargetPath, "Web"), AppPoolName, settings.Port, null);
                    IIS.Current.UpdateWebSiteConfiguration(SiteName);
                }

                this.completePage.AllowLaunch = iis;
                this.completePage.LaunchTarget = "http://localhost:" + settings.Port + "/";
                return null;
            }
            catch (Exception ex)
            {
                InternalLog.LogInformation("Installation failed: " + ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// The web site is set up only where ASP.NET 4 is registered with IIS.
        /// </summary>
        private static bool HasIis => Detection.IsASPNET4Registered;

        private static void DeleteWebSite()
        {
            IIS.Current.DeleteWebSite(SiteName);
            IIS.Current.DeleteAppPool(AppPoolName);
        }

        private void ShowPanel(SetupPanel panel)
        {
            // Unhooks the old page so its later events stop updating the form, then takes it off
            // screen; pages kept in fields can be shown again.
            if (this.current != null)
            {
                this.current.IsValidChanged -= this.Panel_StateChanged;
                this.current.AllowCancelChanged -= this.Panel_StateChanged;
                this.current.AllowPanelChangeChanged -= this.Panel_StateChanged;
                this.current.TitleChanged -= this.Panel_StateChanged;
                this.current.ForcePanelChange -= this.Panel_ForcePanelChange;
                this.pnlContent.Controls.Remove(this.current);
            }

            this.current = panel;
            panel.IsValidChanged += this.Panel_StateChanged;
            panel.AllowCancelChanged += this.Panel_StateChanged;
            panel.AllowPanelChangeChanged += this.Panel_StateChanged;
            panel.TitleChanged += this.Panel_StateChanged;
            panel.ForcePanelChange += this.Panel_ForcePanelChange;
            panel.Initialize(this.settings);
            panel.Dock = DockStyle.Fill;
            this.pnlContent.Controls.Add(panel);
            // Called once directly, since the new page may raise no change event and the buttons
            // would otherwise keep the old page's state.
            this.Panel_StateChanged(panel, EventArgs.Empty);
        }

        private void Panel_StateChanged(object sender, EventArgs e)
        {
            this.Text = "ProGet Setup - " + this.current.Title;
            this.btnNext.Text = this.current.NextText;
            // Next needs a valid page, changes allowed and a non-null NextPanel; Back ignores
            // IsValid, so an invalid page can still be left backwards.
            this.btnNext.Enabled = this.current.IsValid && this.current.AllowPanelChange && this.current.NextPanel != null;
            this.btnBack.Enabled = this.current.AllowPanelChange && this.current.PreviousPanel != null;
            this.btnCancel.Enabled = this.current.AllowCancel;
        }
        private void Panel_ForcePanelChange(object sender, PanelEventArgs e)
        {
            this.ShowPanel(e.Panel);
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            var panel = this.current;
            var args = new CancelEventArgs();
            panel.OnNextClicked(args);
            if (args.Cancel)
                return;

            // Commit comes before ShowPanel, so the next page's Initialize reads what was just
            // entered.
            panel.Commit(this.settings);
            this.ShowPanel(panel.NextPanel);
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back skips Commit, so settings keeps its earlier values and edits on this page are
            // not saved.
            this.ShowPanel(this.current.PreviousPanel);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Docking is laid out from the last added control back, so pnlButtons takes the bottom 40
        /// pixels before pnlContent, added first, fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContent = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            var pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            this.btnBack = new Button { Name = "btnBack", Text = "< Back", Location = new Point(219, 9), Size = new Size(75, 23) };
            this.btnNext = new Button { Name = "btnNext", Text = "Next >", Location = new Point(300, 9), Size = new Size(75, 23) };
            this.btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(387, 9), Size = new Size(75, 23) };
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            pnlButtons.Controls.Add(this.btnBack);
            pnlButtons.Controls.Add(this.btnNext);
            pnlButtons.Controls.Add(this.btnCancel);

            this.AcceptButton = this.btnNext;
            this.ClientSize = new Size(470, 330);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(new HorizontalLine());
            this.Controls.Add(pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
