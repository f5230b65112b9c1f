// Stand-in for the framework's Privobex.Data.StrongDataReader: fills rows of T from a result set,
// each column into the property of the same name.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Privobex.Data
{
    public static class StrongDataReader
    {
        public static IEnumerable<T> Read<T>(this StoredProcedureResults results) where T : new()
        {
            var reader = results.Reader;
            var map = GetMap<T>(reader);
            while (reader.Read())
                yield return ReadRow<T>(reader, map);
        }
        public static async Task<IList<T>> ReadAllAsync<T>(this StoredProcedureResults results) where T : new()
        {
            var reader = results.Reader;
            var map = GetMap<T>(reader);
            var rows = new List<T>();
            while (await reader.ReadAsync().ConfigureAwait(false))
                rows.Add(ReadRow<T>(reader, map));
            return rows;
        }

        /// <summary>
        /// Converts a database value to <paramref name="type"/>: DBNull to null, 'Y'/'N' to <see cref="YNIndicator"/>.
        /// </summary>
        public static object ConvertValue(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            if (target == typeof(YNIndicator))
                return (YNIndicator)value.ToString().Trim();
            return Convert.ChangeType(value, target);
        }

        private static PropertyInfo[] GetMap<T>(DbDataReader reader)
        {
            var map = new PropertyInfo[reader.FieldCount];
            for (int i = 0; i < map.Length; i++)
                map[i] = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return map;
        }
        private static T ReadRow<T>(DbDataReader reader, PropertyInfo[] map) where T : new()
        {
            var row = new T();
            for (int i = 0; i < map.Length; i++)
            {
                if (map[i] != null && map[i].CanWrite)
                    map[i].SetValue(row, ConvertValue(reader.GetValue(i), map[i].PropertyType));
            }
            return row;
        }
    }
}
