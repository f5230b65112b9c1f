/*
 * First wizard page: the folder ProGet is installed in, chosen with a FolderPicker. The page is
 * valid while the folder is not empty; Commit stores it as InstallSettings.TargetPath.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Privobex.ProGet.Setup.Panels
{
    public sealed class InstallFolder : SetupPanel
    {
        /// <summary>
        /// Called on each read of NextPanel, so the next page is whatever the delegate returns at
        /// that moment.
        /// </summary>
        private GetPanel getNext;
        private FolderPicker fpTarget;

        public InstallFolder(GetPanel getNextPanel)
        {
            this.getNext = getNextPanel;

            this.Size = new Size(394, 248);
            var label1 = new Label { AutoSize = true, Location = new Point(3, 0), Font = new Font("Tahoma", 12F), ForeColor = Color.Navy, Text = "Installation Folder" };
            var label2 = new Label { AutoSize = true, Location = new Point(14, 30), Text = "Choose the folder ProGet is installed in." };
            this.fpTarget = new FolderPicker { Name = "fpTarget", Location = new Point(17, 50), Height = 23, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            // Validity is recomputed on every text change and ignores surrounding spaces: "  "
            // trims to empty and gives false, which keeps Next disabled.
            this.fpTarget.TextChanged += (s, e) => this.IsValid = !string.IsNullOrEmpty(this.fpTarget.Text.Trim());

            this.Controls.Add(this.fpTarget);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Title = "Installation Folder";
        }

        public override SetupPanel NextPanel { get { return this.getNext(); } }

        public override void Initialize(InstallSettings settings)
        {
            // Shows the current TargetPath, which SetupForm may already have set from an earlier
            // install's location.
            this.fpTarget.Text = settings.TargetPath;
        }
        public override void Commit(InstallSettings settings)
        {
            // Trims the same way the validity check does, so the stored path never carries leading
            // or trailing spaces.
            settings.TargetPath = this.fpTarget.Text.Trim();
        }
    }
}
