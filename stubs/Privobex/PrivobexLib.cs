// Stand-in for the framework's Privobex.PrivobexLib: facts about the running platform and shared instances.
using System;
using System.Text;
using System.Threading.Tasks;

namespace Privobex
{
    public static partial class PrivobexLib
    {
        public static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;
        public static bool IsLinux => Environment.OSVersion.Platform == PlatformID.Unix;
        /// <summary>UTF-8 without a byte order mark.</summary>
        public static readonly UTF8Encoding UTF8Encoding = new UTF8Encoding(false);
        public static readonly Task NullTask = Task.FromResult<object>(null);
    }
}
