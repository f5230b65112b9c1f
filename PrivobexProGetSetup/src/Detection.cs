/*
 * Answers setup questions about the machine: whether IIS and ASP.NET are present, whether ASP.NET
 * 4 is registered with IIS, whether the OS is 64-bit, and whether a Windows Installer run is in
 * progress. It also reads an appSetting from a config file and grants an account the service logon
 * right. The ASP.NET 4 answer lives in aspNet4Registered, which the static constructor fills
 * directly or, on IIS 6, TestForASPNET4 fills on a thread-pool thread. IsASPNET4Registered waits
 * until that value is filled. Registry reads go to the InetStp key, and native calls go through
 * SafeNativeMethods.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Microsoft.Win32;

namespace Privobex.ProGet.Setup
{
    public static class Detection
    {
        /// <summary>
        /// Null until the ASP.NET 4 check completes; written once, either by the static constructor
        /// or by TestForASPNET4.
        /// </summary>
        static bool? aspNet4Registered;

        /// <summary>
        /// Without ASP.NET the answer is false at once. On IIS 6 the check runs aspnet_regiis in
        /// the background, any newer IIS counts as registered, and a null version gives false.
        /// Reading IsASPNETInstalled here also touches IIS.Current, so the IIS static constructor
        /// runs first.
        /// </summary>
        static Detection()
        {
            if (IsASPNETInstalled)
            {
                if (IISVersion == 6 && IISVersion.HasValue)
                    ThreadPool.QueueUserWorkItem(TestForASPNET4);
                else
                    aspNet4Registered = IISVersion > 6 && IISVersion.HasValue;
            }
            else
            {
                aspNet4Registered = false;
            }
        }

        /// <summary>
        /// Returns true if the OS is 64-bit, false otherwise.
        /// </summary>
        public static bool Is64BitOS
        {
            get
            {
                // An 8-byte pointer means this process is itself 64-bit. Otherwise, a 32-bit
                // process reports a 64-bit OS only if it runs under WOW64, and a failed
                // IsWow64Process call gives false.
                if (IntPtr.Size == 8)
                    return true;

                bool is64Bit;
                return SafeNativeMethods.IsWow64Process(Process.GetCurrentProcess().Handle, out is64Bit) && is64Bit;
            }
        }

        /// <summary>
        /// Returns true if ASP.NET is installed on the machine, otherwise false.
        /// </summary>
        /// <remarks>
        /// This is useful because Windows Installer will happily install a Web Application, and
        /// just not work because ASP.NET isn't there.
        /// </remarks>
        public static bool IsASPNETInstalled
        {
            get
            {
                // Without an InetStp MajorVersion value, IIS is taken as absent, and so is
                // ASP.NET.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp", false))
                {
                    // is it even installed?
                    if (key == null || key.GetValue("MajorVersion") == null)
                        return false;
                }

                using (RegistryKey key
                    = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp\Components", false))
                {
                    if (key == null || key.GetValue("ASPNET") == null)
                    {
                        // actually, IIS 6 and 7 don't use the InetStp\Components method of registering
                        // ASP.NET, so fall back to the fully way

                        using (RegistryKey aspNet4Key
                        = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\ASP.NET\4.0.30319.0", false))
                        {
                            // An ASP.NET 4.0.30319 registry key with a Path value counts as
                            // installed, without the IIS probe below.
                            if (aspNet4Key != null && aspNet4Key.GetValue("Path") != null)
                                return true;
                        }

                        // otherwise it's just not installed!
                        return false;
                    }
                }

                // When InetStp\Components lists ASPNET, installation is confirmed by asking
                // IIS.Current for the site on port 80. Any exception from that call, including one
                // from creating IIS.Current, means false.
                try
                {
                    IIS.Current.GetConflictingSite(80);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets whether ASP.NET 4 is definitively registered.
        /// </summary>
        public static bool IsASPNET4Registered
        {
            get
            {
                // Polls in 30-second steps until the background check sets a value, so a caller
                // blocks for at least one full sleep whenever the value is not yet set.
                while (!aspNet4Registered.HasValue)
                    Thread.Sleep(30000);

                return aspNet4Registered.Value;
            }
        }

        /// <summary>
        /// Gets the IIS major version or null if IIS is not installed.
        /// </summary>
        public static int? IISVersion
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp", false))
                {
                    if (key == null || key.GetValue("MajorVersion") == null)
                        return null;

                    // A MajorVersion of 7 gives 7; a value that isn't numeric throws here.
                    return Convert.ToInt32(key.GetValue("MajorVersion"));
                }
            }
        }

        /// <summary>
        /// Detect if Windows Installer is currently performing an installation.
        /// </summary>
        public static bool IsWindowsInstallerRunning
        {
            get
            {
                try
                {
                    // If the msiserver service can't be opened or doesn't report CanShutdown, no
                    // installation is assumed.
                    using (ServiceController svc = new ServiceController("msiserver"))
                    {
                        if (!svc.CanShutdown)
                            return false;
                    }
                }
                catch
                {
                    return false;
                }

                try
                {
                    // Otherwise, the existence of the _MSIExecute mutex means an installation is
                    // in progress. Opening it for Synchronize only is enough for that test, and
                    // any failure to open means none.
                    Mutex msi = Mutex.OpenExisting("_MSIExecute", MutexRights.Synchronize);

                    msi.Close();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads an appSetting value from a configuration file.
        /// </summary>
        /// <param name="configFile">Configuration file to read from.</param>
        /// <param name="key">Name of the key to read the value of.</param>
        /// <returns>Value of the specified appSetting, or null if the appSetting wasn't found.</returns>
        public static string ReadConfigValue(string configFile, string key)
        {
            // With no resolver, external DTDs and entities are not fetched. An unreadable or
            // malformed file returns null.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(configFile);
            }
            catch
            {
                return null;
            }

            // Finds the add element with the matching key under /configuration/appSettings and
            // returns its value attribute; key "Port" on <add key="Port" value="81"/> returns
            // "81".
            XmlNode node = doc.SelectSingleNode(string.Format("/configuration/appSettings/add[@key='{0}']", key));
            if (node != null)
                return node.Attributes["value"].Value;
            else
                return null;
        }

        /// <summary>
        /// Verifies that the user has the ability to run as a service.
        /// </summary>
        /// <param name="userName">Username to check</param>
        public static void VerifyUserRights(string userName)
        {
            // the named user must have the "Log On As Service" right to assign that user
            // to a service, so the right is always granted here.

            SafeNativeMethods.LSA_OBJECT_ATTRIBUTES objattr = new SafeNativeMethods.LSA_OBJECT_ATTRIBUTES();

            IntPtr lsaHandle;
            // Opens the local policy (null system name) with rights to view it, create accounts
            // and look up names. The return code isn't read, so only a zero handle counts as
            // failure, and then nothing is granted.
            SafeNativeMethods.LsaOpenPolicy(null, ref objattr,
                SafeNativeMethods.LSA_AccessPolicy.POLICY_VIEW_LOCAL_INFORMATION |
                SafeNativeMethods.LSA_AccessPolicy.POLICY_CREATE_ACCOUNT |
                SafeNativeMethods.LSA_AccessPolicy.POLICY_LOOKUP_NAMES,
                out lsaHandle);

            if (lsaHandle == IntPtr.Zero)
            {
                // fail!
                return;
            }

            try
            {
                bool lookupSucceeded;

                byte[] sid = new byte[68];
                uint cbSid = (uint)sid.Length;
                System.Text.StringBuilder domainName = new System.Text.StringBuilder(100);
                uint cbReferencedDomainName = (uint)domainName.Capacity;
                SafeNativeMethods.SID_NAME_USE accountType;

                lookupSucceeded = SafeNativeMethods.LookupAccountName(
                    null, userName,
                    sid, ref cbSid,
                    domainName, ref cbReferencedDomainName,
                    out accountType
                );

                // A name that can't be resolved leaves the right ungranted, and the method returns
                // without an error.
                if (!lookupSucceeded)
                {
                    // couldn't get SID for user!?
                    return;
                }

                // Grants SeServiceLogonRight to the account's SID; the count of 1 matches the
                // single right string passed.
                SafeNativeMethods.LsaAddAccountRights(
                    lsaHandle,
                    sid,
                    "SeServiceLogonRight",
                    1
                );
            }
            finally
            {
                // Closes the policy handle on every path after it was opened, including the early
                // return above.
                SafeNativeMethods.LsaClose(lsaHandle);
            }
        }

        /// <summary>
        /// Runs aspnet_regiis -lv from the running framework's directory and waits up to 30
        /// seconds; a timeout or any exception records false. Any output line beginning "4.0.30319"
        /// records true.
        /// </summary>
        private static void TestForASPNET4(object state)
        {
            try
            {
                var aspNetRegisterStartInfo = new ProcessStartInfo()
                {
                    FileName = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "aspnet_regiis.exe"),
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    Arguments = "-lv"
                };

                using (var registerAspNetProc = new Process() { StartInfo = aspNetRegisterStartInfo })
                {
                    registerAspNetProc.Start();
                    if (!registerAspNetProc.WaitForExit(30000))
                    {
                        aspNet4Registered = false;
                        registerAspNetProc.Kill();
                        return;
                    }

                    string output = registerAspNetProc.StandardOutput.ReadToEnd() ?? string.Empty;

                    aspNet4Registered = Regex.IsMatch(output, @"^4\.0\.30319", RegexOptions.Multiline);
                }
            }
            catch
            {
                aspNet4Registered = false;
            }
        }
    }
}
