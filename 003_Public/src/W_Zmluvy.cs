/*
 * W_Zmluvy is a partial VO.DataWindow that shows one record at a time in edit controls and lets
 * the user move through the records of the server behind the browser held in oAktBrowser. The
 * FieldMethods properties pass each named field straight to the window's FIELDGET and FIELDPUT.
 * _Dopredu and _Späť first save pending edits when BolaZmena is set, then move the server one
 * record and refill the controls. btnInsertUctoZmluvy sends values from the controls to
 * Uctovnictvo.Functions.InsertUctoZmluvy and writes the returned record number into the POV_EVC
 * edit field.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class W_Zmluvy : VO.DataWindow
{
	/// <summary>
	/// The oDB members are DataColumn objects for a subset of the fields. The oDC members are the
	/// edit controls, labels and group boxes of the form, and the oCC members are its push buttons.
	/// Code below reads and writes the controls' Value directly, so a field shown in an oDC control
	/// is not read through these columns.
	/// </summary>
	protected VO.DataColumn oDBRODCIS;
	protected VO.DataColumn oDBPRIEZVISKO;
	protected VO.DataColumn oDBEVC;
	protected VO.DataColumn oDBstredisko;
	protected VO.DataColumn oDBdodatok;
	protected VO.DataColumn oDBaktdodat;
	protected VO.DataColumn oDBPOV_UCEL;
	protected VO.DataColumn oDBPREDMET;
	protected VO.DataColumn oDBUpr_next_rok;
	protected VO.DataColumn oDBukoncenie;
	protected VO.DataColumn oDBpozn;
	protected VO.DataColumn oDBep_dan;
	protected VO.DataColumn oDBeuhrp_dan;
	protected VO.DataColumn oDBespolu;
	protected VO.SingleLineEdit oDCRODCIS1;
	protected VO.SingleLineEdit oDCpor_cis;
	protected VO.SingleLineEdit oDCrok;
	protected VO.ComboBox oDCtyp_zml;
	protected VO.SingleLineEdit oDCstredisko;
	protected VO.SingleLineEdit oDCRODCIS;
	protected VO.SingleLineEdit oDCEVC;
	protected VO.SingleLineEdit oDCPOV_UCEL;
	protected VO.SingleLineEdit oDCPREDMET;
	protected VO.SingleLineEdit oDCparccislo;
	protected VO.SingleLineEdit oDCVROKU_OD;
	protected VO.SingleLineEdit oDCVROKU_DO;
	protected VO.SingleLineEdit oDCPLATNOD;
	protected VO.SingleLineEdit oDCPLATNDO;
	protected VO.CheckBox oDCdodatok;
	protected VO.SingleLineEdit oDCk_zmluve;
	protected VO.SingleLineEdit oDCaktdodat;
	protected VO.SingleLineEdit oDCVymera;
	protected VO.SingleLineEdit oDCsadzba;
	protected VO.SingleLineEdit oDCp_dan;
	protected VO.SingleLineEdit oDCcelk_cena;
	protected VO.CheckBox oDCUpr_next_rok;
	protected VO.CheckBox oDCukoncenie;
	protected VO.SingleLineEdit oDCperc2;
	protected VO.SingleLineEdit oDCperc1;
	protected VO.SingleLineEdit oDCuhrp_dan;
	protected VO.SingleLineEdit oDCpozn;
	protected VO.SingleLineEdit oDCPRIEZVISKO;
	protected VO.SingleLineEdit oDCKs;
	protected VO.CheckBox oDCprav;
	protected VO.ComboBox oDCDruh;
	protected VO.SingleLineEdit oDCplatzml;
	protected VO.SingleLineEdit oDCprev_prav;
	protected VO.SingleLineEdit oDCPOV_EVC;
	protected VO.SingleLineEdit oDCpov_dat;
	protected VO.SingleLineEdit oDCPodpisal;
	protected VO.SingleLineEdit oDCZPico;
	protected VO.SingleLineEdit oDCZPnazov;
	protected VO.SingleLineEdit oDCZPulica;
	protected VO.SingleLineEdit oDCZPmesto;
	protected VO.SingleLineEdit oDCzvysp_dan;
	protected VO.SingleLineEdit oDCpokuty;
	protected VO.SingleLineEdit oDCuhrpok;
	protected VO.SingleLineEdit oDCzvyspok;
	protected VO.SingleLineEdit oDCspolu;
	protected VO.FixedText oDCFixedText26;
	protected VO.FixedText oDCSC_NAZOV1;
	protected VO.FixedText oDCSC_RODCIS1;
	protected VO.FixedText oDCFixedText27;
	protected VO.GroupBox oDCGroupBox11;
	protected VO.FixedText oDCFixedText28;
	protected VO.FixedText oDCFixedText29;
	protected VO.FixedText oDCFixedText30;
	protected VO.FixedText oDCFixedText31;
	protected VO.FixedText oDCFixedText33;
	protected VO.GroupBox oDCGroupBox13;
	protected VO.FixedText oDCFixedText34;
	protected VO.FixedText oDCFixedText35;
	protected VO.FixedText oDCFixedText36;
	protected VO.FixedText oDCFixedText37;
	protected VO.FixedText oDCFixedText38;
	protected VO.FixedText oDCFixedText39;
	protected VO.GroupBox oDCGroupBox15;
	protected VO.GroupBox oDCGroupBox16;
	protected VO.FixedText oDCFixedText15;
	protected VO.FixedText oDCFixedText16;
	protected VO.FixedText oDCFixedText43;
	protected VO.GroupBox oDCGroupBox9;
	protected VO.GroupBox oDCGroupBox6;
	protected VO.FixedText oDCFixedText49;
	protected VO.GroupBox oDCGroupBox10;
	protected VO.FixedText oDCFixedText44;
	protected VO.FixedText oDCFixedText45;
	protected VO.FixedText oDCFixedText46;
	protected VO.CheckBox oDCKorekcia;
	protected VO.FixedText oDCFixedText47;
	protected VO.FixedText oDCFixedText48;
	protected VO.FixedText oDCFixedText50;
	protected VO.FixedText oDCFixedText51;
	protected VO.GroupBox oDCRam_dodatok;
	protected VO.FixedText oDCFixedText52;
	protected VO.FixedText oDCFixedText54;
	protected VO.FixedText oDCFixedText55;
	protected VO.FixedText oDCFixedText56;
	protected VO.FixedText oDCFixedText57;
	protected VO.PushButton oCCbtnZmenaTypuZmluvy;
	protected VO.PushButton oCCbtnVytvorSplatku;
	protected VO.SingleLineEdit oDCespolu;
	protected VO.SingleLineEdit oDCeuhrp_dan;
	protected VO.SingleLineEdit oDCep_dan;
	protected VO.FixedText oDCtxteur;
	protected VO.GroupBox oDCGroupBox8;
	protected VO.PushButton oCCbtnInsertUctoZmluvy;
	/// <summary>
	/// Typed as object, so every access to the browser and its server goes through late-bound
	/// IVarGet and Send calls. A missing "server" member therefore shows up only at run time.
	/// </summary>
	protected object oAktBrowser;
	/// <summary>
	/// Dirty flag read by both navigation methods. When it is true they call UpdZmluvy before the
	/// record pointer moves, so edits are stored on the record they were made on.
	/// </summary>
	protected bool BolaZmena;

	// Access/Assign methods for fields
#region FieldMethods
public virtual __Usual aktdodat
		{
		get
		{
		return FIELDGET(FieldSymbols._aktdodat);
		}
		set
		{
		FIELDPUT(FieldSymbols._aktdodat, value);
		}
		}

public virtual __Usual celk_cena
		{
		get
		{
		return FIELDGET(FieldSymbols._celk_cena);
		}
		set
		{
		FIELDPUT(FieldSymbols._celk_cena, value);
		}
		}

public virtual __Usual dodatok
		{
		get
		{
		return FIELDGET(FieldSymbols._dodatok);
		}
		set
		{
		FIELDPUT(FieldSymbols._dodatok, value);
		}
		}

public virtual __Usual Druh
		{
		get
		{
		return FIELDGET(FieldSymbols._druh);
		}
		set
		{
		FIELDPUT(FieldSymbols._druh, value);
		}
		}

public virtual __Usual ep_dan
		{
		get
		{
		return FIELDGET(FieldSymbols._ep_dan);
		}
		set
		{
		FIELDPUT(FieldSymbols._ep_dan, value);
		}
		}

public virtual __Usual espolu
		{
		get
		{
		return FIELDGET(FieldSymbols._espolu);
		}
		set
		{
		FIELDPUT(FieldSymbols._espolu, value);
		}
		}

public virtual __Usual euhrp_dan
		{
		get
		{
		return FIELDGET(FieldSymbols._euhrp_dan);
		}
		set
		{
		FIELDPUT(FieldSymbols._euhrp_dan, value);
		}
		}

public virtual __Usual EVC
		{
		get
		{
		return FIELDGET(FieldSymbols._evc);
		}
		set
		{
		FIELDPUT(FieldSymbols._evc, value);
		}
		}

public virtual __Usual k_zmluve
		{
		get
		{
		return FIELDGET(FieldSymbols._k_zmluve);
		}
		set
		{
		FIELDPUT(FieldSymbols._k_zmluve, value);
		}
		}

public virtual __Usual Korekcia
		{
		get
		{
		return FIELDGET(FieldSymbols._korekcia);
		}
		set
		{
		FIELDPUT(FieldSymbols._korekcia, value);
		}
		}

public virtual __Usual Ks
		{
		get
		{
		return FIELDGET(FieldSymbols._ks);
		}
		set
		{
		FIELDPUT(FieldSymbols._ks, value);
		}
		}

public virtual __Usual p_dan
		{
		get
		{
		return FIELDGET(FieldSymbols._p_dan);
		}
		set
		{
		FIELDPUT(FieldSymbols._p_dan, value);
		}
		}

public virtual __Usual parccislo
		{
		get
		{
		return FIELDGET(FieldSymbols._parccislo);
		}
		set
		{
		FIELDPUT(FieldSymbols._parccislo, value);
		}
		}

public virtual __Usual perc1
		{
		get
		{
		return FIELDGET(FieldSymbols._perc1);
		}
		set
		{
		FIELDPUT(FieldSymbols._perc1, value);
		}
		}

public virtual __Usual perc2
		{
		get
		{
		return FIELDGET(FieldSymbols._perc2);
		}
		set
		{
		FIELDPUT(FieldSymbols._perc2, value);
		}
		}

public virtual __Usual PLATNDO
		{
		get
		{
		return FIELDGET(FieldSymbols._platndo);
		}
		set
		{
		FIELDPUT(FieldSymbols._platndo, value);
		}
		}

public virtual __Usual PLATNOD
		{
		get
		{
		return FIELDGET(FieldSymbols._platnod);
		}
		set
		{
		FIELDPUT(FieldSymbols._platnod, value);
		}
		}

public virtual __Usual platzml
		{
		get
		{
		return FIELDGET(FieldSymbols._platzml);
		}
		set
		{
		FIELDPUT(FieldSymbols._platzml, value);
		}
		}

public virtual __Usual Podpisal
		{
		get
		{
		return FIELDGET(FieldSymbols._podpisal);
		}
		set
		{
		FIELDPUT(FieldSymbols._podpisal, value);
		}
		}

public virtual __Usual Podpisal1
		{
		get
		{
		return FIELDGET(FieldSymbols._podpisal1);
		}
		set
		{
		FIELDPUT(FieldSymbols._podpisal1, value);
		}
		}

public virtual __Usual pokuty
		{
		get
		{
		return FIELDGET(FieldSymbols._pokuty);
		}
		set
		{
		FIELDPUT(FieldSymbols._pokuty, value);
		}
		}

public virtual __Usual por_cis
		{
		get
		{
		return FIELDGET(FieldSymbols._por_cis);
		}
		set
		{
		FIELDPUT(FieldSymbols._por_cis, value);
		}
		}

public virtual __Usual pov_dat
		{
		get
		{
		return FIELDGET(FieldSymbols._pov_dat);
		}
		set
		{
		FIELDPUT(FieldSymbols._pov_dat, value);
		}
		}

public virtual __Usual POV_EVC
		{
		get
		{
		return FIELDGET(FieldSymbols._pov_evc);
		}
		set
		{
		FIELDPUT(FieldSymbols._pov_evc, value);
		}
		}

public virtual __Usual POV_UCEL
		{
		get
		{
		return FIELDGET(FieldSymbols._pov_ucel);
		}
		set
		{
		FIELDPUT(FieldSymbols._pov_ucel, value);
		}
		}

public virtual __Usual pozn
		{
		get
		{
		return FIELDGET(FieldSymbols._pozn);
		}
		set
		{
		FIELDPUT(FieldSymbols._pozn, value);
		}
		}

public virtual __Usual prav
		{
		get
		{
		return FIELDGET(FieldSymbols._prav);
		}
		set
		{
		FIELDPUT(FieldSymbols._prav, value);
		}
		}

public virtual __Usual PREDMET
		{
		get
		{
		return FIELDGET(FieldSymbols._predmet);
		}
		set
		{
		FIELDPUT(FieldSymbols._predmet, value);
		}
		}

public virtual __Usual prev_prav
		{
		get
		{
		return FIELDGET(FieldSymbols._prev_prav);
		}
		set
		{
		FIELDPUT(FieldSymbols._prev_prav, value);
		}
		}

public virtual __Usual PRIEZVISKO
		{
		get
		{
		return FIELDGET(FieldSymbols._priezvisko);
		}
		set
		{
		FIELDPUT(FieldSymbols._priezvisko, value);
		}
		}

public virtual __Usual RODCIS
		{
		get
		{
		return FIELDGET(FieldSymbols._rodcis);
		}
		set
		{
		FIELDPUT(FieldSymbols._rodcis, value);
		}
		}

public virtual __Usual RODCIS1
		{
		get
		{
		return FIELDGET(FieldSymbols._rodcis1);
		}
		set
		{
		FIELDPUT(FieldSymbols._rodcis1, value);
		}
		}

public virtual __Usual rok
		{
		get
		{
		return FIELDGET(FieldSymbols._rok);
		}
		set
		{
		FIELDPUT(FieldSymbols._rok, value);
		}
		}

public virtual __Usual sadzba
		{
		get
		{
		return FIELDGET(FieldSymbols._sadzba);
		}
		set
		{
		FIELDPUT(FieldSymbols._sadzba, value);
		}
		}

public virtual __Usual spolu
		{
		get
		{
		return FIELDGET(FieldSymbols._spolu);
		}
		set
		{
		FIELDPUT(FieldSymbols._spolu, value);
		}
		}

public virtual __Usual stredisko
		{
		get
		{
		return FIELDGET(FieldSymbols._stredisko);
		}
		set
		{
		FIELDPUT(FieldSymbols._stredisko, value);
		}
		}

public virtual __Usual typ_zml
		{
		get
		{
		return FIELDGET(FieldSymbols._typ_zml);
		}
		set
		{
		FIELDPUT(FieldSymbols._typ_zml, value);
		}
		}

public virtual __Usual uhrp_dan
		{
		get
		{
		return FIELDGET(FieldSymbols._uhrp_dan);
		}
		set
		{
		FIELDPUT(FieldSymbols._uhrp_dan, value);
		}
		}

public virtual __Usual uhrpok
		{
		get
		{
		return FIELDGET(FieldSymbols._uhrpok);
		}
		set
		{
		FIELDPUT(FieldSymbols._uhrpok, value);
		}
		}

public virtual __Usual ukoncenie
		{
		get
		{
		return FIELDGET(FieldSymbols._ukoncenie);
		}
		set
		{
		FIELDPUT(FieldSymbols._ukoncenie, value);
		}
		}

public virtual __Usual Upr_next_rok
		{
		get
		{
		return FIELDGET(FieldSymbols._upr_next_rok);
		}
		set
		{
		FIELDPUT(FieldSymbols._upr_next_rok, value);
		}
		}

public virtual __Usual VROKU_DO
		{
		get
		{
		return FIELDGET(FieldSymbols._vroku_do);
		}
		set
		{
		FIELDPUT(FieldSymbols._vroku_do, value);
		}
		}

public virtual __Usual VROKU_OD
		{
		get
		{
		return FIELDGET(FieldSymbols._vroku_od);
		}
		set
		{
		FIELDPUT(FieldSymbols._vroku_od, value);
		}
		}

public virtual __Usual Vymera
		{
		get
		{
		return FIELDGET(FieldSymbols._vymera);
		}
		set
		{
		FIELDPUT(FieldSymbols._vymera, value);
		}
		}

public virtual __Usual ZPico
		{
		get
		{
		return FIELDGET(FieldSymbols._zpico);
		}
		set
		{
		FIELDPUT(FieldSymbols._zpico, value);
		}
		}

public virtual __Usual ZPico1
		{
		get
		{
		return FIELDGET(FieldSymbols._zpico1);
		}
		set
		{
		FIELDPUT(FieldSymbols._zpico1, value);
		}
		}

public virtual __Usual ZPmesto
		{
		get
		{
		return FIELDGET(FieldSymbols._zpmesto);
		}
		set
		{
		FIELDPUT(FieldSymbols._zpmesto, value);
		}
		}

public virtual __Usual ZPmesto1
		{
		get
		{
		return FIELDGET(FieldSymbols._zpmesto1);
		}
		set
		{
		FIELDPUT(FieldSymbols._zpmesto1, value);
		}
		}

public virtual __Usual ZPnazov
		{
		get
		{
		return FIELDGET(FieldSymbols._zpnazov);
		}
		set
		{
		FIELDPUT(FieldSymbols._zpnazov, value);
		}
		}

public virtual __Usual ZPnazov1
		{
		get
		{
		return FIELDGET(FieldSymbols._zpnazov1);
		}
		set
		{
		FIELDPUT(FieldSymbols._zpnazov1, value);
		}
		}

public virtual __Usual ZPulica
		{
		get
		{
		return FIELDGET(FieldSymbols._zpulica);
		}
		set
		{
		FIELDPUT(FieldSymbols._zpulica, value);
		}
		}

public virtual __Usual ZPulica1
		{
		get
		{
		return FIELDGET(FieldSymbols._zpulica1);
		}
		set
		{
		FIELDPUT(FieldSymbols._zpulica1, value);
		}
		}

public virtual __Usual zvysp_dan
		{
		get
		{
		return FIELDGET(FieldSymbols._zvysp_dan);
		}
		set
		{
		FIELDPUT(FieldSymbols._zvysp_dan, value);
		}
		}

public virtual __Usual zvyspok
		{
		get
		{
		return FIELDGET(FieldSymbols._zvyspok);
		}
		set
		{
		FIELDPUT(FieldSymbols._zvyspok, value);
		}
		}

#endregion

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Dopredu(params __Usual[] args)
	{
		// The server is taken fresh from the current browser on each call, so the method follows
		// whatever server oAktBrowser holds at that moment.
		object server = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"));
		// The step is blocked when the record number equals the record count. For example, with 10
		// records and the pointer on record 10 the method returns NIL and nothing is saved, moved
		// or refreshed.
		if (XSharp.RT.Functions.IVarGet(server, "RECNO") == XSharp.RT.Functions.IVarGet(server, "RECCOUNT"))
		{
			return __Usual._NIL;
		}
		else
		{
			// Sends "Info" with a ">>" marker to the global oHodinyOkno before the work starts. It
			// is hidden again after the skip.
			XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", "     >>", " ");
			if (BolaZmena)
			{
				// Must run before the skip, while the server still points at the record the
				// controls were filled from. Otherwise the edits would be written to the next
				// record or lost.
				UpdZmluvy();
				// Disables a menu item by its numeric id once the pending edits are saved. The
				// backward step uses a different id.
				XSharp.RT.Functions.Send(Menu, "DisableItem", 14181);
			}
			// Plain skip with no argument moves one record forward in the server's current order.
			XSharp.RT.Functions.Send(server, "skip");
			XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
			// Refills the controls from the record the server now points at, then StavRiadok
			// updates the status line for the same browser. Both run only after the move.
			NaplnZmluvy();
			StavRiadok(new __Usual(oAktBrowser));
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Späť(params __Usual[] args)
	{
		object server = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"));
		// Unlike the forward step, this guard checks only the record count and not the current
		// position. A one-record table returns NIL at once, and any other table goes on to skip
		// -1.
		if (XSharp.RT.Functions.IVarGet(server, "RECCOUNT") == 1)
		{
			return __Usual._NIL;
		}
		else
		{
			// Shows a "<<" marker through oHodinyOkno's Info for the time of the move, mirroring
			// the forward step.
			XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", "     <<", " ");
			if (BolaZmena)
			{
				// Saves the pending edits to the record being left, for the same reason as in
				// _Dopredu, then disables its own menu item id.
				UpdZmluvy();
				XSharp.RT.Functions.Send(Menu, "DisableItem", 14182);
			}
			// skip with -1 moves one record backward in the server's order.
			XSharp.RT.Functions.Send(server, "skip", -1);
			XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
			// Reload and status update follow the move, so the form always shows the record the
			// server is on after the step.
			NaplnZmluvy();
			StavRiadok(new __Usual(oAktBrowser));
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnInsertUctoZmluvy(params __Usual[] args)
	{
		int nZaznam;

		// The transfer is refused when the PLATNOD control holds an empty date. A warning is shown
		// through OZT and NIL is returned before InsertUctoZmluvy is called.
		if (XSharp.RT.Functions.Empty((__Date)oDCPLATNOD.Value))
		{
			Utilities.Functions.OZT("Upozornenie", "Nezadaný dátum platnosti zmluvy - prenos je blokovaný");
			return __Usual._NIL;
		}

		// Passes the current control values (RODCIS, RODCIS1, PRIEZVISKO and the prav checkbox),
		// not the stored field values. Unsaved edits on the form are therefore sent as typed, and
		// the result is cast to int.
		nZaznam = (int)Uctovnictvo.Functions.InsertUctoZmluvy(oDCRODCIS.Value, oDCRODCIS1.Value,
			oDCPRIEZVISKO.Value, oDCprav.Value);

		// A result of -1 is treated as failure. An error message is shown and the POV_EVC control
		// is cleared, so no stale number remains from an earlier transfer.
		if (nZaznam == -1)
		{
			Utilities.Functions.OZT("Chyba", "Chyba pri zápise zmluvy do zmlúv pre zverejnenie");
			oDCPOV_EVC.Value = "";
		}
		else
		{
			// Any other result is written as text. Str pads the number with leading spaces and
			// AllTrim removes them, so a result of 57 appears as "57". The control is only set
			// here and the record field is not written directly.
			oDCPOV_EVC.Value = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nZaznam));
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] args)
	{
		// Returns NIL without touching the controls, the server or BolaZmena.
		return __Usual._NIL;
	}
}
