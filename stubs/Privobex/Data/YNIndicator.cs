// Stand-in for the framework's Privobex.Data.YNIndicator: a char(1) 'Y'/'N' column value.
using System;

namespace Privobex.Data
{
    [Serializable]
    public struct YNIndicator : IEquatable<YNIndicator>
    {
        public static readonly YNIndicator Yes = new YNIndicator(true);
        public static readonly YNIndicator No = new YNIndicator(false);

        private readonly bool value;

        private YNIndicator(bool value)
        {
            this.value = value;
        }

        public static YNIndicator? TryParse(string s)
        {
            if (string.Equals(s, "Y", StringComparison.OrdinalIgnoreCase) || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase))
                return Yes;
            if (string.Equals(s, "N", StringComparison.OrdinalIgnoreCase) || string.Equals(s, "false", StringComparison.OrdinalIgnoreCase))
                return No;
            return null;
        }

        public static implicit operator string(YNIndicator yn) => yn.value ? "Y" : "N";
        public static explicit operator YNIndicator(string s) => TryParse(s) ?? throw new FormatException($"\"{s}\" is not a Y/N indicator.");
        public static implicit operator bool(YNIndicator yn) => yn.value;
        public static bool operator ==(YNIndicator a, YNIndicator b) => a.value == b.value;
        public static bool operator !=(YNIndicator a, YNIndicator b) => a.value != b.value;

        public bool Equals(YNIndicator other) => this.value == other.value;
        public override bool Equals(object obj) => obj is YNIndicator yn && this.Equals(yn);
        public override int GetHashCode() => this.value.GetHashCode();
        public override string ToString() => this;
    }
}
