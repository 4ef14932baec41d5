/*
 * Static helpers that each start by logging a begin line through Konzola and then work on their
 * own. One grades a password against a numbered strength level and returns the rules it fails. One
 * asks two questions and then marks EVIDPOPL rows for e-mail sending, either all at once or only
 * where the address is valid. One builds a filtered query and returns the first SPIS value it
 * yields, one resolves a version string through a fallback chain, and one compares two street
 * tables both ways and writes the differences to a text file it then opens. They read, and in one
 * case overwrite, shared values in Global.Functions such as G_ROK, oSpojenie1 and G_KS_Dzn.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using XSharp;
using VO;
using ISSAMO.Core;
using vs2012lib;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Globals = Global.Functions;
using static Utilities.Functions;

namespace UTILDZN
{
    public static partial class Functions
    {
        /// <summary>
        /// Returns an empty string when heslo meets every rule for uroven, otherwise "Slabé heslo:"
        /// followed by one line per failed rule, in the order length, lowercase, uppercase, digit,
        /// special. Example: level 2 with "abc1" fails length (4 &lt; 6) and uppercase, so two
        /// lines follow the prefix.
        /// </summary>
        public static __Usual SkontrolujHeslo(string heslo, int uroven)
        {
            int minDlzka;
            bool specialneZnaky, cislice, velkePismena, malePismena;
            string result = "";

            Konzola.WriteBeginningLine("UTILDZN.SkontrolujHeslo()");
            Konzola.WriteLine("UTILDZN.SkontrolujHeslo()", "Úroveň: " + Core.AllTrim(RT.Str(uroven)));

            // Levels add rules cumulatively. Level 1 needs cases, level 2 adds digits, level 3 adds
            // special characters, and level 4 keeps level 3's rules but raises minDlzka from 8 to 10.
            switch (uroven)
            {
                case 1:
                    minDlzka = 4;
                    malePismena = true;
                    velkePismena = true;
                    cislice = false;
                    specialneZnaky = false;
                    break;
                case 2:
                    minDlzka = 6;
                    malePismena = true;
                    velkePismena = true;
                    cislice = true;
                    specialneZnaky = false;
                    break;
                case 3:
                    minDlzka = 8;
                    malePismena = true;
                    velkePismena = true;
                    cislice = true;
                    specialneZnaky = true;
                    break;
                case 4:
                    minDlzka = 10;
                    malePismena = true;
                    velkePismena = true;
                    cislice = true;
                    specialneZnaky = true;
                    break;
                // Any other level turns every character rule off and sets minDlzka to 0, so every
                // password passes, an empty one too.
                default:
                    minDlzka = 0;
                    malePismena = false;
                    velkePismena = false;
                    cislice = false;
                    specialneZnaky = false;
                    break;
            }

            // The minimum is inclusive, so a password whose length equals minDlzka passes this
            // rule.
            if (RT.Len(heslo) < minDlzka)
            {
                result += "\r\n- musí mať aspoň " + Core.AllTrim(RT.Str(minDlzka)) + " znakov";
            }
            if (malePismena)
            {
                // The character classes are plain ASCII ranges, so accented letters such as "á" or
                // "Č" satisfy neither the lowercase nor the uppercase rule.
                if (!Regex.IsMatch(heslo, "[a-z]"))
                {
                    result += "\r\n- musí obsahovať malé písmená";
                }
            }
            if (velkePismena)
            {
                if (!Regex.IsMatch(heslo, "[A-Z]"))
                {
                    result += "\r\n- musí obsahovať veľké písmená";
                }
            }
            if (cislice)
            {
                if (!Regex.IsMatch(heslo, "[0-9]"))
                {
                    result += "\r\n- musí obsahovať číslice";
                }
            }
            if (specialneZnaky)
            {
                // Only the listed characters count; inside this class ^ and | are literal, and
                // characters such as "-", "_" or a space do not satisfy the rule.
                if (!Regex.IsMatch(heslo, "[!@#$%^&*(),.?\"{}|<>]"))
                {
                    result += "\r\n- musí obsahovať špeciálne znaky";
                }
            }

            // The prefix is added only when at least one rule failed, so an empty result means the
            // password is accepted.
            if (RT.Len(result) != 0)
            {
                result = "Slabé heslo:" + result;
            }
            Konzola.WriteEndLine("UTILDZN.SkontrolujHeslo()");
            return result;
        }

        /// <summary>
        /// Returns false when the select reports an error or the UPDATE fails, otherwise true, also
        /// when the first question is declined and nothing is changed; the parameters are not read.
        /// </summary>
        public static __Usual AllowEmailSending(params __Usual[] x)
        {
            bool updateAll = false;
            string result = "";
            string strSql, tmst, email;
            SQLSelect oGetUDaje;

            Konzola.WriteBeginningLine("UTILDZN.AllowEmailSending()");

            if ((bool)OznamOtazka("Otázka", "Naozaj chceš zapnúť zaslanie pre všetkých?"))
            {
                // A yes here sets updateAll and takes the per-row path that checks each address; a
                // no takes the else branch, which sets CHKDP2006 on every EVIDPOPL row in one
                // UPDATE.
                if ((bool)OznamOtazka("Otázka", "Chceš zapnúť iba vtedy, keď je e-mail platný?") == true)
                {
                    updateAll = true;
                }
                if (updateAll == true)
                {
                    // The join on TMST means only people that have an EMAIL row are visited;
                    // everyone else keeps the flag they had.
                    strSql = "SELECT [EVIDPOPL].[RODCIS], [EMAIL].[TMST], [EMAIL].[EMAIL] ";
                    strSql += "FROM [EMAIL] ";
                    strSql += "JOIN [EVIDPOPL] ON [EMAIL].[TMST] = [EVIDPOPL].[TMST]";

                    Konzola.WriteLine("UTILDZN.AllowEmailSending()", strSql);
                    Konzola.WriteLine("UTILDZN.AllowEmailSending()", "validateEmail - " + Core.AllTrim(RT.Str(updateAll)));

                    oGetUDaje = new SQLSelect(strSql, Globals.oSpojenie1);
                    oGetUDaje.Execute();
                    // On a reported error the cursor is closed and false is returned before any
                    // row has been updated.
                    if ((bool)ShowSelError_xide(false, false, oGetUDaje) == false)
                    {
                        oGetUDaje.Close();
                        return false;
                    }

                    result = "";
                    while (!oGetUDaje.EoF)
                    {
                        tmst = Core.AllTrim((string)oGetUDaje.FIELDGET(RegisterFields._tmst));
                        email = Core.AllTrim((string)oGetUDaje.FIELDGET(RegisterFields._email));
                        // Empty addresses and addresses that fail IsEmailValid are both collected
                        // as "VS: rodcis - email: address" lines instead of being updated.
                        if (!RT.Empty(email) && RT.Len(email) != 0)
                        {
                            if (ISSAMO.Core.Mail.EMail.IsEmailValid(email))
                            {
                                // Each valid row is updated on its own by TMST; single quotes in
                                // tmst are doubled so the value stays inside the SQL string
                                // literal.
                                UpdateTable("EVIDPOPL", "chkDP2006='.T.'", "tmst='" + (tmst ?? "").Replace("'", "''") + "'", true);
                            }
                            else
                            {
                                result = result + "VS: " + Core.AllTrim(RT.Str(oGetUDaje.FIELDGET(RegisterFields._rodcis))) + " - email: " + email + "\r\n";
                            }
                        }
                        else
                        {
                            result = result + "VS: " + Core.AllTrim(RT.Str(oGetUDaje.FIELDGET(RegisterFields._rodcis))) + " - email: " + email + "\r\n";
                        }
                        oGetUDaje.Skip();
                    }
                    oGetUDaje.Close();
                }
                else
                {
                    strSql = "UPDATE [EVIDPOPL] ";
                    strSql += "SET [CHKDP2006] = '.T.'";

                    Konzola.WriteLine("UTILDZN.AllowEmailSending()", strSql);
                    Konzola.WriteLine("UTILDZN.AllowEmailSending()", "validateEmail - " + Core.AllTrim(RT.Str(updateAll)));

                    // The statement runs through the shell window by late-bound Send; a false
                    // result triggers Rollback and returns false, otherwise the change is
                    // committed.
                    if (!(bool)RT.Send(Globals.oShellOkno, "StmtExec", strSql))
                    {
                        RT.Send(Globals.oShellOkno, "Rollback");
                        return false;
                    }

                    RT.Send(Globals.oShellOkno, "Commit");
                }
            }

            // result is only filled on the per-row path, so the warning listing invalid addresses
            // appears only there, and only when at least one was found.
            if (RT.Len(result) >= 1)
            {
                result = "NEPLATNÉ EMAILOVÉ ADRESY" + "\r\n" + "\r\n" + result;
                OZT("Upozornenie", result);
            }

            Konzola.WriteEndLine("UTILDZN.AllowEmailSending()");
            return true;
        }

        /// <summary>
        /// Returns the SPIS of the first row the query yields, or 0 when the query gives null, no
        /// rows, or an empty SPIS; the parameters are not read.
        /// </summary>
        public static __Usual VratSpis(params __Usual[] x)
        {
            SQLSelect oRSpis;
            string cSqlSpis;
            int spis = 0;

            Konzola.WriteBeginningLine("UTILDZN.VratSpis()");

            // With G_DANZNEHN the rows are filtered by KSYMBOL, the POPLATKY program, the year
            // and, depending on G_ROZDEL, by FORMAT; otherwise by the access codes listed in
            // GPRISTUP.
            if (Globals.G_DANZNEHN)
            {
                // Side effect: G_KS_Dzn is overwritten with the symbol for access PES (when
                // G_Telbetec) or BYT, and the query below is filtered by it.
                Globals.G_KS_Dzn = Core.AllTrim((string)SelectValueString(Globals.GCISPRISTUP, "ksymbol", (Globals.G_Telbetec ? "pristup='PES'" : "pristup='BYT'") + " and  a_rok='" + Globals.G_ROK + "'"));
                cSqlSpis = "SELECT [SPIS] FROM [" + Globals.GCISPRISTUP + "] WHERE [KSYMBOL]='" + Globals.G_KS_Dzn + "' AND [PROGRAM]='POPLATKY'";
                cSqlSpis += " AND [A_ROK]='" + Globals.G_ROK + "'";
                // Only G_ROZDEL values 2, 31, 23 and 24 add a FORMAT filter; any other value
                // leaves FORMAT unfiltered.
                if (Globals.G_ROZDEL == 2)
                {
                    cSqlSpis += " AND [FORMAT] IN ('byt','stavby','pozemky')";
                }
                else if (Globals.G_ROZDEL == 31)
                {
                    cSqlSpis += " AND [FORMAT]='Pes'";
                }
                else if (Globals.G_ROZDEL == 23)
                {
                    cSqlSpis += " AND [FORMAT]='autpred'";
                }
                else if (Globals.G_ROZDEL == 24)
                {
                    cSqlSpis += " AND [FORMAT]='autnevyh'";
                }
            }
            else
            {
                cSqlSpis = "SELECT [SPIS] FROM [" + Globals.GCISPRISTUP + "] WHERE [PRISTUP] IN (SELECT [PRISTUP] FROM [" + Globals.GPRISTUP + "] WHERE ";
                // With G_ALLPOPL every POPLATKY access qualifies; otherwise only those whose KOD
                // equals SQL_KOD.
                if (Globals.G_ALLPOPL)
                {
                    cSqlSpis += "[PROGRAM]='POPLATKY')";
                }
                else
                {
                    cSqlSpis += "[KOD]='" + Globals.SQL_KOD + "' AND [PROGRAM]='POPLATKY')";
                }
                cSqlSpis += " AND [A_ROK]='" + Globals.G_ROK + "'";
            }

            // Only the first row is read, so this ordering decides which SPIS is returned.
            if (Globals.G_VERSION == "Ixtevik")
            {
                cSqlSpis += " ORDER BY [FORMAT]";
            }
            else
            {
                cSqlSpis += " ORDER BY [KSYMBOL]";
            }

            Konzola.WriteLine("UTILDZN.VratSpis()", cSqlSpis);
            oRSpis = (SQLSelect)__Usual.ToObject(SQLSel(cSqlSpis));
            // BoF on a freshly opened cursor means no rows; the cursor is closed before the early
            // return of 0.
            if (oRSpis == null || oRSpis.BoF)
            {
                if (oRSpis != null)
                {
                    oRSpis.Close();
                }
                return spis;
            }
            if (!RT.Empty(oRSpis.FIELDGET(RegisterFields._spis)))
            {
                spis = (int)oRSpis.FIELDGET(RegisterFields._spis);
            }
            oRSpis.Close();

            Konzola.WriteLine("UTILDZN.VratSpis()", "Spis: " + Core.AllTrim(RT.Str(spis)));
            Konzola.WriteEndLine("UTILDZN.VratSpis()");
            return spis;
        }

        /// <summary>
        /// Looks for a non-blank NovaVerzia first in KODY for CCODE, then in SAMO for G_ROK, and
        /// finally takes GNovaVerzia; verziaPoloha records the winning source as KODY, SAMO or INI.
        /// </summary>
        public static __Usual VratNovuVerziu(params __Usual[] x)
        {
            string verzia = "", verziaVTabulke = "", verziaPoloha = "";

            Konzola.WriteBeginningLine("UTILDZN.VratNovuVerziu()");

            // The select runs only when ExistujeVTabulke reports that the table has a NovaVerzia
            // column.
            if ((bool)ExistujeVTabulke("KODY", "NovaVerzia"))
            {
                verzia = Core.AllTrim((string)SelectValueString("KODY", "NovaVerzia", "KOD='" + Globals.CCODE + "'"));
                verziaPoloha = "KODY";
            }
            if (string.IsNullOrWhiteSpace(verzia))
            {
                if ((bool)ExistujeVTabulke("SAMO", "NovaVerzia"))
                {
                    verzia = Core.AllTrim((string)SelectValueString("SAMO", "NovaVerzia", "ROK='" + Globals.G_ROK + "'"));
                    verziaPoloha = "SAMO";
                }
            }
            if (string.IsNullOrWhiteSpace(verzia))
            {
                verzia = Globals.GNovaVerzia;
                verziaPoloha = "INI";
            }
            // The notice is shown only for G_THINK or the devuser login, and then only when the
            // text of autlogin.sql does not contain "autlogin", since At returns 0 when the
            // substring is absent.
            if (Globals.G_THINK || Core.Lower(Globals.SQL_KOD_LOGIN) == "devuser")
            {
                if (Core.At("autlogin", Core.Lower(Core.MemoRead("c:\\_devuser\\autlogin.sql"))) == 0)
                {
                    OZT("Nová verzia", "Nová verzia cez " + verziaPoloha + ": " + verzia);
                }
            }
            Konzola.WriteLine("UTILDZN.VratNovuVerziu()", "Nova verzia: " + verzia + " (" + verziaPoloha + ")");
            Konzola.WriteEndLine("UTILDZN.VratNovuVerziu()");
            return verzia;
        }

        /// <summary>
        /// Returns true after writing the report, or false if either select object is null; the
        /// parameters are not read.
        /// </summary>
        public static __Usual EO_KontrolujUlice(params __Usual[] x)
        {
            string cSql = "", cRet = "", cRet2 = "";
            SQLSelect oGetUDaje;

            Konzola.WriteBeginningLine("EVIDPOPL.EO_KontrolujUlice()");

            // DaP proti EO
            cSql = "SELECT [ULICA] FROM [" + Globals.G_EVIDOBYV + "].[DBO].[EO_ULICA] WHERE [AKTIVNY]='A' AND [ULICA] NOT IN (SELECT [ULICA] FROM CISULIC) GROUP BY [ULICA] ORDER BY [ULICA]";

            // The first query lists active streets from EO_ULICA in the database named by
            // G_EVIDOBYV that have no match in CISULIC; GROUP BY removes duplicate names.
            Konzola.WriteLine("EVIDPOPL.EO_KontrolujUlice()", cSql);
            oGetUDaje = new SQLSelect(cSql, Globals.oSpojenie1);

            if (oGetUDaje == null)
            {
                return false;
            }

            if (!oGetUDaje.EoF || !oGetUDaje.BoF)
            {
                while (!oGetUDaje.EoF)
                {
                    cRet = cRet + "\r\n" + "- " + Core.AllTrim((string)oGetUDaje.FIELDGET(RegisterFields._ulica));
                    oGetUDaje.Skip();
                }
            }
            oGetUDaje.Close();

            if (RT.Len(cRet) != 0)
            {
                cRet = "Zoznam ulíc v EO, ktoré nie sú v DaP databáze" + cRet;
            }

            // EO proti DaP
            cSql = "SELECT [ULICA] FROM [CISULIC] WHERE [ULICA] NOT IN (SELECT [ULICA] FROM [" + Globals.G_EVIDOBYV + "].[DBO].[EO_ULICA] WHERE [AKTIVNY]='A') GROUP BY [ULICA] ORDER BY [ULICA]";

            // The reverse query compares only against active EO streets, so a CISULIC street whose
            // EO row is inactive is listed here too.
            Konzola.WriteLine("EVIDPOPL.EO_KontrolujUlice()", cSql);
            oGetUDaje = new SQLSelect(cSql, Globals.oSpojenie1);

            if (oGetUDaje == null)
            {
                return false;
            }

            if (!oGetUDaje.EoF || !oGetUDaje.BoF)
            {
                while (!oGetUDaje.EoF)
                {
                    cRet2 = cRet2 + "\r\n" + "- " + Core.AllTrim((string)oGetUDaje.FIELDGET(RegisterFields._ulica));
                    oGetUDaje.Skip();
                }
            }
            oGetUDaje.Close();

            if (RT.Len(cRet2) != 0)
            {
                cRet2 = "Zoznam ulíc v DaP, ktoré nie sú v EO databáze" + cRet2;

                // The blank-line separator is added only when both sections are non-empty, so a
                // single section starts at the top of the file.
                if (RT.Len(cRet) != 0)
                {
                    cRet2 = "\r\n" + "\r\n" + cRet2;
                }
            }

            cRet = cRet + cRet2;

            // The file is written even when both lists are empty, which leaves an empty report to
            // open.
            Core.MemoWrit(Globals.G_TEMP_TXT + "\\kontrolaU.txt", cRet);
            FileOpen(Globals.G_TEMP_TXT + "\\kontrolaU.txt");

            Konzola.WriteEndLine("EVIDPOPL.EO_KontrolujUlice()");
            return true;
        }
    }
}
