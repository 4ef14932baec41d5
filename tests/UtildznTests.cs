/*
 * Calls UTILDZN functions directly against the per-test database: password and login checks, SQL
 * lookups, the email flag, fee selection, version lookup, the street check file and the Fenrevia
 * setup. Many tests change a table or a global first and then expect the function to follow it.
 * TextBox.Shown tells whether a message appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;
using XSharp;
using VO;
using U = UTILDZN.Functions;
using Globals = Global.Functions;

namespace Tests
{
    public class UtildznTests : TestDatabase
    {
        [Fact]
        public void KOHES_needs_length_capital_digit_and_no_diacritics()
        {
            // With a second argument failures stay silent; without it, Abc1 shows two messages,
            // the first about the minimum length of 8.
            Assert.True((bool)U.KOHES("Abcdefg1"));
            Assert.False((bool)U.KOHES("abcdefg1", "x"));
            Assert.False((bool)U.KOHES("Abcdefgh", "x"));
            Assert.False((bool)U.KOHES("Abcdefž1", "x"));
            Assert.Empty(TextBox.Shown);
            Assert.False((bool)U.KOHES("Abc1"));
            Assert.Equal(2, TextBox.Shown.Count);
            Assert.Contains("kratšie ako  8 znakov", TextBox.Shown[0]);
        }

        [Fact]
        public void KOHES_takes_its_minimum_length_from_PARAMSAM()
        {
            // Lowering KOHESDL to 4 lets the four-character Abc1 pass, so the minimum is read from
            // PARAMSAM.
            Exec("update UCTO.dbo.PARAMSAM set HODNOTA='4' where KOD='KOHESDL'");
            Assert.True((bool)U.KOHES("Abc1", "x"));
        }

        [Fact]
        public void Login_without_hash_compares_ignoring_case()
        {
            // Without hashing, a password differing only in case is accepted; a wrong one gives a
            // message naming HASH_LOGIN='NIE'.
            Assert.True((bool)U.kontrola_zakodovaneho_hesla("SPRAVCA", "poplatky2011"));
            Assert.False((bool)U.kontrola_zakodovaneho_hesla("SPRAVCA", "Zle2011xx"));
            Assert.Contains("HASH_LOGIN='NIE'", TextBox.Shown.Single());
            Assert.False((bool)U.kontrola_zakodovaneho_hesla("NIKTO", ""));
        }

        [Fact]
        public void Login_with_hash_compares_the_MD5_that_the_database_computes()
        {
            string hash;
            // The stored hash is the MD5 of the UTF-8 bytes as upper-case hex with the dashes of
            // BitConverter.ToString removed.
            using (var md5 = MD5.Create())
                hash = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes("Poplatky2011"))).Replace("-", "");
            Exec("update UCTO.dbo.PARAMSAM set HODNOTA='ANO' where KOD='HASH_LOGIN'");
            Exec("update UCTO.dbo.A_USER set HESLO='" + hash + "' where UZIVATEL='SPRAVCA'");
            // With hashing, only the exact password matches; the lower-case variant fails with the
            // message that it does not meet the rules.
            Assert.True((bool)U.kontrola_zakodovaneho_hesla("SPRAVCA", "Poplatky2011"));
            Assert.False((bool)U.kontrola_zakodovaneho_hesla("SPRAVCA", "Poplatky2012"));
            Assert.Contains("HASH_LOGIN='ANO'", TextBox.Shown.Last());
            Assert.False((bool)U.kontrola_zakodovaneho_hesla("SPRAVCA", "poplatky2011"));
            Assert.Contains("nesplňuje stanovené", TextBox.Shown.Last());
        }

        [Fact]
        public void Login_of_an_archive_user_is_refused()
        {
            Exec("insert into UCTO.dbo.A_USER values ('ARCHIV', 'Archiv2011', 'ARCH.EXE')");
            Assert.False((bool)U.kontrola_zakodovaneho_hesla("ARCHIV", "Archiv2011"));
            Assert.Contains("archívneho", TextBox.Shown.Single());
        }

        [Fact]
        public void SQL_lookups_tell_found_and_not_found()
        {
            // Not found gives one space, and a number comes padded to width 10; SQLnasiel is
            // silent when no row matches but shows a message naming a missing table.
            Assert.Equal("8", (string)U.SQLnajdi_heslo("UCTO.dbo.PARAMSAM", "hodnota", "KOD='KOHESDL'"));
            Assert.Equal(" ", (string)U.SQLnajdi_heslo("UCTO.dbo.PARAMSAM", "hodnota", "KOD='NIC'"));
            Assert.Equal("         1", (string)U.SQLnajdi_heslo("EVIDPOPL", "STK", "RODCIS=1002"));
            Assert.Equal("abc", (string)U.SQLnajdi_master("'abc'"));
            Assert.Equal("", (string)U.SQLnajdi_master("1"));
            Assert.True((bool)U.SQLnasiel("EVIDPOPL", "RODCIS=1001"));
            Assert.False((bool)U.SQLnasiel("EVIDPOPL", "RODCIS=9"));
            Assert.Empty(TextBox.Shown);
            Assert.False((bool)U.SQLnasiel("NEEXISTUJE", ""));
            Assert.Contains("NEEXISTUJE", TextBox.Shown.Single());
        }

        [Fact]
        public void SkontrolujHeslo_applies_the_rules_of_each_level()
        {
            // The expectations show the levels: 1 needs 4 characters and a capital, 2 adds digits,
            // 3 adds special characters, where ! counts and - does not, and 4 needs 10 characters
            // and lower case. Level 9 accepts an empty password.
            Assert.Equal("", (string)U.SkontrolujHeslo("Abcde", 1));
            Assert.Equal("Slabé heslo:\r\n- musí mať aspoň 4 znakov\r\n- musí obsahovať veľké písmená", (string)U.SkontrolujHeslo("abc", 1));
            Assert.Equal("", (string)U.SkontrolujHeslo("Abcdef1", 2));
            Assert.Equal("Slabé heslo:\r\n- musí obsahovať číslice", (string)U.SkontrolujHeslo("Abcdefg", 2));
            Assert.Equal("", (string)U.SkontrolujHeslo("Abcdefg1!", 3));
            Assert.Equal("Slabé heslo:\r\n- musí obsahovať špeciálne znaky", (string)U.SkontrolujHeslo("Abcdefg1-", 3));
            Assert.Equal("Slabé heslo:\r\n- musí mať aspoň 10 znakov", (string)U.SkontrolujHeslo("Abcdefg1!", 4));
            Assert.Equal("Slabé heslo:\r\n- musí obsahovať malé písmená", (string)U.SkontrolujHeslo("ABCDEFGH1!X", 4));
            Assert.Equal("", (string)U.SkontrolujHeslo("Heslo20!", 3));
            Assert.Equal("", (string)U.SkontrolujHeslo("", 9));
        }

        [Fact]
        public void AllowEmailSending_flags_only_rows_with_a_valid_address()
        {
            // One NO leaves every flag .F. yet still returns true; two YES answers flag only the
            // first row.
            Reply(TextBox.BOXREPLYNO);
            Assert.True((bool)U.AllowEmailSending());
            Assert.Equal(new[] { ".F.", ".F.", ".F." }, Column("select CHKDP2006 from EVIDPOPL order by RODCIS"));
            Reply(TextBox.BOXREPLYYES, TextBox.BOXREPLYYES);
            Assert.True((bool)U.AllowEmailSending());
            Assert.Equal(new[] { ".T.", ".F.", ".F." }, Column("select CHKDP2006 from EVIDPOPL order by RODCIS"));
        }

        [Fact]
        public void VratSpis_filters_by_the_fee_settings()
        {
            Exec("insert into CISPRIST values ('PES', '11', 310, 'POPLATKY', '2011', 'Pes')");
            Exec("insert into CISPRIST values ('AUT', '11', 230, 'POPLATKY', '2011', 'autpred')");
            Exec("insert into CISPRIST values ('AUT', '11', 240, 'POPLATKY', '2011', 'autnevyh')");
            Exec("insert into CISPRIST values ('BYT', '05', 105, 'POPLATKY', '2011', 'zzz')");
            Exec("insert into CISPRIST values ('PES', '01', 301, 'POPLATKY', '2011', 'Pes')");
            Exec("insert into PRISTUP values ('PES', 'INE', 'POPLATKY')");
            Globals.G_DANZNEHN = true;
            Globals.G_VERSION = "Ixtevik";
            var expected = new[] { (2, 110), (31, 310), (23, 230), (24, 240), (0, 310) };
            // Only G_ROZDEL changes in the loop: 2 expects 110, 31 expects 310, 23 and 24 expect
            // the AUT rows 230 and 240, and 0 expects 310.
            foreach (var (rozdel, spis) in expected)
            {
                Globals.G_ROZDEL = rozdel;
                Assert.Equal(spis, (int)U.VratSpis());
            }
            Assert.Equal("11", Globals.G_KS_Dzn);
            // Each change keeps the earlier ones: the Standard version picks 105, G_ALLPOPL picks
            // the ks 01 row 301, and year 1999 gives 0.
            Globals.G_DANZNEHN = false;
            Assert.Equal(110, (int)U.VratSpis());
            Globals.G_VERSION = "Standard";
            Assert.Equal(105, (int)U.VratSpis());
            Globals.G_ALLPOPL = true;
            Assert.Equal(301, (int)U.VratSpis());
            Globals.G_ROK = "1999";
            Assert.Equal(0, (int)U.VratSpis());
        }

        [Fact]
        public void VratNovuVerziu_takes_KODY_then_SAMO_then_the_INI()
        {
            // A SAMO row for 2011 overrides the INI value, and a KODY row for 001 overrides both.
            Assert.Equal("2011.1", (string)U.VratNovuVerziu());
            Exec("insert into SAMO values ('2011', '2011.5')");
            Assert.Equal("2011.5", (string)U.VratNovuVerziu());
            Exec("insert into KODY values ('001', '2011.9')");
            Assert.Equal("2011.9", (string)U.VratNovuVerziu());
        }

        [Fact]
        public void EO_KontrolujUlice_writes_both_lists()
        {
            Assert.True((bool)U.EO_KontrolujUlice());
            Assert.Equal("Zoznam ulíc v EO, ktoré nie sú v DaP databáze\r\n- Nová\r\n\r\nZoznam ulíc v DaP, ktoré nie sú v EO databáze\r\n- Školská",
                File.ReadAllText(Path.Combine(Globals.G_TEMP_TXT, "kontrolaU.txt")));
        }

        [Fact]
        public void CreateOleObjectFenreVia_hands_the_databases_and_server_to_Fenrevia()
        {
            // The server is put in the global first so that the call fills it; Assert.Throws needs
            // exactly Exception, not a derived type.
            var server = new vs2012lib.Fenrevia.AutomationServer();
            Globals.GOLEAutoObjectFenrevia = new __Usual(server);
            Globals.GFenreviaOwner = true;
            Globals.SQL_USER = "dzn";
            U.CreateOleObjectFenreVia();
            Assert.Equal("localhost dzn", server.ServerName + " " + server.User);
            Assert.Equal(new[] { "DaP=DAP", "Samoneur=UCTO" }, server.Databazy.Items.Select(i => i.Key + "=" + i.Value));
            Globals.SQL_DATABAZA = "CHYBA";
            Assert.Throws<Exception>(() => U.CreateOleObjectFenreVia());
        }
    }
}
