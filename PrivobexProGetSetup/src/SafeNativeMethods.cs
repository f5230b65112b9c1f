/*
 * The Windows Installer (msi.dll), LSA/logon (advapi32.dll) and kernel32.dll calls that
 * Installation, Detection and AdvancedUser make. Under Mono these bind to the stand-ins built from
 * stubs/native (libmsi.so, libadvapi32.so, and libkernel32.so through the exe config's dllmap).
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Privobex.ProGet.Setup
{
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// Each enum here carries only the members its callers need, with the values of the Win32
        /// constants of the same names.
        /// </summary>
        public enum LogonType
        {
            LOGON32_LOGON_SERVICE = 5
        }
        public enum LogonProvider
        {
            LOGON32_PROVIDER_DEFAULT = 0
        }
        /// <summary>
        /// Access rights for LsaOpenPolicy; members may be OR'd, e.g. POLICY_CREATE_ACCOUNT |
        /// POLICY_LOOKUP_NAMES gives 0x810.
        /// </summary>
        [Flags]
        public enum LSA_AccessPolicy : uint
        {
            POLICY_VIEW_LOCAL_INFORMATION = 0x00000001,
            POLICY_CREATE_ACCOUNT = 0x00000010,
            POLICY_LOOKUP_NAMES = 0x00000800
        }
        public enum SID_NAME_USE
        {
            SidTypeUser = 1
        }
        /// <summary>
        /// Sequential layout keeps the fields in declared order to match the native struct; the
        /// IntPtr fields are 4 or 8 bytes depending on the process's bitness.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct LSA_OBJECT_ATTRIBUTES
        {
            public int Length;
            public IntPtr RootDirectory;
            public IntPtr ObjectName;
            public uint Attributes;
            public IntPtr SecurityDescriptor;
            public IntPtr SecurityQualityOfService;
        }

        /// <summary>
        /// index counts from 0; productCode needs room for a 38-character braced GUID plus its
        /// terminator.
        /// </summary>
        [DllImport("msi.dll")]
        public static extern uint MsiEnumRelatedProducts(string upgradeCode, uint reserved, uint index, StringBuilder productCode);
        /// <summary>
        /// valueLength goes in as the buffer's capacity and comes back as the value's length, so a
        /// caller can size the buffer from it.
        /// </summary>
        [DllImport("msi.dll")]
        public static extern uint MsiGetProductInfo(string product, string property, StringBuilder valueBuffer, ref uint valueLength);
        [DllImport("msi.dll")]
        public static extern uint MsiInstallProduct(string packagePath, string commandLine);
        /// <summary>
        /// Bound to MsiConfigureProductEx under a shorter managed name.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiConfigureProductEx")]
        public static extern uint MsiConfigureProduct(string product, int installLevel, InstallState installState, string commandLine);
        [DllImport("msi.dll")]
        public static extern uint MsiEnableLog(InstallLogMode logMode, string logFile, uint logAttributes);

        /// <summary>
        /// Returns an NTSTATUS rather than a Win32 error code, 0 on success; the handle must later
        /// be released with LsaClose.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern uint LsaOpenPolicy(string systemName, ref LSA_OBJECT_ATTRIBUTES objectAttributes, LSA_AccessPolicy desiredAccess, out IntPtr policyHandle);
        /// <summary>
        /// cbSid and cchReferencedDomainName are in/out sizes: when a buffer is too small the call
        /// fails and writes back the size it needs.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool LookupAccountName(string systemName, string accountName, byte[] sid, ref uint cbSid, StringBuilder referencedDomainName, ref uint cchReferencedDomainName, out SID_NAME_USE use);
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern uint LsaAddAccountRights(IntPtr policyHandle, byte[] accountSid, string userRights, long countOfRights);
        [DllImport("advapi32.dll")]
        public static extern uint LsaClose(IntPtr policyHandle);
        /// <summary>
        /// A successful logon returns a token to be closed with CloseHandle; SetLastError lets the
        /// failure reason be read with Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool LogonUser(string userName, string domain, string password, LogonType logonType, LogonProvider logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr handle);
        /// <summary>
        /// wow64Process is true only for a 32-bit process running on 64-bit Windows.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool IsWow64Process(IntPtr process, out bool wow64Process);
    }

    /// <summary>
    /// INSTALLSTATE values passed to MsiConfigureProductEx.
    /// </summary>
    public enum InstallState
    {
        Absent = 2
    }

    /// <summary>
    /// INSTALLLOGMODE flags passed to MsiEnableLog.
    /// </summary>
    [Flags]
    public enum InstallLogMode
    {
        FatalExit = 0x1,
        Error = 0x2,
        Warning = 0x4,
        FilesInUse = 0x20,
        ActionStart = 0x100,
        ActionData = 0x200,
        Verbose = 0x1000
    }
}
