/*
 * Wizard page before the install: it sums up the choices, and its Next ("Install") runs the install
 * delegate. On success the host moves on to NextPanel (InstallComplete); on failure the page stays
 * and asks the host, through ForcePanelChange, to show InstallFailed with the delegate's message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Privobex.ProGet.Setup.Panels
{
    public sealed class InstallStep : SetupPanel
    {
        /// <summary>
        /// Returns null on success and an error message otherwise; SetupForm passes its Install
        /// method.
        /// </summary>
        private Func<InstallSettings, string> install;
        private GetPanel getNext;
        private GetPanel getPrevious;
        /// <summary>
        /// Saved by Initialize because OnNextClicked receives no settings; SetupForm calls
        /// Initialize whenever it shows the page, so a click on Next finds it set.
        /// </summary>
        private InstallSettings settings;
        private Label lblSummary;

        public InstallStep(Func<InstallSettings, string> install, GetPanel getNextPanel, GetPanel getPreviousPanel)
        {
            this.install = install;
            this.getNext = getNextPanel;
            this.getPrevious = getPreviousPanel;

            this.Size = new Size(394, 248);
            var label1 = new Label { AutoSize = true, Location = new Point(3, 0), Font = new Font("Tahoma", 12F), ForeColor = Color.Navy, Text = "Ready to Install" };
            this.lblSummary = new Label { Location = new Point(14, 30), Size = new Size(370, 120), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };

            this.Controls.Add(this.lblSummary);
            this.Controls.Add(label1);
            this.Title = "Ready to Install";
        }

        public override SetupPanel NextPanel { get { return this.getNext(); } }
        public override SetupPanel PreviousPanel { get { return this.getPrevious(); } }
        public override string NextText { get { return "Install"; } }

        public override void Initialize(InstallSettings settings)
        {
            this.settings = settings;
            this.lblSummary.Text = string.Format("ProGet will be installed in {0}.\r\nIts service will run as {1}.\r\n\r\nClick Install to begin.", settings.TargetPath, settings.UserAccount);
        }
        protected internal override void OnNextClicked(CancelEventArgs e)
        {
            // If the base handler sets Cancel, the install is skipped.
            base.OnNextClicked(e);
            if (e.Cancel)
                return;

            // Blocks page changes and Cancel for the rest of this page's life; neither is restored
            // here, since either outcome replaces the page.
            this.AllowPanelChange = false;
            this.AllowCancel = false;
            this.lblSummary.Text = "Installing ProGet...";
            // The install runs on the UI thread and blocks painting, so Refresh draws the new text
            // before the call.
            this.Refresh();

            var error = this.install(this.settings);
            if (error != null)
            {
                // Cancel stops SetupForm from committing and moving to NextPanel after this
                // returns; without it the forced InstallFailed page would be replaced at once by
                // InstallComplete.
                e.Cancel = true;
                this.OnForcePanelChange(new PanelEventArgs(new InstallFailed(error)));
            }
        }
    }
}
