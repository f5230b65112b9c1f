// Stand-in for the framework's Privobex.LazyRegex: a Regex built on its first use.
using System;
using System.Text.RegularExpressions;

namespace Privobex
{
    public sealed class LazyRegex
    {
        private readonly Lazy<Regex> regex;

        public LazyRegex(string pattern, RegexOptions options)
        {
            this.regex = new Lazy<Regex>(() => new Regex(pattern, options));
        }

        public Match Match(string input) => this.regex.Value.Match(input);
        public Match Match(string input, int startat) => this.regex.Value.Match(input, startat);
        public bool IsMatch(string input) => this.regex.Value.IsMatch(input);
    }
}
