/*
 * Builds the contract-report options dialog and hands the user's choices back through its E_
 * fields. The constructor creates a label, a date edit, a contract-type combo, a rodcis edit and
 * the check boxes. btnOK reads the combo text, parses the date and copies the Porovnaj and Blokuj
 * boxes before closing, while btnNavrat closes at once. Whoever shows the dialog reads E_NAVRAT
 * afterwards: false means the other E_ fields were just filled, and true means they were left as
 * they were.
 */
using XSharp;
using VO;

public partial class DialogEsona : DialogWindow
{
    /// <summary>
    /// Each control is bound to its id from ZmluvyControlIds; the HyperLabel symbol is the name the
    /// control is known by, and the string is its caption.
    /// </summary>
    public DialogEsona(__Usual oOwner) : base(oOwner)
    {
        Caption = "Zostava zmlúv";
        oDCtxtOd = new FixedText(this, ZmluvyControlIds.DIALOGESONA_TXTOD);
        oDCtxtOd.HyperLabel = new HyperLabel(new __Symbol("txtOd"), "Obdobie");
        oDCRodcis = new SingleLineEdit(this, ZmluvyControlIds.DIALOGESONA_RODCIS);
        oDCRodcis.HyperLabel = new HyperLabel(new __Symbol("Rodcis"), "Rodné číslo");
        oDCDatumDo = new SingleLineEdit(this, ZmluvyControlIds.DIALOGESONA_DATUMDO);
        oDCDatumDo.HyperLabel = new HyperLabel(new __Symbol("DatumDo"), "Dátum do");
        oDCcmbTypZmluvy = new ComboBox(this, ZmluvyControlIds.DIALOGESONA_CMBTYPZMLUVY);
        oDCcmbTypZmluvy.HyperLabel = new HyperLabel(new __Symbol("cmbTypZmluvy"), "Typ zmluvy");
        oDCchkNadoba = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKNADOBA);
        oDCchkNadoba.HyperLabel = new HyperLabel(new __Symbol("chkNadoba"), "Nádoba");
        oDCchkSubjekt = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKSUBJEKT);
        oDCchkSubjekt.HyperLabel = new HyperLabel(new __Symbol("chkSubjekt"), "Subjekt");
        oDCchkSubjektNehnutelnost = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKSUBJEKTNEHNUTELNOST);
        oDCchkSubjektNehnutelnost.HyperLabel = new HyperLabel(new __Symbol("chkSubjektNehnutelnost"), "Subjekt a nehnuteľnosť");
        oDCchkNehnutelnost = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKNEHNUTELNOST);
        oDCchkNehnutelnost.HyperLabel = new HyperLabel(new __Symbol("chkNehnutelnost"), "Nehnuteľnosť");
        oDCchkRozhodnutie = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKROZHODNUTIE);
        oDCchkRozhodnutie.HyperLabel = new HyperLabel(new __Symbol("chkRozhodnutie"), "Rozhodnutie");
        oDCchkPorovnaj = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKPOROVNAJ);
        oDCchkPorovnaj.HyperLabel = new HyperLabel(new __Symbol("chkPorovnaj"), "Porovnaj");
        oDCchkBlokujIDNehnutelnost = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKBLOKUJIDNEHNUTELNOST);
        oDCchkBlokujIDNehnutelnost.HyperLabel = new HyperLabel(new __Symbol("chkBlokujIDNehnutelnost"), "Blokuj ID nehnuteľnosti");
        oDCchkBlokujIDNadoba = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKBLOKUJIDNADOBA);
        oDCchkBlokujIDNadoba.HyperLabel = new HyperLabel(new __Symbol("chkBlokujIDNadoba"), "Blokuj ID nádoby");
        oDCchkBlokujPredpis = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKBLOKUJPREDPIS);
        oDCchkBlokujPredpis.HyperLabel = new HyperLabel(new __Symbol("chkBlokujPredpis"), "Blokuj predpis");
        oDCchkBlokujSplatky = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKBLOKUJSPLATKY);
        oDCchkBlokujSplatky.HyperLabel = new HyperLabel(new __Symbol("chkBlokujSplatky"), "Blokuj splátky");
        oDCchkBlokujNedopl = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKBLOKUJNEDOPL);
        oDCchkBlokujNedopl.HyperLabel = new HyperLabel(new __Symbol("chkBlokujNedopl"), "Blokuj nedoplatky");
        oDCchkBlokujDovPredpis = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKBLOKUJDOVPREDPIS);
        oDCchkBlokujDovPredpis.HyperLabel = new HyperLabel(new __Symbol("chkBlokujDovPredpis"), "Blokuj dodatočný predpis");
        oDCchkBlokujPokutu = new CheckBox(this, ZmluvyControlIds.DIALOGESONA_CHKBLOKUJPOKUTU);
        oDCchkBlokujPokutu.HyperLabel = new HyperLabel(new __Symbol("chkBlokujPokutu"), "Blokuj pokutu");
        oCCbtnOK = new PushButton(this, ZmluvyControlIds.DIALOGESONA_BTNOK);
        oCCbtnOK.HyperLabel = new HyperLabel(new __Symbol("btnOK"), "OK");
        oCCbtnNavrat = new PushButton(this, ZmluvyControlIds.DIALOGESONA_BTNNAVRAT);
        oCCbtnNavrat.HyperLabel = new HyperLabel(new __Symbol("btnNavrat"), "Návrat");
    }

    /// <summary>Copies the chosen settings into the E_ results and closes the dialog.</summary>
    public virtual __Usual btnOK(params __Usual[] args)
    {
        // CurrentText is the shown text, so whatever stands in the combo's edit part is taken as
        // it is.
        E_TypZmluvy = oDCcmbTypZmluvy.CurrentText;
        // CToD turns the edit's text into a date using the runtime's current date format, so the
        // text has to be typed in that format.
        E_DATUMDO = XSharp.RT.Functions.CToD(oDCDatumDo.CurrentText);
        E_Porovnaj = (bool)oDCchkPorovnaj.Value;
        E_BlokujIDNehnutelnost = (bool)oDCchkBlokujIDNehnutelnost.Value;
        E_BlokujIDNadoba = (bool)oDCchkBlokujIDNadoba.Value;
        E_BlokujPredpis = (bool)oDCchkBlokujPredpis.Value;
        E_BlokujSplatky = (bool)oDCchkBlokujSplatky.Value;
        E_BlokujNedopl = (bool)oDCchkBlokujNedopl.Value;
        E_BlokujDovPredpis = (bool)oDCchkBlokujDovPredpis.Value;
        E_BlokujPokutu = (bool)oDCchkBlokujPokutu.Value;
        // Cleared before EndWindow so that the caller reads OK whenever the choices were just
        // copied.
        E_NAVRAT = false;
        EndWindow();
        return __Usual._NIL;
    }

    /// <summary>Closes the dialog as cancelled.</summary>
    public virtual __Usual btnNavrat(params __Usual[] args)
    {
        // Set to true so the caller ignores the E_ fields, which this button leaves untouched.
        E_NAVRAT = true;
        EndWindow();
        return __Usual._NIL;
    }
}
