/*
 * Converts objects to and from an XML form in which the root element is named after the type,
 * carries an Assembly attribute, and holds a Properties child whose attributes and elements store
 * the persistent property values. Simple values become attributes, nested IExtensible objects
 * become child elements through recursion, Encrypted strings are protected with DPAPI, and other
 * types fall back to a base64 BinaryFormatter blob. Two static events let callers rename types on
 * write and supply instances on read. Comma-delimited string arrays and a dynamic XML wrapper for
 * editing serialized data without loading the real type share the same format rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Privobex.Diagnostics;
using PrivobexLib.Util;

namespace Privobex.ProGet.Extensibility
{
    /// <summary>
    /// Supports serialization of object graphs in the PersistedObject XML format.
    /// </summary>
    public static class Persistence
    {
        /// <summary>
        /// \G pins each match to the position passed to Match, so parsing walks the string field by
        /// field; group 1 takes everything up to the next comma and group 2 records whether a comma
        /// followed.
        /// </summary>
        private static readonly LazyRegex StandardStringRegex = new LazyRegex(@"\G(?<1>[^,]*)(?<2>,)?", RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.ExplicitCapture);
        /// <summary>
        /// Matches one quoted field at the given position: group 1 is the text between the quotes
        /// with doubled quotes still doubled, whitespace after the closing quote is skipped, and
        /// group 2 is the optional comma.
        /// </summary>
        private static readonly LazyRegex QuotedStringRegex = new LazyRegex(@"\G""(?<1>(""""|[^""])*)""\s*(?<2>,)?", RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.ExplicitCapture);
        /// <summary>
        /// A string containing either character is quoted by SerializeStringArray.
        /// </summary>
        private static readonly char[] StringDelimiters = new[] { '"', ',' };
        /// <summary>
        /// Gates encryption on write only; the read side tries to unprotect Encrypted string
        /// properties regardless of this value.
        /// </summary>
        private static readonly Lazy<bool> UseDpApi = new Lazy<bool>(GetUseDpApi);

        /// <summary>
        /// Fires when an object needs to be instantiated during deserialization. This is useful when
        /// deserializing an object of a type that is not present.
        /// </summary>
        public static event EventHandler<CreatePersistentObjectEventArgs> CreatePersistentObject;
        /// <summary>
        /// Fires when an object is being serialized, and allows the assembly name and/or type name to be replaced.
        /// </summary>
        public static event EventHandler<TranslatePersistentTypeEventArgs> TranslatePersistentType;

        /// <summary>
        /// Returns all persistent properties of a Type.
        /// </summary>
        public static IEnumerable<PropertyInfo> GetPersistentProperties(Type type, bool inspectInterfaces)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            // Names of readable and writable interface properties marked Persistent; a class
            // property with one of these names is persisted even without the attribute, and the
            // match is by name only, with no CanRead or CanWrite check.
            HashSet<string> ifaceProperties = null;
            if (inspectInterfaces)
            {
                ifaceProperties = new HashSet<string>(
                    from i in type.GetInterfaces()
                    from p in i.GetProperties()
                    where p.GetCustomAttribute<PersistentAttribute>() != null && p.CanRead && p.CanWrite
                    select p.Name
                );
            }

            // NonPublic brings in private and protected properties too. Grouping by name keeps a
            // single PropertyInfo per name, the first in the order GetBaseTypes and GetProperties
            // yield, so a redeclared property is read and written once.
            return
                from t in type.GetBaseTypes()
                from p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                where (Attribute.IsDefined(p, typeof(PersistentAttribute)) && p.CanRead && p.CanWrite) || (inspectInterfaces && ifaceProperties.Contains(p.Name))
                group p by p.Name into g
                select g.First();
        }

        /// <summary>
        /// Serializes an object using this class's custom XML format.
        /// </summary>
        /// <remarks>
        /// Serialization is by default configured to examine only properties marked with the PersistentAttribute.
        /// </remarks>
        public static string SerializeToPersistedObjectXml(object obj)
        {
            // A null object gives null rather than an empty element.
            XElement objElement = SerializeToXElement(obj);
            if (objElement == null)
                return null;

            var stringBuilder = new StringBuilder();
            // Without indentation or an XML declaration the result is one element, the same text
            // MungedPersistedObject.ToString produces.
            using (var writer = XmlWriter.Create(stringBuilder, new XmlWriterSettings { Indent = false, OmitXmlDeclaration = true }))
            {
                objElement.WriteTo(writer);
            }

            return stringBuilder.ToString();
        }
        /// <summary>
        /// Deserializes an object using this class's custom XML format.
        /// </summary>
        /// <remarks>
        /// Deserialization is by default configured to examine only properties marked with the PersistentAttribute.
        /// </remarks>
        public static object DeserializeFromPersistedObjectXml(string objXml)
        {
            // Empty text is rejected like null, whereas the base64 and string-array readers return
            // a value for empty input.
            if (string.IsNullOrEmpty(objXml))
                throw new ArgumentNullException("objXml");

            XDocument objDoc;
            try
            {
                // Parse failures surface as ArgumentException with the XmlException as inner
                // exception.
                objDoc = XDocument.Parse(objXml);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Invalid XML.", ex);
            }

            // The root element is the object element itself; its local name is taken as the full
            // type name.
            return DeserializeFromXElement(objDoc.Root);
        }

        /// <summary>
        /// Serializes an object to base64-encoded binary string using BinaryFormatter.
        /// </summary>
        public static string SerializeToBase64String(object graph)
        {
            // Null maps to an empty string, which DeserializeFromBase64String turns back into
            // null.
            if (graph == null)
                return string.Empty;

            var memoryStream = new MemoryStream();

            var formatter = new BinaryFormatter();
            formatter.Serialize(memoryStream, graph);

            // ToArray copies only the written bytes, not the stream's whole buffer.
            return Convert.ToBase64String(memoryStream.ToArray());
        }
        /// <summary>
        /// Deserializes an object from a base64-encoded binary string, using BinaryFormatter.
        /// </summary>
        public static object DeserializeFromBase64String(string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            // Text that is not base64 throws FormatException here; the Enum, Guid and IConvertible
            // read paths rely on that exception to know their fallback failed.
            byte[] buffer = Convert.FromBase64String(s);
            var memoryStream = new MemoryStream(buffer);

            var formatter = new BinaryFormatter();
            return formatter.Deserialize(memoryStream);
        }
        /// <summary>
        /// Serializes an array of strings by concatenating the strings and delimiting with a comma, quoting strings that contain special characters.
        /// </summary>
        public static string SerializeStringArray(string[] strings)
        {
            // Null and empty arrays both give null, so the caller writes no attribute;
            // DeserializeToStringArray maps null back to an empty array.
            if (strings == null || strings.Length == 0)
                return null;

            // Only fields containing a quote or comma are quoted, with inner quotes doubled: {
            // "a", "b,c", "say \"hi\"" } becomes a,"b,c","say ""hi""".
            return string.Join(",", strings.Select(s => s.IndexOfAny(StringDelimiters) >= 0 ? string.Format("\"{0}\"", s.Replace("\"", "\"\"")) : s));
        }
        /// <summary>
        /// Deserializes an array of strings from a serialized string.
        /// </summary>
        public static string[] DeserializeToStringArray(string serialized)
        {
            if (serialized == null)
                return new string[0];
            // Empty text stands for one empty field, matching SerializeStringArray(new[] { "" }),
            // which joins to an empty string.
            if (serialized == string.Empty)
                return new[] { string.Empty };

            var strings = new List<string>();

            // Trace for "a,,b": "a," matches and moves to 2, "," matches an empty field and moves
            // to 3, "b" matches without a comma and ends, giving "a", "" and "b".
            int position = 0;
            do
            {
                // The first character picks the pattern: a field starting with a quote is parsed
                // as quoted, anything else runs to the next comma. An opening quote with no
                // closing quote fails the match and throws.
                var regex = (serialized[position] == '"' ? QuotedStringRegex : StandardStringRegex);
                var m = regex.Match(serialized, position);
                if (!m.Success)
                    throw new ArgumentException("The string is not in a valid format.");

                // Doubled quotes are collapsed only for quoted fields; plain fields are taken as
                // they stand.
                strings.Add(regex == QuotedStringRegex ? m.Groups[1].Value.Replace("\"\"", "\"") : m.Groups[1].Value);

                // No comma after the field means it was the last one.
                if (!m.Groups[2].Success)
                    break;

                position += m.Length;
                // A comma at the very end means one more empty field: "a," yields "a" and "".
                if (position == serialized.Length)
                    strings.Add(string.Empty);
            }
            while (position < serialized.Length);

            return strings.ToArray();
        }
        /// <summary>
        /// Creates an instance of a munged persisted object, which is a dynamic object that supports reading and writing
        /// of XML element properties in PersistedObject format.
        /// </summary>
        /// <remarks>
        /// This type is intended for dynamically producing or mutating serialized data.
        /// </remarks>
        public static object CreateDynamicInstance(string typeName, string assemblyName)
        {
            if (string.IsNullOrEmpty(typeName))
                throw new ArgumentNullException("typeName");
            if (string.IsNullOrEmpty(assemblyName))
                throw new ArgumentNullException("assemblyName");
            // The type name becomes the root element name.
            if (System.Text.RegularExpressions.Regex.IsMatch(typeName, @"\s"))
                throw new ArgumentException("Type name cannot contain white space.");

            return new MungedPersistedObject(typeName, assemblyName);
        }
        /// <summary>
        /// Creates an instance of a munged persisted object, which is a dynamic object that supports reading and writing
        /// of XML element properties in PersistedObject format.
        /// </summary>
        /// <remarks>
        /// This type is intended for dynamically producing or mutating serialized data.
        /// </remarks>
        public static object CreateDynamicInstanceFromXml(string objectXml)
        {
            // Blank input gives null rather than an exception; malformed XML throws the
            // XmlException from Parse without wrapping.
            if (string.IsNullOrWhiteSpace(objectXml))
                return null;

            var xdoc = XDocument.Parse(objectXml);
            if (xdoc.Root == null)
                return null;
            // TryConvert needs this attribute to resolve the real type, and
            // DeserializeFromXElement passes it to Assembly.Load.
            if (xdoc.Root.Attribute("Assembly") == null)
                throw new ArgumentException("Missing Assembly attribute on root element.");

            return new MungedPersistedObject(xdoc.Root);
        }

        private static XElement SerializeToXElement(object obj)
        {
            if (obj == null)
                return null;

            // The runtime type, not the declared property type, names the element, so a derived
            // instance is restored as that derived type.
            var type = obj.GetType();

            // Handlers may set AssemblyName and TypeName to write the object under another
            // identity; if either is empty after the handlers run, the type's FullName and simple
            // assembly name are used.
            var args = new TranslatePersistentTypeEventArgs(type);
            OnTranslatePersistentType(args);

            XElement objElement;
            if (!string.IsNullOrEmpty(args.AssemblyName) && !string.IsNullOrEmpty(args.TypeName))
                objElement = new XElement(args.TypeName, new XAttribute("Assembly", args.AssemblyName));
            else
                objElement = new XElement(type.FullName, new XAttribute("Assembly", type.Assembly.GetName().Name));

            // The Properties element is added even when no value is written.
            var propertiesElement = new XElement("Properties");
            // Properties come from the runtime type, interfaces included; null values are skipped
            // entirely, so on load those properties keep whatever the constructor set.
            foreach (var prop in GetPersistentProperties(type, true))
            {
                object value = prop.GetValue(obj, null);
                if (value != null)
                {
                    XObject propObject = null;
                    // Nullable types are treated as their underlying type, so an int? holding 5 is
                    // written like an int.
                    var propType = (Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                    var persistentAttr = prop.GetCustomAttribute<PersistentAttribute>();

                    // Branches are tried in order and the first match wins: custom serializer,
                    // DPAPI encryption for strings and SecureStrings, nested IExtensible, arrays
                    // of it, enums, Guids and strings, other IConvertible values, string arrays,
                    // then a BinaryFormatter blob. The encrypted branch turns a SecureString into
                    // plain text via NetworkCredential, protects the UTF-8 bytes with LocalMachine
                    // scope and writes base64, so only the same machine can read it back.
                    if (persistentAttr != null && persistentAttr.CustomSerializer != null)
                    {
                        // A new serializer is created for each value, so its type needs a public
                        // parameterless constructor; its output becomes the content of an element
                        // named after the property, which the read side hands back whole.
                        var serializer = (ICustomPersistentSerializer)Activator.CreateInstance(persistentAttr.CustomSerializer);
                        propObject = new XElement(
                            prop.Name,
                            serializer.Serialize(value)
                        );
                    }
                    else if (persistentAttr != null && persistentAttr.Encrypted && (propType == typeof(string) || propType == typeof(System.Security.SecureString)) && UseDpApi.Value)
                    {
                        // ProtectedData.Protect only accepts up to 16MB of data; could throw an OutOfMemoryException
                        // with larger strings (see http://msdn.microsoft.com/en-us/library/ms995355.aspx). AesCryptoServiceProvider,
                        // which supports greater amounts of data, could be used instead, but there's no good framework route to generate
                        // and share entropy information, which decreases its security.

                        // testing with dotnet 4.5 (Windows 8 & Windows 7) shows that ProtectedData doesn't have bugs
                        // that older versions of Windows have where it would fail to unprotect, but we're leaving the
                        // condition to disable encryption in case it's encountered with other versions

                        propObject = new XAttribute(
                            prop.Name,
                            Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value as string ?? new System.Net.NetworkCredential(string.Empty, (System.Security.SecureString)value).Password), null, DataProtectionScope.LocalMachine))
                        );
                    }
                    else if (typeof(IExtensible).IsAssignableFrom(propType))
                    {
                        // The nested object's full element, with its own Assembly attribute and
                        // Properties, is wrapped in an element named after the property.
                        propObject = new XElement(
                            prop.Name,
                            SerializeToXElement(value)
                        );
                    }
                    else if (typeof(IExtensible[]).IsAssignableFrom(propType))
                    {
                        // The cast to object[] works through array covariance for arrays of
                        // reference types implementing IExtensible; each item becomes one child
                        // element in array order.
                        propObject = new XElement(
                            prop.Name,
                            ((object[])value).Select(SerializeToXElement)
                        );
                    }
                    else if (propType.IsEnum || propType == typeof(Guid) || propType == typeof(string))
                    {
                        // Enums are written by name through ToString; for a [Flags] enum a
                        // combined value comes out as comma-separated names, which Enum.Parse
                        // accepts on read.
                        propObject = new XAttribute(
                            prop.Name,
                            value.ToString()
                        );
                    }
                    else if (typeof(IConvertible).IsAssignableFrom(propType))
                    {
                        // Both this call and the read side's Convert.ChangeType use the current
                        // culture, so values round-trip only when writer and reader share one; 1.5
                        // is written as "1,5" under a culture with a comma decimal separator.
                        propObject = new XAttribute(
                            prop.Name,
                            Convert.ChangeType(value, typeof(string))
                        );
                    }
                    else if (typeof(string[]).IsAssignableFrom(propType))
                    {
                        // An empty array gives null, so no attribute is written and the property
                        // keeps its default on load.
                        var serialized = SerializeStringArray((string[])value);
                        if (serialized != null)
                        {
                            propObject = new XAttribute(
                                prop.Name,
                                serialized
                            );
                        }
                    }
                    else
                    {
                        // Any other type is written with BinaryFormatter, so it must be
                        // serializable or this call throws.
                        var strValue = SerializeToBase64String(value);
                        if (string.IsNullOrEmpty(strValue))
                            continue;

                        propObject = new XAttribute(
                            prop.Name,
                            strValue
                        );
                    }

                    // propObject stays null only when a string array was empty.
                    if (propObject != null)
                        propertiesElement.Add(propObject);
                }
            }

            objElement.Add(propertiesElement);

            return objElement;
        }
        private static object DeserializeFromXElement(XElement objElement)
        {
            // A missing Assembly attribute gives null here, and loading then fails unless a
            // CreatePersistentObject handler supplies the instance.
            var assemblyName = (string)objElement.Attribute("Assembly");
            var typeName = objElement.Name.LocalName;
            var obj = CreateInstance(assemblyName, typeName);

            var propertiesElement = objElement.Element("Properties");
            // Without a Properties element the new object is returned with its constructor
            // defaults.
            if (propertiesElement == null)
                return obj;

            Dictionary<string, string> missingProperties = null;
            // Names that match no persistent property are collected only when the object
            // implements this handler; otherwise they are dropped.
            var missingPropertyHandler = obj as IMissingPersistentPropertyHandler;

            //attributes
            var attributeSource =
                from b in propertiesElement.Attributes()
                join p in GetPersistentProperties(obj.GetType(), true) on b.Name.LocalName equals p.Name into properties
                select new { Name = b.Name.LocalName, Properties = properties, Value = b.Value };
            // The group join pairs each attribute with the properties of the same name; since
            // GetPersistentProperties keeps one per name, each group holds zero or one property,
            // and zero marks a missing property.
            foreach (var item in attributeSource)
            {
                bool noPropFound = true;
                foreach (var prop in item.Properties)
                {
                    noPropFound = false;
                    object value = null;

                    if (item.Value != null)
                    {
                        var propType = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                        // Strings and SecureStrings share this path so the Encrypted handling
                        // covers both.
                        if (propType == typeof(string) || propType == typeof(System.Security.SecureString))
                        {
                            var persistentAttr = prop.GetCustomAttribute<PersistentAttribute>();
                            if (persistentAttr != null && persistentAttr.Encrypted)
                            {
                                // see comment in SerializeToXElement, which also applies here
                                try
                                {
                                    // If the text is not base64 or cannot be unprotected on this
                                    // machine, the raw attribute text becomes the value, so a
                                    // value stored as plain text still loads.
                                    var protectedData = Convert.FromBase64String(item.Value);
                                    value = Encoding.UTF8.GetString(ProtectedData.Unprotect(protectedData, null, DataProtectionScope.LocalMachine));
                                }
                                catch
                                {
                                    value = item.Value;
                                }

                                // For SecureString the decrypted or raw text is converted through
                                // NetworkCredential.SecurePassword.
                                if (propType == typeof(System.Security.SecureString))
                                    value = new System.Net.NetworkCredential(string.Empty, (string)value).SecurePassword;
                            }
                            else
                            {
                                value = item.Value;
                            }
                        }
                        else if (propType.IsEnum)
                        {
                            // Empty text leaves value null, so the property keeps its current
                            // value instead of being reset.
                            if (item.Value != string.Empty)
                            {
                                try
                                {
                                    // Enum.Parse accepts a name, comma-separated names or numeric
                                    // text.
                                    value = Enum.Parse(propType, item.Value);
                                }
                                catch
                                {
                                    // When parsing fails the text is tried as a base64
                                    // BinaryFormatter blob; if that fails too, throw rethrows the
                                    // original parse exception, not the base64 error.
                                    bool recovered = true;

                                    try
                                    {
                                        value = DeserializeFromBase64String(item.Value);
                                    }
                                    catch
                                    {
                                        recovered = false;
                                    }

                                    if (!recovered)
                                        throw;
                                }
                            }
                        }
                        else if (propType == typeof(Guid))
                        {
                            if (item.Value != string.Empty)
                            {
                                try
                                {
                                    value = Guid.Parse(item.Value);
                                }
                                catch
                                {
                                    // Same fallback as for enums: a base64 blob is tried, and the
                                    // Guid.Parse exception is rethrown if it fails.
                                    bool recovered = true;

                                    try
                                    {
                                        value = DeserializeFromBase64String(item.Value);
                                    }
                                    catch
                                    {
                                        recovered = false;
                                    }

                                    if (!recovered)
                                        throw;
                                }
                            }
                        }
                        else if (typeof(IConvertible).IsAssignableFrom(propType))
                        {
                            if (item.Value != string.Empty)
                            {
                                try
                                {
                                    // Converts the text to the target type, for example "42" to an
                                    // int; the Nullable wrapper was stripped above, so int?
                                    // properties take this path too.
                                    value = Convert.ChangeType(item.Value, propType);
                                }
                                catch
                                {
                                    // Same fallback as for enums, rethrowing the conversion
                                    // exception when the blob cannot be read either.
                                    bool recovered = true;

                                    try
                                    {
                                        value = DeserializeFromBase64String(item.Value);
                                    }
                                    catch
                                    {
                                        recovered = false;
                                    }

                                    if (!recovered)
                                        throw;
                                }
                            }
                        }
                        else if (typeof(string[]).IsAssignableFrom(propType))
                        {
                            // Parsed with the same comma and quote rules SerializeStringArray
                            // writes.
                            value = DeserializeToStringArray(item.Value);
                        }
                        else
                        {
                            // Any other attribute value is read as a base64 BinaryFormatter blob.
                            value = DeserializeFromBase64String(item.Value);
                        }
                    }

                    // SetValue is skipped for null, so an attribute never clears a property.
                    if (value != null)
                        prop.SetValue(obj, value, null);
                }

                if (noPropFound && missingPropertyHandler != null)
                {
                    if (missingProperties == null)
                        missingProperties = new Dictionary<string, string>();
                    // The stored value is the attribute text as written, still encrypted or base64
                    // where it was.
                    missingProperties[item.Name] = item.Value;
                }
            }

            //elements
            var elementSource =
                from e in propertiesElement.Elements()
                join p in GetPersistentProperties(obj.GetType(), true) on e.Name.LocalName equals p.Name into properties
                select new { Name = e.Name.LocalName, Properties = properties, Element = e };
            // Child elements go through the same name join. Elements only carry custom-serialized
            // values and nested IExtensible objects or arrays; for other property types value
            // stays null and the element is ignored.
            foreach (var item in elementSource)
            {
                bool noPropFound = true;
                foreach (var prop in item.Properties)
                {
                    noPropFound = false;
                    object value = null;

                    var persistentAttr = prop.GetCustomAttribute<PersistentAttribute>();
                    if (persistentAttr != null && persistentAttr.CustomSerializer != null)
                    {
                        var serializer = (ICustomPersistentSerializer)Activator.CreateInstance(persistentAttr.CustomSerializer);
                        // The serializer receives the property's own element, the same element the
                        // write side filled with its output.
                        value = serializer.Deserialize(item.Element);
                    }
                    else if (typeof(IExtensible).IsAssignableFrom(prop.PropertyType))
                    {
                        // The property element wraps the nested object element; an empty property
                        // element leaves the property unset.
                        var element = item.Element.Elements().FirstOrDefault();
                        if (element != null)
                        {
                            value = DeserializeFromXElement(element);
                        }
                    }
                    else if (typeof(IExtensible[]).IsAssignableFrom(prop.PropertyType))
                    {
                        // The array is sized from the child count, then filled with each child
                        // deserialized in document order, using the property's declared element
                        // type.
                        var arr = Array.CreateInstance(prop.PropertyType.GetElementType(), item.Element.Elements().Count());
                        int i = 0;

                        foreach (var element in item.Element.Elements())
                        {
                            arr.SetValue(DeserializeFromXElement(element), i++);
                        }

                        value = arr;
                    }

                    if (value != null)
                        prop.SetValue(obj, value, null);
                }

                if (noPropFound && missingPropertyHandler != null)
                {
                    if (missingProperties == null)
                        missingProperties = new Dictionary<string, string>();
                    // Unmatched elements are passed on as their full XML text, whereas unmatched
                    // attributes give only their value.
                    missingProperties[item.Name] = item.Element.ToString();
                }
            }

            // The handler is called once, after all properties are set, and only when at least one
            // name went unmatched.
            if (missingProperties != null && missingProperties.Count > 0 && missingPropertyHandler != null)
                missingPropertyHandler.OnDeserializedMissingProperties(missingProperties);

            return obj;
        }

        private static object CreateInstance(string assemblyName, string typeName)
        {
            // Handlers run first and may supply any object, such as one for a type that cannot be
            // loaded; the type is loaded by name only if Instance stays null.
            var args = new CreatePersistentObjectEventArgs(assemblyName, typeName);
            OnCreatePersistentObject(args);
            if (args.Instance != null)
                return args.Instance;

            Assembly assembly;
            try
            {
                // Only FileNotFoundException is translated; other load errors propagate unchanged.
                assembly = Assembly.Load(new AssemblyName(assemblyName));
            }
            catch (FileNotFoundException ex)
            {
                throw new ArgumentException(string.Format("Assembly {0} was not found. The extension may be out of date, have been deleted, or could not be loaded.", assemblyName), "assemblyName", ex);
            }

            try
            {
                // throwOnError true turns a missing type into TypeLoadException, rewrapped below;
                // Activator.CreateInstance needs a public parameterless constructor.
                var type = assembly.GetType(typeName, true);
                return Activator.CreateInstance(type);
            }
            catch (TypeLoadException ex)
            {
                throw new ArgumentException(ex.Message, "typeName", ex);
            }
        }

        private static void OnCreatePersistentObject(CreatePersistentObjectEventArgs e)
        {
            // Copying the delegate to a local stops a handler removed on another thread between
            // the check and the call from causing a NullReferenceException; the sender is null
            // because the event is static.
            var ev = CreatePersistentObject;
            if (ev != null)
                ev(null, e);
        }
        private static void OnTranslatePersistentType(TranslatePersistentTypeEventArgs e)
        {
            var ev = TranslatePersistentType;
            if (ev != null)
                ev(null, e);
        }

        /// <summary>
        /// Backs UseDpApi; since it returns true, write-side encryption of Encrypted properties is
        /// on.
        /// </summary>
        private static bool GetUseDpApi()
        {
            return true;
        }

        /// <summary>
        /// A dynamic wrapper around an XElement element so that it can be read and written to using normal type properties.
        /// </summary>
        /// <remarks>
        /// A property does not need to be defined before it can be used; getting a property that does not exist returns null.
        /// Simple values are stored as attributes, and XElement or XAttribute values are added as they are.
        /// </remarks>
        private sealed class MungedPersistedObject : DynamicObject
        {
            /// <summary>
            /// Values whose exact runtime type is listed here are stored as attributes through
            /// ToString; enums, DateTime and other types fall through to the later checks in
            /// TrySetMember.
            /// </summary>
            private static readonly HashSet<Type> SimpleTypes = new HashSet<Type>
            {
                typeof (int),
                typeof (string),
                typeof (char),
                typeof (sbyte),
                typeof (byte),
                typeof (short),
                typeof (ushort),
                typeof (uint),
                typeof (long),
                typeof (ulong),
                typeof (Guid),
                typeof (float),
                typeof (double),
                typeof (decimal),
                typeof (bool),
            };

            /// <summary>
            /// The live root element; gets and sets read and change it in place, and TryConvert to
            /// XElement hands out this same instance.
            /// </summary>
            private XElement element;

            /// <summary>
            /// Creates a new instance from an XElement that is in persisted object format.
            /// </summary>
            public MungedPersistedObject(XElement element)
            {
                this.element = element;
            }
            /// <summary>
            /// Creates an new XElement using the specified name and a defined Assembly attribute.
            /// </summary>
            public MungedPersistedObject(string typeName, string assemblyName)
                : this(new XElement(typeName, new XAttribute("Assembly", assemblyName)))
            {
            }

            /// <summary>
            /// Attempts to get a member with the specified name, which can be either an attribute or element.
            /// </summary>
            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                // Returning true with null makes unknown or absent members read as null instead of
                // raising a binder error.
                var properties = element.Element("Properties");
                if (properties == null)
                {
                    result = null;
                    return true;
                }

                XAttribute attr = null;
                XElement elem = null;

                // C# binders are case-sensitive; other languages' binders can set IgnoreCase,
                // which switches to an ordinal case-insensitive search.
                if (!binder.IgnoreCase)
                {
                    // An attribute wins over an element with the same name.
                    attr = properties.Attribute(binder.Name);
                    if (attr == null)
                        elem = properties.Element(binder.Name);
                }
                else
                {
                    attr = properties.Attributes().FirstOrDefault(a => string.Equals(a.Name.LocalName, binder.Name, StringComparison.OrdinalIgnoreCase));
                    if (attr == null)
                        elem = properties.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, binder.Name, StringComparison.OrdinalIgnoreCase));
                }

                if (attr != null)
                {
                    // Attribute values come back as strings, whatever type was set.
                    result = attr.Value;
                    return true;
                }
                if (elem != null)
                {
                    // The new wrapper shares the child element, so changes made through it show up
                    // in this object's XML.
                    result = new MungedPersistedObject(elem);
                    return true;
                }

                result = null;
                return true;
            }
            /// <summary>
            /// Attempts to sets a member with the specified name, which can be either an attribute or element.
            /// </summary>
            public override bool TrySetMember(SetMemberBinder binder, object value)
            {
                var properties = element.Element("Properties");
                if (properties == null)
                {
                    // Setting null on an object without Properties is a no-op, so clearing never
                    // creates an empty Properties element.
                    if (value == null)
                        return true;

                    properties = new XElement("Properties");
                    element.Add(properties);
                }

                XAttribute attr = null;
                XElement elem = null;

                if (!binder.IgnoreCase)
                {
                    attr = properties.Attribute(binder.Name);
                    if (attr == null)
                        elem = properties.Element(binder.Name);
                }
                else
                {
                    attr = properties.Attributes().FirstOrDefault(a => string.Equals(a.Name.LocalName, binder.Name, StringComparison.OrdinalIgnoreCase));
                    if (attr == null)
                        elem = properties.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, binder.Name, StringComparison.OrdinalIgnoreCase));
                }

                // Null removes whichever node currently holds the name.
                if (value == null)
                {
                    if (attr != null)
                        attr.Remove();
                    else if (elem != null)
                        elem.Remove();
                    return true;
                }

                var type = value.GetType();
                if (SimpleTypes.Contains(type))
                {
                    // Switching a name from element to simple value removes the element so the
                    // name keeps a single node.
                    if (elem != null)
                        elem.Remove();

                    if (attr == null)
                    {
                        attr = new XAttribute(binder.Name, string.Empty);
                        properties.Add(attr);
                    }

                    // ToString uses the current culture for numbers, and a bool becomes "True" or
                    // "False".
                    attr.Value = value.ToString();
                }
                else if (type == typeof(XAttribute) || type == typeof(XElement))
                {
                    if (attr != null)
                        attr.Remove();
                    else if (elem != null)
                        elem.Remove();

                    // The node is added under its own name, not binder.Name, so it is found later
                    // by that name; a node that already has a parent is copied, so later edits to
                    // the original do not reach this object.
                    properties.Add(value);
                }
                else
                {
                    // The base implementation returns false, so the runtime raises a binder
                    // exception for unsupported value types.
                    return base.TrySetMember(binder, value);
                }

                return true;
            }
            /// <summary>
            /// Converts the underlying element to the specified type.
            /// </summary>
            public override bool TryConvert(ConvertBinder binder, out object result)
            {
                if (binder.Type == typeof(string))
                {
                    // The string is the XML text in the format DeserializeFromPersistedObjectXml
                    // reads.
                    result = ToString();
                    return true;
                }
                if (binder.Type == typeof(XElement))
                {
                    result = element;
                    return true;
                }
                if (binder.Type == typeof(XDocument))
                {
                    // The document holds a copy, so edits to it do not change this object.
                    result = new XDocument(new XElement(element));
                    return true;
                }

                // With throwOnError false a missing type or assembly gives null, and the
                // conversion falls to the base implementation, which reports failure.
                var dataType = Type.GetType(element.Name.LocalName + "," + (string)element.Attribute("Assembly"), false);
                if (dataType != null && binder.Type.IsAssignableFrom(dataType))
                {
                    // A match runs a full deserialization, so CreatePersistentObject handlers and
                    // missing-property handling apply.
                    result = DeserializeFromXElement(element);
                    return true;
                }

                return base.TryConvert(binder, out result);
            }
            /// <summary>
            /// Returns a list of all attribute and element names in the XML element.
            /// </summary>
            public override IEnumerable<string> GetDynamicMemberNames()
            {
                var properties = element.Element("Properties");
                if (properties == null)
                    return Enumerable.Empty<string>();
                // Union drops a name that appears as both an attribute and an element.
                return properties.Attributes().Select(a => a.Name.LocalName).Union(properties.Elements().Select(e => e.Name.LocalName));
            }
            /// <summary>
            /// Returns the serialized XML representation of the element.
            /// </summary>
            public override string ToString()
            {
                var sb = new StringBuilder();
                using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = false }))
                {
                    element.WriteTo(writer);
                }
                return sb.ToString();
            }
        }
    }
}
