/*
 * Renders a sequence of arbitrary values joined by ", ". A value that is an IRichDescriptionNode
 * uses its own rendering, and any other value uses its ToString text, HTML-encoded for HTML output
 * and written as is for plain text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Privobex.Documentation
{
    /// <summary>
    /// Renders a comma-separated list of values in Hilite elements.
    /// </summary>
    public sealed class ListHilite : IRichDescriptionNode
    {
        /// <summary>
        /// The sequence is stored as given and enumerated again on each write, so it renders
        /// whatever it holds at write time.
        /// </summary>
        private readonly IEnumerable<object> values;

        public ListHilite(IEnumerable<object> values)
        {
            this.values = values ?? Enumerable.Empty<object>();
        }
        /// <summary>
        /// The cast routes to the other constructor, so a null params array also becomes an empty
        /// list.
        /// </summary>
        public ListHilite(params object[] values)
            : this((IEnumerable<object>)values)
        {

        }

        public void WriteHtml(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            // The separator goes before every item but the first, so values a, b, c yield "a, b,
            // c" and an empty list writes nothing.
            bool first = true;
            foreach (var v in this.values)
            {
                if (first)
                    first = false;
                else
                    writer.Write(", ");

                var node = v as IRichDescriptionNode;
                // A null item renders as empty text but is still separated, so (1, null, 2) gives
                // "1, , 2".
                if (node != null)
                    node.WriteHtml(writer);
                else
                    WebUtility.HtmlEncode(v?.ToString() ?? string.Empty, writer);
            }
        }
        public void WritePlainText(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            bool first = true;
            foreach (var v in this.values)
            {
                if (first)
                    first = false;
                else
                    writer.Write(", ");

                var node = v as IRichDescriptionNode;
                if (node != null)
                    node.WritePlainText(writer);
                else
                    writer.Write(v?.ToString() ?? string.Empty);
            }
        }
    }
}
