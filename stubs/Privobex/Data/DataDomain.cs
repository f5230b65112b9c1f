// Stand-in for the framework's Privobex.Data.DataDomain<T>: a set of codes given as the
// public static string fields of T.
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Privobex.Data
{
    public abstract class DataDomain<T> where T : DataDomain<T>
    {
        /// <summary>
        /// Returns the display name (the field's [Description], else its name) of the code, or null if T has no such code.
        /// </summary>
        public static string GetName(string code)
        {
            var field = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => f.FieldType == typeof(string) && (string)f.GetValue(null) == code);
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? field?.Name;
        }
    }
}
