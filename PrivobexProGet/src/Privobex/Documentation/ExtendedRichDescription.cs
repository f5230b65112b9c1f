using System.IO;

namespace Privobex.Documentation
{
    /// <summary>
    /// Represents a rich description with a main description and an optional extended description.
    /// </summary>
    public sealed class ExtendedRichDescription
    {
        public ExtendedRichDescription(RichDescription shortDescription)
        {
            this.ShortDescription = shortDescription ?? new RichDescription();
        }
        public ExtendedRichDescription(RichDescription shortDescription, RichDescription longDescription)
        {
            this.ShortDescription = shortDescription ?? new RichDescription();
            this.LongDescription = longDescription;
        }

        /// <summary>
        /// Gets the short description.
        /// </summary>
        public RichDescription ShortDescription { get; }
        /// <summary>
        /// Gets the long description (often null).
        /// </summary>
        public RichDescription LongDescription { get; }

        public override string ToString()
        {
            var text = new StringWriter();
            this.ShortDescription.WritePlainText(text);
            if (this.LongDescription != null)
            {
                text.WriteLine();
                this.LongDescription.WritePlainText(text);
            }
            return text.ToString();
        }
    }
}
