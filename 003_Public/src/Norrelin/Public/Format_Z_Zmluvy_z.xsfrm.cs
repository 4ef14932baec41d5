/*
 * Fills, unlocks and converts the controls of a contract window, rewrites a browser caption into a
 * status line, loads contract descriptions into a global array, and moves one contract from
 * zmluvy_z to zmluvy. Most methods reach other objects through late-bound calls (RT.IVarGet,
 * RT.IVarPut, RT.Send) on a browser, its server or the shared shell window Glob.oShellOkno. They
 * also read or write shared globals such as Glob.SQL_FILTER, Glob.SQL_BYORDER, Glob.G_RODCIS and
 * Glob.G_CISPOPIS.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Glob = Global.Functions;

namespace Norrelin.Public;

public partial class ContractDataWindow : VO.DataWindow
{
	/// <summary>
	/// Keeps only the bracketed part of the caption and appends the record position plus any active
	/// filter or order. Example: caption "Zmluvy [Z] x", RecNo 3, RecCount 10, no filter gives "[Z]
	/// Veta:3/10". The brackets are kept in the result, so a later call can parse it again.
	/// </summary>
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		// Without an argument, the window itself supplies Caption and server.
		__Usual oBrow = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		if (oBrow == __Usual._NIL)
		{
			oBrow = this;
		}
		object oBrowObject = __Usual.ToObject(oBrow);
		string caption = (string)RT.IVarGet(oBrowObject, "Caption");
		__Usual OL = Core.At("[", caption);
		__Usual OP = Core.At("]", caption);
		// At returns 0 when the character is missing. In that case a warning is shown and the
		// caption is left unchanged.
		if (OL == 0 || OP == 0)
		{
			RT.Send(Glob.oShellOkno, "WarningMessage", "StavRiadok", caption + "-caption nemá tvar [...]");
			return __Usual._NIL;
		}
		// At is 1-based, so in the example '[' is at 8 and ']' at 10, giving SubStr(caption, 8,
		// 3).
		string retString = RT.SubStr(caption, OL, OP - OL + 1);
		object oServerObject = __Usual.ToObject(RT.IVarGet(oBrowObject, "server"));
		retString += "  Veta:" + Core.AllTrim(RT.Str(RT.IVarGet(oServerObject, "RecNo"), 6));
		retString += "/";
		retString += Core.AllTrim(RT.Str(RT.IVarGet(oServerObject, "RecCount"), 6));
		// Filter and order text come from globals, not from this server, so the line shows
		// whatever was last stored there.
		if (RT.Len(Glob.SQL_FILTER) != 0)
		{
			retString += " Filter:" + Glob.SQL_FILTER;
		}
		if (RT.Len(Glob.SQL_BYORDER) != 0)
		{
			retString += " Index:" + Glob.SQL_BYORDER;
		}
		RT.IVarPut(oBrowObject, "Caption", retString);
		return __Usual._NIL;
	}

	/// <summary>
	/// Passes the RODCIS, RODCIS1, PRIEZVISKO and prav values to InsertUctoZmluvy and shows the
	/// returned number in POV_EVC. A return of -1 marks failure.
	/// </summary>
	public virtual __Usual btnInsertUctoZmluvy(params __Usual[] x)
	{
		int nZaznam;
		nZaznam = (int)Uctovnictvo.Functions.InsertUctoZmluvy(oDCRODCIS.Value, oDCRODCIS1.Value, oDCPRIEZVISKO.Value, oDCprav.Value);
		if (nZaznam == -1)
		{
			Utilities.Functions.OZT("Chyba", "Chyba pri zápise zmluvy do zmlúv pre zverejnenie");
			// Cleared on failure so no earlier number stays visible.
			oDCPOV_EVC.Value = "";
		}
		else
		{
			oDCPOV_EVC.Value = Core.AllTrim(RT.Str(nZaznam));
		}
		return default(__Usual);
	}

	public virtual __Usual btnOK(params __Usual[] x)
	{
		return default(__Usual);
	}

	/// <summary>
	/// Moves the record identified by tmst from zmluvy_z into zmluvy, sets ks there, deletes the
	/// source row and adjusts the counters in evidpopl. The first failing statement triggers a
	/// Rollback and a return, so Commit is reached only after all four statements succeed.
	/// </summary>
	public virtual __Usual btnZmenaTypuZmluvy(params __Usual[] x)
	{
		string cSQL = "";
		// tmst is read before the confirmation, so it belongs to the record current when the
		// button was pressed.
		__Usual t = RT.Send(Server, "FIELDGET", FieldSymbols._tmst);
		if (!(bool)Utilities.Functions.OznamOtazka("Zmena zmluvy na odberateľskú zmluvu", "Chceš naozaj ?"))
		{
			return __Usual._NIL;
		}
		// A null value becomes empty and single quotes are doubled to keep the value inside the
		// SQL literal, e.g. O'K becomes O''K.
		string tmst = ((string)t ?? "").Replace("'", "''");
		// An insert with select * and no column list needs both tables to have matching columns.
		cSQL = "insert into zmluvy select * from zmluvy_z where tmst='" + tmst + "'";
		if (!(bool)RT.Send(Glob.oShellOkno, "StmtExec", cSQL))
		{
			RT.Send(Glob.oShellOkno, "Rollback");
			return __Usual._NIL;
		}
		cSQL = "update zmluvy set ks='77' where tmst='" + tmst + "'";
		if (!(bool)RT.Send(Glob.oShellOkno, "StmtExec", cSQL))
		{
			RT.Send(Glob.oShellOkno, "Rollback");
			return __Usual._NIL;
		}
		// The delete comes after the copy, so the source row goes only once it exists in zmluvy.
		cSQL = "delete from zmluvy_z where tmst='" + tmst + "'";
		if (!(bool)RT.Send(Glob.oShellOkno, "StmtExec", cSQL))
		{
			RT.Send(Glob.oShellOkno, "Rollback");
			return __Usual._NIL;
		}
		// zml is incremented and stk decremented, e.g. zml 2, stk 5 becomes 3, 4. A NULL or
		// negative zml becomes 1, and a NULL or negative stk becomes -1.
		cSQL = "update evidpopl set zml=CASE when zml>=0 then zml+1 ELSE 1 END";
		cSQL += " ,stk=CASE when stk>=0 then stk-1 ELSE -1 END";
		cSQL += " where rodcis=" + Core.AllTrim(RT.Str(Glob.G_RODCIS));
		if (!(bool)RT.Send(Glob.oShellOkno, "StmtExec", cSQL))
		{
			RT.Send(Glob.oShellOkno, "Rollback");
			return __Usual._NIL;
		}
		RT.Send(Glob.oShellOkno, "Commit");
		Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		return __Usual._NIL;
	}

	/// <summary>
	/// Unlocks editable fields, some through ReadOnly and others through Enable. RODCIS,
	/// PRIEZVISKO, prav, Ks and the payment and total fields are not touched and keep their current
	/// state.
	/// </summary>
	public virtual __Usual EnableZmluvy_z(params __Usual[] x)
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
		oDCZPico1.ReadOnly = false;
		oDCZPnazov1.ReadOnly = false;
		oDCZPulica1.ReadOnly = false;
		oDCZPmesto1.ReadOnly = false;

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
		oDCPodpisal1.ReadOnly = false;
		return __Usual._NIL;
	}

	public override __Usual KeyDown(params __Usual[] x)
	{
		// Only the first argument reaches the base handler; NIL is returned whatever the base
		// returns.
		__Usual oKeyEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		base.KeyDown(oKeyEvent);
		return __Usual._NIL;
	}

	/// <summary>
	/// Rebuilds Glob.G_CISPOPIS from scratch with the popis column of each CisZml row, in the order
	/// returned. If ShowSelError_xide returns false, the array stays empty.
	/// </summary>
	public virtual __Usual NaplnG_CISPOPIS(params __Usual[] x)
	{
		Glob.G_CISPOPIS = new __Array();
		VO.SQLSelect oServer = new VO.SQLSelect("select * from CisZml", Glob.oSpojenie1);
		oServer.Execute();
		if ((bool)Utilities.Functions.ShowSelError_xide(false, false, oServer))
		{
			while (!oServer.EoF)
			{
				RT.AAdd(Glob.G_CISPOPIS, oServer.FIELDGET(FieldSymbols._popis));
				oServer.Skip();
			}
		}
		// The select is closed on both paths.
		oServer.Close();
		return default(__Usual);
	}

	/// <summary>
	/// Copies one record into the controls, using the given server or else the current browser's
	/// server.
	/// </summary>
	public virtual __Usual NaplnZmluvy_z(params __Usual[] x)
	{
		__Usual pserver = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		if (__Usual.__InexactEquals(pserver, __Usual._NIL))
		{
			pserver = RT.IVarGet(oAktBrowser, "server");
		}

		__Usual Field(string name) => RT.IVarGet(pserver, name);
		// Text trims string fields; Field passes values through unchanged.
		string Text(string name) => Core.AllTrim((string)Field(name));

		oDCRODCIS.Value = Field("rodcis");
		oDCRODCIS1.Value = Field("rodcis1");
		oDCPRIEZVISKO.Value = Field("priezvisko");
		oDCKs.Value = Field("ks");
		oDCprav.Value = Field("prav");
		oDCEVC.Value = Text("evc");
		oDCPREDMET.Value = Text("predmet");
		oDCDruh.Value = Field("druh");
		oDCVymera.Value = Field("vymera");
		oDCsadzba.Value = Field("sadzba");
		oDCp_dan.Value = Field("p_dan");
		oDCuhrp_dan.Value = Field("uhrp_dan");
		oDCzvysp_dan.Value = Field("zvysp_dan");
		oDCpokuty.Value = Field("pokuty");
		oDCuhrpok.Value = Field("uhrpok");
		oDCzvyspok.Value = Field("zvyspok");
		oDCspolu.Value = Field("spolu");
		oDCPLATNOD.Value = Field("platnod");
		oDCPLATNDO.Value = Field("platndo");
		oDCVROKU_OD.Value = Field("vroku_od");
		oDCVROKU_DO.Value = Field("vroku_do");
		oDCpozn.Value = Text("POZN");
		oDCZPico.Value = Text("zpICO");
		oDCZPnazov.Value = Text("zpnazov");
		oDCZPulica.Value = Text("zpulica");
		oDCZPmesto.Value = Text("zpmesto");
		oDCparccislo.Value = Text("parccislo");
		oDCplatzml.Value = Field("platzml");
		oDCcelk_cena.Value = Field("celk_cena");
		oDCperc1.Value = Field("perc1");
		oDCperc2.Value = Field("perc2");
		oDCPOV_EVC.Value = Field("pov_evc");
		oDCpov_dat.Value = Field("pov_dat");
		oDCPOV_UCEL.Value = Text("pov_ucel");
		oDCZPico1.Value = Text("zpico1");
		oDCZPnazov1.Value = Text("zpnazov1");
		oDCZPulica1.Value = Text("zpulica1");
		oDCZPmesto1.Value = Text("zpmesto1");
		oDCprev_prav.Value = Field("prev_prav");

		// These are set true only when the field matches ".T." under inexact equality.
		oDCKorekcia.Value = __Usual.__InexactEquals(Field("Korekcia"), ".T.");
		oDCUpr_next_rok.Value = __Usual.__InexactEquals(Field("Upr_next_rok"), ".T.");
		oDCukoncenie.Value = __Usual.__InexactEquals(Field("ukoncenie"), ".T.");

		oDCpor_cis.Value = Field("por_cis");
		oDCrok.Value = Field("rok");
		oDCaktdodat.Value = Text("aktdodat");
		oDCtyp_zml.Value = Field("typ_zml");
		oDCstredisko.Value = Text("stredisko");
		oDCdodatok.Value = Field("dodatok");
		oDCk_zmluve.Value = Text("k_zmluve");
		oDCPodpisal.Value = Text("podpisal");
		oDCPodpisal1.Value = Text("podpisal1");
		// Euro amounts are derived by converting the tax, the paid tax and the total at the global
		// rate. This needs oDCp_dan, oDCuhrp_dan and oDCspolu to be filled first, so this block
		// must stay after the assignments above.
		if (Glob.GEuro)
		{
			oDCep_dan.Value = Utilities.Functions.ZaokrDualSk((__Float)oDCp_dan.Value * Glob.GEuroKurz);
			oDCeuhrp_dan.Value = Utilities.Functions.ZaokrDualSk((__Float)oDCuhrp_dan.Value * Glob.GEuroKurz);
			oDCespolu.Value = Utilities.Functions.ZaokrDualSk((__Float)oDCspolu.Value * Glob.GEuroKurz);
		}
		return __Usual._NIL;
	}
}
