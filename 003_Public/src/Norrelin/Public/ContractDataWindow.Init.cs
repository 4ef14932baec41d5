/*
 * Shows contracts either as a browse list or as a one-record form, and carries the batch
 * recalculation and the change of owner. The constructor creates every edit, combo and check box
 * and adds the browse columns, then makes all of them read-only or disabled. Because of this,
 * values reach the database only through code: UpdateContract reads the controls back, and
 * ZmenVlastnika writes the new owner. CelkPrepocet loads each row of a query into the form,
 * recalculates it and writes it back. PoplZmenaVlastnika opens DialogZmenaVlastnika, whose OK
 * button calls ZmenVlastnika, which checks the number in EVIDPOPL, updates the contract row and
 * reopens the list.
 */
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using G = Global.Functions;

namespace Norrelin.Public
{
    public partial class ContractDataWindow : DataWindow
    {
        /// <summary>
        /// One control per contract column; UpdateContract builds its statement from these
        /// controls, not from the server, so whatever they hold when it runs is what gets saved.
        /// </summary>
        protected VO.SingleLineEdit oDCRODCIS1;
        protected VO.SingleLineEdit oDCpor_cis;
        protected VO.SingleLineEdit oDCrok;
        protected VO.ComboBox oDCtyp_zml;
        protected VO.SingleLineEdit oDCstredisko;
        protected VO.SingleLineEdit oDCRODCIS;
        protected VO.SingleLineEdit oDCPRIEZVISKO;
        protected VO.SingleLineEdit oDCKs;
        protected VO.CheckBox oDCprav;
        protected VO.SingleLineEdit oDCEVC;
        protected VO.SingleLineEdit oDCPOV_UCEL;
        protected VO.SingleLineEdit oDCPREDMET;
        protected VO.SingleLineEdit oDCparccislo;
        protected VO.ComboBox oDCDruh;
        protected VO.SingleLineEdit oDCPLATNOD;
        protected VO.SingleLineEdit oDCPLATNDO;
        protected VO.SingleLineEdit oDCVROKU_OD;
        protected VO.SingleLineEdit oDCVROKU_DO;
        protected VO.CheckBox oDCdodatok;
        protected VO.SingleLineEdit oDCk_zmluve;
        protected VO.SingleLineEdit oDCaktdodat;
        protected VO.SingleLineEdit oDCVymera;
        protected VO.SingleLineEdit oDCsadzba;
        protected VO.SingleLineEdit oDCcelk_cena;
        protected VO.SingleLineEdit oDCperc1;
        protected VO.SingleLineEdit oDCperc2;
        protected VO.SingleLineEdit oDCp_dan;
        protected VO.SingleLineEdit oDCuhrp_dan;
        protected VO.SingleLineEdit oDCzvysp_dan;
        protected VO.SingleLineEdit oDCpokuty;
        protected VO.SingleLineEdit oDCuhrpok;
        protected VO.SingleLineEdit oDCzvyspok;
        protected VO.SingleLineEdit oDCspolu;
        protected VO.SingleLineEdit oDCep_dan;
        protected VO.SingleLineEdit oDCeuhrp_dan;
        protected VO.SingleLineEdit oDCespolu;
        protected VO.CheckBox oDCKorekcia;
        protected VO.CheckBox oDCukoncenie;
        protected VO.CheckBox oDCUpr_next_rok;
        protected VO.SingleLineEdit oDCpozn;
        protected VO.SingleLineEdit oDCplatzml;
        protected VO.SingleLineEdit oDCprev_prav;
        protected VO.SingleLineEdit oDCPOV_EVC;
        protected VO.SingleLineEdit oDCpov_dat;
        protected VO.SingleLineEdit oDCPodpisal;
        protected VO.SingleLineEdit oDCPodpisal1;
        protected VO.SingleLineEdit oDCZPico;
        protected VO.SingleLineEdit oDCZPnazov;
        protected VO.SingleLineEdit oDCZPulica;
        protected VO.SingleLineEdit oDCZPmesto;
        protected VO.SingleLineEdit oDCZPico1;
        protected VO.SingleLineEdit oDCZPnazov1;
        protected VO.SingleLineEdit oDCZPulica1;
        protected VO.SingleLineEdit oDCZPmesto1;
        protected VO.PushButton oCCbtnOK;
        protected VO.PushButton oCCbtnInsertUctoZmluvy;
        protected VO.PushButton oCCbtnZmenaTypuZmluvy;
        /// <summary>
        /// Columns of the browse view; only these eight fields appear in the list, and the
        /// remaining fields appear only in the form.
        /// </summary>
        protected VO.DataColumn oDBRODCIS;
        protected VO.DataColumn oDBPRIEZVISKO;
        protected VO.DataColumn oDBEVC;
        protected VO.DataColumn oDBPREDMET;
        protected VO.DataColumn oDBp_dan;
        protected VO.DataColumn oDBep_dan;
        protected VO.DataColumn oDBeuhrp_dan;
        protected VO.DataColumn oDBespolu;
        /// <summary>The browse window whose server holds the contract that the edit form shows.</summary>
        protected object oAktBrowser;
        /// <summary>Set by PreValidate when the user changed the form.</summary>
        protected bool BolaZmena;

        /// <summary>
        /// Opens the supplier contracts of oServer as a browse list, or, with uExtra holding that
        /// browse window, as the edit form of its current contract.
        /// </summary>
        public ContractDataWindow(__Usual oWindow, __Usual iCtlID, __Usual oServer, __Usual uExtra) : base(oWindow)
        {
            // Every control gets its id from ZmluvyControlIds and a HyperLabel whose symbol
            // matches its column name and whose string is its caption.
            oDCRODCIS1 = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_RODCIS1);
            oDCRODCIS1.HyperLabel = new HyperLabel(new __Symbol("RODCIS1"), "Poradové číslo");
            oDCpor_cis = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_POR_CIS);
            oDCpor_cis.HyperLabel = new HyperLabel(new __Symbol("por_cis"), "Číslo zmluvy");
            oDCrok = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ROK);
            oDCrok.HyperLabel = new HyperLabel(new __Symbol("rok"), "Rok");
            oDCtyp_zml = new ComboBox(this, ZmluvyControlIds.CONTRACT_TYP_ZML);
            oDCtyp_zml.HyperLabel = new HyperLabel(new __Symbol("typ_zml"), "Typ zmluvy");
            oDCstredisko = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_STREDISKO);
            oDCstredisko.HyperLabel = new HyperLabel(new __Symbol("stredisko"), "Stredisko");
            oDCRODCIS = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_RODCIS);
            oDCRODCIS.HyperLabel = new HyperLabel(new __Symbol("RODCIS"), "Rodné číslo / IČO");
            oDCPRIEZVISKO = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PRIEZVISKO);
            oDCPRIEZVISKO.HyperLabel = new HyperLabel(new __Symbol("PRIEZVISKO"), "Meno / názov");
            oDCKs = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_KS);
            oDCKs.HyperLabel = new HyperLabel(new __Symbol("Ks"), "Konštantný symbol");
            oDCprav = new CheckBox(this, ZmluvyControlIds.CONTRACT_PRAV);
            oDCprav.HyperLabel = new HyperLabel(new __Symbol("prav"), "Právnická osoba");
            oDCEVC = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_EVC);
            oDCEVC.HyperLabel = new HyperLabel(new __Symbol("EVC"), "Evidenčné číslo");
            oDCPOV_UCEL = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_POV_UCEL);
            oDCPOV_UCEL.HyperLabel = new HyperLabel(new __Symbol("POV_UCEL"), "Účel");
            oDCPREDMET = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PREDMET);
            oDCPREDMET.HyperLabel = new HyperLabel(new __Symbol("PREDMET"), "Predmet");
            oDCparccislo = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PARCCISLO);
            oDCparccislo.HyperLabel = new HyperLabel(new __Symbol("parccislo"), "Parcelné číslo");
            oDCDruh = new ComboBox(this, ZmluvyControlIds.CONTRACT_DRUH);
            oDCDruh.HyperLabel = new HyperLabel(new __Symbol("Druh"), "Druh");
            oDCPLATNOD = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PLATNOD);
            oDCPLATNOD.HyperLabel = new HyperLabel(new __Symbol("PLATNOD"), "Platná od");
            oDCPLATNDO = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PLATNDO);
            oDCPLATNDO.HyperLabel = new HyperLabel(new __Symbol("PLATNDO"), "Platná do");
            oDCVROKU_OD = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_VROKU_OD);
            oDCVROKU_OD.HyperLabel = new HyperLabel(new __Symbol("VROKU_OD"), "V roku od");
            oDCVROKU_DO = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_VROKU_DO);
            oDCVROKU_DO.HyperLabel = new HyperLabel(new __Symbol("VROKU_DO"), "V roku do");
            oDCdodatok = new CheckBox(this, ZmluvyControlIds.CONTRACT_DODATOK);
            oDCdodatok.HyperLabel = new HyperLabel(new __Symbol("dodatok"), "Dodatok");
            oDCk_zmluve = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_K_ZMLUVE);
            oDCk_zmluve.HyperLabel = new HyperLabel(new __Symbol("k_zmluve"), "K zmluve");
            oDCaktdodat = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_AKTDODAT);
            oDCaktdodat.HyperLabel = new HyperLabel(new __Symbol("aktdodat"), "Aktuálny dodatok");
            oDCVymera = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_VYMERA);
            oDCVymera.HyperLabel = new HyperLabel(new __Symbol("Vymera"), "Výmera");
            oDCsadzba = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_SADZBA);
            oDCsadzba.HyperLabel = new HyperLabel(new __Symbol("sadzba"), "Sadzba");
            oDCcelk_cena = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_CELK_CENA);
            oDCcelk_cena.HyperLabel = new HyperLabel(new __Symbol("celk_cena"), "Celková cena");
            oDCperc1 = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PERC1);
            oDCperc1.HyperLabel = new HyperLabel(new __Symbol("perc1"), "Suma 1");
            oDCperc2 = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PERC2);
            oDCperc2.HyperLabel = new HyperLabel(new __Symbol("perc2"), "Suma 2");
            oDCp_dan = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_P_DAN);
            oDCp_dan.HyperLabel = new HyperLabel(new __Symbol("p_dan"), "Predpis");
            oDCuhrp_dan = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_UHRP_DAN);
            oDCuhrp_dan.HyperLabel = new HyperLabel(new __Symbol("uhrp_dan"), "Uhradené");
            oDCzvysp_dan = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ZVYSP_DAN);
            oDCzvysp_dan.HyperLabel = new HyperLabel(new __Symbol("zvysp_dan"), "Zvyšok predpisu");
            oDCpokuty = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_POKUTY);
            oDCpokuty.HyperLabel = new HyperLabel(new __Symbol("pokuty"), "Pokuty");
            oDCuhrpok = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_UHRPOK);
            oDCuhrpok.HyperLabel = new HyperLabel(new __Symbol("uhrpok"), "Uhradené pokuty");
            oDCzvyspok = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ZVYSPOK);
            oDCzvyspok.HyperLabel = new HyperLabel(new __Symbol("zvyspok"), "Zvyšok pokút");
            oDCspolu = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_SPOLU);
            oDCspolu.HyperLabel = new HyperLabel(new __Symbol("spolu"), "Spolu");
            oDCep_dan = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_EP_DAN);
            oDCep_dan.HyperLabel = new HyperLabel(new __Symbol("ep_dan"), "Predpis EUR");
            oDCeuhrp_dan = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_EUHRP_DAN);
            oDCeuhrp_dan.HyperLabel = new HyperLabel(new __Symbol("euhrp_dan"), "Uhradené EUR");
            oDCespolu = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ESPOLU);
            oDCespolu.HyperLabel = new HyperLabel(new __Symbol("espolu"), "Spolu EUR");
            oDCKorekcia = new CheckBox(this, ZmluvyControlIds.CONTRACT_KOREKCIA);
            oDCKorekcia.HyperLabel = new HyperLabel(new __Symbol("Korekcia"), "Korekcia");
            oDCukoncenie = new CheckBox(this, ZmluvyControlIds.CONTRACT_UKONCENIE);
            oDCukoncenie.HyperLabel = new HyperLabel(new __Symbol("ukoncenie"), "Ukončená");
            oDCUpr_next_rok = new CheckBox(this, ZmluvyControlIds.CONTRACT_UPR_NEXT_ROK);
            oDCUpr_next_rok.HyperLabel = new HyperLabel(new __Symbol("Upr_next_rok"), "Upraviť na ďalší rok");
            oDCpozn = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_POZN);
            oDCpozn.HyperLabel = new HyperLabel(new __Symbol("pozn"), "Poznámka");
            oDCplatzml = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PLATZML);
            oDCplatzml.HyperLabel = new HyperLabel(new __Symbol("platzml"), "Platba podľa zmluvy");
            oDCprev_prav = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PREV_PRAV);
            oDCprev_prav.HyperLabel = new HyperLabel(new __Symbol("prev_prav"), "Prevod práv");
            oDCPOV_EVC = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_POV_EVC);
            oDCPOV_EVC.HyperLabel = new HyperLabel(new __Symbol("POV_EVC"), "Číslo v registri zmlúv");
            oDCpov_dat = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_POV_DAT);
            oDCpov_dat.HyperLabel = new HyperLabel(new __Symbol("pov_dat"), "Dátum povolenia");
            oDCPodpisal = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PODPISAL);
            oDCPodpisal.HyperLabel = new HyperLabel(new __Symbol("Podpisal"), "Podpísal");
            oDCPodpisal1 = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_PODPISAL1);
            oDCPodpisal1.HyperLabel = new HyperLabel(new __Symbol("Podpisal1"), "Podpísal 2");
            oDCZPico = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ZPICO);
            oDCZPico.HyperLabel = new HyperLabel(new __Symbol("ZPico"), "IČO zmluvnej strany");
            oDCZPnazov = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ZPNAZOV);
            oDCZPnazov.HyperLabel = new HyperLabel(new __Symbol("ZPnazov"), "Zmluvná strana");
            oDCZPulica = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ZPULICA);
            oDCZPulica.HyperLabel = new HyperLabel(new __Symbol("ZPulica"), "Ulica");
            oDCZPmesto = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ZPMESTO);
            oDCZPmesto.HyperLabel = new HyperLabel(new __Symbol("ZPmesto"), "Mesto");
            oDCZPico1 = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ZPICO1);
            oDCZPico1.HyperLabel = new HyperLabel(new __Symbol("ZPico1"), "IČO druhej strany");
            oDCZPnazov1 = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ZPNAZOV1);
            oDCZPnazov1.HyperLabel = new HyperLabel(new __Symbol("ZPnazov1"), "Druhá zmluvná strana");
            oDCZPulica1 = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ZPULICA1);
            oDCZPulica1.HyperLabel = new HyperLabel(new __Symbol("ZPulica1"), "Ulica");
            oDCZPmesto1 = new SingleLineEdit(this, ZmluvyControlIds.CONTRACT_ZPMESTO1);
            oDCZPmesto1.HyperLabel = new HyperLabel(new __Symbol("ZPmesto1"), "Mesto");
            // The three buttons are created here but left out of the read-only and disable loops
            // below, so they stay usable.
            oCCbtnOK = new PushButton(this, ZmluvyControlIds.CONTRACT_BTNOK);
            oCCbtnOK.HyperLabel = new HyperLabel(new __Symbol("btnOK"), "OK");
            oCCbtnInsertUctoZmluvy = new PushButton(this, ZmluvyControlIds.CONTRACT_BTNINSERTUCTOZMLUVY);
            oCCbtnInsertUctoZmluvy.HyperLabel = new HyperLabel(new __Symbol("btnInsertUctoZmluvy"), "Do registra zmlúv");
            oCCbtnZmenaTypuZmluvy = new PushButton(this, ZmluvyControlIds.CONTRACT_BTNZMENATYPUZMLUVY);
            oCCbtnZmenaTypuZmluvy.HyperLabel = new HyperLabel(new __Symbol("btnZmenaTypuZmluvy"), "Zmeniť na odberateľskú");
            // A DataColumn named for a field shows that field of the server in the list, and the
            // second string is its header.
            oDBRODCIS = new DataColumn("RODCIS", "Rodné číslo");
            // Columns appear in the order they are added, so RODCIS comes first in the list.
            Browser.AddColumn(oDBRODCIS);
            oDBPRIEZVISKO = new DataColumn("PRIEZVISKO", "Meno / názov");
            Browser.AddColumn(oDBPRIEZVISKO);
            oDBEVC = new DataColumn("EVC", "Evidenčné číslo");
            Browser.AddColumn(oDBEVC);
            oDBPREDMET = new DataColumn("PREDMET", "Predmet");
            Browser.AddColumn(oDBPREDMET);
            oDBp_dan = new DataColumn("p_dan", "Predpis");
            Browser.AddColumn(oDBp_dan);
            oDBep_dan = new DataColumn("ep_dan", "Predpis EUR");
            Browser.AddColumn(oDBep_dan);
            oDBeuhrp_dan = new DataColumn("euhrp_dan", "Uhradené EUR");
            Browser.AddColumn(oDBeuhrp_dan);
            oDBespolu = new DataColumn("espolu", "Spolu EUR");
            Browser.AddColumn(oDBespolu);

            // Every edit is set read-only, so the user cannot type into the form; UpdateContract
            // still writes whatever these controls hold at the time it runs.
            foreach (SingleLineEdit oEdit in new[] { oDCRODCIS1, oDCEVC, oDCparccislo, oDCplatzml, oDCprev_prav, oDCPREDMET,
                oDCcelk_cena, oDCperc1, oDCperc2, oDCVymera, oDCsadzba, oDCp_dan, oDCPLATNOD, oDCPLATNDO, oDCVROKU_OD, oDCVROKU_DO,
                oDCPOV_EVC, oDCpov_dat, oDCPOV_UCEL, oDCpozn, oDCZPico, oDCZPnazov, oDCZPulica, oDCZPmesto, oDCZPico1,
                oDCZPnazov1, oDCZPulica1, oDCZPmesto1, oDCk_zmluve, oDCaktdodat, oDCpor_cis, oDCrok, oDCstredisko, oDCPodpisal,
                oDCPodpisal1 })
            {
                oEdit.ReadOnly = true;
            }
            // The combos and check boxes are disabled rather than made read-only; a disabled
            // control keeps its value, which UpdateContract still reads.
            foreach (Control oControl in new Control[] { oDCDruh, oDCKorekcia, oDCdodatok, oDCukoncenie, oDCUpr_next_rok, oDCtyp_zml })
            {
                oControl.Disable();
            }

            Caption = "[Zmluvy_z]";
            // ToObject gives the object held in uExtra, and the as cast yields null for NIL or for
            // anything that is not a DataWindow, so only a browse window passed as uExtra is used.
            DataWindow oBrowse = __Usual.ToObject(uExtra) as DataWindow;
            // A window opened with NIL as server and a browse as uExtra shares that browse's
            // server: Užívateľ__1 passes NIL and this, so the new window works on the list's own
            // server. Any server that is not NIL wins over uExtra.
            Use(oServer.IsNil && oBrowse != null ? new __Usual(oBrowse.Server) : oServer);
            // PostInit gets the same four arguments as the constructor, after Use has already
            // bound the server.
            PostInit(oWindow, iCtlID, oServer, uExtra);
        }

        /// <summary>
        /// Closes the window without saving; nothing shown in the form is written, since only
        /// UpdateContract and ZmenVlastnika write.
        /// </summary>
        public virtual __Usual _Návrat(params __Usual[] args)
        {
            EndWindow();
            return __Usual._NIL;
        }

        /// <summary>Reopens this browse window on the record of that number.</summary>
        public virtual __Usual ReOpenPoplatokOkno(params __Usual[] args)
        {
            // The first argument is passed on when there is one, and NIL otherwise; the other four
            // slots are NIL and this window goes last.
            return Utilities.Functions.SP4_ReOpenPoplatokOkno(args.Length > 0 ? args[0] : __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        }

        /// <summary>Recalculates and saves every contract of the selection, then ends this window.</summary>
        public virtual __Usual CelkPrepocet(params __Usual[] args)
        {
            // NaplnG_CISPOPIS runs once before the first row, not once per row.
            NaplnG_CISPOPIS();
            // args[0] is the SQL text of the selection, such as a browse server's SQLString; the
            // array is indexed without a length check, so it has to be given. The query runs on
            // the shared connection.
            SQLSelect oSelect = new SQLSelect(args[0], G.oSpojenie1);
            // EoF is true after the last row, so an empty result skips the loop and only closes
            // the select and ends the window.
            while (!oSelect.EoF)
            {
                // The order is fixed for each row: NaplnZmluvy_z loads it, PrepocetDane
                // recalculates, and UpdateContract then reads the form and writes it with this row
                // as its server, so the key tmst and the old p_dan come from the row. Swapping the
                // steps would save values from the wrong stage.
                NaplnZmluvy_z(oSelect);
                PrepocetDane();
                // UpdateContract commits or rolls back each row on its own; its result is not
                // checked, so a row that fails is rolled back and the loop goes on to the next
                // row.
                UpdateContract(oSelect);
                oSelect.Skip();
            }
            // Once the last row is done the select is closed and this window is ended, so a window
            // sent CelkPrepocet is finished when the call returns.
            oSelect.Close();
            EndWindow();
            return __Usual._NIL;
        }

        /// <summary>Asks for the taxpayer who takes over the current contract.</summary>
        public virtual __Usual PoplZmenaVlastnika(params __Usual[] args)
        {
            // The dialog keeps this window as oContract so its OK button can call ZmenVlastnika
            // here; the first argument, when given, fills the dialog's edit.
            new DialogZmenaVlastnika(this, args.Length > 0 ? args[0] : __Usual._NIL).Show();
            return __Usual._NIL;
        }

        /// <summary>
        /// Moves the current contract to the taxpayer rodcis, with his name, and reopens the browse list;
        /// a number that is not in EVIDPOPL is refused.
        /// </summary>
        internal bool ZmenVlastnika(__Usual rodcis)
        {
            // The number is bound as a parameter, and the name is taken from EVIDPOPL rather than
            // typed, so the contract gets the name on record for that number.
            SQLSelect oPoplatnik = new SQLSelect("select RODCIS, PRIEZVISKO from EVIDPOPL where RODCIS=?", G.oSpojenie1);
            oPoplatnik.Execute(rodcis);
            // With no matching row a message tells the user and false comes back, which keeps
            // DialogZmenaVlastnika open so the number can be corrected.
            if (oPoplatnik.RecCount == 0)
            {
                Utilities.Functions.OZT("Zmena vlastníka", "Poplatník " + RT.AsString(rodcis) + " nie je v evidencii.");
                return false;
            }
            // The row to change is found by the tmst of the current record in this window's
            // server; RODCIS and PRIEZVISKO are bound as parameters into the table named by
            // G_FORMAT[0].
            if (!(bool)RT.Send(Owner, "StmtExec", "update " + RT.AsString(G.G_FORMAT[0]) + " set rodcis=?, priezvisko=? where tmst=?",
                oPoplatnik.FIELDGET("RODCIS"), oPoplatnik.FIELDGET("PRIEZVISKO"), Server.FIELDGET(FieldSymbols._tmst)))
            {
                // Owner both runs the statement and rolls it back, so the pending change is undone
                // before false is returned.
                RT.Send(Owner, "Rollback");
                return false;
            }
            // After Commit the list is reopened so it shows the new owner.
            RT.Send(Owner, "Commit");
            Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
            return true;
        }
    }

    /// <summary>The dialog that asks for the number (rodcis) of the taxpayer who takes a contract over.</summary>
    public class DialogZmenaVlastnika : DialogWindow
    {
        protected SingleLineEdit oDCRodcis;
        protected PushButton oCCbtnOK;
        protected PushButton oCCbtnNavrat;
        /// <summary>
        /// The contract window that opened this dialog; OK calls its ZmenVlastnika.
        /// </summary>
        private readonly ContractDataWindow oContract;

        public DialogZmenaVlastnika(ContractDataWindow oOwner, __Usual rodcis) : base(oOwner)
        {
            // Stored first so that the OK handler always has the contract window to call.
            oContract = oOwner;
            Caption = "Zmena vlastníka zmluvy";
            // Fixed size for the single edit and the two buttons.
            Width = 420;
            Height = 160;
            oDCRodcis = new SingleLineEdit(this, ZmluvyControlIds.ZMENAVLASTNIKA_RODCIS);
            oDCRodcis.HyperLabel = new HyperLabel(new __Symbol("Rodcis"), "Nový vlastník (rodné číslo)");
            // Pre-filled with the number passed in, which Užívateľ__7 takes from the form's RODCIS
            // edit.
            oDCRodcis.Value = rodcis;
            oCCbtnOK = new PushButton(this, ZmluvyControlIds.ZMENAVLASTNIKA_BTNOK);
            oCCbtnOK.HyperLabel = new HyperLabel(new __Symbol("btnOK"), "OK");
            oCCbtnNavrat = new PushButton(this, ZmluvyControlIds.ZMENAVLASTNIKA_BTNNAVRAT);
            oCCbtnNavrat.HyperLabel = new HyperLabel(new __Symbol("btnNavrat"), "Návrat");
        }

        /// <summary>
        /// Ends the dialog only when ZmenVlastnika succeeds; when the change is refused or fails,
        /// the dialog stays open and false is returned.
        /// </summary>
        public __Usual btnOK()
        {
            bool lOK = oContract.ZmenVlastnika(oDCRodcis.Value);
            if (lOK)
            {
                EndWindow();
            }
            return lOK;
        }

        /// <summary>
        /// Closes without calling ZmenVlastnika, so the contract keeps its owner.
        /// </summary>
        public __Usual btnNavrat() => EndWindow();
    }
}
