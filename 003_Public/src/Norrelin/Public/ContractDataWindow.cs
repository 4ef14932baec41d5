/*
 * A contract data window that runs in one of two modes, chosen in PostInit by whether a fourth
 * init argument is passed. Without it the window is a browser with an update menu whose Rôzne_
 * handlers add, delete and open rows. With it the window is a form-view editor bound to
 * oAktBrowser. In the editor PreValidate recalculates tax fields through PrepocetDane and sets
 * BolaZmena, and OK and Opustiť close the window and ask oAktBrowser to reopen at the saved record
 * number. The Owner window supplies Commit, Rollback and statement execution for every write.
 */
using XSharp;
using static XSharp.RT.Functions;

namespace Norrelin.Public
{
    public partial class ContractDataWindow : VO.DataWindow
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual OK(params __Usual[] args)
        {
            // The record number is read before EndWindow so the browser can be reopened on the
            // same row afterwards.
            __Usual recNo = IVarGet(IVarGet(oAktBrowser, "server"), "RECNO");
            Send(Global.Functions.oHodinyOkno, "Info", "OK", IVarGet(IVarGet(oAktBrowser, "server"), "Name"));
            UpdateContract();
            Send(Global.Functions.oHodinyOkno, "hide");
            // Clears the unsaved-change flag that PreValidate sets, since UpdateContract has just
            // written the edits.
            BolaZmena = false;
            EndWindow();

            Send(oAktBrowser, "ReOpenPoplatokOkno", recNo);
            return __Usual._NIL;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual __Usual Opustiť(params __Usual[] args)
        {
            __Usual recNo = IVarGet(IVarGet(oAktBrowser, "server"), "RECNO");

            // BolaZmena is set only by PreValidate in edit mode. Answering Yes rolls back the
            // Owner's transaction and closes; No returns NIL and leaves the editor open.
            if (BolaZmena)
            {
                VO.TextBox box = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
                box.Type = VO.TextBox.BUTTONYESNO + VO.TextBox.BOXICONQUESTIONMARK;
                if (box.Show() == VO.TextBox.BOXREPLYYES)
                {
                    Send(this.Owner, "Rollback");
                }
                else
                {
                    return __Usual._NIL;    // Nechcel som return bez zapisu, pokracujem v praci
                }
            }
            EndWindow(true);

            Send(oAktBrowser, "ReOpenPoplatokOkno", recNo);
            return __Usual._NIL;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
        public override __Usual PostInit(params __Usual[] args)
        {
            // uExtra is the fourth init argument. Rôzne_Oprava passes the browsing window here, so
            // a non-NIL value selects edit mode.
            __Usual uExtra = (args != null && args.Length > 3) ? args[3] : __Usual._NIL;

            // With GEuro off, the three euro controls are hidden and their browser columns
            // removed, so PreValidate never fills them.
            if (!Global.Functions.GEuro)
            {
                oDCep_dan.Hide();
                oDCeuhrp_dan.Hide();
                oDCespolu.Hide();
                Send(Browser, "RemoveColumn", oDBep_dan);
                Send(Browser, "RemoveColumn", oDBeuhrp_dan);
                Send(Browser, "RemoveColumn", oDBespolu);
            }
            if (IsNil(uExtra))
            {
                Send(Browser, "SetStandardStyle", 0);
                this.Menu = new Z_UPDATEMENU();
            }
            else
            {
                // The passed window becomes oAktBrowser, which OK and Opustiť read RECNO from and
                // send ReOpenPoplatokOkno to.
                oAktBrowser = __Usual.ToObject(uExtra);
                ViewAs(new __Symbol("FORMVIEW"));
                this.Menu = new UHRMENU();
                this.Caption = "[Zmluvy_z-oprava]";
                NaplnZmluvy_z();
            }
            return __Usual._NIL;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual __Usual PrepocetDane(params __Usual[] args)
        {
            // AScan returns 0 when the contract type is not in G_CISPOPIS. The mismatch is only
            // reported, and recalculation continues.
            __Usual contractType = oDCtyp_zml.Value;
            // Kontrola medzi typ_zmluvy
            int position = (int)AScan(Global.Functions.G_CISPOPIS, contractType);
            if (position == 0)
            {
                Utilities.Functions.OZT(contractType, "Nenašiel sa v číselníku");
                oDCtyp_zml.Value = contractType;
            }
            oDCperc2.ReadOnly = false;
            // perc2 is passed through EuroOdsekni and copied to p_dan. A true ukoncenie forces
            // p_dan to 0. zvysp_dan is then p_dan minus uhrp_dan, for example 100 - 40 = 60, with
            // spolu set from EuroOdsekni(60).
            oDCperc2.Value = Utilities.Functions.EuroOdsekni((__Float)oDCperc2.Value);
            oDCp_dan.Value = oDCperc2.Value;
            if ((bool)oDCukoncenie.Value)
            {
                oDCp_dan.Value = 0;
            }
            oDCzvysp_dan.Value = oDCp_dan.Value - oDCuhrp_dan.Value;
            oDCspolu.Value = Utilities.Functions.EuroOdsekni(oDCzvysp_dan.Value);
            // The EVC code is built only when all four parts are present. For example, por_cis 12,
            // rok "24", typ_zml "ABCDE" and stredisko " S1 " give "12/24-ABCD/S1": Str pads 12 to
            // width 6 before trimming, and only the first four type characters are kept. Otherwise
            // EVC becomes a single space.
            if (oDCpor_cis.Value > 0 && Len(oDCrok.Value) > 0 &&
                Len(oDCtyp_zml.Value) > 0 && Len(oDCstredisko.Value) != 0)
            {
                oDCEVC.Value = XSharp.Core.Functions.AllTrim(Str(oDCpor_cis.Value, 6)) + "/" +
                    oDCrok.Value + "-" + XSharp.Core.Functions.RTrim(SubStr(XSharp.Core.Functions.AllTrim((string)oDCtyp_zml.Value), 1, 4)) + "/" +
                    XSharp.Core.Functions.AllTrim((string)oDCstredisko.Value);
            }
            else
            {
                oDCEVC.Value = " ";
            }
            return oDCp_dan.Value;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual PreValidate(params __Usual[] args)
        {
            // The caption check identifies edit mode. Every validation pass there recalculates and
            // marks the record changed, so Opustiť asks for confirmation even if nothing was
            // typed.
            base.PreValidate();
            if (__Usual.__InexactEquals(this.Caption, "[Zmluvy_z-oprava]"))
            {
                PrepocetDane();
                BolaZmena = true;
            }
            else
            {
                if (Global.Functions.GEuro)
                {
                    // In browse mode, each euro field is the matching amount times GEuroKurz,
                    // passed through ZaokrDualSk.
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
            string record = "";
            // The Owner derives a WHERE clause from the server's SQL string, so the maximum
            // rodcis1 is taken only over the current selection.
            __Usual where = Send(this.Owner, "ZistiWhere", IVarGet(Server, "SQLString"));

            VO.SQLSelect select = new VO.SQLSelect("select POcetViet=Max(rodcis1) from " + Global.Functions.G_FORMAT[0] + " where " + where,
                Global.Functions.oSpojenie1);
            select.Execute();
            // A false result from ShowSelError_xide is treated as a failed query: it is reported,
            // and the select is closed before returning.
            if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, select))
            {
                Utilities.Functions.OZT("Chyba pri hľadaní max.rodcis1", where);
                select.Close();
                return __Usual._NIL;
            }
            int lastRec;
            // A NIL maximum, meaning no matching rows, gives 0. Otherwise the next number is the
            // maximum plus one, for example 41 becomes 42.
            if (IsNil(select.FIELDGET(new __Symbol("POCETVIET"))))
            {
                lastRec = 0;
            }
            else
            {
                lastRec = (int)(select.FIELDGET(new __Symbol("POCETVIET")) + 1);
            }
            select.Close();
            Send(Global.Functions.oHodinyOkno, "Info", "Zmluvy_z", "Nová veta");

            Send(this.Owner, "ZistiIdentUdaje", IVarGet(Server, "ks"));
            // InsZmluvy_z returns the new record's key. An empty string rolls back. Otherwise the
            // insert is committed, the window is repositioned on that key, and an editor is opened
            // on it.
            record = (string)Norrelin.Public.Functions.InsZmluvy_z(lastRec);
            if (Len(record) == 0)
            {
                Send(this.Owner, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                Send(this.Owner, "Commit");
                Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, record, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
                Rôzne_Oprava();
                Send(Global.Functions.oHodinyOkno, "hide");
                return __Usual._NIL;
            }
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] args)
        {
            // These values are captured before the cursor moves and the row is deleted. rodCis and
            // tax are later written to the journal through P_Zurnal.
            __Usual recNo = IVarGet(Server, "RECNO");
            string command = "";
            __Usual rodCis = IVarGet(Server, "rodcis");
            __Usual tax = IVarGet(Server, "p_dan");
            string tmst = "";
            string nextTmst = "";
            __Usual lastRec = IVarGet(Server, "reccount");

            VO.TextBox box = new VO.TextBox(this.Owner, "Vymazanie", "Skutočne chceš vymazať?");
            box.Type = VO.TextBox.BUTTONYESNO + VO.TextBox.BOXICONQUESTIONMARK;
            if (box.Show() != VO.TextBox.BOXREPLYYES)
            {
                return __Usual._NIL;
            }
            Send(Global.Functions.oHodinyOkno, "Info", "verej", "Vymazanie vety");
            tmst = (string)IVarGet(Server, "tmst");
            // When the current record number equals reccount there is no next row, so "EOF" is
            // passed on. Otherwise the cursor steps forward to read the next tmst and steps back
            // onto the row being deleted. If that step hits EOF, nextTmst stays empty.
            if (__Usual.__InexactEquals(recNo, lastRec))
            {
                nextTmst = "EOF";
            }
            else
            {
                Send(Server, "skip");
                if (!(bool)IVarGet(Server, "EOF"))
                {
                    nextTmst = (string)IVarGet(Server, "tmst");
                    Send(Server, "skip", -1);
                }
            }
            // The row is deleted by its tmst value. Single quotes are doubled to keep the SQL
            // string literal intact.
            command = "delete from " + Global.Functions.G_FORMAT[0] + " where tmst='" + (tmst ?? "").Replace("'", "''") + "'";
            if (!(bool)Send(this.Owner, "StmtExec", command))
            {
                Send(this.Owner, "Rollback");
                return __Usual._NIL;
            }
            // The local count is decremented only to detect an emptied selection, which leaves
            // through _Návrat(-1) instead of repositioning on nextTmst.
            lastRec = lastRec - 1;
            Send(this.Owner, "P_Zurnal", tmst, Global.Functions.CCODE, rodCis, "V", "M", Global.Functions.G_FORMAT[0], 0, __Usual._NIL, tax);
            Send(this.Owner, "Commit");
            if (__Usual.__InexactEquals(lastRec, 0))
            {
                Send(Global.Functions.oHodinyOkno, "hide");
                this._Návrat(-1);
                return __Usual._NIL;
            }
            else
            {
                Send(Global.Functions.oHodinyOkno, "hide");
                Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, nextTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
                return this;
            }
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual __Usual Rôzne_Oprava(params __Usual[] args)
        {
            // BOF and EOF together mean the selection has no rows, so no editor is opened.
            if ((bool)IVarGet(Server, "BOF") && (bool)IVarGet(Server, "EOF"))
            {
                Utilities.Functions.OZT("Oznam", "Prázdny výber");
                return __Usual._NIL;
            }
            NaplnG_CISPOPIS();
            // Passing this as the fourth argument makes the new instance start in edit mode, with
            // this window as its oAktBrowser.
            object editWindow = new ContractDataWindow(this.Owner, __Usual._NIL, __Usual._NIL, this);
            IVarPut(editWindow, "Size", Global.Functions.G_POPL_SIZE);
            IVarPut(editWindow, "Origin", new VO.Point(1, 1));
            Send(editWindow, "show");
            Send(editWindow, "EnableZmluvy_z");
            Send(editWindow, "StavRiadok", this);
            return __Usual._NIL;
        }
    }
}
