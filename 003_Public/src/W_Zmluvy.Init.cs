/*
 * Builds the contracts window and saves its edits. The constructor adds the browse columns and
 * creates every form control under its ID from ZmluvyControlIds. It then locks most controls
 * against input and binds the window to a server before PostInit runs. UpdZmluvy reads the record
 * behind oAktBrowser, turns the form into one parameterised UPDATE keyed by that record's tmst,
 * and runs it through Owner. It then journals a changed p_dan when BolaZmena is set, copies the
 * saved values into the record and commits. The column and control lists in UpdZmluvy must stay in
 * the same order, because values are matched to field names by position.
 */
using System.Linq;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using G = Global.Functions;

public partial class W_Zmluvy : DataWindow
{
	/// <summary>
	/// Opens the contracts of oServer as a browse list, or, with uExtra holding that browse window, as
	/// the edit form of its current contract.
	/// </summary>
	public W_Zmluvy(__Usual oWindow, __Usual iCtlID, __Usual oServer, __Usual uExtra) : base(oWindow)
	{
		// Each browse column pairs a field name with its header text. They go into Browser in this
		// order, which is the order they appear in the list.
		oDBRODCIS = new DataColumn("RODCIS", "Rodné číslo");
		Browser.AddColumn(oDBRODCIS);
		oDBPRIEZVISKO = new DataColumn("PRIEZVISKO", "Meno / názov");
		Browser.AddColumn(oDBPRIEZVISKO);
		oDBEVC = new DataColumn("EVC", "Evidenčné číslo");
		Browser.AddColumn(oDBEVC);
		oDBstredisko = new DataColumn("stredisko", "Stredisko");
		Browser.AddColumn(oDBstredisko);
		oDBdodatok = new DataColumn("dodatok", "Dodatok");
		Browser.AddColumn(oDBdodatok);
		oDBaktdodat = new DataColumn("aktdodat", "Akt. dodatok");
		Browser.AddColumn(oDBaktdodat);
		oDBPOV_UCEL = new DataColumn("POV_UCEL", "Účel");
		Browser.AddColumn(oDBPOV_UCEL);
		oDBPREDMET = new DataColumn("PREDMET", "Predmet");
		Browser.AddColumn(oDBPREDMET);
		oDBUpr_next_rok = new DataColumn("Upr_next_rok", "Upraviť");
		Browser.AddColumn(oDBUpr_next_rok);
		oDBukoncenie = new DataColumn("ukoncenie", "Ukončená");
		Browser.AddColumn(oDBukoncenie);
		oDBpozn = new DataColumn("pozn", "Poznámka");
		Browser.AddColumn(oDBpozn);
		oDBep_dan = new DataColumn("ep_dan", "Predpis EUR");
		Browser.AddColumn(oDBep_dan);
		oDBeuhrp_dan = new DataColumn("euhrp_dan", "Uhradené EUR");
		Browser.AddColumn(oDBeuhrp_dan);
		oDBespolu = new DataColumn("espolu", "Spolu EUR");
		Browser.AddColumn(oDBespolu);
		// From here every form control is created with the ID of the same name in
		// ZmluvyControlIds, in ascending ID order, from 100 here to 192 for the last button. A
		// HyperLabel symbol carries the control's name, spelled like the field it shows.
		oDCRODCIS1 = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_RODCIS1);
		oDCRODCIS1.HyperLabel = new HyperLabel(new __Symbol("RODCIS1"), "Poradové číslo");
		oDCpor_cis = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_POR_CIS);
		oDCpor_cis.HyperLabel = new HyperLabel(new __Symbol("por_cis"), "Číslo zmluvy");
		oDCrok = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_ROK);
		oDCrok.HyperLabel = new HyperLabel(new __Symbol("rok"), "Rok");
		oDCtyp_zml = new ComboBox(this, ZmluvyControlIds.W_ZMLUVY_TYP_ZML);
		oDCtyp_zml.HyperLabel = new HyperLabel(new __Symbol("typ_zml"), "Typ zmluvy");
		oDCstredisko = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_STREDISKO);
		oDCstredisko.HyperLabel = new HyperLabel(new __Symbol("stredisko"), "Stredisko");
		oDCRODCIS = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_RODCIS);
		oDCRODCIS.HyperLabel = new HyperLabel(new __Symbol("RODCIS"), "Rodné číslo / IČO");
		oDCEVC = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_EVC);
		oDCEVC.HyperLabel = new HyperLabel(new __Symbol("EVC"), "Evidenčné číslo");
		oDCPOV_UCEL = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_POV_UCEL);
		oDCPOV_UCEL.HyperLabel = new HyperLabel(new __Symbol("POV_UCEL"), "Účel");
		oDCPREDMET = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_PREDMET);
		oDCPREDMET.HyperLabel = new HyperLabel(new __Symbol("PREDMET"), "Predmet");
		oDCparccislo = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_PARCCISLO);
		oDCparccislo.HyperLabel = new HyperLabel(new __Symbol("parccislo"), "Parcelné číslo");
		oDCVROKU_OD = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_VROKU_OD);
		oDCVROKU_OD.HyperLabel = new HyperLabel(new __Symbol("VROKU_OD"), "V roku od");
		oDCVROKU_DO = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_VROKU_DO);
		oDCVROKU_DO.HyperLabel = new HyperLabel(new __Symbol("VROKU_DO"), "V roku do");
		oDCPLATNOD = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_PLATNOD);
		oDCPLATNOD.HyperLabel = new HyperLabel(new __Symbol("PLATNOD"), "Platná od");
		oDCPLATNDO = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_PLATNDO);
		oDCPLATNDO.HyperLabel = new HyperLabel(new __Symbol("PLATNDO"), "Platná do");
		oDCdodatok = new CheckBox(this, ZmluvyControlIds.W_ZMLUVY_DODATOK);
		oDCdodatok.HyperLabel = new HyperLabel(new __Symbol("dodatok"), "Dodatok");
		oDCk_zmluve = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_K_ZMLUVE);
		oDCk_zmluve.HyperLabel = new HyperLabel(new __Symbol("k_zmluve"), "K zmluve");
		oDCaktdodat = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_AKTDODAT);
		oDCaktdodat.HyperLabel = new HyperLabel(new __Symbol("aktdodat"), "Aktuálny dodatok");
		oDCVymera = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_VYMERA);
		oDCVymera.HyperLabel = new HyperLabel(new __Symbol("Vymera"), "Výmera");
		oDCsadzba = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_SADZBA);
		oDCsadzba.HyperLabel = new HyperLabel(new __Symbol("sadzba"), "Sadzba");
		oDCp_dan = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_P_DAN);
		oDCp_dan.HyperLabel = new HyperLabel(new __Symbol("p_dan"), "Predpis");
		oDCcelk_cena = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_CELK_CENA);
		oDCcelk_cena.HyperLabel = new HyperLabel(new __Symbol("celk_cena"), "Celková cena");
		oDCUpr_next_rok = new CheckBox(this, ZmluvyControlIds.W_ZMLUVY_UPR_NEXT_ROK);
		oDCUpr_next_rok.HyperLabel = new HyperLabel(new __Symbol("Upr_next_rok"), "Upraviť na ďalší rok");
		oDCukoncenie = new CheckBox(this, ZmluvyControlIds.W_ZMLUVY_UKONCENIE);
		oDCukoncenie.HyperLabel = new HyperLabel(new __Symbol("ukoncenie"), "Ukončená");
		oDCperc2 = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_PERC2);
		oDCperc2.HyperLabel = new HyperLabel(new __Symbol("perc2"), "Suma 2");
		oDCperc1 = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_PERC1);
		oDCperc1.HyperLabel = new HyperLabel(new __Symbol("perc1"), "Suma 1");
		oDCuhrp_dan = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_UHRP_DAN);
		oDCuhrp_dan.HyperLabel = new HyperLabel(new __Symbol("uhrp_dan"), "Uhradené");
		oDCpozn = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_POZN);
		oDCpozn.HyperLabel = new HyperLabel(new __Symbol("pozn"), "Poznámka");
		oDCPRIEZVISKO = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_PRIEZVISKO);
		oDCPRIEZVISKO.HyperLabel = new HyperLabel(new __Symbol("PRIEZVISKO"), "Meno / názov");
		oDCKs = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_KS);
		oDCKs.HyperLabel = new HyperLabel(new __Symbol("Ks"), "Konštantný symbol");
		oDCprav = new CheckBox(this, ZmluvyControlIds.W_ZMLUVY_PRAV);
		oDCprav.HyperLabel = new HyperLabel(new __Symbol("prav"), "Právnická osoba");
		oDCDruh = new ComboBox(this, ZmluvyControlIds.W_ZMLUVY_DRUH);
		oDCDruh.HyperLabel = new HyperLabel(new __Symbol("Druh"), "Druh");
		oDCplatzml = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_PLATZML);
		oDCplatzml.HyperLabel = new HyperLabel(new __Symbol("platzml"), "Platba podľa zmluvy");
		oDCprev_prav = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_PREV_PRAV);
		oDCprev_prav.HyperLabel = new HyperLabel(new __Symbol("prev_prav"), "Prevod práv");
		oDCPOV_EVC = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_POV_EVC);
		oDCPOV_EVC.HyperLabel = new HyperLabel(new __Symbol("POV_EVC"), "Číslo v registri zmlúv");
		oDCpov_dat = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_POV_DAT);
		oDCpov_dat.HyperLabel = new HyperLabel(new __Symbol("pov_dat"), "Dátum povolenia");
		oDCPodpisal = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_PODPISAL);
		oDCPodpisal.HyperLabel = new HyperLabel(new __Symbol("Podpisal"), "Podpísal");
		oDCZPico = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_ZPICO);
		oDCZPico.HyperLabel = new HyperLabel(new __Symbol("ZPico"), "IČO zmluvnej strany");
		oDCZPnazov = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_ZPNAZOV);
		oDCZPnazov.HyperLabel = new HyperLabel(new __Symbol("ZPnazov"), "Zmluvná strana");
		oDCZPulica = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_ZPULICA);
		oDCZPulica.HyperLabel = new HyperLabel(new __Symbol("ZPulica"), "Ulica");
		oDCZPmesto = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_ZPMESTO);
		oDCZPmesto.HyperLabel = new HyperLabel(new __Symbol("ZPmesto"), "Mesto");
		oDCzvysp_dan = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_ZVYSP_DAN);
		oDCzvysp_dan.HyperLabel = new HyperLabel(new __Symbol("zvysp_dan"), "Zvyšok predpisu");
		oDCpokuty = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_POKUTY);
		oDCpokuty.HyperLabel = new HyperLabel(new __Symbol("pokuty"), "Pokuty");
		oDCuhrpok = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_UHRPOK);
		oDCuhrpok.HyperLabel = new HyperLabel(new __Symbol("uhrpok"), "Uhradené pokuty");
		oDCzvyspok = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_ZVYSPOK);
		oDCzvyspok.HyperLabel = new HyperLabel(new __Symbol("zvyspok"), "Zvyšok pokút");
		oDCspolu = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_SPOLU);
		oDCspolu.HyperLabel = new HyperLabel(new __Symbol("spolu"), "Spolu");
		// Fixed texts and group boxes get only their ID here. SC_NAZOV1, SC_RODCIS1, txteur and
		// Ram_dodatok are the only ones that also get a HyperLabel.
		oDCFixedText26 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT26);
		oDCSC_NAZOV1 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_SC_NAZOV1);
		oDCSC_NAZOV1.HyperLabel = new HyperLabel(new __Symbol("SC_NAZOV1"), "Názov:");
		oDCSC_RODCIS1 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_SC_RODCIS1);
		oDCSC_RODCIS1.HyperLabel = new HyperLabel(new __Symbol("SC_RODCIS1"), "Rodné číslo:");
		oDCFixedText27 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT27);
		oDCGroupBox11 = new GroupBox(this, ZmluvyControlIds.W_ZMLUVY_GROUPBOX11);
		oDCFixedText28 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT28);
		oDCFixedText29 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT29);
		oDCFixedText30 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT30);
		oDCFixedText31 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT31);
		oDCFixedText33 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT33);
		oDCGroupBox13 = new GroupBox(this, ZmluvyControlIds.W_ZMLUVY_GROUPBOX13);
		oDCFixedText34 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT34);
		oDCFixedText35 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT35);
		oDCFixedText36 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT36);
		oDCFixedText37 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT37);
		oDCFixedText38 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT38);
		oDCFixedText39 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT39);
		oDCGroupBox15 = new GroupBox(this, ZmluvyControlIds.W_ZMLUVY_GROUPBOX15);
		oDCGroupBox16 = new GroupBox(this, ZmluvyControlIds.W_ZMLUVY_GROUPBOX16);
		oDCFixedText15 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT15);
		oDCFixedText16 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT16);
		oDCFixedText43 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT43);
		oDCGroupBox9 = new GroupBox(this, ZmluvyControlIds.W_ZMLUVY_GROUPBOX9);
		oDCGroupBox6 = new GroupBox(this, ZmluvyControlIds.W_ZMLUVY_GROUPBOX6);
		oDCFixedText49 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT49);
		oDCGroupBox10 = new GroupBox(this, ZmluvyControlIds.W_ZMLUVY_GROUPBOX10);
		oDCFixedText44 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT44);
		oDCFixedText45 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT45);
		oDCFixedText46 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT46);
		oDCKorekcia = new CheckBox(this, ZmluvyControlIds.W_ZMLUVY_KOREKCIA);
		oDCKorekcia.HyperLabel = new HyperLabel(new __Symbol("Korekcia"), "Korekcia");
		oDCFixedText47 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT47);
		oDCFixedText48 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT48);
		oDCFixedText50 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT50);
		oDCFixedText51 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT51);
		oDCRam_dodatok = new GroupBox(this, ZmluvyControlIds.W_ZMLUVY_RAM_DODATOK);
		oDCRam_dodatok.HyperLabel = new HyperLabel(new __Symbol("Ram_dodatok"), "Dodatok");
		oDCFixedText52 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT52);
		oDCFixedText54 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT54);
		oDCFixedText55 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT55);
		oDCFixedText56 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT56);
		oDCFixedText57 = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_FIXEDTEXT57);
		oCCbtnZmenaTypuZmluvy = new PushButton(this, ZmluvyControlIds.W_ZMLUVY_BTNZMENATYPUZMLUVY);
		oCCbtnZmenaTypuZmluvy.HyperLabel = new HyperLabel(new __Symbol("btnZmenaTypuZmluvy"), "Zmeniť na dodávateľskú");
		oCCbtnVytvorSplatku = new PushButton(this, ZmluvyControlIds.W_ZMLUVY_BTNVYTVORSPLATKU);
		oCCbtnVytvorSplatku.HyperLabel = new HyperLabel(new __Symbol("btnVytvorSplatku"), "Vytvoriť splátku");
		// The euro edits are created near the end of the ID range, 187 to 189. UpdZmluvy writes
		// them only in euro mode.
		oDCespolu = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_ESPOLU);
		oDCespolu.HyperLabel = new HyperLabel(new __Symbol("espolu"), "Spolu EUR");
		oDCeuhrp_dan = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_EUHRP_DAN);
		oDCeuhrp_dan.HyperLabel = new HyperLabel(new __Symbol("euhrp_dan"), "Uhradené EUR");
		oDCep_dan = new SingleLineEdit(this, ZmluvyControlIds.W_ZMLUVY_EP_DAN);
		oDCep_dan.HyperLabel = new HyperLabel(new __Symbol("ep_dan"), "Predpis EUR");
		oDCtxteur = new FixedText(this, ZmluvyControlIds.W_ZMLUVY_TXTEUR);
		oDCtxteur.HyperLabel = new HyperLabel(new __Symbol("txteur"), "EUR");
		oDCGroupBox8 = new GroupBox(this, ZmluvyControlIds.W_ZMLUVY_GROUPBOX8);
		oCCbtnInsertUctoZmluvy = new PushButton(this, ZmluvyControlIds.W_ZMLUVY_BTNINSERTUCTOZMLUVY);
		oCCbtnInsertUctoZmluvy.HyperLabel = new HyperLabel(new __Symbol("btnInsertUctoZmluvy"), "Do registra zmlúv");

		// These 30 edits become read-only. RODCIS, PRIEZVISKO, Ks, uhrp_dan, zvysp_dan, pokuty,
		// uhrpok, zvyspok, spolu and the three euro edits are not listed and stay editable. A new
		// edit added to the form is therefore editable until it is added here.
		foreach (SingleLineEdit oEdit in new[] { oDCRODCIS1, oDCEVC, oDCparccislo, oDCplatzml, oDCprev_prav, oDCPREDMET, oDCcelk_cena,
			oDCperc1, oDCperc2, oDCVymera, oDCsadzba, oDCp_dan, oDCPLATNOD, oDCPLATNDO, oDCVROKU_OD, oDCVROKU_DO, oDCPOV_EVC, oDCpov_dat,
			oDCPOV_UCEL, oDCpozn, oDCZPico, oDCZPnazov, oDCZPulica, oDCZPmesto, oDCk_zmluve, oDCaktdodat, oDCpor_cis, oDCrok,
			oDCstredisko, oDCPodpisal })
		{
			oEdit.ReadOnly = true;
		}
		// ReadOnly is set only on SingleLineEdit controls, so the combo boxes and check boxes are
		// locked with Disable instead. The prav check box is not in this list and stays enabled.
		foreach (Control oControl in new Control[] { oDCDruh, oDCKorekcia, oDCdodatok, oDCukoncenie, oDCUpr_next_rok, oDCtyp_zml })
		{
			oControl.Disable();
		}

		Caption = "[Zmluvy]";
		// uExtra is used as a window only when it holds a DataWindow. Any other value, NIL
		// included, leaves oBrowse null.
		DataWindow oBrowse = __Usual.ToObject(uExtra) as DataWindow;
		// The browse window's server is used only when oServer is NIL. For example, called with
		// NIL and a browse window, the form binds to that window's Server. A given oServer always
		// wins, and uExtra then only reaches PostInit.
		Use(oServer.IsNil && oBrowse != null ? new __Usual(oBrowse.Server) : oServer);
		// PostInit gets the arguments as they were passed, not the server chosen above, and runs
		// after Use has done the binding.
		PostInit(oWindow, iCtlID, oServer, uExtra);
	}

	/// <summary>
	/// Saves the form into the current contract and the browse server's record, journals a changed
	/// tax, and commits; a failed update is rolled back.
	/// </summary>
	public virtual __Usual UpdZmluvy(params __Usual[] args)
	{
		// The record being saved is the current one of oAktBrowser's server. Its tmst and its old
		// p_dan are read from there.
		object oServer = __Usual.ToObject(RT.IVarGet(oAktBrowser, "server"));
		// lDan must be taken before the loop at the end puts the new values into the server.
		// Otherwise old and new p_dan would always be equal and no journal entry would be written.
		bool lDan = RT.IVarGet(oServer, "p_dan") != oDCp_dan.Value;
		// Holds 46 field names, one for each entry of aControls at the same index. A new field
		// must be added to both lists at the same position, or values land in the wrong columns.
		string[] aColumns = { "rodcis", "rodcis1", "priezvisko", "ks", "prav", "evc", "predmet", "druh", "dodatok", "k_zmluve",
			"podpisal", "vymera", "sadzba", "p_dan", "uhrp_dan", "zvysp_dan", "pokuty", "uhrpok", "zvyspok", "spolu", "platnod",
			"platndo", "vroku_od", "vroku_do", "pozn", "zpnazov", "zpico", "zpulica", "zpmesto", "parccislo", "platzml", "celk_cena",
			"perc1", "perc2", "pov_evc", "pov_dat", "pov_ucel", "prev_prav", "korekcia", "ukoncenie", "upr_next_rok", "por_cis",
			"rok", "aktdodat", "typ_zml", "stredisko" };
		// The order matches aColumns: rodcis goes with oDCRODCIS, rodcis1 with oDCRODCIS1, and so
		// on down to stredisko with oDCstredisko.
		Control[] aControls = { oDCRODCIS, oDCRODCIS1, oDCPRIEZVISKO, oDCKs, oDCprav, oDCEVC, oDCPREDMET, oDCDruh, oDCdodatok,
			oDCk_zmluve, oDCPodpisal, oDCVymera, oDCsadzba, oDCp_dan, oDCuhrp_dan, oDCzvysp_dan, oDCpokuty, oDCuhrpok, oDCzvyspok,
			oDCspolu, oDCPLATNOD, oDCPLATNDO, oDCVROKU_OD, oDCVROKU_DO, oDCpozn, oDCZPnazov, oDCZPico, oDCZPulica, oDCZPmesto,
			oDCparccislo, oDCplatzml, oDCcelk_cena, oDCperc1, oDCperc2, oDCPOV_EVC, oDCpov_dat, oDCPOV_UCEL, oDCprev_prav,
			oDCKorekcia, oDCukoncenie, oDCUpr_next_rok, oDCpor_cis, oDCrok, oDCaktdodat, oDCtyp_zml, oDCstredisko };
		// The euro amounts are computed only in euro mode.
		if (G.GEuro)
		{
			// The euro fields are appended at the end, so the first 46 pairs keep their indexes
			// and both lists grow to 49.
			aColumns = aColumns.Concat(new[] { "ep_dan", "euhrp_dan", "espolu" }).ToArray();
			aControls = aControls.Concat(new Control[] { oDCep_dan, oDCeuhrp_dan, oDCespolu }).ToArray();
		}
		// Slot 0 holds the SQL text, slots 1 to n hold the control values and the last slot holds
		// the tmst key. With 46 controls that is 48 slots and tmst at 47; in euro mode, 49
		// controls give 51 slots and tmst at 50.
		__Usual[] aArgs = new __Usual[aControls.Length + 2];
		// G.G_FORMAT[0] gives the table, and every column becomes name=?. The statement reads
		// update <table> set rodcis=?,rodcis1=?,…,stredisko=? where tmst=?, with one placeholder
		// for each slot that follows.
		aArgs[0] = "update " + RT.AsString(G.G_FORMAT[0]) + " set " + string.Join(",", System.Array.ConvertAll(aColumns, c => c + "=?")) + " where tmst=?";
		for (int i = 0; i < aControls.Length; i++)
		{
			// Check boxes are stored as the logic texts that NaplnZmluvy reads back.
			aArgs[i + 1] = aControls[i] is CheckBox ? ((bool)aControls[i].Value ? ".T." : ".F.") : aControls[i].Value;
		}
		// tmst is not among the updated columns, so the same value still identifies the record
		// after the update and is passed on to the journal.
		aArgs[aArgs.Length - 1] = RT.IVarGet(oServer, "tmst");

		// On failure Rollback is sent and false returned before BolaZmena is cleared or the record
		// is touched. The form therefore keeps its edits and the flag for another attempt.
		if (!(bool)RT.Send(Owner, "StmtExec", aArgs))
		{
			RT.Send(Owner, "Rollback");
			return false;
		}
		// A journal entry is written only when BolaZmena is set and p_dan differs. BolaZmena is
		// cleared even when only other fields changed.
		if (BolaZmena)
		{
			if (lDan)
			{
				// The entry takes the record's tmst, G.CCODE, the form's RODCIS, the letters U and
				// M, the table, the new p_dan, NIL, and the old p_dan still held by the server.
				RT.Send(Owner, "P_Zurnal", RT.IVarGet(oServer, "tmst"), G.CCODE, oDCRODCIS.Value, "U", "M", G.G_FORMAT[0], oDCp_dan.Value, __Usual._NIL, RT.IVarGet(oServer, "p_dan"));
			}
			BolaZmena = false;
		}
		// The browse server's record takes the saved values, so that the list and a move back show them.
		for (int i = 0; i < aColumns.Length; i++)
		{
			((DataServer)oServer).FIELDPUT(aColumns[i], aArgs[i + 1]);
		}
		// Commit is sent only on this path, after the update, the journal call and the record
		// writes. The failure path above sends Rollback instead.
		RT.Send(Owner, "Commit");
		return true;
	}

	/// <summary>
	/// Closes the window through EndWindow without saving and returns NIL. Edits not already passed
	/// through UpdZmluvy are dropped.
	/// </summary>
	public virtual __Usual _Návrat(params __Usual[] args)
	{
		EndWindow();
		return __Usual._NIL;
	}
}
