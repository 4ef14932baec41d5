/*
 * Tests drive the W_Zmluvy browse and edit windows, the SP4_ReOpenDzNOkno helper and DialogEsona
 * against the test database, then check the resulting rows, captions and control values. Each
 * test's constructor opens a shell and its Zmluvy browse, which starts on two rows for the
 * selected record. Edit windows are found through Application.OpenForms by caption, because the
 * browse method that opens them returns nothing. Confirmation boxes get their answer ahead of time
 * through Reply. Results are read back with SQL through Column.
 */
using System.Linq;
using Application = System.Windows.Forms.Application;
using Xunit;
using XSharp;
using VO;
using Start;
using RT = XSharp.RT.Functions;
using Globals = Global.Functions;

namespace Tests
{
    public class ZmluvyTests : TestDatabase
    {
        private readonly ShellOkno shell;
        private readonly W_Zmluvy browse;

        public ZmluvyTests()
        {
            // The shell has to exist first, because the Zmluvy browse is opened through its menu
            // command.
            shell = OpenShell();
            // MenuCommand returns a __Usual, so the window is unwrapped with ToObject before the
            // cast.
            browse = (W_Zmluvy)__Usual.ToObject(shell.MenuCommand("Zmluvy"));
        }

        /// <summary>
        /// When several edit windows match the caption prefix, the last one in OpenForms is taken.
        /// </summary>
        private static W_Zmluvy EditForm() => Application.OpenForms.OfType<W_Zmluvy>().Last(w => w.Caption.StartsWith("[Zmluvy-oprava]"));

        [Fact]
        public void Zmluvy_lists_the_selected_taxpayers_contracts()
        {
            // Both the record count and the grid rows are checked, so that a grid that did not
            // refresh would fail the test.
            Assert.Equal(2, browse.Server.RecCount);
            Assert.Equal("[Zmluvy]", browse.Caption);
            Assert.Equal(2, browse.Browser.Grid.Rows.Count);
        }

        private W_Zmluvy Edit()
        {
            browse.Rôzne_Oprava();
            return EditForm();
        }

        [Fact]
        public void Nova_veta_numbers_the_new_contract_and_opens_its_form()
        {
            browse.Rôzne_Nová_veta();
            // After two existing rows the new row gets rodcis1 3, and the caption count becomes
            // 3/3 to match.
            Assert.Equal(new[] { "1001" }, Column("select rodcis from zmluvy where rodcis1=3"));
            Assert.Equal(3, (int)Ctl(EditForm(), "oDCRODCIS1").Value);
            Assert.Equal("[Zmluvy]  Veta:3/3", browse.Caption);

            // Moving the shell to its third record and opening a fresh browse gives a window with
            // no rows. A new row there gets rodcis1 0, with rodcis 1003.
            shell.Server.GoTo(3);
            var empty = (W_Zmluvy)__Usual.ToObject(shell.MenuCommand("Zmluvy"));
            empty.Rôzne_Nová_veta();
            Assert.Equal(new[] { "0" }, Column("select rodcis1 from zmluvy where rodcis=1003"));
        }

        [Fact]
        public void Vymaz_vetu_deletes_journals_and_moves_on()
        {
            // With the answer NO, the delete is refused and both rows stay.
            Reply(TextBox.BOXREPLYNO);
            browse.Rôzne_Vymaž_vetu();
            Assert.Equal(2, Column("select tmst from zmluvy").Count);
            Reply(TextBox.BOXREPLYYES);
            browse.Rôzne_Vymaž_vetu();
            Assert.Equal(new[] { "Z1001B" }, Column("select tmst from zmluvy"));
            // The deleted Z1001A leaves a single ZURNAL row, and the browse moves on to Z1001B.
            Assert.Equal(new[] { "Z1001A zmluvy 30.0" }, Column("select tmst || ' ' || tabulka || ' ' || platodoklad from ZURNAL"));
            Assert.Equal("Z1001B", (string)browse.FIELDGET("TMST"));
            Reply(TextBox.BOXREPLYYES);
            browse.Rôzne_Vymaž_vetu();
            Assert.Empty(Column("select tmst from zmluvy"));
            // Deleting the last row leaves nothing to show, so the browse window closes.
            Assert.True(browse.IsDisposed);
        }

        [Fact]
        public void Oprava_then_OK_saves_the_form_and_journals_the_tax()
        {
            W_Zmluvy edit = Edit();
            Ctl(edit, "oDCsadzba").Value = 3;
            Ctl(edit, "oDCpozn").Value = "nová sadzba";
            // PreValidate runs before OK so that the edited values are taken from the controls.
            edit.PreValidate();
            edit.OK();
            Assert.True(edit.IsDisposed);
            // With sadzba 3 the saved p_dan is 40, and ZURNAL records the new 40.0 against the
            // earlier 30.0.
            Assert.Equal(new[] { "3|40|1205.04|nová sadzba|.F." }, Column("select sadzba || '|' || p_dan || '|' || ep_dan || '|' || pozn || '|' || ukoncenie from zmluvy where tmst='Z1001A'"));
            Assert.Equal(new[] { "U 40.0 30.0" }, Column("select zauctzur || ' ' || novehodnoty || ' ' || platodoklad from ZURNAL"));
            Assert.Equal(1, browse.Server.RecNo);
        }

        [Fact]
        public void Opustit_asks_before_dropping_changes()
        {
            W_Zmluvy edit = Edit();
            // A direct update runs while the form is open. The test expects pozn to be empty on
            // both rows once the changes are dropped, so that update is discarded as well.
            shell.StmtExec("update zmluvy set pozn='neuložené'");
            Ctl(edit, "oDCsadzba").Value = 3;
            edit.PreValidate();
            Reply(TextBox.BOXREPLYNO);
            // A NO answer keeps the form open with its changes, and YES closes it.
            edit.Opustiť();
            Assert.False(edit.IsDisposed);
            Reply(TextBox.BOXREPLYYES);
            edit.Opustiť();
            Assert.True(edit.IsDisposed);
            Assert.Equal(new[] { "", "" }, Column("select pozn from zmluvy"));
        }

        [Fact]
        public void PrepocetDane_prorates_corrects_ends_and_numbers()
        {
            W_Zmluvy edit = Edit();
            // The local function recomputes from the current control values on every call, so each
            // assertion sees the fields set just before it.
            __Usual Tax() => edit.PrepocetDane();
            Assert.Equal(30.0, (double)Tax());
            Assert.Equal("12/2011-Nájo/A1", (string)Ctl(edit, "oDCEVC").Value);
            // Ending the period on 14 March 2011 lowers the tax from 30.0 to 6.0, and perc2 shows
            // 4.0.
            Ctl(edit, "oDCVROKU_DO").Value = new __Date(2011, 3, 14);
            Assert.Equal(6.0, (double)Tax());
            Assert.Equal(4.0, (double)Ctl(edit, "oDCperc2").Value);
            // The global year is set to 2012 to match the full-year dates entered next.
            Globals.G_ROK = "2012";
            Ctl(edit, "oDCVROKU_OD").Value = new __Date(2012, 1, 1);
            Ctl(edit, "oDCVROKU_DO").Value = new __Date(2012, 12, 31);
            Assert.Equal(30.0, (double)Tax());
            Ctl(edit, "oDCKorekcia").Value = true;
            Ctl(edit, "oDCperc1").Value = 5.0;
            Ctl(edit, "oDCperc2").Value = 7.0;
            // With Korekcia on, the result of 12 equals the two entered percentages added, 5 + 7,
            // and perc1 stays editable.
            Assert.Equal(12.0, (double)Tax());
            Assert.False(((SingleLineEdit)Ctl(edit, "oDCperc1")).ReadOnly);
            Ctl(edit, "oDCuhrp_dan").Value = 2.0;
            Ctl(edit, "oDCukoncenie").Value = true;
            // With the contract ended and 2.0 already paid, the tax is 0 and zvysp_dan shows -2.0.
            Assert.Equal(0, (double)Tax());
            Assert.Equal(-2.0, (double)Ctl(edit, "oDCzvysp_dan").Value);
            // An empty stredisko and an unknown typ_zml clear EVC to a space and reset typ_zml.
            // They also show exactly one message box.
            Ctl(edit, "oDCstredisko").Value = "";
            Ctl(edit, "oDCtyp_zml").Value = "Neznámy";
            Tax();
            Assert.Equal(" ", (string)Ctl(edit, "oDCEVC").Value);
            Assert.Equal("Nájom pozemku", (string)Ctl(edit, "oDCtyp_zml").Value);
            Assert.Contains("Nenašiel sa v číselníku", TextBox.Shown.Single());
        }

        [Fact]
        public void PrepocetDane_of_a_contract_with_empty_dates_charges_the_whole_year()
        {
            browse.Server.GoTo(2);
            W_Zmluvy edit = Edit();
            Ctl(edit, "oDCVymera").Value = 30;
            // With empty dates the whole year is charged: perc1 and perc2 are each 30, which gives
            // 60 from Vymera 30.
            Assert.Equal(60.0, (double)edit.PrepocetDane());
            Assert.Equal(new[] { 30.0, 30.0 }, new[] { "oDCperc1", "oDCperc2" }.Select(n => (double)Ctl(edit, n).Value));
        }

        [Fact]
        public void A_click_on_a_row_of_the_main_window_selects_the_taxpayer_of_Zmluvy()
        {
            shell.Show();
            ((W_Zmluvy)__Usual.ToObject(shell.MenuCommand("Zmluvy")))._Návrat();
            var grid = shell.Browser.Grid;
            var cell = grid.GetCellDisplayRectangle(0, 2, false);
            // Control.OnMouseDown is protected, so reflection invokes it to simulate a left click
            // two pixels inside column 0 of row 2.
            typeof(System.Windows.Forms.Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
            var zmluvy = (W_Zmluvy)__Usual.ToObject(shell.MenuCommand("Zmluvy"));
            // A browse opened after the click has no rows, because it follows the record chosen in
            // the shell.
            Assert.Equal(0, zmluvy.Server.RecCount);
        }

        [Fact]
        public void Dopredu_and_Spat_save_before_moving()
        {
            W_Zmluvy edit = Edit();
            Ctl(edit, "oDCpozn").Value = "prvá";
            edit.PreValidate();
            // Moving forward saves the pending pozn first, so the database holds the value before
            // the next record loads.
            edit._Dopredu();
            Assert.Equal(new[] { "prvá" }, Column("select pozn from zmluvy where tmst='Z1001A'"));
            Assert.Equal("Garáž", (string)Ctl(edit, "oDCPREDMET").Value);
            Assert.Equal("[Zmluvy]  Veta:2/2", browse.Caption);
            // A second move forward at the last row stays on record 2.
            edit._Dopredu();
            Assert.Equal(2, browse.Server.RecNo);
            edit._Späť();
            Assert.Equal("Pozemok pri kostole", (string)Ctl(edit, "oDCPREDMET").Value);
            Assert.Equal("prvá", (string)Ctl(edit, "oDCpozn").Value);
        }

        [Fact]
        public void btnInsertUctoZmluvy_writes_the_register_number()
        {
            W_Zmluvy edit = Edit();
            edit.btnInsertUctoZmluvy();
            Assert.Equal("1", (string)Ctl(edit, "oDCPOV_EVC").Value);
            Assert.Equal(new[] { "1001 1 Novák Ján" }, Column("select rodcis || ' ' || rodcis1 || ' ' || priezvisko from UCTO.dbo.REGZMLUV"));
            // Dropping the target table makes the next transfer fail. POV_EVC then stays empty and
            // an error box is shown.
            Exec("drop table UCTO.dbo.REGZMLUV");
            edit.btnInsertUctoZmluvy();
            Assert.Equal("", (string)Ctl(edit, "oDCPOV_EVC").Value);
            Assert.Contains("Chyba pri zápise", TextBox.Shown.Last());
            // An empty PLATNOD blocks the transfer before any write is attempted.
            Ctl(edit, "oDCPLATNOD").Value = __Date.NULL_DATE;
            edit.btnInsertUctoZmluvy();
            Assert.Contains("prenos je blokovaný", TextBox.Shown.Last());
        }

        [Fact]
        public void btnZmenaTypuZmluvy_moves_the_contract_to_the_supplier_table()
        {
            Reply(TextBox.BOXREPLYYES);
            browse.btnZmenaTypuZmluvy();
            // Moving the contract writes it to zmluvy_z with ks 55 and leaves only Z1001B in
            // zmluvy. The EVIDPOPL flags change to stk 1 and zml 0.
            Assert.Equal(new[] { "Z1001A 55" }, Column("select tmst || ' ' || ks from zmluvy_z where rodcis=1001"));
            Assert.Equal(new[] { "Z1001B" }, Column("select tmst from zmluvy"));
            Assert.Equal(new[] { "1 0" }, Column("select stk || ' ' || zml from EVIDPOPL where rodcis=1001"));
            Assert.Equal(1, browse.Server.RecCount);
        }

        [Fact]
        public void StavRiadok_shows_the_position_filter_and_index()
        {
            Globals.SQL_FILTER = "ks=11";
            Globals.SQL_BYORDER = "rodcis1";
            browse.StavRiadok();
            Assert.Equal("[Zmluvy]  Veta:1/2 Filter:ks=11 Index:rodcis1", browse.Caption);
            // A caption without the expected prefix cannot be rebuilt, so a message box is shown
            // instead.
            browse.Caption = "Zmluvy";
            browse.StavRiadok();
            Assert.Contains("caption nemá tvar", TextBox.Shown.Single());
        }

        [Fact]
        public void SP4_ReOpenDzNOkno_reopens_on_a_record_or_ends_an_empty_window()
        {
            // A record number, a TMST value or "EOF" selects where the reopened browse lands.
            // "EOF" lands on the last record, which is 2.
            UTILDZN.Functions.SP4_ReOpenDzNOkno(2, __Usual._NIL, browse);
            Assert.Equal("Z1001B", (string)browse.FIELDGET("TMST"));
            UTILDZN.Functions.SP4_ReOpenDzNOkno(__Usual._NIL, "Z1001A", browse);
            Assert.Equal(1, browse.Server.RecNo);
            UTILDZN.Functions.SP4_ReOpenDzNOkno(__Usual._NIL, "EOF", browse);
            Assert.Equal(2, browse.Server.RecNo);
            Exec("delete from zmluvy");
            Globals.SQL_FILTER = "ks=11";
            // Reopening over an empty table closes the window, clears SQL_FILTER and sets
            // FORMATNAME to EVIDPOPL.
            UTILDZN.Functions.SP4_ReOpenDzNOkno(__Usual._NIL, __Usual._NIL, browse);
            Assert.True(browse.IsDisposed);
            Assert.Equal("", Globals.SQL_FILTER);
            Assert.Equal("EVIDPOPL", Globals.FORMATNAME);
        }

        [Fact]
        public void DialogEsona_OK_hands_on_the_choices_and_Navrat_cancels()
        {
            var dialog = new DialogEsona(shell);
            Ctl(dialog, "oDCcmbTypZmluvy").Native.Text = "Nájom pozemku";
            Ctl(dialog, "oDCDatumDo").Native.Text = "31.12.2011";
            Ctl(dialog, "oDCchkPorovnaj").Value = true;
            // E_NAVRAT is set to true beforehand so the test can see btnOK clear it.
            dialog.E_NAVRAT = true;
            dialog.btnOK();
            Assert.Equal("Nájom pozemku", dialog.E_TypZmluvy);
            Assert.Equal("31.12.2011", dialog.E_DATUMDO.ToString());
            Assert.True(dialog.E_Porovnaj);
            Assert.False(dialog.E_NAVRAT);
            dialog = new DialogEsona(shell);
            dialog.btnNavrat();
            Assert.True(dialog.E_NAVRAT);
        }
    }
}
