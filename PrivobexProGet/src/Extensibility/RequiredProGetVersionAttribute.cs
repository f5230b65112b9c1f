using System;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Gives the lowest version of ProGet an extension assembly runs on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class RequiredProGetVersionAttribute : Attribute
    {
        public RequiredProGetVersionAttribute(string minimumVersion)
        {
            this.MinimumVersion = new Version(minimumVersion);
        }

        public Version MinimumVersion { get; }
    }
}
