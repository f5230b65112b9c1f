/*
 * Final wizard page that reports a successful install and logs that fact when initialized. It
 * offers a Close button and an optional launch button, and both close the parent form; the launch
 * button first starts LaunchTarget.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Privobex.ProGet.Setup.Panels
{
#pragma warning disable
    public
#pragma warning restore
    sealed class InstallComplete : SetupPanel
    {
        private IContainer components;
        private Label lblInstallMessage;
        private Button btnClose;
        private Button btnLaunch;
        private Label lblMessage;
        private string productName = string.Empty;

        public InstallComplete()
        {
            this.InitializeComponent();

            // Cancel is switched off for this page, although the base default is true.
            this.AllowCancel = false;
        }

        [DefaultValue("")]
        public string InstalledProductName
        {
            get { return this.productName; }
            set
            {
                this.productName = value;
                // The label follows the name; for example, "ProGet" gives "ProGet has been
                // successfully installed."
                this.lblInstallMessage.Text = string.Format("{0} has been successfully installed.", this.productName);
            }
        }
        [DefaultValue("")]
        public string LaunchTarget { get; set; }
        [DefaultValue(false)]
        public bool AllowLaunch
        {
            // Launching is offered exactly when the launch button is visible, and the designer
            // hides it by default.
            get { return this.btnLaunch.Visible; }
            set { this.btnLaunch.Visible = value;  }
        }
        [DefaultValue("")]
        public string Message
        {
            get { return this.lblMessage.Text; }
            set { this.lblMessage.Text = value; }
        }

        public override void Initialize(InstallSettings settings)
        {
            InternalLog.LogInformation("Installation successful.");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }
        private void btnLaunch_Click(object sender, EventArgs e)
        {
            // Shell execute lets LaunchTarget be a document or URL opened by its associated
            // program, not only an executable.
            var psi = new ProcessStartInfo(this.LaunchTarget) { UseShellExecute = true };
            Process.Start(psi);
            this.ParentForm.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInstallMessage = new Label();
            this.btnClose = new Button();
            this.btnLaunch = new Button();
            this.lblMessage = new Label();
            this.SuspendLayout();

            this.lblInstallMessage.AutoSize = true;
            this.lblInstallMessage.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblInstallMessage.Location = new Point(3, 22);
            this.lblInstallMessage.Name = "lblInstallMessage";
            this.lblInstallMessage.Size = new Size(155, 14);
            this.lblInstallMessage.TabIndex = 0;
            this.lblInstallMessage.Text = "Product has been installed.";

            this.btnClose.Anchor = AnchorStyles.Top;
            this.btnClose.Location = new Point(71, 133);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(126, 41);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.btnLaunch.Anchor = AnchorStyles.Top;
            this.btnLaunch.Location = new Point(71, 86);
            this.btnLaunch.Name = "btnLaunch";
            this.btnLaunch.Size = new Size(126, 41);
            this.btnLaunch.TabIndex = 1;
            this.btnLaunch.Text = "Launch ProGet";
            this.btnLaunch.UseVisualStyleBackColor = true;
            this.btnLaunch.Visible = false;
            this.btnLaunch.Click += new EventHandler(this.btnLaunch_Click);

            this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMessage.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblMessage.Location = new Point(3, 46);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(263, 37);
            this.lblMessage.TabIndex = 3;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnLaunch);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblInstallMessage);
            this.Name = "InstallComplete";
            this.Size = new Size(269, 211);
            this.Title = "Installation Complete";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
