using System;
using System.Linq;
using System.Text.RegularExpressions;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Globals = Global.Functions;

namespace Start
{
    /// <summary>
    /// The main window: the register of taxpayers (EVIDPOPL), the owner of the data windows, with the
    /// methods they send to their Owner and the menu of the register-wide functions.
    /// </summary>
    public class ShellOkno : DataWindow
    {
        public __Usual IdentRodcis;
        public __Usual IdentPriezvisko;
        public __Usual IdentKs;

        public ShellOkno() : base(__Usual._NIL)
        {
            Caption = "[Evidencia poplatníkov]";
            Use(new SQLSelect("select * from EVIDPOPL order by rodcis", Globals.oSpojenie1));
            Menu m = new Menu();
            m.AddItem(1001, "AllowEmailSending", "Povoliť e-maily", "Funkcie");
            m.AddItem(1002, "EO_KontrolujUlice", "Kontrola ulíc", "Funkcie");
            m.AddItem(1011, "Zmluvy", "Zmluvy", "Poplatky");
            m.AddItem(1012, "Zmluvy_z", "Zmluvy_z", "Poplatky");
            m.AddItem(1013, "Verej", "Verejné priestranstvo", "Poplatky");
            m.AddItem(1009, "Koniec", "Koniec");
            Menu = m;
        }

        public __Usual AllowEmailSending()
        {
            __Usual result = UTILDZN.Functions.AllowEmailSending();
            Use(new SQLSelect(Server is SQLSelect s ? s.SQLString : "select * from EVIDPOPL order by rodcis", Globals.oSpojenie1));
            return result;
        }

        public __Usual EO_KontrolujUlice() => UTILDZN.Functions.EO_KontrolujUlice();

        public __Usual Koniec() => EndWindow();

        public __Usual Zmluvy() => OpenWindow("zmluvy", oServer => new W_Zmluvy(this, __Usual._NIL, oServer, __Usual._NIL));

        public __Usual Zmluvy_z() => OpenWindow("zmluvy_z", oServer => new Norrelin.Public.ContractDataWindow(this, __Usual._NIL, oServer, __Usual._NIL));

        public __Usual Verej() => OpenWindow("verej", oServer => new W_Verej(this, __Usual._NIL, oServer, __Usual._NIL));

        /// <summary>Opens a window over the table's records of the selected taxpayer.</summary>
        private __Usual OpenWindow(string table, Func<SQLSelect, Window> create)
        {
            if (Server.EoF)
            {
                return __Usual._NIL;
            }
            Globals.G_RODCIS = FIELDGET("RODCIS");
            Globals.G_FORMAT = new __Array(new __Usual[] { table });
            Globals.FORMATNAME = table;
            // The condition stays in the SQL text: the windows re-run SQLString and cut its WHERE part.
            SQLSelect oServer = new SQLSelect("select * from " + table + " where rodcis=" + XSharp.Core.Functions.AllTrim(RT.Str(Globals.G_RODCIS)) + " order by rodcis1", Globals.oSpojenie1);
            Window oWindow = create(oServer);
            oWindow.Show();
            return oWindow;
        }

        /// <summary>
        /// Runs the statement (the first argument; the others are the values of its ? markers) inside the
        /// transaction begun on first use; false and a message on failure.
        /// </summary>
        public __Usual StmtExec(params __Usual[] args)
        {
            string sql = (string)args[0];
            Globals.oSpojenie1.BeginTransaction();
            SQLStatement oStmt = new SQLStatement(sql, Globals.oSpojenie1);
            if (!oStmt.Execute(args.Skip(1).ToArray()))
            {
                new ErrorBox(this, sql + "\r\n\r\n" + RT.AsString(oStmt.Status)).Show();
                return false;
            }
            return true;
        }

        public __Usual Commit() => Globals.oSpojenie1.Commit();

        public __Usual Rollback() => Globals.oSpojenie1.Rollback();

        /// <summary>Writes one row into the journal inside the open transaction.</summary>
        public __Usual P_Zurnal(__Usual tmst, __Usual ccod, __Usual rod, __Usual zauctZUR, __Usual zauctD, __Usual table,
            __Usual newSETfields, __Usual uct_predpis, __Usual platodoklad)
        {
            Globals.oSpojenie1.BeginTransaction();
            SQLStatement oStmt = new SQLStatement("insert into ZURNAL (TMST, CCODE, RODCIS, ZAUCTZUR, ZAUCTD, TABULKA, NOVEHODNOTY, UCT_PREDPIS, PLATODOKLAD, DATUM) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                Globals.oSpojenie1);
            return oStmt.Execute(tmst, ccod, rod, zauctZUR, zauctD, table, newSETfields, uct_predpis, platodoklad, new __Date(DateTime.Today));
        }

        /// <summary>The condition between WHERE and ORDER BY.</summary>
        public __Usual ZistiWhere(string sqlString)
        {
            Match m = Regex.Match(sqlString ?? "", @"\swhere\s+(.*?)(\sorder\s+by\s|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value.Trim() : "";
        }

        /// <summary>Keeps the selected taxpayer's rodcis and name and the given ks for the next new record.</summary>
        public __Usual ZistiIdentUdaje(__Usual ks)
        {
            IdentRodcis = FIELDGET("RODCIS");
            IdentPriezvisko = FIELDGET("PRIEZVISKO");
            IdentKs = ks;
            return __Usual._NIL;
        }

        public __Usual WarningMessage(string title, string text)
        {
            TextBox box = new TextBox(this, title, text);
            box.Type = TextBox.BOXICONEXCLAMATION;
            box.Show();
            return __Usual._NIL;
        }

        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            System.Windows.Forms.Application.Exit();
        }
    }
}
