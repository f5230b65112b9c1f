/*
 * Phrases an include/exclude list of patterns as English, such as "a, b, or c except d", with each
 * pattern held as a StandardText. Both public writers pass the shared Write method a callback that
 * picks plain or HTML rendering for each pattern, while Write emits the joining words as raw text.
 * HTML output wraps the whole phrase in one hilite span.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Privobex.Documentation
{
    /// <summary>
    /// Renders a MaskDefinition-like expression, suitable for describing
    /// exactly what list of values an expression will eval to.
    /// </summary>
    public sealed class MaskHilite : IRichDescriptionNode
    {
        private readonly StandardText[] includes;
        private readonly StandardText[] excludes;

        public MaskHilite(IEnumerable<string> includes, IEnumerable<string> excludes)
        {
            // Null sequences become empty arrays, so the Length checks in Write never see null.
            this.includes = (includes ?? Enumerable.Empty<string>()).Select(s => new StandardText(s)).ToArray();
            this.excludes = (excludes ?? Enumerable.Empty<string>()).Select(s => new StandardText(s)).ToArray();
        }
        public MaskHilite(string[] includes, string[] excludes)
            : this((IEnumerable<string>)includes, (IEnumerable<string>)excludes)
        {
        }

        public void WritePlainText(TextWriter writer)
        {
            this.Write(writer, t => t.WritePlainText(writer));
        }
        public void WriteHtml(TextWriter writer)
        {
            writer.Write("<span class=\"hilite\">");
            this.Write(writer, t => t.WriteHtml(writer));
            writer.Write("</span>");
        }

        private void Write(TextWriter writer, Action<StandardText> writeMethod)
        {
            // No includes reads as "everything"; with excludes this gives, for example,
            // "everything except x".
            if (this.includes.Length == 0)
            {
                writer.Write("everything");
            }
            else if (this.includes.Length == 1)
            {
                writeMethod(this.includes[0]);
            }
            else if (this.includes.Length == 2)
            {
                writeMethod(this.includes[0]);
                writer.Write(" or ");
                writeMethod(this.includes[1]);
            }
            else
            {
                // With three or more items, each but the last is followed by ", ", then "or "
                // precedes the last, so a, b, c yields "a, b, or c".
                for (int i = 0; i < this.includes.Length - 1; i++)
                {
                    writeMethod(this.includes[i]);
                    writer.Write(", ");
                }
                writer.Write("or ");
                writeMethod(this.includes[this.includes.Length - 1]);
            }

            // Excludes follow the same joining rules but are skipped when empty; includes x with
            // excludes y and z gives "x except y or z".
            if (this.excludes.Length > 0)
            {
                writer.Write(" except ");

                if (this.excludes.Length == 1)
                {
                    writeMethod(this.excludes[0]);
                }
                else if (this.excludes.Length == 2)
                {
                    writeMethod(this.excludes[0]);
                    writer.Write(" or ");
                    writeMethod(this.excludes[1]);
                }
                else
                {
                    for (int i = 0; i < this.excludes.Length - 1; i++)
                    {
                        writeMethod(this.excludes[i]);
                        writer.Write(", ");
                    }
                    writer.Write("or ");
                    writeMethod(this.excludes[this.excludes.Length - 1]);
                }
            }
        }
    }
}
