using System;
using System.IO;
using System.Net;

namespace Privobex.Documentation
{
    /// <summary>
    /// Represents a short string value.
    /// </summary>
    /// <remarks>When rendering as an HTML, this is expected to be a value that cannot contain HTML.</remarks>
    public class StandardText : IRichDescriptionNode
    {
        public StandardText(string text)
        {
            var value = text ?? string.Empty;
            this.Text = value;
        }

        public string Text { get; }

        public virtual void WritePlainText(TextWriter writer)
        {
            this.WriteInnerPlainText(writer);
        }
        public virtual void WriteHtml(TextWriter writer)
        {
            this.WriteInnerHtml(writer);
        }

        protected void WriteInnerPlainText(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));
            
            writer.Write(this.Text);
        }
        protected void WriteInnerHtml(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            WebUtility.HtmlEncode(this.Text, writer);
        }
    }
}
