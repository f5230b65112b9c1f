/*
 * Wizard page that shows the failure message passed to its constructor in a label that stretches
 * with the page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Privobex.ProGet.Setup.Panels
{
#pragma warning disable
    public
#pragma warning restore
    class InstallFailed : SetupPanel
    {
        private IContainer components;
        private Label lblMessage;

        public InstallFailed()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, because the label exists only after
        /// InitializeComponent.
        /// </summary>
        public InstallFailed(string message)
            : this()
        {
            this.lblMessage.Text = message;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.SuspendLayout();

            this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMessage.Location = new Point(3, 18);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(314, 80);
            this.lblMessage.TabIndex = 0;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblMessage);
            this.Name = "InstallFailed";
            this.Size = new Size(320, 217);
            this.Title = "Installation Failed";
            this.ResumeLayout(false);
        }
    }
}
