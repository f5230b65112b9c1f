/*
 * Performs the same pool and site operations through ServerManager from
 * Microsoft.Web.Administration. Each method opens its own ServerManager, edits the configuration
 * and writes it with CommitChanges. Sites and pools are found by name. Pools are set to Integrated
 * pipeline mode on v4.0 with a ten-minute idle timeout, and pool creation first runs aspnet_regiis
 * with "-ir -enable", ignoring any failure.
 */
namespace Privobex.ProGet.Setup
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.ServiceProcess;
    using Microsoft.Web.Administration;

    internal sealed class IIS7 : IIS
    {
        /// <summary>
        /// Creates and disposes a ServerManager only so that the constructor throws where one
        /// cannot be created.
        /// </summary>
        public IIS7()
        {
            using (var iis = new ServerManager())
            { }
        }

        /// <summary>
        /// Unlike the IIS6 version, this adds a new pool instead of looking for one with the same
        /// name. Built-in account names (matched case-sensitively) select the matching identity
        /// type; any other name becomes a specific-user identity with the given password and is
        /// passed to AddUserToGroup.
        /// </summary>
        public override void CreateAppPool(string name, string user, string password)
        {
            this.RegisterASPNET();
            using (var iis = new ServerManager())
            {
                var appPool = iis.ApplicationPools.Add(name);
                appPool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
                appPool.ManagedRuntimeVersion = "v4.0";
                appPool.ProcessModel.IdleTimeout = TimeSpan.FromMinutes(10);
                switch (user)
                {
                    case "LocalSystem":
                        appPool.ProcessModel.IdentityType = ProcessModelIdentityType.LocalSystem;
                        break;
                    case "LocalService":
                        appPool.ProcessModel.IdentityType = ProcessModelIdentityType.LocalService;
                        break;
                    case "NetworkService":
                        appPool.ProcessModel.IdentityType = ProcessModelIdentityType.NetworkService;
                        break;
                    default:
                        appPool.ProcessModel.IdentityType = ProcessModelIdentityType.SpecificUser;
                        appPool.ProcessModel.UserName = user;
                        appPool.ProcessModel.Password = password;
                        AddUserToGroup(user);
                        break;
                }

                iis.CommitChanges();
            }
        }
        /// <summary>
        /// CommitChanges runs even when no pool matched.
        /// </summary>
        public override void DeleteAppPool(string name)
        {
            using (var iis = new ServerManager())
            {
                var appPool = FindItem<ApplicationPool>(iis.ApplicationPools, p => p.Name == name);
                if (appPool != null)
                    iis.ApplicationPools.Remove(appPool);

                iis.CommitChanges();
            }
        }
        /// <summary>
        /// The binding string is "*:port:host", so port 81 with host "ci" gives "*:81:ci". The pool
        /// becomes the site's application default; unlike IIS6, no script maps or aspnet_regiis
        /// step are applied here.
        /// </summary>
        public override void CreateWebSite(string name, string path, string appPool, int port, string hostName)
        {
            using (var iis = new ServerManager())
            {
                var site = iis.Sites.Add(name, "http", string.Format("*:{0}:{1}", port, hostName), path);
                site.ApplicationDefaults.ApplicationPoolName = appPool;
                iis.CommitChanges();
            }
        }
        public override void DeleteWebSite(string name)
        {
            using (var iis = new ServerManager())
            {
                var site = FindItem<Site>(iis.Sites, s => s.Name == name);
                if (site != null)
                    iis.Sites.Remove(site);

                iis.CommitChanges();
            }
        }

        /// <summary>
        /// Opens the pool named after the site plus "AppPool", so site "Feed" gives "FeedAppPool",
        /// and sets it back to Integrated mode; the site itself is not touched.
        /// </summary>
        public override void UpdateWebSiteConfiguration(string name)
        {
            using (var iis = new ServerManager())
            {
                var appPool = iis.ApplicationPools[name + "AppPool"];
                appPool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
                iis.CommitChanges();
            }
        }

        /// <summary>
        /// Returns the name of the first site that has any binding whose BindingInformation port,
        /// as ExtractPort reads it, equals port; otherwise returns null.
        /// </summary>
        public override string GetConflictingSite(int port)
        {
            using (var iis = new ServerManager())
                foreach (var site in iis.Sites)
                    foreach (var b in site.Bindings)
                    {
                        int? p = ExtractPort(b.BindingInformation);
                        if (p == port && p != null)
                            return site.Name;
                    }

            return null;
        }

        /// <summary>
        /// Any exception, such as a missing aspnet_regiis.exe, is caught and ignored so that pool
        /// creation continues; the process is waited on for up to 60 seconds.
        /// </summary>
        private void RegisterASPNET()
        {
            try
            {
                var startInfo = new ProcessStartInfo
                {
                    FileName = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "aspnet_regiis.exe"),
                    WorkingDirectory = RuntimeEnvironment.GetRuntimeDirectory(),
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    Arguments = "-ir -enable"
                };

                using (var p = new Process
                {
                    StartInfo = startInfo
                })
                {
                    p.Start();
                    p.WaitForExit(60000);
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Linear search that returns the first item passing the test, or null.
        /// </summary>
        private static T FindItem<T>(System.Collections.Generic.IEnumerable<T> items, Predicate<T> testItem)
               where T : class
        {
            foreach (T item in items)
            {
                if (testItem(item))
                    return item;
            }
            return null;
        }
    }
}
