// Stand-in for the framework's Privobex.AH: small value helpers.
using System.Globalization;

namespace Privobex
{
    public static class AH
    {
        /// <summary>Returns null if <paramref name="value"/> equals <paramref name="nullValue"/>, else the value.</summary>
        public static T NullIf<T>(T value, T nullValue) where T : class => Equals(value, nullValue) ? null : value;

        /// <summary>Returns the first argument that is neither null nor empty.</summary>
        public static string CoalesceString(params string[] values)
        {
            foreach (var s in values)
            {
                if (!string.IsNullOrEmpty(s))
                    return s;
            }
            return null;
        }
        public static string CoalesceStr(params string[] values) => CoalesceString(values);

        public static int? ParseInt(string s) => int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : (int?)null;
    }
}
