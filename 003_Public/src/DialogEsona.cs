using XSharp;
using VO;

/// <summary>
/// Dialog for contract report settings. Only control fields and result fields are declared here; its
/// OK button copies the control state into the E_ fields.
/// </summary>
public partial class DialogEsona : DialogWindow
{
    protected PushButton oCCbtnOK;
    protected SingleLineEdit oDCRodcis;
    protected SingleLineEdit oDCDatumDo;
    protected ComboBox oDCcmbTypZmluvy;
    protected FixedText oDCtxtOd;
    protected PushButton oCCbtnNavrat;
    protected CheckBox oDCchkNadoba;
    protected CheckBox oDCchkSubjekt;
    protected CheckBox oDCchkSubjektNehnutelnost;
    protected CheckBox oDCchkPorovnaj;
    protected CheckBox oDCchkBlokujIDNehnutelnost;
    protected CheckBox oDCchkBlokujIDNadoba;
    protected CheckBox oDCchkBlokujPredpis;
    protected CheckBox oDCchkBlokujSplatky;
    protected CheckBox oDCchkBlokujNedopl;
    protected CheckBox oDCchkBlokujDovPredpis;
    protected CheckBox oDCchkBlokujPokutu;
    protected CheckBox oDCchkNehnutelnost;
    protected CheckBox oDCchkRozhodnutie;

    /// <summary>
    /// Public results are read by the caller after the dialog closes; those without a control keep
    /// their defaults.
    /// </summary>
    public bool E_Porovnaj;
    public bool E_BlokujIDNehnutelnost;
    public bool E_BlokujIDNadoba;
    public string E_TypZmluvy;
    public __Date E_DATUMOD;
    public __Date E_DATUMDO;
    public bool E_NAVRAT;
    public bool E_NOVAZOSTAVA;
    public bool E_BEZDATUMU;
    public bool E_SUMARNA_ZOSTAVA;
    public bool E_IbaNenulove;
    public bool E_BlokujPredpis;
    public bool E_BlokujSplatky;
    public bool E_BlokujNedopl;
    public bool E_BlokujDovPredpis;
    public bool E_BlokujPokutu;
    /// <summary>
    /// E_Sumar and E_Excel select the summary or spreadsheet output.
    /// </summary>
    public bool E_Sumar;
    public bool E_Excel;
}
