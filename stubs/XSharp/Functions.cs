// Stand-in for the X# runtime functions (XSharp.Core.Functions and XSharp.RT.Functions) that the
// program calls, with their X# meaning.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace XSharp.Core
{
    public static class Functions
    {
        public static string AllTrim(string s) => (s ?? "").Trim();
        public static string RTrim(string s) => (s ?? "").TrimEnd();
        public static string Upper(string s) => (s ?? "").ToUpper();
        public static string Lower(string s) => (s ?? "").ToLower();
        public static string Space(uint n) => new string(' ', (int)n);
        public static bool Instr(string needle, string haystack) => (haystack ?? "").Contains(needle ?? "");

        /// <summary>Position of needle in haystack from 1, 0 when absent.</summary>
        public static uint At(string needle, string haystack) =>
            string.IsNullOrEmpty(needle) ? 0 : (uint)((haystack ?? "").IndexOf(needle, StringComparison.Ordinal) + 1);

        /// <summary>
        /// Reads the file with File.ReadAllText, which decodes UTF-8 or a byte-order mark. X#
        /// MemoRead instead converts the file's bytes from the current Windows code page.
        /// </summary>
        public static string MemoRead(string path) => File.Exists(path) ? File.ReadAllText(path) : "";

        public static bool MemoWrit(string path, string text)
        {
            // Writes UTF-8 without a byte-order mark. X# MemoWrit writes the text converted to the
            // current Windows code page, so non-ASCII characters such as Slovak letters come out
            // as different bytes here.
            try { File.WriteAllText(path, text ?? "", new UTF8Encoding(false)); return true; }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }
    }
}

namespace XSharp.RT
{
    public static class Functions
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static uint Len(__Usual u)
        {
            object v = __Usual.ToObject(u);
            if (v is string s) return (uint)s.Length;
            if (v is __Array a) return (uint)a.Length;
            return 0;
        }

        public static string SubStr(__Usual s, __Usual start, __Usual len = default(__Usual))
        {
            string text = AsString(s);
            int from = (int)start;
            if (from < 0) from = text.Length + from + 1;
            if (from < 1) from = 1;
            if (from > text.Length) return "";
            int count = len.IsNil ? text.Length - from + 1 : Math.Min((int)len, text.Length - from + 1);
            return count <= 0 ? "" : text.Substring(from - 1, count);
        }

        /// <summary>A number right-aligned in len characters (10 by default); a logic as .T. or .F.</summary>
        public static string Str(__Usual n, __Usual len = default(__Usual), __Usual dec = default(__Usual))
        {
            object v = __Usual.ToObject(n);
            if (v is bool b) return b ? ".T." : ".F.";
            double d = n.IsNil ? 0 : (double)n;
            int decimals = !dec.IsNil ? (int)dec : (!len.IsNil || n.IsInteger ? 0 : 2);
            int width = len.IsNil ? (decimals > 0 ? 10 + decimals + 1 : 10) : (int)len;
            string text = Math.Round(d, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, Inv);
            return text.Length > width ? new string('*', width) : text.PadLeft(width);
        }

        public static __Usual Val(string s)
        {
            string t = (s ?? "").Trim();
            int i = 0;
            if (i < t.Length && (t[i] == '-' || t[i] == '+')) i++;
            while (i < t.Length && (char.IsDigit(t[i]) || t[i] == '.')) i++;
            string num = t.Substring(0, i);
            if (!double.TryParse(num, NumberStyles.Float, Inv, out double d)) return 0;
            return num.Contains(".") ? (__Usual)d : (long)d;
        }

        public static bool Empty(__Usual u)
        {
            object v = __Usual.ToObject(u);
            switch (v)
            {
                case null: return true;
                case string s: return s.Trim().Length == 0;
                case bool b: return !b;
                case __Date d: return d.IsEmpty;
                case __Array a: return a.Length == 0;
                default: return u.IsNumber && (double)u == 0;
            }
        }

        public static string ValType(__Usual u)
        {
            object v = __Usual.ToObject(u);
            if (v == null) return "U";
            if (v is string) return "C";
            if (u.IsNumber) return "N";
            if (v is bool) return "L";
            if (v is __Date) return "D";
            if (v is __Array) return "A";
            if (v is __Symbol) return "#";
            return "O";
        }

        public static bool IsNil(__Usual u) => u.IsNil;

        public static string AsString(__Usual u)
        {
            object v = __Usual.ToObject(u);
            switch (v)
            {
                case null: return "NIL";
                case string s: return s;
                case bool b: return b ? ".T." : ".F.";
                case __Float f: return f.Value.ToString(Inv);
                default: return Convert.ToString(v, Inv);
            }
        }

        public static string StrTran(string s, string search, string replace) =>
            string.IsNullOrEmpty(search) ? s : (s ?? "").Replace(search, replace ?? "");

        public static __Usual Round(__Usual n, int decimals) =>
            new __Float(Math.Round((double)n, decimals, MidpointRounding.AwayFromZero));

        /// <summary>A date from dd.mm.yyyy; "" or an invalid text gives NULL_DATE.</summary>
        public static __Date CToD(string s) =>
            DateTime.TryParseExact((s ?? "").Trim(), new[] { "dd.MM.yyyy", "d.M.yyyy" }, Inv, DateTimeStyles.None, out DateTime t)
                ? new __Date(t) : __Date.NULL_DATE;

        public static __Usual AAdd(__Array a, __Usual value)
        {
            a.Items.Add(value);
            return value;
        }

        /// <summary>Position from 1 of the first element equal (inexactly) to value, 0 when absent.</summary>
        public static uint AScan(__Array a, __Usual value)
        {
            if (a == null) return 0;
            for (int i = 0; i < a.Length; i++)
            {
                if (__Usual.__InexactEquals(a[i], value)) return (uint)(i + 1);
            }
            return 0;
        }

        public static bool __StringEquals(string a, string b) => __Usual.__InexactEquals(a ?? "", b ?? "");

        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                                             BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;

        private static object Target(object o) => o is __Usual u ? __Usual.ToObject(u) : o;

        /// <summary>A property or field by name, any case; on a data server an unknown name reads its column.</summary>
        public static __Usual IVarGet(object o, string name)
        {
            o = Target(o);
            PropertyInfo p = Property(o, name);
            if (p != null) return new __Usual(p.GetValue(o));
            FieldInfo f = o.GetType().GetField(name, Members);
            if (f != null) return new __Usual(f.GetValue(o));
            if (o is VO.DataServer server) return server.FIELDGET(name);
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static __Usual IVarPut(object o, string name, __Usual value)
        {
            o = Target(o);
            PropertyInfo p = Property(o, name);
            if (p != null) p.SetValue(o, ConvertTo(value, p.PropertyType));
            else
            {
                FieldInfo f = o.GetType().GetField(name, Members);
                if (f != null) f.SetValue(o, ConvertTo(value, f.FieldType));
                else if (o is VO.DataServer server) server.FIELDPUT(name, value);
                else throw new MissingMemberException(o.GetType().Name, name);
            }
            return value;
        }

        // The most derived property of that name: a VO class may hide a Windows Forms one.
        private static PropertyInfo Property(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperties(Members | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(q => string.Equals(q.Name, name, StringComparison.OrdinalIgnoreCase) && q.GetIndexParameters().Length == 0);
                if (p != null) return p;
            }
            return null;
        }

        public static bool HasMethod(object o, string name) => FindMethod(Target(o), name, 0) != null;

        private static MethodInfo FindMethod(object o, string name, int argCount)
        {
            var methods = o.GetType().GetMethods(Members)
                .Where(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)).ToList();
            return methods.FirstOrDefault(IsParamsUsual)
                   ?? methods.FirstOrDefault(m => m.GetParameters().Length >= argCount &&
                                                  m.GetParameters().Count(q => !q.IsOptional) <= argCount)
                   ?? methods.FirstOrDefault();
        }

        private static bool IsParamsUsual(MethodInfo m)
        {
            var ps = m.GetParameters();
            return ps.Length == 1 && ps[0].ParameterType == typeof(__Usual[]);
        }

        /// <summary>Calls the method of that name, any case.</summary>
        public static __Usual Send(object o, string name, params __Usual[] args)
        {
            o = Target(o);
            args = args ?? new __Usual[0];
            MethodInfo m = FindMethod(o, name, args.Length);
            if (m == null) throw new MissingMethodException(o.GetType().Name, name);
            object[] actual;
            if (IsParamsUsual(m)) actual = new object[] { args };
            else
            {
                var ps = m.GetParameters();
                actual = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                {
                    if (i < args.Length) actual[i] = ConvertTo(args[i], ps[i].ParameterType);
                    else if (ps[i].HasDefaultValue && ps[i].DefaultValue != null) actual[i] = ps[i].DefaultValue;
                    else actual[i] = ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null;
                }
            }
            try
            {
                object result = m.Invoke(o, actual);
                return m.ReturnType == typeof(void) ? __Usual._NIL : new __Usual(result);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static __Usual __InternalSend(object o, string name, params __Usual[] args) => Send(o, name, args);

        private static object ConvertTo(__Usual u, Type t)
        {
            if (t == typeof(__Usual)) return u;
            object v = __Usual.ToObject(u);
            if (t == typeof(object)) return v;
            if (v == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v)) return v;
            if (t == typeof(string)) return AsString(u);
            if (t == typeof(bool)) return (bool)u;
            if (t == typeof(__Float)) return (__Float)u;
            if (t == typeof(__Date)) return (__Date)u;
            if (v is __Float f) v = f.Value;
            return Convert.ChangeType(v, t, Inv);
        }
    }
}
