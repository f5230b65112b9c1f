/*
 * Turns a directory, optionally paired with a relative subpath, into one path string at
 * construction and renders it through StandardText. HTML output wraps the encoded path in a hilite
 * span, and plain text writes it bare.
 */
using System;
using System.IO;
using Privobex.IO;

namespace Privobex.Documentation
{
    /// <summary>
    /// Wraps a directory path in a Hilite HTML element.
    /// </summary>
    public sealed class DirectoryHilite : StandardText
    {
        /// <summary>
        /// The single-argument form passes null as the relative part, which BuildFullPath turns
        /// into an empty string.
        /// </summary>
        public DirectoryHilite(string directory)
            : base(BuildFullPath(directory, null))
        {
        }
        public DirectoryHilite(string rootDirectory, string relativeDirectory)
            : base(BuildFullPath(rootDirectory, relativeDirectory))
        {
        }

        public override void WriteHtml(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            writer.Write("<span class=\"hilite\">");
            this.WriteInnerHtml(writer);
            writer.Write("</span>");
        }
        public override void WritePlainText(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            this.WriteInnerPlainText(writer);
        }

        private static string BuildFullPath(string rootDirectory, string path)
        {
            // A root that already starts with ~\, ~/ or $ is used unchanged; any other root,
            // including null treated as empty, goes under $WorkingDirectory, so "logs" becomes
            // PathEx.Combine("$WorkingDirectory", "logs").
            var rootStart = (rootDirectory != null && 
                (rootDirectory.StartsWith("~\\") || rootDirectory.StartsWith("~/") || rootDirectory.StartsWith("$"))) ? 
                rootDirectory : 
                PathEx.Combine("$WorkingDirectory", rootDirectory ?? string.Empty);

            return  PathEx.Combine(rootStart, path ?? string.Empty);
        }
    }
}
