/*
 * Tests setup helpers on the machine prepared by Machine: splitting account strings into domain
 * and name, driving the modal account browser from a timer, and creating an IIS app pool and site,
 * then finding that site by its port.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Web.Administration;
using Privobex.ProGet.Setup;
using Xunit;

namespace Setup.Tests
{
    public class AccountAndIisTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test calls Seed to make sure
        /// Machine's static setup has run first.
        /// </summary>
        public AccountAndIisTests()
        {
            Machine.Seed();
        }

        [Theory]
        [InlineData(@"CORP\svc", "CORP", "svc")]
        [InlineData("svc@CORP", "CORP", "svc")]
        [InlineData("svc", null, "svc")]
        public void ParseUserSplitsDomainAndName(string user, string domain, string name)
        {
            Assert.Equal(new[] { domain, name }, AccountBrowser.ParseUser(user));
        }

        [Fact]
        public void AccountBrowserListsLocalUsers()
        {
            using (var owner = new Form())
            using (var timer = new Timer { Interval = 200 })
            {
                // ShowDialog blocks until the dialog closes, so this WinForms timer, ticking on
                // the same message loop, finds the open dialog. It waits for a selection in
                // lvUsers and stops itself so that OK is clicked only once.
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<AccountBrowser>().FirstOrDefault();
                    var list = dialog == null ? null : Machine.Find<ListView>(dialog, "lvUsers");
                    if (list != null && list.SelectedItems.Count > 0)
                    {
                        timer.Stop();
                        // The expected result still starts with the machine name, so the text
                        // typed into the domain box does not change the returned account.
                        Machine.Find<ComboBox>(dialog, "cbDomain").Text = "OTHER"; // typed, not loaded
                        Machine.Find<Button>(dialog, "btnOK").PerformClick();
                    }
                };
                owner.Show();
                timer.Start();

                Assert.Equal(Environment.MachineName + @"\root", AccountBrowser.ShowDialog(owner, "root"));
            }
        }

        [Fact]
        public void IisFindsTheSiteItCreatedOnAPort()
        {
            var name = "Site" + Guid.NewGuid().ToString("N");
            // Next excludes its upper bound, so the port is 20000 to 29999. It must be free first
            // so that the later match shows this site took it.
            var port = new Random().Next(20000, 30000);
            Assert.Null(IIS.Current.GetConflictingSite(port));

            IIS.Current.CreateAppPool(name + "AppPool", "NetworkService", null);
            IIS.Current.CreateWebSite(name, Machine.Dir, name + "AppPool", port, "proget.local");

            Assert.Equal(name, IIS.Current.GetConflictingSite(port));
            // The binding reads "IP:port:host", with * for all addresses.
            using (var iis = new ServerManager())
                Assert.Equal("*:" + port + ":proget.local", iis.Sites[name].Bindings.Single().BindingInformation);
        }
    }
}
