// Stand-in for the framework's Privobex.Documentation.IRichDescriptionNode: a part of a rich
// description that writes itself as plain text or as HTML.
using System.IO;

namespace Privobex.Documentation
{
    public interface IRichDescriptionNode
    {
        void WritePlainText(TextWriter writer);
        void WriteHtml(TextWriter writer);
    }
}
