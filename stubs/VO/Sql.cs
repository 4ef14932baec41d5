// Stand-in for the VO SQL classes (SQLConnection, SQLSelect, SQLStatement, DataServer) and for
// Microsoft SQL Server: the statements run on SQLite through Mono.Data.Sqlite, after the T-SQL that
// the program sends has been translated in one place (SqlTranslator).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using XSharp;

namespace VO
{
    public class SQLConnection
    {
        /// <summary>The folder holding one &lt;database&gt;.db file for each database.</summary>
        public static string DataFolder = ".";

        internal readonly SqliteConnection Connection;
        private SqliteTransaction transaction;
        private readonly HashSet<string> attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public string Database { get; }
        public bool Connected { get; }

        public SQLConnection(string database)
        {
            Database = database;
            Connection = new SqliteConnection("Data Source=" + PathOf(database) + ";FailIfMissing=True");
            SqliteFunction.RegisterFunction(typeof(Md5Function));
            try
            {
                Connection.Open();
                Connected = true;
            }
            catch (SqliteException)
            {
                Connected = false;
            }
        }

        public bool Disconnect()
        {
            Connection.Close();
            return true;
        }

        public static implicit operator __Usual(SQLConnection c) => new __Usual(c);

        public static string PathOf(string database) => Path.Combine(DataFolder, database + ".db");

        public bool BeginTransaction()
        {
            if (transaction == null) transaction = Connection.BeginTransaction();
            return true;
        }

        public bool Commit()
        {
            transaction?.Commit();
            transaction = null;
            return true;
        }

        public bool Rollback()
        {
            transaction?.Rollback();
            transaction = null;
            return true;
        }

        public bool InTransaction => transaction != null;

        internal SqliteCommand Command(string sql, __Usual[] parameters)
        {
            var command = Connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = SqlTranslator.Translate(sql, this);
            foreach (__Usual p in parameters ?? new __Usual[0])
            {
                command.Parameters.Add(new SqliteParameter { Value = SqlValue(p) });
            }
            return command;
        }

        private static object SqlValue(__Usual u)
        {
            object v = __Usual.ToObject(u);
            switch (v)
            {
                case null: return DBNull.Value;
                case __Float f: return f.Value;
                case __Date d: return d.IsEmpty ? (object)DBNull.Value : d.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case bool b: return b ? 1 : 0;
                case __Symbol s: return s.ToString();
                default: return v;
            }
        }

        /// <summary>Attaches &lt;data folder&gt;/&lt;name&gt;.db as name, once, when the file exists.</summary>
        internal string Attach(string name)
        {
            if (string.Equals(name, Database, StringComparison.OrdinalIgnoreCase)) return "main";
            if (!attached.Contains(name) && File.Exists(PathOf(name)))
            {
                using (var command = Connection.CreateCommand())
                {
                    command.CommandText = "ATTACH DATABASE @path AS [" + name + "]";
                    command.Parameters.Add(new SqliteParameter("@path", PathOf(name)));
                    command.ExecuteNonQuery();
                }
                attached.Add(name);
            }
            return name;
        }
    }

    [SqliteFunction(Name = "md5", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class Md5Function : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            using (var md5 = MD5.Create())
            {
                return md5.ComputeHash(Encoding.UTF8.GetBytes(Convert.ToString(args[0], CultureInfo.InvariantCulture) ?? ""));
            }
        }
    }

    /// <summary>Turns the T-SQL that the program sends into SQLite's dialect.</summary>
    internal static class SqlTranslator
    {
        private const RegexOptions I = RegexOptions.IgnoreCase;

        public static string Translate(string sql, SQLConnection connection)
        {
            string s = sql ?? "";
            // A three-part name db.dbo.table becomes main.table for the connection's own database
            // and db.table for another database, which is attached from its .db file when that
            // file exists. Only the dbo schema is matched, so other schemas are passed on as
            // written.
            s = Regex.Replace(s, @"\[?(\w+)\]?\.\[?dbo\]?\.", m => connection.Attach(m.Groups[1].Value) + ".", I);
            // This always gives the machine name alone. SQL Server's SERVERPROPERTY('ServerName')
            // gives machine\instance for a named instance.
            s = Regex.Replace(s, @"SERVERPROPERTY\s*\(\s*'ServerName'\s*\)", "'" + Environment.MachineName.Replace("'", "''") + "'", I);
            // md5 is the Md5Function registered on the connection, which hashes the UTF-8 bytes of
            // the argument's text. SQL Server's HashBytes hashes the value's stored bytes, which
            // are UTF-16 for nvarchar, so nvarchar or non-ASCII input gives other hashes here.
            s = Regex.Replace(s, @"HashBytes\s*\(\s*'MD5'\s*,", "md5(", I);
            s = ReplaceConvert(s);
            // Only a TOP n right after the leading SELECT becomes a trailing LIMIT n. A TOP in a
            // subquery, TOP (n) in brackets or TOP with PERCENT is passed on unchanged, and SQLite
            // has no TOP.
            Match top = Regex.Match(s, @"^(\s*select\s+)top\s+(\d+)\s+", I);
            if (top.Success) s = top.Groups[1].Value + s.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            // Only the first select item written in T-SQL's alias = expr form is rewritten to expr
            // AS alias. A later item in that form stays as it is, and SQLite reads it as an
            // equality test.
            Match alias = Regex.Match(s, @"^(\s*select\s+)(\w+)\s*=(?!=)", I);
            if (alias.Success)
            {
                int end = ItemEnd(s, alias.Length);
                s = alias.Groups[1].Value + s.Substring(alias.Length, end - alias.Length).Trim() + " AS " +
                    alias.Groups[2].Value + " " + s.Substring(end);
            }
            return s;
        }

        // convert(varchar, x, 2) gives x as upper-case hex
        private static string ReplaceConvert(string s)
        {
            Match m;
            while ((m = Regex.Match(s, @"convert\s*\(\s*varchar\s*,", I)).Success)
            {
                int end = ItemEnd(s, m.Index + m.Length, true);
                string inner = s.Substring(m.Index + m.Length, end - m.Index - m.Length);
                // The third argument, the style, is dropped, so every convert(varchar, x, n) gives
                // upper-case hex of x whatever n is. In SQL Server only some styles on binary
                // values give hex, and convert(varchar, 5) gives '5' where this gives '35'.
                int comma = inner.LastIndexOf(',');
                string expr = comma >= 0 ? inner.Substring(0, comma) : inner;
                s = s.Substring(0, m.Index) + "upper(hex(" + expr.Trim() + "))" + s.Substring(end + 1);
            }
            return s;
        }

        /// <summary>The end of the expression starting at from: a top-level comma, FROM, or the end.</summary>
        private static int ItemEnd(string s, int from, bool toClosingParen = false)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = from; i < s.Length; i++)
            {
                char ch = s[i];
                if (ch == '\'') quoted = !quoted;
                if (quoted) continue;
                if (ch == '(') depth++;
                else if (ch == ')')
                {
                    if (depth == 0 && toClosingParen) return i;
                    depth--;
                }
                else if (depth == 0 && !toClosingParen && (ch == ',' || Regex.IsMatch(s.Substring(i), @"^\sfrom\s", I))) return i;
            }
            return s.Length;
        }
    }

    public class SQLErrorInfo
    {
        public int ReturnCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>The rows of a result and a current record, as VO's data servers hold them.</summary>
    public class DataServer
    {
        protected List<string> Columns = new List<string>();
        protected List<__Usual[]> Rows = new List<__Usual[]>();
        private int recNo = 1;

        public __Usual Status { get; protected set; }
        public __Usual ErrInfo { get; protected set; }

        public static implicit operator __Usual(DataServer server) => new __Usual(server);

        public virtual int RecNo => Rows.Count == 0 ? 1 : recNo;
        public virtual int RecCount => Rows.Count;
        public virtual bool BoF { get; protected set; } = true;
        public virtual bool EoF { get; protected set; } = true;
        public IList<string> FieldNames => Columns;
        /// <summary>Tells the windows that show the rows that a field was put.</summary>
        public event Action Changed;

        protected void Reset()
        {
            recNo = 1;
            BoF = Rows.Count == 0;
            EoF = Rows.Count == 0;
        }

        public virtual bool GoTop() { Reset(); return true; }

        public virtual bool GoBottom()
        {
            recNo = Math.Max(1, Rows.Count);
            BoF = EoF = Rows.Count == 0;
            return true;
        }

        public virtual bool GoTo(__Usual record)
        {
            int n = (int)record;
            if (n < 1 || n > Rows.Count)
            {
                recNo = Rows.Count + 1;
                EoF = true;
                BoF = Rows.Count == 0;
                return false;
            }
            recNo = n;
            BoF = EoF = false;
            return true;
        }

        public virtual bool Skip(__Usual count = default(__Usual))
        {
            int n = count.IsNil ? 1 : (int)count;
            int target = recNo + n;
            BoF = EoF = false;
            if (target < 1)
            {
                recNo = 1;
                BoF = true;
            }
            else if (target > Rows.Count)
            {
                recNo = Rows.Count + 1;
                EoF = true;
            }
            else recNo = target;
            if (Rows.Count == 0) BoF = EoF = true;
            return true;
        }

        protected int ColumnIndex(__Usual field)
        {
            object v = __Usual.ToObject(field);
            if (field.IsNumber) return (int)field - 1;
            string name = v?.ToString() ?? "";
            return Columns.FindIndex(c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase));
        }

        private __Usual[] Current => recNo >= 1 && recNo <= Rows.Count ? Rows[recNo - 1] : null;

        /// <summary>The field by symbol, name or position from 1; NIL past the end or for an unknown field.</summary>
        public virtual __Usual FIELDGET(__Usual field)
        {
            int i = ColumnIndex(field);
            var row = Current;
            return row == null || i < 0 ? __Usual._NIL : row[i];
        }

        public virtual __Usual FIELDPUT(__Usual field, __Usual value)
        {
            int i = ColumnIndex(field);
            var row = Current;
            if (row != null && i >= 0)
            {
                row[i] = value;
                Changed?.Invoke();
            }
            return value;
        }

        public virtual bool Close()
        {
            Rows.Clear();
            Reset();
            return true;
        }
    }

    public class SQLSelect : DataServer
    {
        private readonly SQLConnection connection;

        public string SQLString { get; set; }

        /// <summary>The table of the FROM clause.</summary>
        public string Name
        {
            get
            {
                Match m = Regex.Match(SQLString ?? "", @"\bfrom\s+([\w\[\]\.]+)", RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value.Replace("[", "").Replace("]", "") : "";
            }
        }

        public SQLSelect(__Usual sql, __Usual connection)
        {
            SQLString = (string)sql;
            this.connection = (SQLConnection)__Usual.ToObject(connection);
            Execute();
        }

        /// <summary>Runs the statement again with the ? markers taking the parameters.</summary>
        public bool Execute(params __Usual[] parameters)
        {
            Rows = new List<__Usual[]>();
            Columns = new List<string>();
            try
            {
                using (var command = connection.Command(SQLString, parameters))
                using (var reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++) Columns.Add(reader.GetName(i));
                    while (reader.Read())
                    {
                        var row = new __Usual[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++) row[i] = ColumnValue(reader, i);
                        Rows.Add(row);
                    }
                }
                Status = __Usual._NIL;
                ErrInfo = new __Usual(new SQLErrorInfo { ReturnCode = 0, ErrorMessage = "" });
                Reset();
                return true;
            }
            catch (Exception e) when (e is SqliteException || e is InvalidOperationException || e is FormatException)
            {
                Status = e.Message;
                ErrInfo = new __Usual(new SQLErrorInfo { ReturnCode = -1, ErrorMessage = e.Message });
                Reset();
                return false;
            }
        }

        private static __Usual ColumnValue(IDataRecord reader, int i)
        {
            string type = (reader.GetDataTypeName(i) ?? "").ToUpperInvariant();
            // The provider would parse a DATE column itself: the text is read as it is stored, and NULL is an empty date.
            if (type.StartsWith("DATE")) return reader.IsDBNull(i) ? __Date.NULL_DATE : ToDate(reader.GetString(i));
            if (reader.IsDBNull(i)) return __Usual._NIL;
            object raw = reader.GetValue(i);
            if (type.StartsWith("INT") && (raw is long || raw is int)) return new __Usual(raw);
            if (type.StartsWith("NUMERIC") || type.StartsWith("DECIMAL") || type.StartsWith("REAL") ||
                type.StartsWith("MONEY") || type.StartsWith("FLOAT") || type.StartsWith("DOUBLE"))
            {
                if (double.TryParse(Convert.ToString(raw, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                    return new __Float(d);
            }
            if (raw is byte[] bytes) return BitConverter.ToString(bytes).Replace("-", "");
            return new __Usual(raw);
        }

        private static __Date ToDate(string text)
        {
            return DateTime.TryParseExact(text.Trim(), new[] { "dd.MM.yyyy", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime t) ? new __Date(t) : __Date.NULL_DATE;
        }
    }

    public class SQLStatement
    {
        private readonly SQLConnection connection;
        public string SQLString { get; set; }
        public __Usual Status { get; private set; }

        public SQLStatement(__Usual sql, SQLConnection connection)
        {
            SQLString = (string)sql;
            this.connection = connection;
        }

        /// <summary>Runs the statement; true on success.</summary>
        public bool Execute(params __Usual[] parameters)
        {
            try
            {
                using (var command = connection.Command(SQLString, parameters)) command.ExecuteNonQuery();
                Status = __Usual._NIL;
                return true;
            }
            catch (Exception e) when (e is SqliteException || e is InvalidOperationException)
            {
                Status = e.Message;
                return false;
            }
        }
    }
}
