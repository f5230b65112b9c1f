// Stand-in for framework helpers: reflection and dictionary extensions (namespace Privobex), and
// relative date text (PrivobexLib.Util).
using System;
using System.Collections.Generic;

namespace Privobex
{
    public static class FrameworkExtensions
    {
        /// <summary>
        /// Returns the type followed by each of its base types.
        /// </summary>
        public static IEnumerable<Type> GetBaseTypes(this Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
                yield return t;
        }
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            dictionary.TryGetValue(key, out var value);
            return value;
        }
    }
}

namespace PrivobexLib.Util
{
    public static class DateTime
    {
        /// <summary>
        /// Describes when a date is relative to now, e.g. "in 3 days" or "2 hours ago".
        /// </summary>
        public static string RelativeDate(System.DateTime now, System.DateTime date)
        {
            var span = date - now;
            var future = span.Ticks >= 0;
            span = span.Duration();

            string text;
            if (span.TotalMinutes < 1)
                return "now";
            else if (span.TotalHours < 1)
                text = Plural((int)span.TotalMinutes, "minute");
            else if (span.TotalDays < 1)
                text = Plural((int)span.TotalHours, "hour");
            else
                text = Plural((int)span.TotalDays, "day");

            return future ? "in " + text : text + " ago";
        }

        private static string Plural(int count, string unit) => count + " " + unit + (count == 1 ? string.Empty : "s");
    }
}
