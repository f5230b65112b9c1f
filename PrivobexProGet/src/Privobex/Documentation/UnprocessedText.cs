/*
 * Holds a string, with null stored as empty, and writes it unchanged as plain text or HTML-encoded
 * through WebUtility for HTML, without any surrounding span.
 */
using System;
using System.IO;
using System.Net;

namespace Privobex.Documentation
{
    /// <summary>
    /// Represents plain text that is written as plain text or as HTML-encoded text.
    /// </summary>
    public sealed class UnprocessedText : IRichDescriptionNode
    {
        private readonly string text;

        public UnprocessedText(string text)
        {
            this.text = text ?? string.Empty;
        }

        public void WritePlainText(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            writer.Write(this.text);
        }

        public void WriteHtml(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            // Encoding makes characters such as < and & show literally on a page instead of being
            // read as markup.
            WebUtility.HtmlEncode(this.text, writer);
        }
    }
}
