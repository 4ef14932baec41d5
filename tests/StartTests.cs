/*
 * Tests the program start and the main window: logging in through Program.Start, setting the email
 * flag inside the main window's transaction, cutting a WHERE clause, writing journal rows under
 * commit and rollback, and opening the public-space list. Shell opens the main window through
 * OpenShell and keeps it in the field.
 */
using System.Linq;
using Xunit;
using XSharp;
using VO;
using Start;
using Globals = Global.Functions;

namespace Tests
{
    public class StartTests : TestDatabase
    {
        private ShellOkno shell;

        private ShellOkno Shell() => shell = OpenShell();

        [Fact]
        public void Start_opens_the_register_for_the_sample_user_and_ends_on_a_wrong_password()
        {
            // The base connection is closed first; a wrong password must give null and one
            // message, and the right one must return the main window, store it in oShellOkno and
            // give Fenrevia two databases.
            Globals.oSpojenie1.Disconnect();
            Assert.Null(Program.Start("SPRAVCA", "zle"));
            Assert.Contains("Chybné meno alebo heslo", TextBox.Shown.Single());
            shell = Program.Start("SPRAVCA", "Poplatky2011");
            Assert.Equal("[Evidencia poplatníkov]", shell.Caption);
            Assert.Equal(3, shell.Server.RecCount);
            Assert.Equal(shell, __Usual.ToObject(Globals.oShellOkno));
            var fenrevia = (vs2012lib.Fenrevia.AutomationServer)__Usual.ToObject(Globals.GOLEAutoObjectFenrevia);
            Assert.Equal(new[] { "DaP", "Samoneur" }, fenrevia.Databazy.Items.Select(i => i.Key));
        }

        [Fact]
        public void AllowEmailSending_for_all_rows_runs_in_the_main_windows_transaction()
        {
            Shell();
            // Answering YES then NO flags all three rows, and the window's current row shows the
            // change; UtildznTests answers YES twice and gets only the first row.
            Reply(TextBox.BOXREPLYYES, TextBox.BOXREPLYNO);
            Assert.True((bool)shell.MenuCommand("AllowEmailSending"));
            Assert.Equal(new[] { ".T.", ".T.", ".T." }, Column("select CHKDP2006 from EVIDPOPL"));
            Assert.Equal(".T.", (string)shell.FIELDGET("CHKDP2006"));

            Exec("update EVIDPOPL set CHKDP2006='.F.'");
            // The trigger makes every change of CHKDP2006 fail; ZML=9 is written first through the
            // window, and after the failure ZML reads 1, 0, 0 again, so that update was undone
            // too.
            Exec("create trigger stop before update of CHKDP2006 on EVIDPOPL begin select raise(abort, 'zamknuté'); end");
            Assert.True((bool)shell.StmtExec("update EVIDPOPL set ZML=9"));
            Reply(TextBox.BOXREPLYYES, TextBox.BOXREPLYNO);
            Assert.False((bool)shell.MenuCommand("AllowEmailSending"));
            Assert.Contains("zamknuté", TextBox.Shown.Last());
            Assert.Equal(new[] { "1", "0", "0" }, Column("select ZML from EVIDPOPL order by RODCIS"));
        }

        [Fact]
        public void ZistiWhere_cuts_the_condition_before_ORDER_BY()
        {
            Shell();
            Assert.Equal("rodcis=1001", (string)shell.ZistiWhere("select * from zmluvy where rodcis=1001 order by rodcis1"));
            Assert.Equal("rodcis=1001 and ks='1'", (string)shell.ZistiWhere("select * from zmluvy where rodcis=1001 and ks='1'"));
        }

        [Fact]
        public void P_Zurnal_writes_its_row_inside_the_transaction()
        {
            Shell();
            // Rollback must drop the journal row written before it, and Commit must keep its row.
            Assert.True((bool)shell.P_Zurnal("T1", "001", 1001, "V", "M", "zmluvy", 0, __Usual._NIL, 12.5));
            shell.Rollback();
            Assert.Empty(Column("select TMST from ZURNAL"));
            Assert.True((bool)shell.P_Zurnal("T2", "001", 1001, "V", "M", "zmluvy", 0, __Usual._NIL, 12.5));
            shell.Commit();
            Assert.Equal(new[] { "T2" }, Column("select TMST from ZURNAL"));
        }

        [Fact]
        public void Verejne_priestranstvo_lists_the_selected_taxpayers_rows()
        {
            Shell().Server.GoTo(2);
            var verej = (W_Verej)__Usual.ToObject(shell.MenuCommand("Verej"));
            Assert.Equal("[Verej]", verej.Caption);
            Assert.Equal(1, verej.Server.RecCount);
            Assert.Equal("Terasa", (string)verej.FIELDGET("VYUZITIE"));
            Assert.Equal(verej.Server.FieldNames.Count, verej.Browser.Grid.Columns.Count);
        }
    }
}
