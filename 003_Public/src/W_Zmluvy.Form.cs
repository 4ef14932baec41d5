/*
 * Drives a contract form: it fills the form's controls from a data server, unlocks fields for
 * editing, closes with or without saving, and can move a contract into another table. PostInit
 * picks the mode from its fourth argument. When that argument is given, it is stored in
 * oAktBrowser and NaplnZmluvy loads the record from it. OK and Opustiť read RECNO from
 * oAktBrowser's server, so they depend on that setup having run. btnZmenaTypuZmluvy runs a chain
 * of SQL statements through G.oShellOkno and commits only after every one of them succeeds.
 */
using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using G = Global.Functions;
using U = Utilities.Functions;

public partial class W_Zmluvy : DataWindow
{
	/// <summary>
	/// Moves the current row, found by its tmst value, from the table named in G.G_FORMAT[0] into
	/// zmluvy_z plus a year suffix and marks it there with ks '55'. It then deletes the source row
	/// and adjusts the evidpopl counters for G.G_RODCIS. The first failing statement triggers
	/// Rollback and returns, so no later step runs. Commit is sent only once, after all four
	/// statements have succeeded.
	/// </summary>
	public virtual __Usual btnZmenaTypuZmluvy(params __Usual[] args)
	{
		string cSql = "";
		// Doubling single quotes lets the timestamp sit inside the quoted SQL literals used below.
		string cTmst = RT.AsString(RT.Send(Server, "FIELDGET", FieldSymbols._tmst)).Replace("'", "''");

		if (!(bool)U.OznamOtazka("Zmena zmluvy na dodávateľskú zmluvu", "Chceš naozaj ?"))
		{
			return __Usual._NIL;
		}

		string cTabulka = RT.AsString(G.G_FORMAT[0]);

		// For G_ROK "2011" the target is plain zmluvy_z. For "2012" it becomes zmluvy_z2012.
		string cRok = G.G_ROK != "2011" ? G.G_ROK : "";
		// The copy comes before the delete, so the row is removed from the source only after the
		// insert has succeeded.
		cSql = "insert into zmluvy_z" + cRok + " select * from " + cTabulka + " where tmst='" + cTmst + "'";
		if (!(bool)RT.Send(G.oShellOkno, "StmtExec", cSql))
		{
			RT.Send(G.oShellOkno, "Rollback");
			return __Usual._NIL;
		}

		cSql = "update zmluvy_z" + cRok + " set ks='55' where tmst='" + cTmst + "'";
		if (!(bool)RT.Send(G.oShellOkno, "StmtExec", cSql))
		{
			RT.Send(G.oShellOkno, "Rollback");
			return __Usual._NIL;
		}

		cSql = "delete from " + cTabulka + " where tmst='" + cTmst + "'";
		if (!(bool)RT.Send(G.oShellOkno, "StmtExec", cSql))
		{
			RT.Send(G.oShellOkno, "Rollback");
			return __Usual._NIL;
		}

		// Counts one more stk and one fewer zml. For example, stk=3, zml=2 becomes 4, 1, and zml=0
		// becomes -1. A negative stk resets to 1, and a negative zml resets to -1.
		cSql = "update evidpopl set stk=CASE when stk>=0 then stk+1 ELSE 1 END";
		cSql = cSql + " ,zml=CASE when zml>=0 then zml-1 ELSE -1 END";
		// AllTrim strips the padding that Str adds, so a bare number is compared against rodcis.
		cSql = cSql + " where rodcis=" + Core.AllTrim(RT.Str(G.G_RODCIS));
		if (!(bool)RT.Send(G.oShellOkno, "StmtExec", cSql))
		{
			RT.Send(G.oShellOkno, "Rollback");
			return __Usual._NIL;
		}

		RT.Send(G.oShellOkno, "Commit");
		U.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);

		return __Usual._NIL;
	}

	/// <summary>
	/// Unlocks the editable fields. Text-like controls get ReadOnly set to false, while controls
	/// such as Druh, Korekcia and typ_zml use Enable(). Controls not listed here, for example
	/// RODCIS, PRIEZVISKO, Ks or spolu, keep whatever state they already had.
	/// </summary>
	public virtual __Usual EnableZmluvy(params __Usual[] args)
	{
		oDCRODCIS1.ReadOnly = false;
		oDCEVC.ReadOnly = false;
		oDCparccislo.ReadOnly = false;
		oDCplatzml.ReadOnly = false;
		oDCprev_prav.ReadOnly = false;
		oDCPREDMET.ReadOnly = false;
		oDCcelk_cena.ReadOnly = false;
		oDCperc1.ReadOnly = false;
		oDCperc2.ReadOnly = false;
		oDCVymera.ReadOnly = false;
		oDCsadzba.ReadOnly = false;
		oDCp_dan.ReadOnly = false;
		oDCPLATNOD.ReadOnly = false;
		oDCPLATNDO.ReadOnly = false;
		oDCVROKU_OD.ReadOnly = false;
		oDCVROKU_DO.ReadOnly = false;
		oDCPOV_EVC.ReadOnly = false;
		oDCpov_dat.ReadOnly = false;
		oDCPOV_UCEL.ReadOnly = false;
		oDCpozn.ReadOnly = false;
		oDCZPico.ReadOnly = false;
		oDCZPnazov.ReadOnly = false;
		oDCZPulica.ReadOnly = false;
		oDCZPmesto.ReadOnly = false;
		oDCk_zmluve.ReadOnly = false;
		oDCDruh.Enable();
		oDCKorekcia.Enable();
		oDCdodatok.Enable();
		oDCukoncenie.Enable();
		oDCUpr_next_rok.Enable();
		oDCaktdodat.ReadOnly = false;
		oDCpor_cis.ReadOnly = false;
		oDCrok.ReadOnly = false;
		oDCstredisko.ReadOnly = false;
		oDCtyp_zml.Enable();
		oDCPodpisal.ReadOnly = false;
		return __Usual._NIL;
	}

	public override __Usual KeyDown(params __Usual[] args)
	{
		// The event is optional; with no argument it stays NIL.
		__Usual oKeyEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		object oEvent = __Usual.ToObject(oKeyEvent);
		// Prefers ASCIIChar and falls back to KeyCode when ASCIIChar is NIL. A missing event gives
		// 0.
		int nKeyCode = !RT.IsNil(oKeyEvent) ? (int)(RT.IsNil(RT.IVarGet(oEvent, "ASCIIChar")) ? RT.IVarGet(oEvent, "KeyCode") : RT.IVarGet(oEvent, "ASCIIChar")) : 0;

		base.KeyDown(oKeyEvent);

		return __Usual._NIL;
	}

	/// <summary>
	/// Rebuilds the global G_CISPOPIS from the popis column of CisZml and throws away the previous
	/// array. If ShowSelError_xide returns false, the array stays empty, and the select is closed
	/// in both cases.
	/// </summary>
	public virtual __Usual NaplnG_CISPOPIS(params __Usual[] args)
	{
		G.G_CISPOPIS = new __Array(new __Usual[0]);
		SQLSelect oPolP = new SQLSelect("select * from CisZml", G.oSpojenie1);
		oPolP.Execute();

		if ((bool)U.ShowSelError_xide(false, false, oPolP))
		{
			while (!oPolP.EoF)
			{
				RT.AAdd(G.G_CISPOPIS, oPolP.FIELDGET(FieldSymbols._popis));
				oPolP.Skip();
			}
		}
		oPolP.Close();

		return __Usual._NIL;
	}

	public virtual __Usual NaplnZmluvy(params __Usual[] args)
	{
		// With no argument, the record comes from the server of oAktBrowser, which PostInit sets.
		__Usual pserver = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		if (RT.IsNil(pserver))
		{
			pserver = RT.IVarGet(oAktBrowser, "server");
		}
		object oServer = __Usual.ToObject(pserver);

		oDCRODCIS.Value = RT.IVarGet(oServer, "rodcis");
		oDCRODCIS1.Value = RT.IVarGet(oServer, "rodcis1");
		oDCPRIEZVISKO.Value = RT.IVarGet(oServer, "priezvisko");
		oDCKs.Value = RT.IVarGet(oServer, "ks");
		oDCprav.Value = RT.IVarGet(oServer, "prav");
		// Text columns are trimmed before display, while numeric and date columns are assigned as
		// they come.
		oDCEVC.Value = Core.AllTrim((string)RT.IVarGet(oServer, "evc"));
		oDCPREDMET.Value = Core.AllTrim((string)RT.IVarGet(oServer, "predmet"));
		oDCDruh.Value = RT.IVarGet(oServer, "druh");
		oDCVymera.Value = RT.IVarGet(oServer, "vymera");
		oDCsadzba.Value = RT.IVarGet(oServer, "sadzba");
		oDCp_dan.Value = RT.IVarGet(oServer, "p_dan");
		oDCuhrp_dan.Value = RT.IVarGet(oServer, "uhrp_dan");
		oDCzvysp_dan.Value = RT.IVarGet(oServer, "zvysp_dan");
		oDCpokuty.Value = RT.IVarGet(oServer, "pokuty");
		oDCuhrpok.Value = RT.IVarGet(oServer, "uhrpok");
		oDCzvyspok.Value = RT.IVarGet(oServer, "zvyspok");
		oDCspolu.Value = RT.IVarGet(oServer, "spolu");
		oDCPLATNOD.Value = RT.IVarGet(oServer, "platnod");
		oDCPLATNDO.Value = RT.IVarGet(oServer, "platndo");
		oDCVROKU_OD.Value = RT.IVarGet(oServer, "vroku_od");
		oDCVROKU_DO.Value = RT.IVarGet(oServer, "vroku_do");
		oDCpozn.Value = Core.AllTrim((string)RT.IVarGet(oServer, "POZN"));
		oDCZPico.Value = Core.AllTrim((string)RT.IVarGet(oServer, "zpICO"));
		oDCZPnazov.Value = Core.AllTrim((string)RT.IVarGet(oServer, "zpnazov"));
		oDCZPulica.Value = Core.AllTrim((string)RT.IVarGet(oServer, "zpulica"));
		oDCZPmesto.Value = Core.AllTrim((string)RT.IVarGet(oServer, "zpmesto"));
		oDCparccislo.Value = Core.AllTrim((string)RT.IVarGet(oServer, "parccislo"));

		oDCplatzml.Value = RT.IVarGet(oServer, "platzml");
		oDCcelk_cena.Value = RT.IVarGet(oServer, "celk_cena");
		oDCperc1.Value = RT.IVarGet(oServer, "perc1");
		oDCperc2.Value = RT.IVarGet(oServer, "perc2");

		oDCPOV_EVC.Value = RT.IVarGet(oServer, "pov_evc");
		oDCpov_dat.Value = RT.IVarGet(oServer, "pov_dat");
		oDCPOV_UCEL.Value = Core.AllTrim((string)RT.IVarGet(oServer, "pov_ucel"));
		oDCprev_prav.Value = RT.IVarGet(oServer, "prev_prav");
		// Logical columns are read as strings. Any value starting with ".T." checks the box, and
		// anything else clears it.
		oDCKorekcia.Value = RT.AsString(RT.IVarGet(oServer, "Korekcia")).StartsWith(".T.", StringComparison.Ordinal);
		oDCUpr_next_rok.Value = RT.AsString(RT.IVarGet(oServer, "Upr_next_rok")).StartsWith(".T.", StringComparison.Ordinal);
		oDCukoncenie.Value = RT.AsString(RT.IVarGet(oServer, "ukoncenie")).StartsWith(".T.", StringComparison.Ordinal);
		oDCpor_cis.Value = RT.IVarGet(oServer, "por_cis");
		oDCrok.Value = RT.IVarGet(oServer, "rok");
		oDCaktdodat.Value = Core.AllTrim((string)RT.IVarGet(oServer, "aktdodat"));
		oDCtyp_zml.Value = RT.IVarGet(oServer, "typ_zml");
		oDCstredisko.Value = Core.AllTrim((string)RT.IVarGet(oServer, "stredisko"));
		oDCdodatok.Value = RT.IVarGet(oServer, "dodatok");
		oDCk_zmluve.Value = Core.AllTrim((string)RT.IVarGet(oServer, "k_zmluve"));
		oDCPodpisal.Value = Core.AllTrim((string)RT.IVarGet(oServer, "podpisal"));

		// The euro amounts are derived from the values just loaded. For example, p_dan 100 at a
		// rate of 0.5 gives ep_dan of ZaokrDualSk(50).
		if (G.GEuro)
		{
			oDCep_dan.Value = U.ZaokrDualSk((__Float)oDCp_dan.Value * G.GEuroKurz);
			oDCeuhrp_dan.Value = U.ZaokrDualSk((__Float)oDCuhrp_dan.Value * G.GEuroKurz);
			oDCespolu.Value = U.ZaokrDualSk((__Float)oDCspolu.Value * G.GEuroKurz);
		}

		return __Usual._NIL;
	}

	public override __Usual OK(params __Usual[] args)
	{
		// The record number is taken before the window closes, so the reopened window can be given
		// the same record.
		__Usual nRec = RT.IVarGet(RT.IVarGet(oAktBrowser, "server"), "RECNO");

		RT.Send(G.oHodinyOkno, "Info", "OK", RT.IVarGet(RT.IVarGet(oAktBrowser, "server"), "Name"));

		UpdZmluvy();

		RT.Send(G.oHodinyOkno, "hide");

		BolaZmena = false;
		EndWindow();
		// oAktBrowser is passed again so the reopened window works on the same browser.
		U.SP4_ReOpenPoplatokOkno(nRec, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser);

		return __Usual._NIL;
	}

	public virtual __Usual Opustiť(params __Usual[] args)
	{
		__Usual nRec = RT.IVarGet(RT.IVarGet(oAktBrowser, "server"), "RECNO");

		// When BolaZmena is set, the user is asked first. Yes sends Rollback to Owner and closes
		// the window, while No returns and leaves the window open with its edits.
		if (BolaZmena)
		{
			TextBox oTextBox = new TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
			oTextBox.Type = TextBox.BOXICONQUESTIONMARK + TextBox.BUTTONYESNO;
			if (oTextBox.Show() == TextBox.BOXREPLYYES)
			{
				RT.Send(Owner, "Rollback");
			}
			else
			{
				return __Usual._NIL;
			}
		}

		EndWindow(true);
		U.SP4_ReOpenPoplatokOkno(nRec, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser);

		return __Usual._NIL;
	}

	public override __Usual PostInit(params __Usual[] args)
	{
		// A fourth argument means the window was opened to edit a record from an existing browser.
		__Usual uExtra = args != null && args.Length >= 4 ? args[3] : __Usual._NIL;

		// Without euro mode, the euro controls are hidden and their browser columns are removed as
		// well.
		if (!G.GEuro)
		{
			oDCtxteur.Hide();
			oDCep_dan.Hide();
			oDCeuhrp_dan.Hide();
			oDCespolu.Hide();

			RT.Send(Browser, "RemoveColumn", oDBep_dan);
			RT.Send(Browser, "RemoveColumn", oDBeuhrp_dan);
			RT.Send(Browser, "RemoveColumn", oDBespolu);
		}

		// With no browser, the window shows its own table in browse style with Z_UPDATEMENU.
		// Otherwise it switches to form view, uses UHRMENU and loads the record at once.
		if (RT.IsNil(uExtra))
		{
			RT.Send(Browser, "SetStandardStyle", 0);
			Menu = new Z_UPDATEMENU();
		}
		else
		{
			oAktBrowser = __Usual.ToObject(uExtra);
			ViewAs(FieldSymbols._formview);
			Menu = new UHRMENU();
			Caption = "[Zmluvy-oprava]";
			NaplnZmluvy();
		}

		return __Usual._NIL;
	}
}
