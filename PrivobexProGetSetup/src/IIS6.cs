namespace Privobex.ProGet.Setup
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.DirectoryServices;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.ServiceProcess;

    internal sealed class IIS6 : IIS
    {
        public IIS6()
            : base()
        {
        }

        /// <summary>
        /// Reuses a pool with the same name if there is one, otherwise adds a new one; the identity
        /// settings are applied in both cases and written by CommitChanges.
        /// </summary>
        public override void CreateAppPool(string name, string user, string password)
        {
            using (var services = new DirectoryEntry("IIS://localhost/w3svc/AppPools"))
            {
                var apppool = FindEntry(services.Children, d => d.Name == name);
                if (apppool == null)
                    apppool = services.Children.Add(name, "IIsApplicationPool");

                // GetIdentityType maps the three built-in account names to 0–2; any other name
                // gives 3, which needs the account name and password set on the pool and is passed
                // to AddUserToGroup.
                var identityType = GetIdentityType(user);
                apppool.InvokeSet("AppPoolIdentityType", identityType);
                if (identityType == 3) // other identity
                {
                    apppool.InvokeSet("WAMUserName", user);
                    apppool.InvokeSet("WAMUserPass", password);
                    AddUserToGroup(user);
                }

                apppool.CommitChanges();
            }
        }
        /// <summary>
        /// Finds the site by ServerComment. If there is none, CreateNewSite makes it with one
        /// binding of the form ":port:host" (port 81 and host "" give ":81:") and returns its new
        /// ID. An existing site is stopped and reconfigured, and its Root vdir is also pointed at
        /// the given path and pool, because otherwise only CreateNewSite sets the path.
        /// </summary>
        public override void CreateWebSite(string name, string path, string appPool, int port, string hostName)
        {
            bool createdSite = false;

            string siteId;
            using (var services = new DirectoryEntry("IIS://localhost/w3svc"))
            {
                var site = FindEntry(services.Children, d => object.Equals(GetProperty(d, "ServerComment"), name));
                if (site == null)
                {
                    var bindings = string.Format(":{0}:{1}", port, hostName);
                    siteId = services.Invoke("CreateNewSite", new object[] { name, new object[] { bindings }, path }).ToString();
                    createdSite = true;
                }
                else
                {
                    siteId = site.Name;
                }
            }

            using (var site = new DirectoryEntry("IIS://localhost/w3svc/" + siteId))
            {
                // Takes the first script map that starts with .aspx (any case) and replaces those
                // five characters with "*", so ".aspx,X,1" becomes "*,X,1"; with no such entry it
                // stays null and every script-map update below is skipped.
                var scriptMap = FindPropertyValue(site.Properties["ScriptMaps"], ".aspx");
                if (scriptMap != null)
                    scriptMap = "*" + scriptMap.Substring(5);

                // Only a site that already existed is stopped; the site is started again at the
                // end in both cases.
                if (!createdSite)
                    site.Invoke("Stop", null);

                site.InvokeSet("AppPoolId", appPool);
                site.InvokeSet("AuthFlags", "5");   // anonymous, NTLM
                site.InvokeSet("DefaultDoc", "Default.aspx");
                site.InvokeSet("AccessFlags", "513"); // read, script, log

                if (scriptMap != null)
                    AddOrSetProperty(site.Properties["ScriptMaps"], "*,", scriptMap);

                site.CommitChanges();

                if (!createdSite)
                {
                    // set vdir properties
                    using (var vdir = new DirectoryEntry("IIS://localhost/w3svc/" + siteId + "/Root"))
                    {
                        vdir.InvokeSet("AppPoolId", appPool);
                        vdir.InvokeSet("Path", path);
                        vdir.InvokeSet("AuthFlags", "5");    // anonymous, NTLM
                        vdir.InvokeSet("DefaultDoc", "Default.aspx");
                        vdir.InvokeSet("AccessFlags", "513"); // read, script, log

                        if (scriptMap != null)
                            AddOrSetProperty(vdir.Properties["ScriptMaps"], "*,", scriptMap);

                        vdir.CommitChanges();
                    }
                }

                site.Invoke("Start", null);
            }

            // Runs after the metabase changes are committed and the site entry is disposed.
            this.RegisterASPNET(siteId);
        }
        /// <summary>
        /// Does nothing when no pool has that name; DeleteTree removes the pool together with its
        /// children.
        /// </summary>
        public override void DeleteAppPool(string name)
        {
            using (var services = new DirectoryEntry("IIS://localhost/w3svc/AppPools"))
            {
                var apppool = FindEntry(services.Children, d => d.Name == name);
                if (apppool != null)
                    apppool.DeleteTree();
            }
        }
        /// <summary>
        /// Matches by ServerComment, as CreateWebSite does, and does nothing when no site matches.
        /// </summary>
        public override void DeleteWebSite(string name)
        {
            using (var services = new DirectoryEntry("IIS://localhost/w3svc"))
            {
                var site = FindEntry(services.Children, d => object.Equals(GetProperty(d, "ServerComment"), name));
                if (site != null)
                    site.DeleteTree();
            }
        }

        /// <summary>
        /// Repeats only the wildcard script-map step of CreateWebSite, on the site and on its Root
        /// vdir, without stopping or restarting the site; both CommitChanges calls run even when
        /// there is no .aspx map.
        /// </summary>
        public override void UpdateWebSiteConfiguration(string name)
        {
            string siteId;

            using (var services = new DirectoryEntry("IIS://localhost/w3svc"))
            {
                var site = FindEntry(services.Children, d => object.Equals(GetProperty(d, "ServerComment"), name));
                siteId = site.Name;
            }

            using (var site = new DirectoryEntry("IIS://localhost/w3svc/" + siteId))
            {
                var scriptMap = FindPropertyValue(site.Properties["ScriptMaps"], ".aspx");
                if (scriptMap != null)
                    scriptMap = "*" + scriptMap.Substring(5);

                if (scriptMap != null)
                    AddOrSetProperty(site.Properties["ScriptMaps"], "*,", scriptMap);

                site.CommitChanges();

                // set vdir properties
                using (var vdir = new DirectoryEntry("IIS://localhost/w3svc/" + siteId + "/Root"))
                {
                    if (scriptMap != null)
                        AddOrSetProperty(vdir.Properties["ScriptMaps"], "*,", scriptMap);

                    vdir.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Scans each site's ServerBindings, which may be a single value or an array, and skips
        /// null or empty bindings. It returns the ServerComment (or an empty string) of the first
        /// site with a binding whose port, as ExtractPort reads it, equals port, and returns null
        /// when none matches.
        /// </summary>
        public override string GetConflictingSite(int port)
        {
            using (var services = new DirectoryEntry("IIS://localhost/w3svc"))
                foreach (DirectoryEntry entry in services.Children)
                {
                    var bindingsValue = GetProperty(entry, "ServerBindings");
                    foreach (var binding in bindingsValue as object[] ?? new[] { bindingsValue })
                    {
                        var bindings = (binding ?? "").ToString();
                        if (!string.IsNullOrEmpty(bindings))
                        {
                            int? p = ExtractPort(bindings);
                            if (p == port && p != null)
                            {
                                return (GetProperty(entry, "ServerComment") ?? "").ToString();
                            }
                        }
                    }
                }

            return null;
        }

        /// <summary>
        /// The match is case-sensitive, so "networkservice" falls through to 3.
        /// </summary>
        private static int GetIdentityType(string user)
        {
            switch (user)
            {
                case "LocalSystem":
                    return 0;
                case "NetworkService":
                    return 2;
                case "LocalService":
                    return 1;
                default:
                    return 3;
            }
        }
        /// <summary>
        /// Returns the whole first value that starts with the pattern, ignoring case, or null; null
        /// entries are skipped.
        /// </summary>
        private static string FindPropertyValue(PropertyValueCollection values, string pattern)
        {
            foreach (var v in values)
            {
                if (v != null && v.ToString().StartsWith(pattern, StringComparison.OrdinalIgnoreCase))
                    return v.ToString();
            }

            return null;
        }
        /// <summary>
        /// Walks PropertyNames instead of indexing Properties directly, so a name the entry doesn't
        /// carry gives null; the name match is case-sensitive. A multi-valued property can yield an
        /// array, which GetConflictingSite handles.
        /// </summary>
        private static object GetProperty(DirectoryEntry entry, string propertyName)
        {
            foreach (string p in entry.Properties.PropertyNames)
            {
                if (p == propertyName)
                {
                    var collection = entry.Properties[p];
                    return collection == null ? null : collection.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first entry that passes the test and disposes each entry tested before it;
        /// the returned entry is left for the caller, and later entries are not visited.
        /// </summary>
        private static DirectoryEntry FindEntry(IEnumerable entries, Predicate<DirectoryEntry> testDir)
        {
            foreach (DirectoryEntry entry in entries)
            {
                if (testDir(entry))
                    return entry;

                entry.Dispose();
            }

            return null;
        }
        /// <summary>
        /// Replaces the first value that starts with pattern (culture-aware StartsWith, without the
        /// case-insensitive option) by value, or appends value when nothing matches. If that first
        /// match already equals value, it returns early and leaves the collection unchanged.
        /// </summary>
        private static void AddOrSetProperty(PropertyValueCollection values, string pattern, string value)
        {
            object existingValue = null;
            foreach (var v in values)
            {
                if (v != null && v.ToString().StartsWith(pattern))
                {
                    if (v.ToString() == value)
                        return;
                    
                    existingValue = v;
                    break;
                }
            }

            if (existingValue != null)
                values.Remove(existingValue);

            values.Add(value);
        }

        /// <summary>
        /// Starts aspnet_regiis.exe from the running CLR's directory with "-s
        /// W3SVC/&lt;id&gt;/ROOT" (site 2 gives "-s W3SVC/2/ROOT") and waits up to 60 seconds; the
        /// exit code and the redirected output are not read.
        /// </summary>
        private void RegisterASPNET(string siteId)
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
                Arguments = string.Format("-s W3SVC/{0}/ROOT", siteId)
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
    }
}
