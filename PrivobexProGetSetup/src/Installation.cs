/*
 * Wraps Windows Installer calls made through SafeNativeMethods to query, install and remove a
 * product identified by its upgrade code. Each query first turns the upgrade code into the first
 * related installed product code, then asks Windows Installer about that product. A native result
 * of 0 means success, and failures come back as null or false rather than as exceptions.
 */
namespace Privobex.ProGet.Setup
{
    using System;
    using System.Text;

    public static class Installation
    {
        /// <summary>
        /// Enumerates index 0, so only the first related product is returned; codes are passed in
        /// braced "B" form, and a nonzero result gives null.
        /// </summary>
        public static Guid? GetInstalledProductCode(Guid upgradeCode)
        {
            var productCode = new StringBuilder(50);
            var result = SafeNativeMethods.MsiEnumRelatedProducts(upgradeCode.ToString("B"), 0, 0, productCode);
            return result == 0 ? (Guid?)new Guid(productCode.ToString()) : null;
        }
        /// <summary>
        /// Reads VersionString into a 50-character buffer. It returns null when no product is
        /// installed, when the read fails, or when Version rejects the text.
        /// </summary>
        public static Version GetInstalledVersion(Guid upgradeCode)
        {
            var productCode = GetInstalledProductCode(upgradeCode);
            if (productCode != null)
            {
                uint verLen = 50;
                var verBuffer = new StringBuilder(50);
                var error = SafeNativeMethods.MsiGetProductInfo(productCode.Value.ToString("B"), "VersionString", verBuffer, ref verLen);
                if (error == 0)
                {
                    try { return new Version(verBuffer.ToString()); }
                    catch (ArgumentException) { return null; }
                    catch (FormatException) { return null; }
                }
            }

            return null;
        }

        /// <summary>
        /// Settings are optional; null settings, or settings that return null parameters, give an
        /// empty property string. Only a result of 0 counts as success.
        /// </summary>
        public static bool Install(string msiFileName, InstallSettings settings)
        {
            if (string.IsNullOrEmpty(msiFileName))
                throw new ArgumentNullException("msiFileName");

            var msiParams = string.Empty;
            if (settings != null)
                msiParams = settings.GetMsiParameters() ?? string.Empty;

            var result = SafeNativeMethods.MsiInstallProduct(msiFileName, msiParams);
            return result == 0;
        }
        /// <summary>
        /// Removes the product by setting it to Absent. It returns true when nothing is installed,
        /// so an absent product counts as already uninstalled.
        /// </summary>
        public static bool Uninstall(Guid upgradeCode, InstallSettings settings)
        {
            var msiParams = string.Empty;
            if (settings != null)
                msiParams = settings.GetMsiParameters() ?? string.Empty;

            var productCode = GetInstalledProductCode(upgradeCode);
            if (productCode != null)
            {
                var result = SafeNativeMethods.MsiConfigureProduct(productCode.Value.ToString("B"), 0, InstallState.Absent, msiParams);
                return result == 0;
            }

            return true;
        }
        /// <summary>
        /// Turns on verbose Windows Installer logging to the given file for later installer calls
        /// in this process.
        /// </summary>
        public static void EnableLogging(string logFilePath)
        {
            if (string.IsNullOrEmpty(logFilePath))
                throw new ArgumentNullException("logFilePath");

            SafeNativeMethods.MsiEnableLog(
                InstallLogMode.FatalExit | 
                InstallLogMode.Error | 
                InstallLogMode.Warning |
                InstallLogMode.ActionStart | 
                InstallLogMode.ActionData |
                InstallLogMode.Verbose | 
                InstallLogMode.FilesInUse, 
                logFilePath, 
                0);
        }
        /// <summary>
        /// A mode of 0 with a null path turns that logging off.
        /// </summary>
        public static void DisableLogging()
        {
            SafeNativeMethods.MsiEnableLog(0, null, 0);
        }

        /// <summary>
        /// Returns the named product property, read into a 1000-character buffer, or null when no
        /// related product is installed or the read fails.
        /// </summary>
        public static string GetProperty(Guid upgradeCode, string property)
        {
            var productCode = GetInstalledProductCode(upgradeCode);
            if (productCode != null)
            {
                uint size = 1000;
                var buffer = new StringBuilder(1000);
                var result = SafeNativeMethods.MsiGetProductInfo(
                    productCode.Value.ToString("B"),
                    property,
                    buffer,
                    ref size
                    );

                if (result == 0)
                    return buffer.ToString();
            }

            return null;
        }
    }
}
