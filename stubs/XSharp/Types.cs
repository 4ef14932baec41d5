// Stand-ins for the X# runtime's FLOAT, DATE, ARRAY and SYMBOL types and the attribute that marks
// functions with Clipper calling convention.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace XSharp
{
    public struct __Float
    {
        /// <summary>
        /// Only the double is kept here, while the X# runtime's FLOAT also carries its digits and
        /// decimals, so no formatting width survives arithmetic or ToString in this stub.
        /// </summary>
        public readonly double Value;
        public __Float(double value) { Value = value; }
        public static implicit operator __Float(double d) => new __Float(d);
        public static implicit operator double(__Float f) => f.Value;
        public static __Float operator +(__Float a, __Float b) => new __Float(a.Value + b.Value);
        public static __Float operator -(__Float a, __Float b) => new __Float(a.Value - b.Value);
        public static __Float operator *(__Float a, __Float b) => new __Float(a.Value * b.Value);
        public static __Float operator /(__Float a, __Float b) => new __Float(a.Value / b.Value);
        public override bool Equals(object obj) => obj is __Float f && f.Value == Value;
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>A day; NULL_DATE is the empty date.</summary>
    public struct __Date : IComparable<__Date>
    {
        private readonly DateTime? day;
        public __Date(DateTime value) { day = value.Date; }
        public __Date(int year, int month, int dayOfMonth) { day = new DateTime(year, month, dayOfMonth); }
        public static readonly __Date NULL_DATE = default(__Date);
        public bool IsEmpty => day == null;
        public DateTime Value => day ?? DateTime.MinValue;
        public static __Date operator +(__Date d, int days) => d.IsEmpty ? d : new __Date(d.Value.AddDays(days));
        public static __Date operator -(__Date d, int days) => d.IsEmpty ? d : new __Date(d.Value.AddDays(-days));
        public static int operator -(__Date a, __Date b) => (int)(a.Value - b.Value).TotalDays;
        public static bool operator <(__Date a, __Date b) => a.CompareTo(b) < 0;
        public static bool operator >(__Date a, __Date b) => a.CompareTo(b) > 0;
        public static bool operator <=(__Date a, __Date b) => a.CompareTo(b) <= 0;
        public static bool operator >=(__Date a, __Date b) => a.CompareTo(b) >= 0;
        public static bool operator ==(__Date a, __Date b) => a.day == b.day;
        public static bool operator !=(__Date a, __Date b) => a.day != b.day;
        public int CompareTo(__Date other) => Value.CompareTo(other.Value);
        public override bool Equals(object obj) => obj is __Date d && d.day == day;
        public override int GetHashCode() => day.GetHashCode();
        /// <summary>
        /// The format is fixed to dd.MM.yyyy in this stub, while the X# runtime formats dates by
        /// its current date setting.
        /// </summary>
        public override string ToString() => IsEmpty ? "  .  .    " : Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
    }

    /// <summary>A list of usuals; the C# indexer counts from 0.</summary>
    public class __Array
    {
        internal readonly List<__Usual> Items;
        public __Array() { Items = new List<__Usual>(); }
        public __Array(__Usual[] items) { Items = new List<__Usual>(items); }
        public __Usual this[int index]
        {
            get => Items[index];
            set => Items[index] = value;
        }
        public int Length => Items.Count;
    }

    /// <summary>A symbol: an upper-cased name.</summary>
    public struct __Symbol
    {
        private readonly string name;
        public __Symbol(string name) { this.name = (name ?? "").ToUpperInvariant(); }
        public override string ToString() => name ?? "";
        public override bool Equals(object obj) => obj is __Symbol s && s.name == name;
        public override int GetHashCode() => (name ?? "").GetHashCode();
    }
}

namespace XSharp.Internal
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ClipperCallingConventionAttribute : Attribute
    {
        public ClipperCallingConventionAttribute(string[] parameterNames) { ParameterNames = parameterNames; }
        public string[] ParameterNames { get; }
    }
}
