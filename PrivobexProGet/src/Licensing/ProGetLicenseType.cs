/*
 * License tiers that ProGetLicenseKey maps to through a numeric cast.
 */
using Privobex.Licensing;

namespace Privobex.ProGet.Licensing
{
    public enum ProGetLicenseType
    {
        Enterprise = 0,
        EnterpriseTrial = 1,
        Free = 2,
        Beta = 3
    }
}
