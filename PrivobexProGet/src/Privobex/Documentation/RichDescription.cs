using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace Privobex.Documentation
{
    /// <summary>
    /// Represents a sequence of one or more descriptions that can be rendered 
    /// using WriteHtml or WritePlainText.
    /// 
    /// The content must be an enumeration of IRichDescriptionNode, and
    /// strings, which automatically get wrapped inside StandardText nodes.
    /// Any other objects should implement ToString() and will automatically
    /// get wrapped, as well.
    /// </summary>
    public sealed class RichDescription
    {
        private List<object> content = new List<object>();

        public RichDescription()
        {
        }
        public RichDescription(object content)
        {
            if (content != null)
                this.content.Add(content);
        }
        public RichDescription(params object[] content)
        {
            this.content.AddRange(content ?? new object[0]);
        }

        /// <summary>
        /// Appends content to the description.
        /// </summary>
        /// <param name="content">Content to append; null is ignored.</param>
        public void AppendContent(object content)
        {
            if (content != null)
                this.content.Add(content);
        }
        /// <summary>
        /// Appends content to the description.
        /// </summary>
        /// <param name="content">Content to append; null is ignored.</param>
        public void AppendContent(params object[] content)
        {
            this.content.AddRange(content ?? new object[0]);
        }


        /// <summary>
        /// Writes plain text to the provided <see cref="TextWriter" />.
        /// 
        /// This performs no HTML escaping.
        /// </summary>
        /// <param name="writer">TextWriter to write text to.</param>
        public void WritePlainText(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            foreach (var node in Unwrap(this.content))
            {
                node.WritePlainText(writer);
            }
        }
        /// <summary>
        /// Writes HTML to the provided <see cref="TextWriter" />.  The text should 
        /// provide a human-readable sentence without any HTML line breaks
        /// or block-like structures.
        /// </summary>
        /// <param name="writer">TextWriter to write HTML to.</param>
        public void WriteHtml(TextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            foreach (var node in Unwrap(this.content))
            {
                node.WriteHtml(writer);
            }

        }
        
        public override string ToString()
        {
            var writer = new StringWriter();
            this.WritePlainText(writer);
            return writer.ToString();
        }
        public string ToHtml()
        {
            var writer = new StringWriter();
            this.WriteHtml(writer);
            return writer.ToString();
        }

        private static IEnumerable<IRichDescriptionNode> Unwrap(object content)
        {
            if (content == null)
                yield break;

            var node = content as IRichDescriptionNode;
            if (node != null)
            {
                yield return node;
                yield break;
            }

            var str = content as string;
            if (!String.IsNullOrEmpty(str))
            {
                yield return new StandardText(str);
                yield break;
            }

            var enumerable = content as IEnumerable;
            if (enumerable != null)
            {
                foreach (var child in enumerable)
                {
                    foreach (var node2 in Unwrap(child))
                    {
                        yield return node2;
                    }
                }
                yield break;
            }

            yield return new StandardText(content.ToString());
        }
    }

}
