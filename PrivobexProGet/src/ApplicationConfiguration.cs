/*
 * Reads and writes typed settings stored as text in a database configuration table, and gives each
 * derived settings class a dotted key prefix built from its type name. Each protected helper takes
 * its key from the calling member's name and prefixes it through GetFullyQualifiedKey. Reads come
 * from the shared dictionary cache in InternalConfig, while writes go to the database and then
 * invalidate that cache. Typed readers return null when the text is blank or does not parse, and
 * writers store null as an empty string, so a null write reads back as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Privobex.Data;
using Privobex.ProGet.Data;
using Privobex.ProGet.Extensibility;
using Privobex.Serialization;

namespace Privobex.ProGet
{
    [Undisclosed]
    public abstract class ProGetConfig<TConfig>
        where TConfig : ProGetConfig<TConfig>
    {
        /// <summary>
        /// Static fields exist once per closed generic type, so each TConfig gets its own scope.
        /// PublicationOnly lets racing threads each run BuildScope but publishes a single result,
        /// which is harmless because the result depends only on the type.
        /// </summary>
        private static readonly Lazy<string> rootScope = new Lazy<string>(BuildScope, LazyThreadSafetyMode.PublicationOnly);

        internal ProGetConfig()
        {
        }

        /// <summary>
        /// CallerMemberName makes the key the name of the calling property, so a property Timeout
        /// in scope Web reads the key Web.Timeout.
        /// </summary>
        protected static string ReadValue([CallerMemberName]string key = null)
        {
            return ReadFullyQualifiedValue(GetFullyQualifiedKey(key));
        }
        protected static string[] ReadArray([CallerMemberName]string key = null)
        {
            // An empty stored value reaches the deserializer as null rather than as an empty
            // string.
            return Persistence.DeserializeToStringArray(AH.NullIf(ReadFullyQualifiedValue(GetFullyQualifiedKey(key)), string.Empty));
        }
        protected static void WriteArray(string[] value, [CallerMemberName]string key = null)
        {
            WriteFullyQualifiedValue(GetFullyQualifiedKey(key), Persistence.SerializeStringArray(value));
        }
        protected static void WriteValue(string value, [CallerMemberName]string key = null)
        {
            WriteFullyQualifiedValue(GetFullyQualifiedKey(key), value);
        }
        protected static bool? ReadBoolean([CallerMemberName]string key = null)
        {
            var textValue = ReadFullyQualifiedValue(GetFullyQualifiedKey(key));
            if (string.IsNullOrWhiteSpace(textValue))
                return null;

            bool value;
            // Accepts true or false in any case first, then falls back to YNIndicator parsing;
            // text that neither accepts reads as null.
            if (bool.TryParse(textValue.Trim(), out value))
                return value;

            var indValue = YNIndicator.TryParse(textValue.Trim());
            if (indValue == null)
                return null;

            return (bool)indValue.GetValueOrDefault();
        }
        protected static void WriteValue(bool? value, [CallerMemberName]string key = null)
        {
            // bool.ToString writes True or False, which the bool.TryParse in ReadBoolean reads
            // back.
            DefaultWriteValue(GetFullyQualifiedKey(key), value);
        }
        protected static DateTime? ReadDateTime([CallerMemberName]string key = null)
        {
            var textValue = ReadFullyQualifiedValue(GetFullyQualifiedKey(key));
            if (string.IsNullOrWhiteSpace(textValue))
                return null;

            DateTime value;
            // Text without an offset is taken as UTC and the result is converted to UTC, which
            // matches the round-trip format written below.
            if (DateTime.TryParse(textValue.Trim(), null, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out value))
                return value;

            return null;
        }
        protected static void WriteValue(DateTime? value, [CallerMemberName]string key = null)
        {
            // Format o is the round-trip pattern, so a UTC value is written with a trailing Z and
            // parses back to the same instant.
            WriteFullyQualifiedValue(GetFullyQualifiedKey(key), value == null ? string.Empty : value.Value.ToString("o"));
        }
        protected static int? ReadInt32([CallerMemberName]string key = null)
        {
            var textValue = ReadFullyQualifiedValue(GetFullyQualifiedKey(key));
            if (string.IsNullOrWhiteSpace(textValue))
                return null;

            int value;
            if (int.TryParse(textValue.Trim(), out value))
                return value;

            return null;
        }
        protected static void WriteValue(int? value, [CallerMemberName]string key = null)
        {
            DefaultWriteValue(GetFullyQualifiedKey(key), value);
        }
        protected static Version ReadVersion([CallerMemberName]string key = null)
        {
            var textValue = ReadFullyQualifiedValue(GetFullyQualifiedKey(key));
            if (string.IsNullOrWhiteSpace(textValue))
                return null;

            Version version;
            Version.TryParse(textValue, out version);
            return version;
        }
        protected static void WriteValue(Version value, [CallerMemberName]string key = null)
        {
            DefaultWriteValue(GetFullyQualifiedKey(key), value);
        }

        private static void DefaultWriteValue<TValue>(string scopedKey, TValue value)
        {
            WriteFullyQualifiedValue(scopedKey, value == null ? string.Empty : value.ToString());
        }
        private static string GetFullyQualifiedKey(string key)
        {
            if (!string.IsNullOrEmpty(rootScope.Value))
                return rootScope.Value + "." + key;
            else
                return key;
        }
        private static string ReadFullyQualifiedValue(string scopedKey)
        {
            // Reads only from the cached dictionary, never directly from the database.
            return InternalConfig.Cache.Value.GetValueOrDefault(scopedKey);
        }
        private static void WriteFullyQualifiedValue(string scopedKey, string value)
        {
            // The write comes before the invalidation, so any reload that follows it sees the
            // stored value.
            DB.Configuration_SetValue(scopedKey, value);
            InternalConfig.Cache.Invalidate();
        }
        /// <summary>
        /// When TConfig is ProGetConfig the scope is empty and keys stay unprefixed, and a
        /// top-level type uses its own name. A nested type walks outward through its declaring
        /// types, stops if it reaches ProGetConfig, and joins the reversed names, so a class Inner
        /// nested in Outer gives Outer.Inner.
        /// </summary>
        private static string BuildScope()
        {
            if (typeof(TConfig) == typeof(ProGetConfig))
            {
                return string.Empty;
            }
            else if (!typeof(TConfig).IsNested)
            {
                return typeof(TConfig).Name;
            }

            var scopes = new List<string>();
            for (var t = typeof(TConfig); t != null && t != typeof(ProGetConfig); t = t.IsNested ? t.DeclaringType : null)
            {
                scopes.Add(t.Name);
            }
            scopes.Reverse();
            return string.Join(".", scopes);
        }
    }

    internal static class InternalConfig
    {
        public static readonly LazyCached<Dictionary<string, string>> Cache = new LazyCached<Dictionary<string, string>>(ReadConfigValues, TimeSpan.FromMinutes(2));

        private static Dictionary<string, string> ReadConfigValues()
        {
            // Keys compare ignoring case, so a lookup need not match the stored casing; two rows
            // whose names differ only in case would make ToDictionary throw.
            return DB.Configuration_GetConfiguration().ToDictionary(v => v.Key_Name, v => v.Value_Text, StringComparer.OrdinalIgnoreCase);
        }
    }
}
