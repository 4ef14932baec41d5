/*
 * Drives the contract windows through their menu and button methods against the database that
 * TestDatabase builds for each test. It then checks the rows, journal entries, captions and
 * control values that result. The constructor opens the main window, moves it to record 2 and
 * opens the contract browse through the Zmluvy_z menu command, so every test starts on that
 * record's contracts, which the SQL checks find under rodcis 1002. Message box answers are queued
 * with Reply before the call that asks them.
 */
using System.Linq;
using Xunit;
using XSharp;
using VO;
using Start;
using Norrelin.Public;
using Application = System.Windows.Forms.Application;
using RT = XSharp.RT.Functions;
using Globals = Global.Functions;

namespace Tests
{
    public class ContractTests : TestDatabase
    {
        private readonly ShellOkno shell;
        private readonly ContractDataWindow browse;

        public ContractTests()
        {
            shell = OpenShell();
            shell.Server.GoTo(2);
            browse = (ContractDataWindow)__Usual.ToObject(shell.MenuCommand("Zmluvy_z"));
        }

        /// <summary>
        /// Picks the most recently opened contract window whose caption begins with the edit tag;
        /// Last throws InvalidOperationException when there is none, which fails the test.
        /// </summary>
        private static ContractDataWindow EditForm() => Application.OpenForms.OfType<ContractDataWindow>().Last(w => w.Caption.StartsWith("[Zmluvy_z-oprava]"));

        private ContractDataWindow Edit()
        {
            browse.Rôzne_Oprava();
            return EditForm();
        }

        [Fact]
        public void Nova_veta_adds_a_contract_and_opens_its_form()
        {
            browse.Rôzne_Nová_veta();
            // The new row is found by rodcis1 3 and must carry rodcis 1002 and ks 55, and the form
            // opened for it must show that rodcis1.
            Assert.Equal(new[] { "1002 Kováčová Mária 55" }, Column("select rodcis || ' ' || priezvisko || ' ' || ks from zmluvy_z where rodcis1=3"));
            Assert.Equal(3, (int)Ctl(EditForm(), "oDCRODCIS1").Value);
        }

        [Fact]
        public void Vymaz_vetu_deletes_journals_and_moves_on()
        {
            // The first delete is answered NO and must keep both contracts; the two YES replies
            // are queued for the next two deletes.
            Reply(TextBox.BOXREPLYNO);
            browse.Rôzne_Vymaž_vetu();
            Assert.Equal(2, Column("select tmst from zmluvy_z").Count);
            Reply(TextBox.BOXREPLYYES, TextBox.BOXREPLYYES);
            browse.Rôzne_Vymaž_vetu();
            // The browse moves on to ZZ1002B, and deleting that empties the table, leaves one
            // ZURNAL row per deleted contract and closes the browse.
            Assert.Equal("ZZ1002B", (string)browse.FIELDGET("TMST"));
            browse.Rôzne_Vymaž_vetu();
            Assert.Empty(Column("select tmst from zmluvy_z"));
            Assert.Equal(new[] { "ZZ1002A 25.0", "ZZ1002B 12.0" }, Column("select tmst || ' ' || platodoklad from ZURNAL order by tmst"));
            Assert.True(browse.IsDisposed);
        }

        [Fact]
        public void Oprava_then_OK_writes_every_field_and_journals_the_tax()
        {
            browse.Server.GoTo(2);
            ContractDataWindow edit = Edit();
            Ctl(edit, "oDCperc2").Value = 30.0;
            Ctl(edit, "oDCpozn").Value = "zvýšené";
            Ctl(edit, "oDCstredisko").Value = "C3";
            Ctl(edit, "oDCpor_cis").Value = 7;
            Ctl(edit, "oDCRODCIS1").Value = "";
            edit.PreValidate();
            edit.OK();
            Assert.True(edit.IsDisposed);
            // Replace strips the .0 that numbers get in the concatenation; p_dan follows perc2,
            // the empty oDCRODCIS1 must be stored as NULL, and evc takes 7 and C3 from oDCpor_cis
            // and oDCstredisko, where it was 5/2011-Nájo/B2 before.
            Assert.Equal(new[] { "30|30|zvýšené|C3|.F.|7/2011-Nájo/C3|" },
                Column("select perc2 || '|' || p_dan || '|' || pozn || '|' || stredisko || '|' || ukoncenie || '|' || evc || '|' || ifnull(rodcis1, '') from zmluvy_z where tmst='ZZ1002B'").Select(r => r.Replace(".0", "")));
            Assert.Equal(new[] { "U Zmluvy_z 30.0 12.0" }, Column("select zauctzur || ' ' || tabulka || ' ' || novehodnoty || ' ' || platodoklad from ZURNAL"));
            Assert.Equal(2, browse.Server.RecNo);
        }

        [Fact]
        public void Opustit_asks_before_dropping_changes()
        {
            ContractDataWindow edit = Edit();
            // The update goes through the main window, not Exec; after NO keeps the form open, YES
            // closes it and both pozn values are empty again, so the update was undone.
            shell.StmtExec("update zmluvy_z set pozn='neuložené'");
            edit.PreValidate();
            Reply(TextBox.BOXREPLYNO);
            edit.Opustiť();
            Assert.False(edit.IsDisposed);
            Reply(TextBox.BOXREPLYYES);
            edit.Opustiť();
            Assert.True(edit.IsDisposed);
            Assert.Equal(new[] { "", "" }, Column("select pozn from zmluvy_z"));
        }

        [Fact]
        public void PrepocetDane_takes_perc2_as_the_tax()
        {
            ContractDataWindow edit = Edit();
            Ctl(edit, "oDCperc2").Value = 25.456;
            // 25.456 comes back rounded to 25.46 and oDCspolu shows 25.46 less 5; once the tax is
            // forced to 0 below, oDCzvysp_dan shows 0 less 5.
            Assert.Equal(25.46, (double)edit.PrepocetDane());
            Assert.Equal(20.46, (double)Ctl(edit, "oDCspolu").Value, 2);
            Assert.Equal("5/2011-Nájo/B2", (string)Ctl(edit, "oDCEVC").Value);
            // Ending the contract, clearing the centre and giving a type the lookup does not find
            // make the tax 0, reduce evc to one space, keep the typed type and show one message.
            Ctl(edit, "oDCukoncenie").Value = true;
            Ctl(edit, "oDCstredisko").Value = "";
            Ctl(edit, "oDCtyp_zml").Value = "Neznámy";
            Assert.Equal(0, (double)edit.PrepocetDane());
            Assert.Equal(-5.0, (double)Ctl(edit, "oDCzvysp_dan").Value);
            Assert.Equal(" ", (string)Ctl(edit, "oDCEVC").Value);
            Assert.Equal("Neznámy", (string)Ctl(edit, "oDCtyp_zml").Value);
            Assert.Contains("Nenašiel sa v číselníku", TextBox.Shown.Single());
        }

        [Fact]
        public void PreValidate_of_the_browse_fills_the_euro_fields()
        {
            // The expected values equal the inputs times 30.126, rounded to two places: 10 gives
            // 301.26, and 9 gives 271.134, which rounds to 271.13.
            Ctl(browse, "oDCp_dan").Value = 10.0;
            Ctl(browse, "oDCuhrp_dan").Value = 1.0;
            Ctl(browse, "oDCspolu").Value = 9.0;
            browse.PreValidate();
            Assert.Equal(301.26, (double)Ctl(browse, "oDCep_dan").Value);
            Assert.Equal(271.13, (double)Ctl(browse, "oDCespolu").Value);
        }

        [Fact]
        public void btnInsertUctoZmluvy_writes_the_register_number()
        {
            ContractDataWindow edit = Edit();
            edit.btnInsertUctoZmluvy();
            Assert.Equal("1", (string)Ctl(edit, "oDCPOV_EVC").Value);
            // After REGZMLUV is dropped, the button must not throw, and it leaves the field empty.
            Exec("drop table UCTO.dbo.REGZMLUV");
            edit.btnInsertUctoZmluvy();
            Assert.Equal("", (string)Ctl(edit, "oDCPOV_EVC").Value);
        }

        [Fact]
        public void btnZmenaTypuZmluvy_moves_the_contract_to_the_customer_table()
        {
            // YES moves the current contract ZZ1002A into zmluvy with ks 77, leaves only ZZ1002B
            // in zmluvy_z and sets stk 0 and zml 1 on the EVIDPOPL row of 1002.
            Reply(TextBox.BOXREPLYYES);
            browse.btnZmenaTypuZmluvy();
            Assert.Equal(new[] { "ZZ1002A 77" }, Column("select tmst || ' ' || ks from zmluvy where rodcis=1002"));
            Assert.Equal(new[] { "ZZ1002B" }, Column("select tmst from zmluvy_z"));
            Assert.Equal(new[] { "0 1" }, Column("select stk || ' ' || zml from EVIDPOPL where rodcis=1002"));
        }

        [Fact]
        public void Uzivatel_1_recalculates_and_saves_every_contract()
        {
            // The extra 0.004 is expected to round away, giving p_dan 25 and 12, and only the
            // browse may remain open.
            Exec("update zmluvy_z set perc2=perc2+0.004, p_dan=0");
            browse.Užívateľ__1();
            Assert.Equal(new[] { "25", "12" }, Column("select p_dan from zmluvy_z order by rodcis1"));
            Assert.Single(Application.OpenForms.OfType<ContractDataWindow>());
        }

        [Fact]
        public void Uzivatel_7_hands_the_contract_to_another_taxpayer()
        {
            browse.Užívateľ__7();
            var dialog = Application.OpenForms.OfType<DialogZmenaVlastnika>().Single();
            dialog.btnNavrat();
            Assert.Equal(2, Column("select tmst from zmluvy_z where rodcis=1002").Count);
            browse.Užívateľ__7();
            dialog = Application.OpenForms.OfType<DialogZmenaVlastnika>().Single();
            Ctl(dialog, "oDCRodcis").Value = 9999;
            // An unknown rodcis makes btnOK return false with one message and moves nothing; 1003
            // then moves ZZ1002A, leaving one record in the browse.
            Assert.False((bool)dialog.btnOK());
            Assert.Contains("9999 nie je v evidencii", TextBox.Shown.Single());
            Assert.Equal(2, Column("select tmst from zmluvy_z where rodcis=1002").Count);
            Ctl(dialog, "oDCRodcis").Value = 1003;
            dialog.btnOK();
            Assert.Equal(new[] { "ZZ1002A Stavby s.r.o." }, Column("select tmst || ' ' || priezvisko from zmluvy_z where rodcis=1003"));
            Assert.Equal(1, browse.Server.RecCount);
        }

        [Fact]
        public void StavRiadok_shows_the_filter()
        {
            Globals.SQL_FILTER = "ks=55";
            browse.StavRiadok();
            // The caption shows the position 1 of 2 records and the SQL_FILTER text.
            Assert.Equal("[Zmluvy_z]  Veta:1/2 Filter:ks=55", browse.Caption);
        }
    }
}
