// Stand-in for the framework's package query types (Privobex.NuGet.Packages): OData query options
// ($filter, $orderby, $select, $skip, $top, $inlinecount) and a result subset with its total count.
using System.Collections.Generic;

namespace Privobex.NuGet.Packages
{
    public sealed class PackageQueryOptions
    {
        public string Filter { get; set; }
        public string OrderBy { get; set; }
        public string Select { get; set; }
        public int? Skip { get; set; }
        public int? Top { get; set; }
        public InlineCountMode InlineCount { get; set; }
    }

    public enum InlineCountMode
    {
        None,
        AllPages
    }

    /// <summary>
    /// A part of a larger sequence; TotalCount is the size of the whole sequence when known.
    /// </summary>
    public interface ISequenceSubset<out T> : IEnumerable<T>
    {
        int? TotalCount { get; }
    }
}
