/*
 * Hooks the current AppDomain's AssemblyResolve event so that a failed bind to any of three host
 * assemblies gets the copy already loaded, matched by simple name and public key token.
 * EnableAssemblyBinding may run once per AppDomain; the guard flag is static, so each domain keeps
 * its own.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Manages assembly binding redirection.
    /// </summary>
    public static class CoreRedirection
    {
        private static readonly Assembly PrivobexLib = typeof(PrivobexLib).Assembly;
        private static readonly Assembly PrivobexDotNuget = typeof(Privobex.NuGet.SemanticVersion).Assembly;
        private static readonly Assembly ProGetCore = typeof(ProGetConfig).Assembly;

        private static bool isEnabled;

        /// <summary>
        /// Enables assembly binding redirection.
        /// </summary>
        public static void EnableAssemblyBinding()
        {
            // A second call in the same domain throws rather than attaching the handler twice.
            if (isEnabled)
                throw new InvalidOperationException("Assembly binding redirection is already enabled.");

            isEnabled = true;
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            var srcRef = new AssemblyName(args.Name);
            var progetName = ProGetCore.GetName();
            var privobexLibName = PrivobexLib.GetName();
            var dotnugetName = PrivobexDotNuget.GetName();

            // Version is not compared: a reference to any version of one of these names with the
            // same token gets the loaded assembly.
            if (srcRef.Name == progetName.Name && srcRef.GetPublicKeyToken().SequenceEqual(progetName.GetPublicKeyToken()))
            {
                return ProGetCore;
            }
            else if (srcRef.Name == privobexLibName.Name && srcRef.GetPublicKeyToken().SequenceEqual(privobexLibName.GetPublicKeyToken()))
            {
                return PrivobexLib;
            }
            else if (srcRef.Name == dotnugetName.Name && srcRef.GetPublicKeyToken().SequenceEqual(dotnugetName.GetPublicKeyToken()))
            {
                return PrivobexDotNuget;
            }

            return null;
        }
    }
}
