/*
 * Lets the user pick a local or domain account from a modal list and returns it as
 * "DOMAIN\account". The static ShowDialog fills in the domain box and starts loading users on one
 * background worker. OnLoad starts a second worker that fills the domain box with the machine name
 * and, if the machine is joined, its domain. GetPrincipals loads the users off the UI thread, and
 * bgwUsers_RunWorkerCompleted fills the list and reselects the starting account. initialUser
 * carries that account name from RefreshUserList to the completion handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace Privobex.ProGet.Setup
{
    public class AccountBrowser : Form
    {
        /// <summary>
        /// Account name to reselect once the list loads. RefreshUserList sets it, and refreshes
        /// started by the user pass null, so only the first load ShowDialog starts can reselect
        /// anything.
        /// </summary>
        string initialUser;

        /// <summary>
        /// Domain the list was last loaded for; ShowDialog joins it with the chosen account.
        /// </summary>
        string loadedDomain;

        private IContainer components;
        private ListView lvUsers;
        private Button btnOK;
        private Button btnCancel;
        private Button btnRefresh;
        private BackgroundWorker bgwDomains;
        private ComboBox cbDomain;
        private BackgroundWorker bgwUsers;
        private Label lblUserStatus;

        public AccountBrowser()
        {
            this.InitializeComponent();
        }

        // static method to simulate a static dialog function, like OpenFileDialog has
        public static string ShowDialog(IWin32Window owner, string selectedUser)
        {
            // Parsing "CORP\svc" gives domain "CORP" and user "svc". With no domain, the box shows
            // the machine name and the loader gets a null domain, which GetPrincipals also treats
            // as local. On OK, the result joins the domain the list was last loaded for, with
            // the chosen SAM name, so picking "svc" on machine WEB1 returns "WEB1\svc". Cancel
            // returns null.
            using (var dlg = new AccountBrowser())
            {
                var selectedUserParsed = ParseUser(selectedUser);

                dlg.cbDomain.Text = string.IsNullOrEmpty(selectedUserParsed[0]) ? Environment.MachineName : selectedUserParsed[0];
                dlg.RefreshUserList(selectedUserParsed[0], selectedUserParsed[1]);

                if (dlg.ShowDialog(owner) == DialogResult.OK)
                {
                    var selectedPrincipal = ((UserInfo)dlg.lvUsers.SelectedItems[0].Tag);

                    string domain = dlg.loadedDomain;
                    if (string.IsNullOrEmpty(domain))
                        domain = Environment.MachineName;

                    return domain + @"\" + selectedPrincipal.SamAccountName;
                }
                else
                {
                    return null;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Domain discovery starts only when the form loads, so the domain box fills while the
            // user load begun in ShowDialog may still be running.
            bgwDomains.RunWorkerAsync();
        }

        /// <summary>
        /// Clears the list, shows a status message and disables OK, Refresh and the domain box
        /// until bgwUsers finishes. Keeping Refresh and the box disabled stops the user from
        /// starting the busy worker a second time; bgwUsers_RunWorkerCompleted enables them again.
        /// </summary>
        private void RefreshUserList(string domain, string user)
        {
            this.initialUser = user;
            this.loadedDomain = domain;

            this.lvUsers.Items.Clear();
            this.lvUsers.Enabled = false;
            this.lblUserStatus.Text = "Retrieving list of users...";
            this.lblUserStatus.Visible = true;

            this.btnOK.Enabled = false;
            this.btnRefresh.Enabled = false;
            this.cbDomain.Enabled = false;
            this.bgwUsers.RunWorkerAsync(domain);
        }

        /// <summary>
        /// An empty name, "." or the machine name in any case lists local accounts through WMI's
        /// Win32_UserAccount for this machine. Any other name is resolved as an Active Directory
        /// domain and searched for every user object, reading its display name and SAM account
        /// name. Failures propagate to bgwUsers_DoWork.
        /// </summary>
        private static List<UserInfo> GetPrincipals(string domain)
        {
            var principals = new List<UserInfo>();

            if (string.IsNullOrEmpty(domain) || domain == "." || string.Equals(Environment.MachineName, domain, StringComparison.InvariantCultureIgnoreCase))
            {
                using (var searcher = new ManagementObjectSearcher("select * from Win32_UserAccount where Domain='" + Environment.MachineName + "'"))
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject mgmt in results)
                    {
                        using (mgmt)
                        {
                            var username = mgmt["Name"] as string;
                            var fullName = mgmt["FullName"] as string;

                            principals.Add(new UserInfo(fullName, username));
                        }
                    }
                }
            }
            else
            {
                using (var de = System.DirectoryServices.ActiveDirectory.Domain.GetDomain(new DirectoryContext(DirectoryContextType.Domain, domain)).GetDirectoryEntry())
                using (var searcher = new DirectorySearcher(de))
                {
                    searcher.Filter = "(ObjectCategory=user)";
                    searcher.PageSize = 1000;
                    searcher.PropertiesToLoad.Add("name");
                    searcher.PropertiesToLoad.Add("samaccountname");

                    using (var results = searcher.FindAll())
                    {
                        foreach (SearchResult result in results)
                        {
                            if (result.Properties["samaccountname"].Count == 0)
                                continue;

                            principals.Add(new UserInfo(result.Properties["name"][0].ToString(), result.Properties["samaccountname"][0].ToString()));
                        }
                    }
                }
            }

            return principals;
        }

        /// <summary>
        /// Splits an account into [domain, user], with either element null when absent. "CORP\svc"
        /// gives ["CORP","svc"], "svc@CORP" gives ["CORP","svc"], and "svc" gives [null,"svc"].
        /// Trailing separators are ignored only while searching, so "CORP\" finds no backslash and
        /// no '@' and comes back as [null,"CORP\"].
        /// </summary>
        public static string[] ParseUser(string user)
        {
            var userParsed = new string[2];

            if (string.IsNullOrEmpty(user))
                return userParsed;

            user = user.Trim();
            if (string.IsNullOrEmpty(user))
                return userParsed;

            int i;
            if ((i = user.TrimEnd('\\').IndexOf('\\')) >= 0)
            {
                userParsed[0] = user.Substring(0, i);
                userParsed[1] = user.Substring(i + 1);
            }
            else if ((i = user.TrimEnd('@').IndexOf('@')) >= 0)
            {
                userParsed[0] = user.Substring(i + 1);
                userParsed[1] = user.Substring(0, i);
            }
            else
            {
                userParsed[1] = user;
            }

            return userParsed;
        }

        /// <summary>
        /// OK is enabled exactly when an item is selected, which ShowDialog relies on when it reads
        /// SelectedItems[0].
        /// </summary>
        private void lvUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvUsers.SelectedItems.Count > 0)
                this.btnOK.Enabled = true;
            else
                this.btnOK.Enabled = false;
        }

        /// <summary>
        /// Activating an item closes the dialog with OK, the same as pressing the OK button.
        /// </summary>
        private void lvUsers_ItemActivate(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Passes null, so a manual refresh does not reselect an account.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshUserList(this.cbDomain.Text, null);
        }

        /// <summary>
        /// Runs on a worker thread. The machine name is always listed first, and the computer's
        /// domain is added only when its name differs from the machine name.
        /// </summary>
        private void bgwDomains_DoWork(object sender, DoWorkEventArgs e)
        {
            var domains = new List<string>(2);
            domains.Add(Environment.MachineName);

            try
            {
                System.DirectoryServices.ActiveDirectory.Domain domain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain();
                if (domain != null && domain.Name != Environment.MachineName)
                    domains.Add(domain.Name);
            }
            catch (ActiveDirectoryObjectNotFoundException)
            {
                // this basically just means the machine isn't on a domain
            }

            e.Result = domains;
        }

        /// <summary>
        /// Runs back on the UI thread, so adding to cbDomain here is allowed.
        /// </summary>
        private void bgwDomains_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var domains = e.Error == null ? e.Result as IEnumerable<string> : null;
            if (domains != null)
            {
                foreach (var domain in domains)
                    this.cbDomain.Items.Add(domain);
            }
        }

        private void cbDomain_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshUserList(this.cbDomain.Text, null);
        }

        /// <summary>
        /// Any failure is swallowed and leaves Result null, which the completion handler shows as
        /// an empty domain. A null argument becomes "", which means the local machine.
        /// </summary>
        private void bgwUsers_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = GetPrincipals((e.Argument ?? "").ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one item per account, tagged with its UserInfo, and selects the one whose SAM name
        /// matches initialUser ignoring case; that selection enables OK through
        /// lvUsers_SelectedIndexChanged. With no accounts, the list stays disabled and shows the
        /// empty message. Refresh and the domain box are enabled again either way.
        /// </summary>
        private void bgwUsers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var principals = e.Result as List<UserInfo>;
            if (principals != null && principals.Count > 0)
            {
                foreach (var p in principals)
                {
                    var item = this.lvUsers.Items.Add(
                        new ListViewItem(p.Name) { Tag = p }
                    );

                    if (!string.IsNullOrEmpty(this.initialUser) && string.Equals(this.initialUser, p.SamAccountName, StringComparison.InvariantCultureIgnoreCase))
                        item.Selected = true;
                }

                this.lblUserStatus.Visible = false;
                this.lvUsers.Enabled = true;
            }
            else
            {
                this.lblUserStatus.Text = "There are no users to display in the selected domain.";
                this.lblUserStatus.Visible = true;
            }

            this.btnRefresh.Enabled = true;
            this.cbDomain.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. AcceptButton is Refresh, so pressing Enter in the form reloads the
        /// users rather than confirming.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvUsers = new ListView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.btnRefresh = new Button();
            this.bgwDomains = new BackgroundWorker();
            this.cbDomain = new ComboBox();
            this.bgwUsers = new BackgroundWorker();
            this.lblUserStatus = new Label();
            Label label1 = new Label();
            Label label2 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(4, 5);
            label1.Name = "label1";
            label1.Size = new Size(46, 13);
            label1.TabIndex = 0;
            label1.Text = "Domain:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(4, 44);
            label2.Name = "label2";
            label2.Size = new Size(37, 13);
            label2.TabIndex = 3;
            label2.Text = "Users:";
            // 
            // lvUsers
            // 
            this.lvUsers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvUsers.HideSelection = false;
            this.lvUsers.Location = new Point(7, 60);
            this.lvUsers.MultiSelect = false;
            this.lvUsers.Name = "lvUsers";
            this.lvUsers.Size = new Size(355, 156);
            this.lvUsers.TabIndex = 4;
            this.lvUsers.UseCompatibleStateImageBehavior = false;
            this.lvUsers.View = View.List;
            this.lvUsers.ItemActivate += new EventHandler(this.lvUsers_ItemActivate);
            this.lvUsers.SelectedIndexChanged += new EventHandler(this.lvUsers_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(206, 222);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(287, 222);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRefresh.Location = new Point(287, 34);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // bgwDomains
            // 
            this.bgwDomains.DoWork += new DoWorkEventHandler(this.bgwDomains_DoWork);
            this.bgwDomains.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwDomains_RunWorkerCompleted);
            // 
            // cbDomain
            // 
            this.cbDomain.FormattingEnabled = true;
            this.cbDomain.Location = new Point(7, 20);
            this.cbDomain.Name = "cbDomain";
            this.cbDomain.Size = new Size(180, 21);
            this.cbDomain.TabIndex = 1;
            this.cbDomain.SelectedIndexChanged += new EventHandler(this.cbDomain_SelectedIndexChanged);
            // 
            // bgwUsers
            // 
            this.bgwUsers.DoWork += new DoWorkEventHandler(this.bgwUsers_DoWork);
            this.bgwUsers.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwUsers_RunWorkerCompleted);
            // 
            // lblUserStatus
            // 
            this.lblUserStatus.AutoSize = true;
            this.lblUserStatus.BackColor = Color.Transparent;
            this.lblUserStatus.Font = new Font("Tahoma", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblUserStatus.Location = new Point(12, 69);
            this.lblUserStatus.Name = "lblUserStatus";
            this.lblUserStatus.Size = new Size(72, 14);
            this.lblUserStatus.TabIndex = 5;
            this.lblUserStatus.Text = "Status Text";
            this.lblUserStatus.Visible = false;
            // 
            // AccountBrowser
            // 
            this.AcceptButton = this.btnRefresh;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 257);
            this.Controls.Add(this.lblUserStatus);
            this.Controls.Add(this.cbDomain);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(label2);
            this.Controls.Add(this.lvUsers);
            this.Controls.Add(label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select User Account...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds one account for the list. Name is the text shown and falls back to the SAM name
        /// when the display name is empty; SamAccountName goes into the returned "DOMAIN\account"
        /// string.
        /// </summary>
        private sealed class UserInfo
        {
            public UserInfo(string name, string samname)
            {
                this.SamAccountName = samname;

                if (!string.IsNullOrEmpty(name))
                    this.Name = name;
                else
                    this.Name = samname;
            }

            public string Name { get; private set; }
            public string SamAccountName { get; private set; }
        }
    }
}
