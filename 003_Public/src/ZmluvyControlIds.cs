/// <summary>
/// Control IDs of the contract windows. Each window numbers its controls from 100 in the order of
/// their declaration; use each constant only with its own window.
/// </summary>
internal static class ZmluvyControlIds
{

    #region W_Zmluvy

    /// <summary>
    /// W_Zmluvy IDs run from 100 to 192 with no gap, in the same order the W_Zmluvy constructor
    /// creates its controls. A control added at the end of the constructor would take 193.
    /// </summary>
    internal const int W_ZMLUVY_RODCIS1 = 100;
    internal const int W_ZMLUVY_POR_CIS = 101;
    internal const int W_ZMLUVY_ROK = 102;
    internal const int W_ZMLUVY_TYP_ZML = 103;
    internal const int W_ZMLUVY_STREDISKO = 104;
    internal const int W_ZMLUVY_RODCIS = 105;
    internal const int W_ZMLUVY_EVC = 106;
    internal const int W_ZMLUVY_POV_UCEL = 107;
    internal const int W_ZMLUVY_PREDMET = 108;
    internal const int W_ZMLUVY_PARCCISLO = 109;
    internal const int W_ZMLUVY_VROKU_OD = 110;
    internal const int W_ZMLUVY_VROKU_DO = 111;
    internal const int W_ZMLUVY_PLATNOD = 112;
    internal const int W_ZMLUVY_PLATNDO = 113;
    internal const int W_ZMLUVY_DODATOK = 114;
    internal const int W_ZMLUVY_K_ZMLUVE = 115;
    internal const int W_ZMLUVY_AKTDODAT = 116;
    internal const int W_ZMLUVY_VYMERA = 117;
    internal const int W_ZMLUVY_SADZBA = 118;
    internal const int W_ZMLUVY_P_DAN = 119;
    internal const int W_ZMLUVY_CELK_CENA = 120;
    internal const int W_ZMLUVY_UPR_NEXT_ROK = 121;
    internal const int W_ZMLUVY_UKONCENIE = 122;
    /// <summary>
    /// PERC2 comes before PERC1, matching the order in which the form creates them.
    /// </summary>
    internal const int W_ZMLUVY_PERC2 = 123;
    internal const int W_ZMLUVY_PERC1 = 124;
    internal const int W_ZMLUVY_UHRP_DAN = 125;
    internal const int W_ZMLUVY_POZN = 126;
    internal const int W_ZMLUVY_PRIEZVISKO = 127;
    internal const int W_ZMLUVY_KS = 128;
    internal const int W_ZMLUVY_PRAV = 129;
    internal const int W_ZMLUVY_DRUH = 130;
    internal const int W_ZMLUVY_PLATZML = 131;
    internal const int W_ZMLUVY_PREV_PRAV = 132;
    internal const int W_ZMLUVY_POV_EVC = 133;
    internal const int W_ZMLUVY_POV_DAT = 134;
    internal const int W_ZMLUVY_PODPISAL = 135;
    internal const int W_ZMLUVY_ZPICO = 136;
    internal const int W_ZMLUVY_ZPNAZOV = 137;
    internal const int W_ZMLUVY_ZPULICA = 138;
    internal const int W_ZMLUVY_ZPMESTO = 139;
    internal const int W_ZMLUVY_ZVYSP_DAN = 140;
    internal const int W_ZMLUVY_POKUTY = 141;
    internal const int W_ZMLUVY_UHRPOK = 142;
    internal const int W_ZMLUVY_ZVYSPOK = 143;
    internal const int W_ZMLUVY_SPOLU = 144;
    /// <summary>
    /// The digits in the FIXEDTEXT and GROUPBOX names do not follow the IDs. FIXEDTEXT26 is 145,
    /// FIXEDTEXT27 is 148, and FIXEDTEXT33 follows FIXEDTEXT31 directly at 154.
    /// </summary>
    internal const int W_ZMLUVY_FIXEDTEXT26 = 145;
    internal const int W_ZMLUVY_SC_NAZOV1 = 146;
    internal const int W_ZMLUVY_SC_RODCIS1 = 147;
    internal const int W_ZMLUVY_FIXEDTEXT27 = 148;
    internal const int W_ZMLUVY_GROUPBOX11 = 149;
    internal const int W_ZMLUVY_FIXEDTEXT28 = 150;
    internal const int W_ZMLUVY_FIXEDTEXT29 = 151;
    internal const int W_ZMLUVY_FIXEDTEXT30 = 152;
    internal const int W_ZMLUVY_FIXEDTEXT31 = 153;
    internal const int W_ZMLUVY_FIXEDTEXT33 = 154;
    internal const int W_ZMLUVY_GROUPBOX13 = 155;
    internal const int W_ZMLUVY_FIXEDTEXT34 = 156;
    internal const int W_ZMLUVY_FIXEDTEXT35 = 157;
    internal const int W_ZMLUVY_FIXEDTEXT36 = 158;
    internal const int W_ZMLUVY_FIXEDTEXT37 = 159;
    internal const int W_ZMLUVY_FIXEDTEXT38 = 160;
    internal const int W_ZMLUVY_FIXEDTEXT39 = 161;
    internal const int W_ZMLUVY_GROUPBOX15 = 162;
    internal const int W_ZMLUVY_GROUPBOX16 = 163;
    internal const int W_ZMLUVY_FIXEDTEXT15 = 164;
    internal const int W_ZMLUVY_FIXEDTEXT16 = 165;
    internal const int W_ZMLUVY_FIXEDTEXT43 = 166;
    internal const int W_ZMLUVY_GROUPBOX9 = 167;
    internal const int W_ZMLUVY_GROUPBOX6 = 168;
    internal const int W_ZMLUVY_FIXEDTEXT49 = 169;
    internal const int W_ZMLUVY_GROUPBOX10 = 170;
    internal const int W_ZMLUVY_FIXEDTEXT44 = 171;
    internal const int W_ZMLUVY_FIXEDTEXT45 = 172;
    internal const int W_ZMLUVY_FIXEDTEXT46 = 173;
    internal const int W_ZMLUVY_KOREKCIA = 174;
    internal const int W_ZMLUVY_FIXEDTEXT47 = 175;
    internal const int W_ZMLUVY_FIXEDTEXT48 = 176;
    internal const int W_ZMLUVY_FIXEDTEXT50 = 177;
    internal const int W_ZMLUVY_FIXEDTEXT51 = 178;
    internal const int W_ZMLUVY_RAM_DODATOK = 179;
    internal const int W_ZMLUVY_FIXEDTEXT52 = 180;
    internal const int W_ZMLUVY_FIXEDTEXT54 = 181;
    internal const int W_ZMLUVY_FIXEDTEXT55 = 182;
    internal const int W_ZMLUVY_FIXEDTEXT56 = 183;
    internal const int W_ZMLUVY_FIXEDTEXT57 = 184;
    internal const int W_ZMLUVY_BTNZMENATYPUZMLUVY = 185;
    internal const int W_ZMLUVY_BTNVYTVORSPLATKU = 186;
    /// <summary>
    /// The euro edits are numbered ESPOLU, EUHRP_DAN, EP_DAN. UpdZmluvy lists them the other way
    /// round, which has no effect there because it works with the control objects, not these
    /// numbers.
    /// </summary>
    internal const int W_ZMLUVY_ESPOLU = 187;
    internal const int W_ZMLUVY_EUHRP_DAN = 188;
    internal const int W_ZMLUVY_EP_DAN = 189;
    internal const int W_ZMLUVY_TXTEUR = 190;
    internal const int W_ZMLUVY_GROUPBOX8 = 191;
    internal const int W_ZMLUVY_BTNINSERTUCTOZMLUVY = 192;

    #endregion

    #region ContractDataWindow

    /// <summary>
    /// ContractDataWindow shares its first six IDs with W_Zmluvy, RODCIS1 to RODCIS at 100 to 105,
    /// and then orders its fields differently. For example, PRIEZVISKO is 106 here but 127 in
    /// W_Zmluvy, and EVC is 109 here but 106 there.
    /// </summary>
    internal const int CONTRACT_RODCIS1 = 100;
    internal const int CONTRACT_POR_CIS = 101;
    internal const int CONTRACT_ROK = 102;
    internal const int CONTRACT_TYP_ZML = 103;
    internal const int CONTRACT_STREDISKO = 104;
    internal const int CONTRACT_RODCIS = 105;
    internal const int CONTRACT_PRIEZVISKO = 106;
    internal const int CONTRACT_KS = 107;
    internal const int CONTRACT_PRAV = 108;
    internal const int CONTRACT_EVC = 109;
    internal const int CONTRACT_POV_UCEL = 110;
    internal const int CONTRACT_PREDMET = 111;
    internal const int CONTRACT_PARCCISLO = 112;
    internal const int CONTRACT_DRUH = 113;
    internal const int CONTRACT_PLATNOD = 114;
    internal const int CONTRACT_PLATNDO = 115;
    internal const int CONTRACT_VROKU_OD = 116;
    internal const int CONTRACT_VROKU_DO = 117;
    internal const int CONTRACT_DODATOK = 118;
    internal const int CONTRACT_K_ZMLUVE = 119;
    internal const int CONTRACT_AKTDODAT = 120;
    internal const int CONTRACT_VYMERA = 121;
    internal const int CONTRACT_SADZBA = 122;
    internal const int CONTRACT_CELK_CENA = 123;
    internal const int CONTRACT_PERC1 = 124;
    internal const int CONTRACT_PERC2 = 125;
    internal const int CONTRACT_P_DAN = 126;
    internal const int CONTRACT_UHRP_DAN = 127;
    internal const int CONTRACT_ZVYSP_DAN = 128;
    internal const int CONTRACT_POKUTY = 129;
    internal const int CONTRACT_UHRPOK = 130;
    internal const int CONTRACT_ZVYSPOK = 131;
    internal const int CONTRACT_SPOLU = 132;
    /// <summary>
    /// Here the euro fields sit inside the run of data fields, at 133 to 135 right after SPOLU, not
    /// near the end.
    /// </summary>
    internal const int CONTRACT_EP_DAN = 133;
    internal const int CONTRACT_EUHRP_DAN = 134;
    internal const int CONTRACT_ESPOLU = 135;
    internal const int CONTRACT_KOREKCIA = 136;
    internal const int CONTRACT_UKONCENIE = 137;
    internal const int CONTRACT_UPR_NEXT_ROK = 138;
    internal const int CONTRACT_POZN = 139;
    internal const int CONTRACT_PLATZML = 140;
    internal const int CONTRACT_PREV_PRAV = 141;
    internal const int CONTRACT_POV_EVC = 142;
    internal const int CONTRACT_POV_DAT = 143;
    internal const int CONTRACT_PODPISAL = 144;
    /// <summary>
    /// PODPISAL1, and the ZPICO1 to ZPMESTO1 group at 150 to 153, each have a counterpart without
    /// the suffix a few IDs earlier.
    /// </summary>
    internal const int CONTRACT_PODPISAL1 = 145;
    internal const int CONTRACT_ZPICO = 146;
    internal const int CONTRACT_ZPNAZOV = 147;
    internal const int CONTRACT_ZPULICA = 148;
    internal const int CONTRACT_ZPMESTO = 149;
    internal const int CONTRACT_ZPICO1 = 150;
    internal const int CONTRACT_ZPNAZOV1 = 151;
    internal const int CONTRACT_ZPULICA1 = 152;
    internal const int CONTRACT_ZPMESTO1 = 153;
    /// <summary>
    /// The buttons close the range at 154 to 156. BTNINSERTUCTOZMLUVY comes before
    /// BTNZMENATYPUZMLUVY here, the reverse of their W_Zmluvy numbers, 192 and 185.
    /// </summary>
    internal const int CONTRACT_BTNOK = 154;
    internal const int CONTRACT_BTNINSERTUCTOZMLUVY = 155;
    internal const int CONTRACT_BTNZMENATYPUZMLUVY = 156;

    #endregion

    #region DialogZmenaVlastnika

    /// <summary>
    /// DialogZmenaVlastnika has one RODCIS control and two buttons, 100 to 102. Its RODCIS shares
    /// 100 with W_ZMLUVY_RODCIS1, CONTRACT_RODCIS1 and DIALOGESONA_TXTOD, so an ID alone never
    /// tells which window a control belongs to.
    /// </summary>
    internal const int ZMENAVLASTNIKA_RODCIS = 100;
    internal const int ZMENAVLASTNIKA_BTNOK = 101;
    internal const int ZMENAVLASTNIKA_BTNNAVRAT = 102;

    #endregion

    #region DialogEsona

    /// <summary>
    /// DialogEsona runs from 100 to 118: TXTOD, RODCIS, DATUMDO and CMBTYPZMLUVY at 100 to 103,
    /// thirteen CHK controls at 104 to 116, and the two buttons at 117 and 118.
    /// </summary>
    internal const int DIALOGESONA_TXTOD = 100;
    internal const int DIALOGESONA_RODCIS = 101;
    internal const int DIALOGESONA_DATUMDO = 102;
    internal const int DIALOGESONA_CMBTYPZMLUVY = 103;
    internal const int DIALOGESONA_CHKNADOBA = 104;
    internal const int DIALOGESONA_CHKSUBJEKT = 105;
    internal const int DIALOGESONA_CHKSUBJEKTNEHNUTELNOST = 106;
    internal const int DIALOGESONA_CHKNEHNUTELNOST = 107;
    internal const int DIALOGESONA_CHKROZHODNUTIE = 108;
    internal const int DIALOGESONA_CHKPOROVNAJ = 109;
    /// <summary>
    /// The seven CHKBLOKUJ controls are consecutive, 110 to 116, directly before BTNOK.
    /// </summary>
    internal const int DIALOGESONA_CHKBLOKUJIDNEHNUTELNOST = 110;
    internal const int DIALOGESONA_CHKBLOKUJIDNADOBA = 111;
    internal const int DIALOGESONA_CHKBLOKUJPREDPIS = 112;
    internal const int DIALOGESONA_CHKBLOKUJSPLATKY = 113;
    internal const int DIALOGESONA_CHKBLOKUJNEDOPL = 114;
    internal const int DIALOGESONA_CHKBLOKUJDOVPREDPIS = 115;
    internal const int DIALOGESONA_CHKBLOKUJPOKUTU = 116;
    internal const int DIALOGESONA_BTNOK = 117;
    internal const int DIALOGESONA_BTNNAVRAT = 118;

    #endregion

}
