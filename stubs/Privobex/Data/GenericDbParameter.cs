// Stand-in for the framework's Privobex.Data.GenericDbParameter: a provider-neutral stored procedure argument.
using System.Data;

namespace Privobex.Data
{
    public sealed class GenericDbParameter
    {
        public GenericDbParameter(string name, DbType dbType, int size, ParameterDirection direction = ParameterDirection.Input, object value = null)
        {
            this.Name = name;
            this.DbType = dbType;
            this.Size = size;
            this.Direction = direction;
            this.SetValue(value);
        }

        public string Name { get; }
        public DbType DbType { get; }
        public int Size { get; }
        public ParameterDirection Direction { get; }
        public object Value { get; set; }

        /// <summary>Sets the value (a <see cref="YNIndicator"/> as its 'Y'/'N') and returns this parameter.</summary>
        public GenericDbParameter SetValue(object value)
        {
            this.Value = value is YNIndicator yn ? (string)yn : value;
            return this;
        }
    }
}
