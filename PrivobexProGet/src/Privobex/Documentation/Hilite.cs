/*
 * Renders a short text value inside a hilite span for HTML, encoded by the StandardText base, and
 * as the bare text for plain output.
 */
using System;
using System.IO;

namespace Privobex.Documentation
{
    /// <summary>
    /// Wraps a variable in a Hilite HTML element.
    /// </summary>
    public sealed class Hilite : StandardText
    {
        public Hilite(string text)
            : base(text)
        {

        }

        public override void WriteHtml(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            // The span markup is written raw; only the text between it is encoded by
            // WriteInnerHtml.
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
    }
}
