// Stand-in for the X# runtime's USUAL type (XSharp.__Usual): a value of any type, NIL when empty.
using System;
using System.Globalization;

namespace XSharp
{
    public struct __Usual
    {
        private readonly object value;

        public __Usual(object value)
        {
            switch (value)
            {
                case __Usual u: this.value = u.value; break;
                case DBNull _: this.value = null; break;
                case double d: this.value = new __Float(d); break;
                case float f: this.value = new __Float(f); break;
                case decimal m: this.value = new __Float((double)m); break;
                case uint n: this.value = n <= int.MaxValue ? (object)(int)n : (long)n; break;
                case short n: this.value = (int)n; break;
                case ushort n: this.value = (int)n; break;
                case byte n: this.value = (int)n; break;
                case long n: this.value = n >= int.MinValue && n <= int.MaxValue ? (object)(int)n : n; break;
                case DateTime t: this.value = new __Date(t); break;
                default: this.value = value; break;
            }
        }

        public static readonly __Usual _NIL = default(__Usual);
        public bool IsNil => value == null;
        public static object ToObject(__Usual u) => u.value;

        internal bool IsNumber => value is int || value is long || value is double || value is __Float;
        internal bool IsInteger => value is int || value is long;
        internal double AsDouble => value is __Float f ? f.Value : Convert.ToDouble(value, CultureInfo.InvariantCulture);

        private static __Usual Number(double d, bool integer)
        {
            if (integer && d >= int.MinValue && d <= int.MaxValue) return new __Usual((int)d);
            if (integer) return new __Usual((long)d);
            return new __Usual(new __Float(d));
        }

        // SET EXACT OFF: a string equals another that it begins with.
        public static bool __InexactEquals(__Usual a, __Usual b)
        {
            if (a.value is string sa && b.value is string sb) return sa.StartsWith(sb, StringComparison.Ordinal);
            return a == b;
        }

        public static bool __InexactNotEquals(__Usual a, __Usual b) => !__InexactEquals(a, b);

        public static implicit operator __Usual(string v) => new __Usual(v);
        public static implicit operator __Usual(bool v) => new __Usual(v);
        public static implicit operator __Usual(int v) => new __Usual(v);
        public static implicit operator __Usual(uint v) => Number(v, true);
        public static implicit operator __Usual(long v) => Number(v, true);
        public static implicit operator __Usual(double v) => new __Usual(new __Float(v));
        public static implicit operator __Usual(__Float v) => new __Usual(v);
        public static implicit operator __Usual(__Date v) => new __Usual(v);
        public static implicit operator __Usual(__Array v) => new __Usual(v);
        public static implicit operator __Usual(__Symbol v) => new __Usual(v);

        public static explicit operator bool(__Usual u)
        {
            if (u.value is bool b) return b;
            if (u.IsNil) return false;
            if (u.IsNumber) return u.AsDouble != 0;
            throw new InvalidCastException("Cannot convert " + XSharp.RT.Functions.ValType(u) + " to logic");
        }

        public static explicit operator string(__Usual u)
        {
            if (u.value == null) return "";
            if (u.value is string s) return s;
            if (u.value is __Symbol sym) return sym.ToString();
            throw new InvalidCastException("Cannot convert " + XSharp.RT.Functions.ValType(u) + " to string");
        }

        public static explicit operator int(__Usual u) => u.IsNil ? 0 : (int)Math.Round(u.AsDouble);
        public static explicit operator uint(__Usual u) => u.IsNil ? 0 : (uint)Math.Round(u.AsDouble);
        public static explicit operator double(__Usual u) => u.IsNil ? 0 : u.AsDouble;
        public static explicit operator __Float(__Usual u) => u.IsNil ? new __Float(0) : new __Float(u.AsDouble);
        /// <summary>
        /// A value that is not a date gives NULL_DATE in this stub, while the X# runtime gives
        /// NULL_DATE only for NIL and throws for other types.
        /// </summary>
        public static explicit operator __Date(__Usual u) => u.value is __Date d ? d : __Date.NULL_DATE;
        public static explicit operator __Array(__Usual u) => (__Array)u.value;

        public static __Usual operator +(__Usual a, __Usual b)
        {
            // A string added to a number or date is turned into text in this stub, unlike the X#
            // runtime, which throws when a string is added to a non-string value.
            if (a.value is string || b.value is string) return (a.IsNil ? "" : RT.Functions.AsString(a)) + (b.IsNil ? "" : RT.Functions.AsString(b));
            if (a.value is __Date d) return d + (int)b;
            return Number(a.AsDouble + b.AsDouble, a.IsInteger && b.IsInteger);
        }

        // A string joined with a usual stays a string, as X# gives it to a string variable.
        public static string operator +(string a, __Usual b) => a + (b.IsNil ? "" : RT.Functions.AsString(b));

        public static __Usual operator -(__Usual a, __Usual b)
        {
            if (a.value is __Date d1 && b.value is __Date d2) return d1 - d2;
            if (a.value is __Date d) return d - (int)b;
            return Number(a.AsDouble - b.AsDouble, a.IsInteger && b.IsInteger);
        }

        public static __Usual operator *(__Usual a, __Usual b) => Number(a.AsDouble * b.AsDouble, a.IsInteger && b.IsInteger);
        public static __Usual operator /(__Usual a, __Usual b) => new __Float(a.AsDouble / b.AsDouble);

        private static int Compare(__Usual a, __Usual b)
        {
            // Strings are ordered by ordinal code in this stub, while the X# runtime orders them
            // by its collation setting.
            if (a.value is string sa && b.value is string sb) return string.CompareOrdinal(sa, sb);
            if (a.value is __Date da && b.value is __Date db) return da.CompareTo(db);
            return a.AsDouble.CompareTo(b.AsDouble);
        }

        public static bool operator <(__Usual a, __Usual b) => Compare(a, b) < 0;
        public static bool operator <=(__Usual a, __Usual b) => Compare(a, b) <= 0;
        public static bool operator >(__Usual a, __Usual b) => Compare(a, b) > 0;
        public static bool operator >=(__Usual a, __Usual b) => Compare(a, b) >= 0;

        public static bool operator ==(__Usual a, __Usual b)
        {
            if (a.IsNil || b.IsNil) return a.IsNil && b.IsNil;
            if (a.IsNumber && b.IsNumber) return a.AsDouble == b.AsDouble;
            return a.value.Equals(b.value);
        }

        public static bool operator !=(__Usual a, __Usual b) => !(a == b);
        public override bool Equals(object obj) => obj is __Usual u && this == u;
        public override int GetHashCode() => value == null ? 0 : value.GetHashCode();
        public override string ToString() => RT.Functions.AsString(this);
    }
}
