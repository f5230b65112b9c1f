/*
 * Wraps a license key, accepting only ProGet keys and exposing the license type as
 * ProGetLicenseType.
 */
using System;
using Privobex.Licensing;

namespace Privobex.ProGet.Licensing
{
    public sealed class ProGetLicenseKey : LicenseKeyBase
    {
        public ProGetLicenseKey(string key)
            : base(key)
        {
            // Runs after the base constructor has processed the key.
            if (this.ProductCode != ProductCode.ProGet)
                throw new ArgumentException("Not a ProGet license key.");
        }

        public ProGetLicenseType LicenseType
        {
            get { return (ProGetLicenseType)base.LicenseType; }
        }
    }
}
