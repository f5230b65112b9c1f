/*
 * Wizard page for choosing the account the service runs under: Local System, Network Service, or a
 * named account with a password. Initialize maps the account string in InstallSettings to a radio
 * button, and Commit maps the selection back. Pressing Next with the named-account option first
 * runs a rights check and then a service-type logon with the entered credentials. When a
 * Win32Exception is thrown, the page cancels navigation and shows the exception's text. The
 * neighbouring pages come from the two GetPanel delegates supplied at construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Privobex.ProGet.Setup.Panels
{
    public sealed class AdvancedUser : SetupPanel
    {
        private GetPanel getNext;
        private GetPanel getPrevious;

        private IContainer components;
        private RadioButton rbLocalSystem;
        private RadioButton rbNetworkService;
        private RadioButton rbOther;
        private TextBox tbUser;
        private Button btnBrowse;
        private TextBox tbPassword;
        private Label lblInvalid;

        public AdvancedUser()
        {
            InitializeComponent();
        }
        public AdvancedUser(GetPanel getNextPanel, GetPanel getPreviousPanel)
            : this()
        {
            this.getNext = getNextPanel;
            this.getPrevious = getPreviousPanel;
        }

        /// <summary>
        /// Each access invokes the delegate, so the neighbour is chosen at that moment; with the
        /// parameterless constructor both delegates are null.
        /// </summary>
        public override SetupPanel NextPanel { get { return this.getNext(); } }
        public override SetupPanel PreviousPanel { get { return this.getPrevious(); } }

        public override void Initialize(InstallSettings settings)
        {
            switch (settings.UserAccount)
            {
                case "LocalSystem":
                    this.rbLocalSystem.Checked = true;
                    break;
                case "NetworkService":
                    this.rbNetworkService.Checked = true;
                    break;
                // Any value other than the two built-in names selects the named-account option and
                // restores its user name and password.
                default:
                    this.rbOther.Checked = true;
                    this.tbUser.Text = settings.UserAccount;
                    this.tbPassword.Text = settings.Password ?? string.Empty;
                    break;
            }
        }
        public override void Commit(InstallSettings settings)
        {
            // The built-in accounts store a null password, so a password typed earlier is dropped.
            if (this.rbLocalSystem.Checked)
            {
                settings.UserAccount = "LocalSystem";
                settings.Password = null;
            }
            else if (this.rbNetworkService.Checked)
            {
                settings.UserAccount = "NetworkService";
                settings.Password = null;
            }
            else
            {
                settings.UserAccount = this.tbUser.Text;
                settings.Password = this.tbPassword.Text;
            }
        }
        protected internal override void OnNextClicked(CancelEventArgs e)
        {
            // Attached NextClicked handlers run first, and the credential check below runs even if
            // one of them already cancelled.
            base.OnNextClicked(e);

            if (this.rbOther.Checked)
            {
                // parsed[0] is passed on as the domain and parsed[1] as the user name.
                var parsed = AccountBrowser.ParseUser(this.tbUser.Text);

                try
                {
                    this.VerifyAccount(parsed[0], parsed[1], this.tbPassword.Text);
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    this.lblInvalid.Visible = true;
                    this.lblInvalid.Text = ex.Message;
                    e.Cancel = true;
                }
            }
        }

        private void VerifyAccount(string domain, string user, string password)
        {
            // The rights check receives the domain and user joined by a backslash exactly as
            // parsed, before the domain is rewritten below.
            Detection.VerifyUserRights(domain + "\\" + user);

            // An empty domain, or this machine's name compared without regard to case, becomes
            // ".", which LogonUser takes to mean the local account database.
            if (string.IsNullOrEmpty(domain) || string.Equals(domain, Environment.MachineName, StringComparison.CurrentCultureIgnoreCase))
                domain = ".";

            IntPtr token;
            // A successful service logon only proves the credentials, so the token is closed at
            // once. On failure, the parameterless Win32Exception picks up the last Win32 error
            // code, and its message is what the page shows.
            if (SafeNativeMethods.LogonUser(user, domain, password, SafeNativeMethods.LogonType.LOGON32_LOGON_SERVICE, SafeNativeMethods.LogonProvider.LOGON32_PROVIDER_DEFAULT, out token))
                SafeNativeMethods.CloseHandle(token);
            else
                throw new Win32Exception();
        }
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var user = AccountBrowser.ShowDialog(this.ParentForm, this.tbUser.Text);
            if (!string.IsNullOrEmpty(user))
                this.tbUser.Text = user;
        }
        private void rbOther_CheckedChanged(object sender, EventArgs e)
        {
            var other = this.rbOther.Checked;
            this.tbUser.Enabled = other;
            this.tbPassword.Enabled = other;
            this.btnBrowse.Enabled = other;

            // The page is valid unless the named-account option is on with an empty user name; an
            // empty password is still allowed.
            this.IsValid = !this.rbOther.Checked || !string.IsNullOrEmpty(this.tbUser.Text);
        }
        private void tbUser_TextChanged(object sender, EventArgs e)
        {
            this.IsValid = !this.rbOther.Checked || !string.IsNullOrEmpty(this.tbUser.Text);
            // Editing either box hides the previous error until Next is pressed again.
            this.lblInvalid.Visible = false;
        }
        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            this.lblInvalid.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rbLocalSystem = new RadioButton();
            this.rbNetworkService = new RadioButton();
            this.rbOther = new RadioButton();
            this.tbUser = new TextBox();
            this.btnBrowse = new Button();
            this.tbPassword = new TextBox();
            this.lblInvalid = new Label();
            var label2 = new Label();
            var label1 = new Label();
            var label3 = new Label();
            var label4 = new Label();
            this.SuspendLayout();

            label2.AutoSize = true;
            label2.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Navy;
            label2.Location = new Point(3, 0);
            label2.Name = "label2";
            label2.Size = new Size(189, 19);
            label2.TabIndex = 0;
            label2.Text = "ProGet User Account";

            label1.AutoSize = true;
            label1.Location = new Point(56, 110);
            label1.Name = "label1";
            label1.Size = new Size(56, 13);
            label1.TabIndex = 7;
            label1.Text = "Password:";

            label3.AutoSize = true;
            label3.Location = new Point(14, 20);
            label3.Name = "label3";
            label3.Size = new Size(368, 13);
            label3.TabIndex = 1;
            label3.Text = "Specify the credentials used by the ProGet service and application pool.";

            label4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label4.Location = new Point(4, 198);
            label4.Name = "label4";
            label4.Size = new Size(367, 50);
            label4.TabIndex = 10;
            label4.Text = "While not required, administrator-level privileges are strongly recommended as it will eliminate any difficulty or confusion with moving files and running different actions.";

            this.rbLocalSystem.AutoSize = true;
            this.rbLocalSystem.Checked = true;
            this.rbLocalSystem.Location = new Point(17, 36);
            this.rbLocalSystem.Name = "rbLocalSystem";
            this.rbLocalSystem.Size = new Size(88, 17);
            this.rbLocalSystem.TabIndex = 2;
            this.rbLocalSystem.TabStop = true;
            this.rbLocalSystem.Text = "Local System";
            this.rbLocalSystem.UseVisualStyleBackColor = true;

            this.rbNetworkService.AutoSize = true;
            this.rbNetworkService.Location = new Point(17, 59);
            this.rbNetworkService.Name = "rbNetworkService";
            this.rbNetworkService.Size = new Size(104, 17);
            this.rbNetworkService.TabIndex = 3;
            this.rbNetworkService.Text = "Network Service";
            this.rbNetworkService.UseVisualStyleBackColor = true;

            this.rbOther.AutoSize = true;
            this.rbOther.Location = new Point(17, 82);
            this.rbOther.Name = "rbOther";
            this.rbOther.Size = new Size(97, 17);
            this.rbOther.TabIndex = 4;
            this.rbOther.Text = "Other Account:";
            this.rbOther.UseVisualStyleBackColor = true;
            this.rbOther.CheckedChanged += new EventHandler(this.rbOther_CheckedChanged);

            this.tbUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbUser.Enabled = false;
            this.tbUser.Location = new Point(110, 81);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new Size(190, 20);
            this.tbUser.TabIndex = 5;
            this.tbUser.TextChanged += new EventHandler(this.tbUser_TextChanged);

            this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowse.Enabled = false;
            this.btnBrowse.Location = new Point(306, 79);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);

            this.tbPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbPassword.Enabled = false;
            this.tbPassword.Location = new Point(110, 107);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new Size(190, 20);
            this.tbPassword.TabIndex = 8;
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.TextChanged += new EventHandler(this.tbPassword_TextChanged);

            this.lblInvalid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInvalid.ForeColor = Color.Red;
            this.lblInvalid.Location = new Point(107, 130);
            this.lblInvalid.Name = "lblInvalid";
            this.lblInvalid.Size = new Size(275, 40);
            this.lblInvalid.TabIndex = 9;
            this.lblInvalid.Text = "Invalid user name/password.";
            this.lblInvalid.Visible = false;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblInvalid);
            this.Controls.Add(label4);
            this.Controls.Add(label3);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(label1);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tbUser);
            this.Controls.Add(this.rbOther);
            this.Controls.Add(this.rbNetworkService);
            this.Controls.Add(this.rbLocalSystem);
            this.Controls.Add(label2);
            this.Name = "AdvancedUser";
            this.Size = new Size(394, 248);
            this.Title = "User Accounts";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
