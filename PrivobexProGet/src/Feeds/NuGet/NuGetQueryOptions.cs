/*
 * Holds paging, filtering, sorting, projection and count settings for a package listing query. It
 * moves them to and from a NameValueCollection under $-prefixed keys. FromQueryString unescapes
 * the text options and parses the numbers and the inline-count mode, while WriteToQueryString
 * escapes them again, so a round trip keeps the values. CountOnly, FollowNextLinks and
 * PropertyValues never appear in either direction.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using Privobex.NuGet.Packages;
using Privobex.ProGet.Feeds;

namespace Privobex.ProGet.Feeds.NuGet
{
    public sealed class NuGetQueryOptions
    {
        public NuGetQueryOptions()
        {
            this.PropertyValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Copies every setting and gives the copy its own PropertyValues dictionary, so later
        /// edits to one don't affect the other.
        /// </summary>
        public NuGetQueryOptions(NuGetQueryOptions other)
        {
            if (other == null)
                throw new ArgumentNullException("other");

            this.Top = other.Top;
            this.Skip = other.Skip;
            this.Filter = other.Filter;
            this.OrderBy = other.OrderBy;
            this.Select = other.Select;
            this.InlineCount = other.InlineCount;
            this.CountOnly = other.CountOnly;
            this.FollowNextLinks = other.FollowNextLinks;

            this.PropertyValues = new Dictionary<string, string>(other.PropertyValues, StringComparer.OrdinalIgnoreCase);
        }

        public int? Top { get; set; }
        public int? Skip { get; set; }
        public string Filter { get; set; }
        public string OrderBy { get; set; }
        public string Select { get; set; }
        public InlineCountMode InlineCount { get; set; }
        public bool CountOnly { get; set; }
        public bool FollowNextLinks { get; set; }

        public IDictionary<string, string> PropertyValues { get; private set; }

        /// <summary>
        /// Absent keys leave options at null or their default. $top and $skip go through int.Parse,
        /// which throws FormatException on non-numeric text, and a repeated key reaches it as
        /// comma-joined values. $inlinecount is matched to an InlineCountMode name ignoring case,
        /// and an empty value is skipped.
        /// </summary>
        public static NuGetQueryOptions FromQueryString(NameValueCollection queryString)
        {
            if (queryString == null)
                throw new ArgumentNullException("queryString");

            var top = queryString["$top"];
            var skip = queryString["$skip"];
            var filter = queryString["$filter"];
            var orderBy = queryString["$orderby"];
            var select = queryString["$select"];
            var inlineCount = queryString["$inlinecount"];

            var qo = new NuGetQueryOptions
            {
                Filter = filter != null ? Uri.UnescapeDataString(filter) : null,
                OrderBy = orderBy != null ? Uri.UnescapeDataString(orderBy) : null,
                Select = select != null ? Uri.UnescapeDataString(select) : null,
            };

            if (top != null)
                qo.Top = int.Parse(top);
            if (skip != null)
                qo.Skip = int.Parse(skip);
            if (!string.IsNullOrEmpty(inlineCount))
                qo.InlineCount = (InlineCountMode)Enum.Parse(typeof(InlineCountMode), inlineCount, true);

            return qo;
        }
        /// <summary>
        /// Only options that are set get written, and an existing key is overwritten. InlineCount
        /// is left out when it has its default value; otherwise it is written as its lower-case
        /// name, which FromQueryString reads back because it ignores case.
        /// </summary>
        public void WriteToQueryString(NameValueCollection queryString)
        {
            if (queryString == null)
                throw new ArgumentNullException("queryString");

            if (this.Top != null)
                queryString["$top"] = this.Top.ToString();
            if (this.Skip != null)
                queryString["$skip"] = this.Skip.ToString();
            if (this.Filter != null)
                queryString["$filter"] = Uri.EscapeDataString(this.Filter);
            if (this.OrderBy != null)
                queryString["$orderby"] = Uri.EscapeDataString(this.OrderBy);
            if (this.Select != null)
                queryString["$select"] = Uri.EscapeDataString(this.Select);
            if (this.InlineCount != default(InlineCountMode))
                queryString["$inlinecount"] = this.InlineCount.ToString().ToLowerInvariant();
        }
    }
}
