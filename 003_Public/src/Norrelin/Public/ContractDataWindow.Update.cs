/*
 * Writes the contract form back to the database and starts the batch recalculation and the change
 * of owner from the browse list. UpdateContract builds one UPDATE statement from the form's
 * controls and runs it through Owner. It journals a changed p_dan when the form was edited, then
 * commits or rolls back. Užívateľ__1 and Užívateľ__2 open a second contract window on this list's
 * server, send it CelkPrepocet with the list's SQL and then reopen the list. Užívateľ__7 opens the
 * change-of-owner dialog for the current taxpayer.
 */
using System;
using System.Globalization;

namespace Norrelin.Public;

public partial class ContractDataWindow : VO.DataWindow
{
    public virtual XSharp.__Usual UpdateContract(params XSharp.__Usual[] x)
    {
        string cUpdSql;
        bool lOK;
        bool lDan = false;

        // Trimmed gives the shown text without surrounding spaces; SqlText doubles each single
        // quote, so text such as a'b stays inside its quotes, and leaves null as null.
        string Trimmed(VO.TextControl control) => XSharp.Core.Functions.AllTrim((string)control.CurrentText);
        string SqlText(string value) => value == null ? value : value.Replace("'", "''");
        // Amount formats with Str to a fixed width and number of decimals, trims it and turns a
        // comma into a dot: 1234.5 with 13 and 2 gives 1234.50.
        string Amount(VO.Control control, int length, int decimals) =>
            XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(control.Value, length, decimals)), ",", ".");
        string Flag(VO.Control control) => (bool)control.Value ? ".T." : ".F.";
        // NoDate treats empty text, or text starting with a character below '0' such as the space
        // of a blank date mask, as no date.
        bool NoDate(string text) => string.IsNullOrEmpty(text) || text[0] < '0';
        // Number writes empty text as NULL, a plain number such as -12.5 unquoted, and anything
        // else, such as 1,5 or 12 345, as a quoted string.
        string Number(VO.TextControl control)
        {
            string text = Trimmed(control);
            decimal parsed;
            return string.IsNullOrEmpty(text) ? "NULL" : decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsed)
                ? text
                : "'" + SqlText(text) + "'";
        }

        // A server passed as the first argument wins, as CelkPrepocet passes each selected row;
        // with none, the server of oAktBrowser is used.
        XSharp.__Usual uServer = x != null && x.Length >= 1 ? x[0] : XSharp.__Usual._NIL;
        if (uServer.IsNil)
        {
            uServer = XSharp.RT.Functions.IVarGet(oAktBrowser, "server");
        }
        object oServer = XSharp.__Usual.ToObject(uServer);

        // Compared before the update runs; lDan marks that the form's p_dan differs from the
        // server's.
        if (XSharp.RT.Functions.IVarGet(oServer, "p_dan") != oDCp_dan.Value)
        {
            lDan = true;
        }

        // Each text column opens a quote that the next segment closes, as in ',ks=', while numeric
        // columns have none, so moving or adding a column means keeping that pairing.
        cUpdSql = "update " + (string)Global.Functions.G_FORMAT[0] + " set rodcis=" + Number(oDCRODCIS);
        cUpdSql += ",rodcis1=" + Number(oDCRODCIS1);
        cUpdSql += ",priezvisko='" + SqlText(Trimmed(oDCPRIEZVISKO));
        cUpdSql += "',ks='" + SqlText(Trimmed(oDCKs));
        cUpdSql += "',prav='" + Flag(oDCprav);
        cUpdSql += "',evc='" + SqlText(Trimmed(oDCEVC));
        cUpdSql += "',predmet='" + SqlText(Trimmed(oDCPREDMET));
        cUpdSql += "',druh='" + SqlText(Trimmed(oDCDruh));
        cUpdSql += "',dodatok='" + Flag(oDCdodatok);
        cUpdSql += "',k_zmluve='" + SqlText(Trimmed(oDCk_zmluve));
        cUpdSql += "',podpisal='" + SqlText(Trimmed(oDCPodpisal));
        cUpdSql += "',podpisal1='" + SqlText(Trimmed(oDCPodpisal1));
        // vymera is numeric, so this segment only closes the previous text column's quote and
        // opens none.
        cUpdSql += "',vymera=" + Amount(oDCVymera, 13, 2);
        cUpdSql += ",sadzba=" + Amount(oDCsadzba, 8, 3);
        cUpdSql += ",p_dan=" + Amount(oDCp_dan, 13, 2);
        cUpdSql += ",uhrp_dan=" + Amount(oDCuhrp_dan, 13, 2);
        cUpdSql += ",zvysp_dan=" + Amount(oDCzvysp_dan, 13, 2);
        cUpdSql += ",pokuty=" + Amount(oDCpokuty, 13, 2);
        cUpdSql += ",uhrpok=" + Amount(oDCuhrpok, 13, 2);
        cUpdSql += ",zvyspok=" + Amount(oDCzvyspok, 13, 2);
        cUpdSql += ",spolu=" + Amount(oDCspolu, 13, 2);
        // A missing date is written as ten spaces inside quotes, not as NULL; its closing quote
        // comes with the next segment.
        if (NoDate((string)oDCPLATNOD.CurrentText))
        {
            cUpdSql += ",platnod='" + XSharp.Core.Functions.Space(10u);
        }
        else
        {
            cUpdSql += ",platnod='" + SqlText((string)oDCPLATNOD.CurrentText);
        }
        if (NoDate((string)oDCPLATNDO.CurrentText))
        {
            cUpdSql += "',platndo='" + XSharp.Core.Functions.Space(10u);
        }
        else
        {
            cUpdSql += "',platndo='" + SqlText((string)oDCPLATNDO.CurrentText);
        }
        if (NoDate((string)oDCVROKU_OD.CurrentText))
        {
            cUpdSql += "',vroku_od='" + XSharp.Core.Functions.Space(10u);
        }
        else
        {
            cUpdSql += "',vroku_od='" + SqlText((string)oDCVROKU_OD.CurrentText);
        }
        if (NoDate((string)oDCVROKU_DO.CurrentText))
        {
            cUpdSql += "',vroku_do='" + XSharp.Core.Functions.Space(10u);
        }
        else
        {
            cUpdSql += "',vroku_do='" + SqlText((string)oDCVROKU_DO.CurrentText);
        }

        cUpdSql += "',pozn='" + SqlText(Trimmed(oDCpozn));
        cUpdSql += "',zpnazov='" + SqlText(Trimmed(oDCZPnazov));
        cUpdSql += "',zpico='" + SqlText(Trimmed(oDCZPico));
        cUpdSql += "',zpulica='" + SqlText(Trimmed(oDCZPulica));
        cUpdSql += "',zpmesto='" + SqlText(Trimmed(oDCZPmesto));
        cUpdSql += "',parccislo='" + SqlText(Trimmed(oDCparccislo));
        cUpdSql += "',platzml='" + SqlText(Trimmed(oDCplatzml));
        cUpdSql += "',celk_cena=" + Amount(oDCcelk_cena, 13, 2);
        cUpdSql += ",perc1=" + Amount(oDCperc1, 13, 2);
        cUpdSql += ",perc2=" + Amount(oDCperc2, 13, 2);
        cUpdSql += ",pov_evc='" + SqlText(Trimmed(oDCPOV_EVC));
        cUpdSql += "',pov_dat='" + SqlText(Trimmed(oDCpov_dat));
        cUpdSql += "',pov_ucel='" + SqlText(Trimmed(oDCPOV_UCEL));
        cUpdSql += "',zpico1='" + SqlText(Trimmed(oDCZPico1));
        cUpdSql += "',zpmesto1='" + SqlText(Trimmed(oDCZPmesto1));
        cUpdSql += "',zpnazov1='" + SqlText(Trimmed(oDCZPnazov1));
        cUpdSql += "',zpulica1='" + SqlText(Trimmed(oDCZPulica1));
        cUpdSql += "',prev_prav='" + SqlText(Trimmed(oDCprev_prav));
        cUpdSql += "',korekcia='" + Flag(oDCKorekcia);
        cUpdSql += "',ukoncenie='" + Flag(oDCukoncenie);
        cUpdSql += "',upr_next_rok='" + Flag(oDCUpr_next_rok);
        cUpdSql += "',por_cis=" + Amount(oDCpor_cis, 13, 2);
        cUpdSql += ",rok='" + SqlText(Trimmed(oDCrok));
        cUpdSql += "',aktdodat='" + SqlText(Trimmed(oDCaktdodat));
        cUpdSql += "',typ_zml='" + SqlText(Trimmed(oDCtyp_zml));
        cUpdSql += "',stredisko='" + SqlText(Trimmed(oDCstredisko));

        // The key is the tmst of the server's current row, so the statement changes the rows whose
        // tmst matches that row.
        cUpdSql += "' where tmst='" + SqlText((string)XSharp.RT.Functions.IVarGet(oServer, "tmst")) + "'";

        // Owner runs the statement; false means it failed, and the pending work is rolled back
        // before false is returned.
        lOK = (bool)XSharp.RT.Functions.Send(Owner, "StmtExec", cUpdSql);
        if (!lOK)
        {
            XSharp.RT.Functions.Send(Owner, "Rollback");
            return false;
        }
        // A journal entry needs both a user edit (BolaZmena) and a changed p_dan; BolaZmena is
        // cleared after any successful save, even when p_dan stayed the same.
        if (BolaZmena)
        {
            if (lDan)                   // Zmena PDP
            {
                // The form's p_dan goes in as the new value and the server's p_dan as the old one.
                XSharp.RT.Functions.Send(Owner, "P_Zurnal", XSharp.RT.Functions.IVarGet(oServer, "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "Zmluvy_z", oDCp_dan.Value, XSharp.__Usual._NIL, XSharp.RT.Functions.IVarGet(oServer, "p_dan"));
            }
            BolaZmena = false;
        }

        XSharp.RT.Functions.Send(Owner, "Commit");
        return true;
    }

    public virtual XSharp.__Usual Užívateľ__1(params XSharp.__Usual[] x)
    {
        // The new window gets this list as uExtra and NIL as server, so it uses this list's
        // server. CelkPrepocet then runs the list's SQLString, recalculating every row of the
        // current selection, and ends that window.
        var oWindow = new ContractDataWindow(Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, this);
        XSharp.RT.Functions.IVarPut(oWindow, "Size", Global.Functions.G_POPL_SIZE);
        XSharp.RT.Functions.IVarPut(oWindow, "Origin", new VO.Point(1, 1));
        XSharp.RT.Functions.Send(oWindow, "CelkPrepocet", XSharp.RT.Functions.IVarGet(Server, "SQLString"));

        // The list is reopened so it shows the recalculated values.
        Utilities.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, this);
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual Užívateľ__2(params XSharp.__Usual[] x)
    {
        var oWindow = new ContractDataWindow(Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, this);
        XSharp.RT.Functions.IVarPut(oWindow, "Size", Global.Functions.G_POPL_SIZE);
        XSharp.RT.Functions.IVarPut(oWindow, "Origin", new VO.Point(1, 1));
        // Same as Užívateľ__1 except for the second argument true.
        XSharp.RT.Functions.Send(oWindow, "CelkPrepocet", XSharp.RT.Functions.IVarGet(Server, "SQLString"), true);  // s bohat. nedoplatkom

        Utilities.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, this);
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual Užívateľ__7(params XSharp.__Usual[] x)
    {
        // The form's current RODCIS pre-fills the dialog.
        PoplZmenaVlastnika(oDCRODCIS.Value);
        return XSharp.__Usual._NIL;
    }
}
