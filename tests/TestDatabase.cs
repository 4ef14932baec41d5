/*
 * Base class for the test classes. Each test gets its own temporary folder with a copy of App.ini,
 * which is read before the databases are built from schema.sql and the global connection is
 * opened. The filter, sort order, shown messages and reply queue are then cleared. Dispose closes
 * every form and the connection. Parallel runs are switched off because tests share static
 * globals, the process's open forms and the TextBox queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using XSharp;
using VO;
using Globals = Global.Functions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Each test gets the globals of App.ini and fresh databases made from db/schema.sql in a temporary folder.</summary>
    public abstract class TestDatabase : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "dzn-" + Guid.NewGuid().ToString("N"));

        protected TestDatabase()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App.ini"), Path.Combine(Folder, "App.ini"));
            Start.Program.ReadIni(Path.Combine(Folder, "App.ini"), Folder);
            Start.Program.CreateDatabases(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            Globals.oSpojenie1 = new SQLConnection(Globals.SQL_DATABAZA);
            Globals.SQL_FILTER = Globals.SQL_BYORDER = "";
            TextBox.Shown.Clear();
            TextBox.Replies = new Queue<int>();
        }

        protected static void Reply(params int[] replies)
        {
            foreach (int r in replies) TextBox.Replies.Enqueue(r);
        }

        protected static void Exec(string sql)
        {
            Assert.True(new SQLStatement(sql, Globals.oSpojenie1).Execute(), sql);
        }

        protected static List<string> Column(string sql)
        {
            var rows = new List<string>();
            var select = new SQLSelect(sql, Globals.oSpojenie1);
            // A nil Status means the select ran; each row's first column is returned as text.
            Assert.True(select.Status.IsNil, sql);
            for (; !select.EoF; select.Skip()) rows.Add(XSharp.RT.Functions.AsString(select.FIELDGET(1)));
            return rows;
        }

        /// <summary>The main window and the hourglass window, as the start makes them.</summary>
        protected static Start.ShellOkno OpenShell()
        {
            var shell = new Start.ShellOkno();
            Globals.oShellOkno = shell;
            Globals.oHodinyOkno = new __Usual(new Start.HodinyOkno());
            return shell;
        }

        protected static VO.Control Ctl(object window, string name) => (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(window, name));

        public void Dispose()
        {
            // The forms are copied to a list first because disposing one removes it from OpenForms
            // while it is being enumerated.
            foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList()) f.Dispose();
            Globals.oSpojenie1.Disconnect();
            TextBox.Replies = null;
        }
    }
}
