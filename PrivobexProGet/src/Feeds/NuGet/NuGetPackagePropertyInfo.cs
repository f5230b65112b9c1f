/*
 * Pairs a property name with a value and its declared type; packages take these as input and
 * return them from property lookups. Equality and hashing use only the name, compared
 * case-sensitively, so two infos with the same name but different values are equal. A default
 * instance with a null name hashes like an empty name.
 */
using System;

namespace Privobex.ProGet.Feeds.NuGet
{
    [Serializable]
    public struct NuGetPackagePropertyInfo: IEquatable<NuGetPackagePropertyInfo>
    {
        private string name;
        private Type type;
        private object value;

        public NuGetPackagePropertyInfo(string propertyName, Type propertyType, object propertyValue)
        {
            this.name = propertyName;
            this.type = propertyType;
            this.value = propertyValue;
        }
        /// <summary>
        /// Takes the type from the value's runtime type, which is why a null value is rejected.
        /// </summary>
        public NuGetPackagePropertyInfo(string propertyName, object propertyValue)
        {
            if (propertyValue == null)
                throw new ArgumentNullException("propertyValue");

            this.name = propertyName;
            this.type = propertyValue.GetType();
            this.value = propertyValue;
        }

        public string PropertyName { get { return this.name; } }
        public Type PropertyType { get { return this.type; } }
        public object PropertyValue { get { return this.value; } }

        public bool Equals(NuGetPackagePropertyInfo other)
        {
            return this.name == other.name;
        }
        public override bool Equals(object obj)
        {
            return obj is NuGetPackagePropertyInfo && this.Equals((NuGetPackagePropertyInfo)obj);
        }
        public override int GetHashCode()
        {
            return (this.name ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return this.name + "=" + this.value;
        }
    }
}
