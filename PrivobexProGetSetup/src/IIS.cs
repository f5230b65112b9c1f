/*
 * Abstract base for creating and removing IIS application pools and web sites, with one shared
 * instance exposed through Current. That instance is an IIS7 when it can be constructed and an
 * IIS6 otherwise. Derived classes share the binding-port parser and the group helper.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Security.AccessControl;
using System.Security.Principal;

using Microsoft.Win32;
using System.Management;
using Microsoft.Web.Administration;

namespace Privobex.ProGet.Setup
{
    public abstract class IIS
    {
        private static readonly IIS current;

        public abstract void CreateAppPool(string name, string user, string password);
        public abstract void DeleteAppPool(string name);

        public abstract void CreateWebSite(string name, string path, string appPool, int port, string hostName);
        public abstract void DeleteWebSite(string name);

        public abstract void UpdateWebSiteConfiguration(string name);

        /// <summary>
        /// Any exception from constructing IIS7 selects IIS6; an exception from IIS6 itself
        /// surfaces the first time Current is used.
        /// </summary>
        static IIS()
        {
            IIS current;
            try
            {
                current = new IIS7();
            }
            catch
            {
                current = new IIS6();
            }

            IIS.current = current;
        }

        public static IIS Current
        {
            get { return current; }
        }

        public abstract string GetConflictingSite(int port);

        protected int? ExtractPort(string bindingInfo)
        {
            // <IP Address>:<TCP Port>:<Host Header>
            string[] parts = bindingInfo.Split(':');

            int port;
            if (parts.Length >= 3 && int.TryParse(parts[1], out port))
                return port;

            return null;
        }

        protected void AddUserToGroup(string userName)
        {
            if (!userName.Contains(@"\"))
                userName = Environment.MachineName + @"\" + userName;

            DirectoryEntry machine = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer");

            string userAdsPath = "WinNT://" + userName.Replace('\\', '/') + ",user";

            DirectoryEntry iiswpg = null;
            try
            {
                iiswpg = machine.Children.Find("IIS_WPG", "group");
                if (iiswpg != null)
                    iiswpg.Invoke("Add", new object[] { userAdsPath });
            }
            catch
            {
                // the IIS_WPG group doesn't exist on every machine
            }
            finally
            {
                if (iiswpg != null)
                    iiswpg.Dispose();
            }

            DirectoryEntry iisusrs = null;
            try
            {
                iisusrs = machine.Children.Find("IIS_IUSRS", "group");
                if (iisusrs != null)
                    iisusrs.Invoke("Add", new object[] { userAdsPath });
            }
            catch
            {
                // already added to group, or this is IIS5/6 (which doesn't use IIS_IUSRS)
            }
            finally
            {
                if (iisusrs != null)
                    iisusrs.Dispose();
            }

            machine.Dispose();
        }
    }
}
