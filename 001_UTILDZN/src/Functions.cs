/*
 * Checks login passwords against SQL Server tables and sets up a secondary database connection
 * object. KOHES tests a password against a minimum length read from PARAMSAM and against
 * uppercase, digit and ASCII-only rules. kontrola_zakodovaneho_hesla calls KOHES and then compares
 * the typed password with the stored A_USER value; the HASH_LOGIN flag decides whether that
 * comparison uses a server-computed MD5 hex string or case-insensitive plain text. SQLnajdi_heslo,
 * SQLnajdi_master and SQLnasiel are small query helpers over the shared connection oSpojenie1;
 * they build SQL text from raw fragments and close their cursor on every path. The last two
 * methods configure the connection object held by GOLEAutoObjectFenrevia and reload a browser
 * window's result set at a chosen row.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using vs2012lib;
using VO;
using static Utilities.Functions;
using RT = XSharp.RT;
using Core = XSharp.Core;
#pragma warning disable 219
namespace UTILDZN
{
    public static partial class Functions
    {
        [ClipperCallingConvention(new string[] { "HESLO", "bezoznamu" })]
        public static __Usual KOHES(params __Usual[] args){
            // Arguments the caller leaves out become NIL, so every later NIL test treats a missing
            // argument the same as an explicit NIL.
            __Usual heslo = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            __Usual bezoznamu = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
            UInt32 i = 0;
            Boolean maDlzku = false;
            Boolean velkePismeno = false;
            Boolean cislo = false;
            Boolean bezDiakritiky = false;
            // The minimum length comes from the PARAMSAM row KOHESDL. If that row is missing,
            // SQLnajdi_heslo returns " " and Val gives 0, so the length check then always passes.
            UInt32 MINHESLO = (UInt32) RT.Functions.Val( (System.String) SQLnajdi_heslo(Global.Functions.SQL_UCTZDROJ + ".dbo.PARAMSAM","hodnota","KOD='KOHESDL'")  );
            maDlzku = true
            ;
            // Example: with MINHESLO 8, the password "Abc1234" (length 7) fails here. If bezoznamu
            // is NIL, this box appears first and the summary box below appears too.
            if (RT.Functions.Len(heslo) < MINHESLO)
            {
                maDlzku = false;
                // Passing any non-NIL second argument makes the check silent;
                // kontrola_zakodovaneho_hesla relies on this.
                if (__Usual.__InexactEquals(bezoznamu, __Usual._NIL)){
                    new ErrorBox(__Usual._NIL, "Heslo nesmie byť kratšie ako " + RT.Functions.Str(MINHESLO, 2, 0) + " znakov").Show();
                }
            }

            velkePismeno = false
            ;
            // Instr tests whether the one-character substring occurs in the uppercase alphabet.
            // Only ASCII A–Z counts, so accented capitals do not set velkePismeno.
            for (i = 1; i <= RT.Functions.Len(heslo); i++)
            {
                if (Core.Functions.Instr(RT.Functions.SubStr(heslo, i, 1), "ABCDEFGHIJKLMNOPQRSTUVWXYZ")){
                    velkePismeno = true;
                    break;
                }
            }

            cislo = false
            ;
            for (i = 1; i <= RT.Functions.Len(heslo); i++)
            {
                if (Core.Functions.Instr(RT.Functions.SubStr(heslo, i, 1), "0123456789")){
                    cislo = true;
                    break;
                }
            }

            bezDiakritiky = true
            ;
            // Any character outside ASCII letters and digits fails this test, including spaces and
            // punctuation, not only accented letters. An empty password skips all three loops, but
            // it still fails because velkePismeno and cislo stay false.
            for (i = 1; i <= RT.Functions.Len(heslo); i++)
            {
                if (!Core.Functions.Instr(RT.Functions.SubStr(heslo, i, 1), "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz")){
                    bezDiakritiky = false;
                    break;
                }
            }

            // All four rules must hold. Example: "Abc12345" with MINHESLO 8 passes, while
            // "abc12345" fails for lack of a capital.
            if (!(maDlzku && velkePismeno && cislo && bezDiakritiky))
            {
                if (__Usual.__InexactEquals(bezoznamu, __Usual._NIL)){
                    new ErrorBox(__Usual._NIL, "Heslo nesplňuje predpísané podmienky : \r\n\r\n- nesmie byť kratšie ako "
                                                + RT.Functions.Str(MINHESLO, 2, 0) + " znakov\r\n- nesmie obsahovať diakritiku"
                                                + "\r\n- musí obsahovať aspoň jedno číslo\r\n- musí obsahovať aspoň jedno veľké písmeno").Show();
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, and turns a null
        /// string into an empty one.
        /// </summary>
        private static string SqlText(__Usual value)
        {
            string text = RT.Functions.AsString(value);
            return text == null ? "" : text.Replace("'", "''");
        }

        [ClipperCallingConvention(new string[] { "uziv", "nacitane_HESLO" })]
        public static __Usual kontrola_zakodovaneho_hesla(params __Usual[] args){
            __Usual uziv = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            __Usual nacitane_HESLO = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
            string heslo;
            string retazec;
            Boolean nasiel_problem = false;
            heslo = "";
            retazec = "";
            nasiel_problem = false;
            // When hashed login is on, the typed password must also meet the KOHES rules. KOHES is
            // called silently, so only this single box appears.
            if ((Boolean) SQLnasiel(Global.Functions.SQL_UCTZDROJ + ".dbo.PARAMSAM","KOD='HASH_LOGIN' and HODNOTA='ANO'")) {
                if (!(Boolean) KOHES(nacitane_HESLO,"bez oznamu")) {
                    new ErrorBox(__Usual._NIL, "Pozor, prihlasovacie heslo nesplňuje stanovené požiadavky").Show();
                    return false;
                }
            }
            // A user row with a non-blank exe column is refused. That case does not return at
            // once: it falls through to the final check on nasiel_problem.
            if ((Boolean) SQLnasiel(Global.Functions.SQL_UCTZDROJ + ".dbo.A_USER","UZIVATEL='"+SqlText(uziv)+"' and exe>' '")) {
                nasiel_problem = true;
                new ErrorBox(__Usual._NIL, "Nepovolené prihlasovanie na archívneho užívateľa").Show();
            }
            if (!nasiel_problem)
            {
                // If no user row exists, SQLnajdi_heslo returns " ", which trims to empty. It can
                // then never equal a hash, so a missing user fails the hashed comparison.
                heslo = (System.String) SQLnajdi_heslo(Global.Functions.SQL_UCTZDROJ + ".dbo.A_USER","HESLO","Uzivatel='"+SqlText(uziv)+"'");
                if ((Boolean) SQLnasiel(Global.Functions.SQL_UCTZDROJ + ".dbo.PARAMSAM","KOD='HASH_LOGIN' and HODNOTA='ANO'")) {
                    // SQL Server computes the MD5 of the trimmed password. CONVERT style 2 renders
                    // it as hex text without the 0x prefix, which is compared, trimmed, with the
                    // stored HESLO.
                    retazec = (System.String) SQLnajdi_master("convert(varchar, HashBytes('MD5', '"+SqlText(Core.Functions.AllTrim((string) nacitane_HESLO))+"'), 2)");
                    if (Core.Functions.AllTrim(retazec)!=Core.Functions.AllTrim(heslo)) {
                        nasiel_problem = true;
                        new ErrorBox(__Usual._NIL, "Chybné meno alebo heslo  v Autorizácii (HASH_LOGIN='ANO') ").Show();
                        return false;
                    }
                } else
                if (!(Boolean) SQLnasiel(Global.Functions.SQL_UCTZDROJ + ".dbo.A_USER","Uzivatel='"+SqlText(uziv)+"'")
                    || Core.Functions.AllTrim(Core.Functions.Upper((string) nacitane_HESLO)) != Core.Functions.AllTrim(Core.Functions.Upper(heslo)))
                {
                    nasiel_problem = true;
                    new ErrorBox(__Usual._NIL, "Chybné meno alebo heslo  v Autorizácii (HASH_LOGIN='NIE')").Show();
                    return false;
                }
            }
            if (nasiel_problem){
                return false;
            }
            return true;
        }

        [ClipperCallingConvention(new string[] { "tab", "stlpec", "podmienka" })]
        public static __Usual SQLnajdi_heslo(params __Usual[] args){
            __Usual tab = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            __Usual stlpec = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
            __Usual podmienka = (args != null && args.Length >= 3) ? args[2] : __Usual._NIL;
            SQLSelect oSQL1;
            string cOpSQL1;
            string retazec;
            cOpSQL1 = "";
            retazec = "";
            // stlpec, tab and podmienka are pasted in as raw SQL fragments, giving "Select
            // hodn=<stlpec> from <tab> where <podmienka>". The result column is always named hodn,
            // so FIELDGET can read it by a fixed symbol.
            cOpSQL1 = "Select hodn=" + stlpec;
            if (!__Usual.__InexactEquals(tab, __Usual._NIL)){
                cOpSQL1 = cOpSQL1 + " from " + tab;
            }
            if (!__Usual.__InexactEquals(podmienka, __Usual._NIL) && !RT.Functions.Empty(podmienka)){
                cOpSQL1 = cOpSQL1 + " where " + podmienka;
            }
            oSQL1 = new SQLSelect(cOpSQL1, Global.Functions.oSpojenie1);
            oSQL1.Execute();
            // A non-NIL Status means the query failed. The method then returns "", whereas an
            // empty result returns " ", so callers can tell the two apart.
            if (__Usual.__InexactNotEquals(oSQL1.Status, __Usual._NIL)){
                new ErrorBox(__Usual._NIL, "Nepovolené prihlasovanie na archívneho užívateľa").Show();
                oSQL1.Close();
                return retazec;
            }
            if (!oSQL1.BoF){
                // Character values are returned as they are. Any other type is converted with Str,
                // so a numeric parameter reaches callers such as KOHES as text for Val.
                if (RT.Functions.__StringEquals(RT.Functions.ValType(oSQL1.FIELDGET(ParamFields._hodn)), "C")){
                    retazec = (string) oSQL1.FIELDGET(ParamFields._hodn);
                } else
                {
                    retazec =  RT.Functions.Str(oSQL1.FIELDGET(ParamFields._hodn));
                }
            } else
            {
                retazec = " ";
            }

            oSQL1.Close();
            return retazec;
        }

        [ClipperCallingConvention(new string[] { "prikaz" })]
        public static __Usual SQLnajdi_master(params __Usual[] args){
            __Usual prikaz = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            SQLSelect oSQL1;
            string retazec;
            retazec = "";
            // prikaz is a bare SQL expression evaluated with no FROM clause.
            // kontrola_zakodovaneho_hesla uses this to run HashBytes on the server.
            oSQL1 = new SQLSelect("Select hodn=" + prikaz, Global.Functions.oSpojenie1);
            oSQL1.Execute();
            // No error status is checked here. A failed or empty query, or a non-character result,
            // yields "".
            if (!oSQL1.BoF){
                if (RT.Functions.__StringEquals(RT.Functions.ValType(oSQL1.FIELDGET(ParamFields._hodn)), "C") ){
                    retazec = (string) oSQL1.FIELDGET(ParamFields._hodn);
                } else {
                    retazec = "";
                }
            }
            oSQL1.Close();
            return retazec;
        }

        [ClipperCallingConvention(new string[] { "tab", "podmienka" })]
        public static __Usual SQLnasiel(params __Usual[] args){
            __Usual tab = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            __Usual podmienka = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
            SQLSelect oSQL1;
            string cOpSQL1;
            cOpSQL1 = "";
            // Only existence matters, so at most one row is fetched. podmienka is appended as raw
            // SQL.
            cOpSQL1 = "Select top 1 * from " + tab;
            if (!__Usual.__InexactEquals(podmienka, __Usual._NIL)
                && !RT.Functions.Empty(podmienka)) {
                cOpSQL1 = cOpSQL1 + " where " + podmienka;
            }
            oSQL1 = new SQLSelect(cOpSQL1, Global.Functions.oSpojenie1);
            oSQL1.Execute();
            // On a query error the SQL text is shown and the result is false, the same result as
            // "no matching row".
            if (__Usual.__InexactNotEquals(oSQL1.Status, __Usual._NIL))
            {
                new ErrorBox(__Usual._NIL, cOpSQL1).Show();
                oSQL1.Close();
                return false;
            }
            if (oSQL1.BoF){
                oSQL1.Close();
                return false;
            }
            oSQL1.Close();
            return true;
        }

        [ClipperCallingConvention(new string[] { })]
        public static __Usual CreateOleObjectFenreVia(params __Usual[] args){
            Konzola.WriteBeginningLine("WebSluzby1.CreateOleObjectFenreVia()");
            string SQLSERVER_NAME ="";
            string cSQLString ="";
            VO.SQLSelect oSQLSELECT;
            // The object is created through GOLEAutoObjectFenrevia. The databases registered on it
            // with Pridaj, and the later NastavPrihlasovacieUdaje calls, all refer to this same
            // instance.
            vs2012lib.Fenrevia.Sql.Databazy OleObject = (vs2012lib.Fenrevia.Sql.Databazy) __Usual.ToObject(RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", "vs2012lib.Fenrevia.Sql.Databazy"));
            OleObject.Pridaj("DaP", Global.Functions.SQL_DATABAZA);
            if (!RT.Functions.Empty(Global.Functions.SQL_UCTZDROJ))
            {
                OleObject.Pridaj("Samoneur", Global.Functions.SQL_UCTZDROJ);
                // SQLSERVER_NAME is still empty at this point, so this branch runs whenever
                // SQL_UCTZDROJ is set.
                if (SQLSERVER_NAME!="testserver.example") {
                    Konzola.WriteLine("WebSluzby1.CreateOleObjectFenreVia()", "Nastavenie nazvu servera podla PARAMSAM.");
                    cSQLString = "select HODNOTA as servername from " + Global.Functions.SQL_UCTZDROJ + ".dbo.PARAMSAM where KOD='NAZOV_SERVERA'";
                    oSQLSELECT = new VO.SQLSelect(cSQLString, Global.Functions.oSpojenie1);
                    oSQLSELECT.Execute();
                    // Credentials are applied only when ErrInfo exists and its ReturnCode is 0;
                    // otherwise SQLSERVER_NAME stays empty and the fallback below runs.
                    if (!RT.Functions.IsNil(oSQLSELECT.ErrInfo) && __Usual.__InexactEquals(RT.Functions.IVarGet(oSQLSELECT.ErrInfo, "ReturnCode"), 0)) { // SQL skoncil bez chyby
                        SQLSERVER_NAME = Core.Functions.AllTrim((string) oSQLSELECT.FIELDGET(ParamFields._servername));
                        RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "NastavPrihlasovacieUdaje", SQLSERVER_NAME, Global.Functions.SQL_USER, Global.Functions.SQL_PASSWORD, OleObject);
                    }
                    oSQLSELECT.Close();
                }
            }
            // Falls back to the name the server reports about itself when PARAMSAM gave no name or
            // the connection check with that name fails.
            if (RT.Functions.Empty(SQLSERVER_NAME) || !(Boolean) RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "OverSQLSpojenie"))
            {
                Konzola.WriteLine("WebSluzby1.CreateOleObjectFenreVia()", "Nastavenie podla skutocneho nazvu servera.");
                cSQLString = "select SERVERPROPERTY('ServerName') as servername";
                oSQLSELECT = new VO.SQLSelect(cSQLString, Global.Functions.oSpojenie1);
                oSQLSELECT.Execute();

                if (!RT.Functions.IsNil(oSQLSELECT.ErrInfo) && __Usual.__InexactEquals(RT.Functions.IVarGet(oSQLSELECT.ErrInfo, "ReturnCode"), 0))
                { // SQL skoncil bez chyby
                    SQLSERVER_NAME = (string)oSQLSELECT.FIELDGET(ParamFields._servername);
                    RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "NastavPrihlasovacieUdaje", SQLSERVER_NAME, Global.Functions.SQL_USER, Global.Functions.SQL_PASSWORD, OleObject);
                }
                oSQLSELECT.Close();
            }
            Konzola.WriteLine("WebSluzby1.CreateOleObjectFenreVia()", "Overenie SQL spojenia.");
            // After both attempts, an empty name or a failed OverSQLSpojenie check ends the method
            // with an exception, before any optional database is added.
            if (RT.Functions.Empty(SQLSERVER_NAME) || !(Boolean) RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "OverSQLSpojenie"))
            {
                throw new System.Exception("Nebolo možné vytvoriť sekundárne databázové spojenie.");
            }
            if (!RT.Functions.Empty(Global.Functions.G_POSTA_DATABAZA))
            {
                OleObject.Pridaj("Posta", Global.Functions.G_POSTA_DATABAZA);
            }

            // These credentials replace the ones set during verification. The named test host gets
            // the SA account, GFenreviaOwner gets SQL_USER, and every other caller gets empty user
            // and password strings.
            if (RT.Functions.__StringEquals(SQLSERVER_NAME, "testserver.example")) {
                RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "NastavPrihlasovacieUdaje", SQLSERVER_NAME, Global.Functions.SQL_SA_USER, Global.Functions.SQL_SA_PASSWORD, OleObject);
            } else {
                if (Global.Functions.GFenreviaOwner)
                {
                    RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "NastavPrihlasovacieUdaje", SQLSERVER_NAME, Global.Functions.SQL_USER, Global.Functions.SQL_PASSWORD, OleObject);
                }
                else
                {
                    RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "NastavPrihlasovacieUdaje", SQLSERVER_NAME, "", "", OleObject);
                }
            }

            // A failure in the DMS database setup is only logged and does not stop the method.
            if (!(Boolean) RT.Functions.__InternalSend(RT.Functions.IVarGet(Global.Functions.GOLEAutoObjectFenrevia, "O_DMS"), "Try_Nastav_Databazy_DMS", __Usual._NIL)){
                Konzola.WriteLine("WebSluzby1.CreateOleObjectFenreVia()", "Chyba pri Nastav_Databazy_DMS()");
            }

            Konzola.WriteEndLine("WebSluzby1.CreateOleObjectFenreVia()");
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "GoToRecno", "TimeStamp", "pAktBrowser" })]
        public static __Usual SP4_ReOpenDzNOkno(params __Usual[] args)
        {
            __Usual GoToRecno = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
            __Usual TimeStamp = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
            __Usual pAktBrowser = (args != null && args.Length >= 3) ? args[2] : __Usual._NIL;
            string cSQLString;
            SQLSelect oSQLSELECT;
            cSQLString = "";
            // A NIL TimeStamp becomes "" so the Len test below safely skips timestamp positioning.
            if (__Usual.__InexactEquals(TimeStamp, __Usual._NIL)) {
                TimeStamp = "";
            }
            // Re-executes the SQL text of the browser's current server, so the reloaded rows match
            // what the window was already showing.
            cSQLString = (string) RT.Functions.IVarGet(RT.Functions.IVarGet(pAktBrowser, "server"), "SQLString");
            oSQLSELECT = new VO.SQLSelect(cSQLString, Global.Functions.oSpojenie1);
            oSQLSELECT.Execute();
            if (!(Boolean) ShowSelError_xide(false, false, oSQLSELECT))
            {
                oSQLSELECT.Close();
                return __Usual._NIL;
            }
            // EoF together with BoF means no rows. The global filter state is then cleared,
            // FORMATNAME is reset, and the window is closed instead of being reloaded.
            if (oSQLSELECT.EoF && oSQLSELECT.BoF)
            {
                Global.Functions.SQL_FILTER = "";
                Global.Functions.PodmTried = "";
                Global.Functions.FORMATNAME = "EVIDPOPL";
                RT.Functions.__InternalSend(pAktBrowser, "EndWindow", true);
                oSQLSELECT.Close();
                return __Usual._NIL;
            }
            if (__Usual.__InexactNotEquals(GoToRecno, __Usual._NIL))
            {
                // A row number past the end lands on the last row. Example: GoToRecno 50 with
                // RecCount 40 moves to record 40.
                if (GoToRecno > oSQLSELECT.RecCount){
                    oSQLSELECT.GoTop();
                    oSQLSELECT.GoBottom();
                } else {
                    oSQLSELECT.GoTo(GoToRecno);
                }
            }
            // A non-empty TimeStamp overrides any GoToRecno position, because it restarts from the
            // top.
            if (RT.Functions.Len(TimeStamp) != 0 ){
                oSQLSELECT.GoTop();
                if (__Usual.__InexactEquals(TimeStamp, "EOF"))
                {
                    oSQLSELECT.GoBottom();
                } else
                {
                    // Scans for the row whose tmst equals TimeStamp. If none matches, the cursor
                    // ends at EoF.
                    while (!oSQLSELECT.EoF)
                    {
                        if (oSQLSELECT.FIELDGET(ParamFields._tmst) == TimeStamp)
                        {
                            break;
                        }
                        oSQLSELECT.Skip();
                    }

                }
            }
            // The cursor is not closed here, because the browser takes it over through USE;
            // StavRiadok is then called on the new data.
            RT.Functions.__InternalSend(pAktBrowser, "USE", oSQLSELECT);
            RT.Functions.__InternalSend(pAktBrowser, "StavRiadok");
            return __Usual._NIL;
        }
    }
}
