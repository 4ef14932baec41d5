/*
 * Starts the program: Main passes the first two command-line arguments to Start as user and
 * password. Start loads App.ini into the globals, creates missing SQLite databases from
 * schema.sql, opens the connection and runs the init procedures. It then checks the login and
 * creates the shared objects and the main window. The order matters, because CreateDatabases reads
 * database names from globals that ReadIni has just set.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using XSharp;
using VO;
using Globals = Global.Functions;

namespace Start
{
    /// <summary>The program's start: reads App.ini, opens the database, checks the login and opens the main window.</summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // Missing arguments become empty strings. A refused login makes Start return null, and
            // Main then exits with code 1 without starting a message loop.
            ShellOkno shell = Start(args.Length > 0 ? args[0] : "", args.Length > 1 ? args[1] : "");
            if (shell == null)
            {
                return 1;
            }
            Application.Run(shell);
            return 0;
        }

        /// <summary>The main window, shown, or null when the login is refused.</summary>
        public static ShellOkno Start(string user, string password)
        {
            // App.ini and schema.sql are looked up beside the program, not in the working
            // directory.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            ReadIni(Path.Combine(folder, "App.ini"), folder);
            CreateDatabases(Path.Combine(folder, "schema.sql"));
            Globals.oSpojenie1 = new SQLConnection(Globals.SQL_DATABAZA);
            Module.RunInitProcs();
            Globals.SQL_KOD_LOGIN = user;
            if (!(bool)UTILDZN.Functions.kontrola_zakodovaneho_hesla(user, password))
            {
                return null;
            }
            // The automation object, the hourglass window and the shell are created only after a
            // successful login.
            Globals.GOLEAutoObjectFenrevia = new __Usual(new vs2012lib.Fenrevia.AutomationServer());
            UTILDZN.Functions.CreateOleObjectFenreVia();
            Globals.oHodinyOkno = new __Usual(new HodinyOkno());
            ShellOkno shell = new ShellOkno();
            Globals.oShellOkno = shell;
            shell.Show();
            return shell;
        }

        /// <summary>Sets each global named in the INI's [Global] section; DataFolder and G_TEMP_TXT are relative to folder.</summary>
        public static void ReadIni(string path, string folder)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                // Matches key = value with spaces trimmed around both parts, so section headers,
                // comment lines and blank lines fail and are skipped. For "  G_TEMP_TXT = temp ",
                // the key is G_TEMP_TXT and the value is temp.
                Match m = Regex.Match(line, @"^\s*(\w+)\s*=\s*(.*?)\s*$");
                if (!m.Success)
                {
                    continue;
                }
                string key = m.Groups[1].Value, value = m.Groups[2].Value;
                if (key == "DataFolder" || key == "G_TEMP_TXT")
                {
                    // With value temp this gives folder\temp, created if absent. An absolute value
                    // stays as given, because Path.Combine returns it unchanged.
                    value = Path.GetFullPath(Path.Combine(folder, value));
                    Directory.CreateDirectory(value);
                }
                if (key == "DataFolder")
                {
                    SQLConnection.DataFolder = value;
                    continue;
                }
                // Any other key must name a public static field of Global.Functions; unknown keys
                // are ignored.
                FieldInfo field = typeof(Globals).GetField(key, BindingFlags.Public | BindingFlags.Static);
                if (field == null)
                {
                    continue;
                }
                if (field.FieldType == typeof(bool))
                {
                    // 1, .T. or TRUE, in any letter case, give true; any other text gives false.
                    field.SetValue(null, value == "1" || value.ToUpperInvariant() == ".T." || value.ToUpperInvariant() == "TRUE");
                }
                else if (field.FieldType == typeof(int))
                {
                    // int.Parse throws on a value that is not a number, so a bad number stops the
                    // start.
                    field.SetValue(null, int.Parse(value));
                }
                else if (field.FieldType == typeof(__Float))
                {
                    // Parsing uses the invariant culture, so 0.5 is read the same on every locale
                    // and a decimal comma is not accepted.
                    field.SetValue(null, (__Float)double.Parse(value, System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    field.SetValue(null, value);
                }
            }
        }

        /// <summary>Creates each database of schema.sql that is missing, from its section.</summary>
        public static void CreateDatabases(string schemaPath)
        {
            // The capture group keeps the section names in the result. Text before the first
            // marker is parts[0], then names and bodies alternate, so [pre, SQL_DATABAZA, body]
            // gives one pass with i = 1.
            string[] parts = Regex.Split(File.ReadAllText(schemaPath), @"^-- database: (\w+)\s*$", RegexOptions.Multiline);
            for (int i = 1; i + 1 < parts.Length; i += 2)
            {
                string database = (string)typeof(Globals).GetField(parts[i]).GetValue(null);
                string file = SQLConnection.PathOf(database);
                // The section name is a global field whose value is the database name. An empty
                // name or an existing file is skipped, so an existing database is never altered.
                if (string.IsNullOrEmpty(database) || File.Exists(file))
                {
                    continue;
                }
                using (var connection = new SqliteConnection("Data Source=" + file))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        // The whole section body is sent as one command text.
                        command.CommandText = parts[i + 1];
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
