/*
 * Computes the tax amounts for a contract form and carries out the record actions of its data
 * window. PrepocetDane turns the form's controls into yearly or prorated tax, outstanding
 * balances, a record code and euro values. PreValidate reruns that calculation only for the edit
 * caption. The new-record and delete actions go through the owner window's SQL, commit and
 * rollback messages, then reopen the list on a record timestamp. Rôzne_Oprava opens a second
 * W_Zmluvy form, and StavRiadok rewrites a window caption with record position, filter and sort.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class W_Zmluvy : VO.DataWindow
{
    /// <summary>
    /// Writes the tax parts, totals, balances, EVC and euro fields back into the form controls and
    /// returns the total tax p_dan.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        __Date ldOd = RT.CToD("01.01." + Global.Functions.G_ROK);
        __Date ldDo = RT.CToD("31.12." + Global.Functions.G_ROK);
        // Subtracting the two dates gives the day count, so a normal year is 364 + 1 = 365. A leap
        // year gives 366, which is cut to 365, so a partial period is divided by 365 in both
        // cases.
        int lnDnivRoku = (ldDo - ldOd) + 1;
        if (lnDnivRoku == 366)
        {
            lnDnivRoku -= 1;
        }
        int lnDni = 0;
        // A contract type not found in G_CISPOPIS is reported, then replaced by that list's first
        // entry. Rôzne_Oprava fills the list before the form opens.
        int lnKtor = (int)RT.AScan(Global.Functions.G_CISPOPIS, oDCtyp_zml.Value);
        if (lnKtor == 0)
        {
            Utilities.Functions.OZT(oDCtyp_zml.Value, "Nenašiel sa v číselníku");
            oDCtyp_zml.Value = Global.Functions.G_CISPOPIS[0];
        }
        // Without the correction flag, both parts are computed from the area: area times total
        // price, and area times rate. With the flag, perc1 and perc2 are unlocked and whatever
        // they hold is used unchanged.
        if (!(bool)oDCKorekcia.Value)
        {
            __Float lnP_dan = (__Float)(oDCVymera.Value * oDCcelk_cena.Value);
            __Float lnP_u_dan = (__Float)(oDCVymera.Value * oDCsadzba.Value);
            // If either period date is empty, lnDni stays 0 and the full yearly amounts set above
            // are kept.
            if (__Usual.__InexactNotEquals(oDCVROKU_OD.Value, RT.CToD("")) && __Usual.__InexactNotEquals(oDCVROKU_DO.Value, RT.CToD("")))
            {
                lnDni = (int)(oDCVROKU_DO.Value - oDCVROKU_OD.Value + 1);
                // A period of a whole year (365 days, or 366 in a leap year) charges the full
                // yearly amount. Any other length is prorated, e.g. area 10 × rate 2 over 73 days
                // = 20 / 365 × 73 = 4.00.
                if (lnDni == 365 || lnDni == 366)
                {
                    lnP_dan = (__Float)(oDCVymera.Value * oDCcelk_cena.Value);
                    lnP_u_dan = (__Float)(oDCVymera.Value * oDCsadzba.Value);
                }
                else
                {
                    lnP_dan = (__Float)(oDCVymera.Value * oDCcelk_cena.Value / lnDnivRoku * lnDni);
                    lnP_u_dan = (__Float)(oDCVymera.Value * oDCsadzba.Value / lnDnivRoku * lnDni);
                }
            }
            // Each part is rounded to 2 places before the two are added into p_dan.
            oDCperc1.Value = RT.Round(lnP_dan, 2);
            oDCperc2.Value = RT.Round(lnP_u_dan, 2);
        }
        else
        {
            oDCperc1.ReadOnly = false;
            oDCperc2.ReadOnly = false;
        }
        oDCp_dan.Value = oDCperc1.Value + oDCperc2.Value;
        // A terminated contract owes no tax, so p_dan becomes 0. The balance below still subtracts
        // what was paid, which gives a negative remainder when something was paid.
        if ((bool)oDCukoncenie.Value)
        {
            oDCp_dan.Value = 0;
        }
        oDCzvysp_dan.Value = oDCp_dan.Value - oDCuhrp_dan.Value;
        oDCzvyspok.Value = oDCpokuty.Value - oDCuhrpok.Value;
        oDCspolu.Value = oDCzvysp_dan.Value + oDCzvyspok.Value;
        // The code is built only when all four parts are present. For example, por_cis 12, rok R,
        // type "ABCDEF" and stredisko "S1" give "12/R-ABCD/S1". Otherwise EVC gets a single space.
        if (oDCpor_cis.Value > 0 && RT.Len(oDCrok.Value) > 0 && RT.Len(oDCtyp_zml.Value) > 0 && RT.Len(oDCstredisko.Value) != 0)
        {
            oDCEVC.Value = Core.AllTrim(RT.Str(oDCpor_cis.Value, 6)) + "/" + oDCrok.Value + "-" + Core.RTrim(RT.SubStr(Core.AllTrim((string)oDCtyp_zml.Value), 1, 4)) + "/" + Core.AllTrim((string)oDCstredisko.Value);
        }
        else
        {
            oDCEVC.Value = " ";
        }
        // EuroPrepocet a ponizsia verzia s pokutami lebo  neda sa pouzi prepocet v metode FieldPut )
        if (Global.Functions.GEuro)
        {
            // The euro fields are derived from the values just computed, so they must come after
            // the steps above.
            oDCep_dan.Value = Utilities.Functions.ZaokrDualSk((__Float)oDCp_dan.Value * Global.Functions.GEuroKurz);
            oDCeuhrp_dan.Value = Utilities.Functions.ZaokrDualSk((__Float)oDCuhrp_dan.Value * Global.Functions.GEuroKurz);
            oDCespolu.Value = Utilities.Functions.ZaokrDualSk((__Float)oDCspolu.Value * Global.Functions.GEuroKurz);
        }
        return oDCp_dan.Value;
    }

    /// <summary>
    /// On the edit caption, taxes are recomputed and BolaZmena is set. Any other caption only
    /// refreshes the euro fields from the stored amounts.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] args)
    {
        base.PreValidate();
        if (__Usual.__InexactEquals(this.Caption, "[Zmluvy-oprava]"))
        {
            PrepocetDane();
            BolaZmena = true;
        }
        else
        {
            if (Global.Functions.GEuro)
            {
                oDCep_dan.Value = Utilities.Functions.ZaokrDualSk((__Float)oDCp_dan.Value * Global.Functions.GEuroKurz);
                oDCeuhrp_dan.Value = Utilities.Functions.ZaokrDualSk((__Float)oDCuhrp_dan.Value * Global.Functions.GEuroKurz);
                oDCespolu.Value = Utilities.Functions.ZaokrDualSk((__Float)oDCspolu.Value * Global.Functions.GEuroKurz);
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
    {
        int lPocetViet;
        string cTmst;
        // The owner builds the WHERE clause from the server's SQL string, so the maximum is taken
        // only over the rows of the current selection.
        __Usual cWhere = RT.Send(this.Owner, "ZistiWhere", RT.IVarGet(Server, "SQLString"));
        string lc_stringSQL = "select POcetViet=Max(rodcis1) from " + Global.Functions.G_FORMAT[0] + " where " + cWhere;
        VO.SQLSelect oSelect = new VO.SQLSelect(lc_stringSQL, Global.Functions.oSpojenie1);
        oSelect.Execute();
        if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, oSelect))
        {
            Utilities.Functions.OZT("Chyba pri hľadaní max.rodcis1", cWhere);
            oSelect.Close();
            return __Usual._NIL;
        }
        else
        {
            // A NIL maximum, as when no row matches, gives 0; otherwise the next number is the
            // maximum plus one, e.g. 7 becomes 8.
            lPocetViet = RT.IsNil(oSelect.FIELDGET(FieldSymbols._pocetviet)) ? 0 : (int)(oSelect.FIELDGET(FieldSymbols._pocetviet) + 1);
        }
        oSelect.Close();
        RT.Send(Global.Functions.oHodinyOkno, "Info", "Zmluvy", "Nová veta");
        RT.Send(this.Owner, "ZistiIdentUdaje", RT.IVarGet(Server, "ks"));
        // InsZmluvy returns the timestamp of the inserted row. An empty result counts as a failed
        // insert, so the transaction is rolled back.
        cTmst = (string)Norrelin.Public.Functions.InsZmluvy(lPocetViet);
        if (RT.Len(cTmst) == 0)
        {
            RT.Send(this.Owner, "Rollback");
            return __Usual._NIL;
        }
        RT.Send(this.Owner, "Commit");
        // The list is reopened on the new timestamp first, and only then does Rôzne_Oprava run its
        // empty-selection check and open the edit form.
        Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        Rôzne_Oprava();
        RT.Send(Global.Functions.oHodinyOkno, "hide");
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] args)
    {
        // Record number, record count, rodcis and p_dan are read before the delete, because the
        // end-of-list test and the journal entry need them after the row is gone.
        __Usual nrec = RT.IVarGet(Server, "RECNO");
        string lc_tmst_next = "";
        __Usual rodC = RT.IVarGet(Server, "rodcis");
        __Usual lnP_dan = RT.IVarGet(Server, "p_dan");
        string lc_tmst_v = "";
        string lc_stringSQL;
        __Usual lnPocetViet = RT.IVarGet(Server, "reccount");
        VO.TextBox oBox = new VO.TextBox(this.Owner, "Vymazanie", "Skutočne chceš vymazať?");
        oBox.Type = VO.TextBox.BUTTONYESNO + VO.TextBox.BOXICONQUESTIONMARK;
        if (oBox.Show() != VO.TextBox.BOXREPLYYES)
        {
            return __Usual._NIL;
        }

        RT.Send(Global.Functions.oHodinyOkno, "Info", "verej", "Vymazanie vety");
        lc_tmst_v = (string)RT.IVarGet(Server, "tmst");
        // The list is later reopened on the following record. The last record maps to "EOF";
        // otherwise the server steps forward, reads that timestamp and steps back. If the step
        // forward already hits EOF, the timestamp stays empty.
        if (__Usual.__InexactEquals(nrec, lnPocetViet))
        {
            lc_tmst_next = "EOF";
        }
        else
        {
            RT.Send(Server, "skip");
            if (!(bool)RT.IVarGet(Server, "EOF"))
            {
                lc_tmst_next = (string)RT.IVarGet(Server, "tmst");
                RT.Send(Server, "skip", -1);
            }
        }

        // Single quotes in the timestamp are doubled so the value stays inside the SQL string
        // literal.
        lc_stringSQL = "delete from " + Global.Functions.G_FORMAT[0] + " where tmst='" + (lc_tmst_v ?? "").Replace("'", "''") + "'";
        if (!(bool)RT.Send(this.Owner, "StmtExec", lc_stringSQL))
        {
            RT.Send(this.Owner, "Rollback");
            return __Usual._NIL;
        }

        lnPocetViet = lnPocetViet - 1;

        //  P_Zurnal(tmst, ccod,  rod, zauctZUR, zauctD, table, newSETfields, uct_predpis, platodoklad) !
        RT.Send(this.Owner, "P_Zurnal", lc_tmst_v, Global.Functions.CCODE, rodC, "V", "M", Global.Functions.G_FORMAT[0], 0, __Usual._NIL, lnP_dan);
        RT.Send(this.Owner, "Commit");
        // Deleting the last remaining record closes the window through _Návrat(-1) instead of
        // reopening the list.
        if (__Usual.__InexactEquals(lnPocetViet, 0))
        {
            RT.Send(Global.Functions.oHodinyOkno, "hide");
            this._Návrat(-1);
            return __Usual._NIL;
        }

        RT.Send(Global.Functions.oHodinyOkno, "hide");
        Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, lc_tmst_next, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);

        return this;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] args)
    {
        if ((bool)RT.IVarGet(Server, "BOF") && (bool)RT.IVarGet(Server, "EOF"))
        {
            Utilities.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }
        // G_CISPOPIS is filled here because PrepocetDane on the new form looks the contract type
        // up in it.
        NaplnG_CISPOPIS();
        W_Zmluvy oStred = new W_Zmluvy(this.Owner, __Usual._NIL, __Usual._NIL, this);
        RT.IVarPut(oStred, "Size", Global.Functions.G_POPL_SIZE);
        RT.IVarPut(oStred, "Origin", new VO.Point(1, 1));
        RT.Send(oStred, "show");
        RT.Send(oStred, "EnableZmluvy");
        // StavRiadok is sent to the new form with this window as its argument, so it rewrites this
        // window's caption, not the caption of oStred.
        RT.Send(oStred, "StavRiadok", this);            // podtitulok formu
        return __Usual._NIL;
    }

    /// <summary>
    /// Works on the window passed in, or on this one when the argument is NIL.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual StavRiadok(params __Usual[] args)
    {
        __Usual ppointer = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
        __Usual fw = ppointer;
        if (RT.IsNil(fw))
        {
            fw = this;
        }
        object oFw = __Usual.ToObject(fw);
        // At returns 1-based positions, so 0 means the bracket is missing, and the caption is then
        // left unchanged.
        __Usual c1 = Core.At("[", (string)RT.IVarGet(oFw, "Caption"));
        __Usual c2 = Core.At("]", (string)RT.IVarGet(oFw, "Caption"));
        if (c1 == 0 || c2 == 0)
        {
            RT.Send(Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", RT.IVarGet(oFw, "Caption") + "-caption nemá tvar [...]");
            return __Usual._NIL;
        }
        // Only the bracketed text is kept, so a repeated call replaces the old status instead of
        // appending to it. For example, "[Zmluvy]  Veta:3/10" on record 4 becomes "[Zmluvy]
        // Veta:4/10".
        __Usual retString = RT.SubStr(RT.IVarGet(oFw, "Caption"), c1, c2 - c1 + 1);
        object oServer = __Usual.ToObject(RT.IVarGet(oFw, "server"));
        retString = retString + ("  Veta:" + Core.AllTrim(RT.Str(RT.IVarGet(oServer, "RecNo"), 6)));
        retString = retString + "/";
        retString = retString + Core.AllTrim(RT.Str(RT.IVarGet(oServer, "RecCount"), 6));
        // The filter and sort texts are added only when they are non-empty.
        if (RT.Len(Global.Functions.SQL_FILTER) != 0)
        {
            retString = retString + (" Filter:" + Global.Functions.SQL_FILTER);
        }
        if (RT.Len(Global.Functions.SQL_BYORDER) != 0)
        {
            retString = retString + (" Index:" + Global.Functions.SQL_BYORDER);
        }
        RT.IVarPut(oFw, "Caption", retString);
        return __Usual._NIL;
    }
}
