/*
 * Integer control identifiers for several dialogs, held as internal constants in static classes,
 * with one region per dialog. Within each region the values cover a contiguous range starting at
 * 100 with no duplicates, while the same numbers repeat across regions. An identifier therefore
 * has meaning only together with its dialog, and a new control should take the next free number of
 * its own region.
 */
using System.Runtime.CompilerServices;

namespace UTILDZN
{
    /// <summary>
    /// Two regions, a list and a window; the window region has its own CISULICOKNO_CISULICLIST
    /// (113), a value separate from CISULICLIST_ID (105) in the list region.
    /// </summary>
    static class StreetDialogIds
    {

        #region CisUlicLIST

        /// <summary>
        /// Six values from 100 to 105, with CISULICLIST_ID taking the highest.
        /// </summary>
        internal const int CISULICLIST_ID = 105;
        internal const int CISULICLIST_ID_ULICA = 104;
        internal const int CISULICLIST_ID_ZAZNAM = 103;
        internal const int CISULICLIST_POSTA = 102;
        internal const int CISULICLIST_PSC = 101;
        internal const int CISULICLIST_ULICA = 100;
        #endregion

        #region CisUlicOKNO

        /// <summary>
        /// 24 values covering 100 to 123, declared out of numeric order; the next free number in
        /// this region is 124.
        /// </summary>
        internal const int CISULICOKNO_BTNHLADAT = 101;
        internal const int CISULICOKNO_BTNHLADATDALEJ = 102;
        internal const int CISULICOKNO_BTNNAVRAT = 109;
        internal const int CISULICOKNO_BTNOK = 108;
        internal const int CISULICOKNO_BTNPRIDAT = 110;
        internal const int CISULICOKNO_BTNUPRAVIT = 111;
        internal const int CISULICOKNO_BTNVYMAZAT = 112;
        internal const int CISULICOKNO_BTNZOZNAM = 121;
        internal const int CISULICOKNO_CISULICLIST = 113;
        internal const int CISULICOKNO_FIXEDTEXT1 = 114;
        internal const int CISULICOKNO_FIXEDTEXT2 = 115;
        internal const int CISULICOKNO_FIXEDTEXT3 = 116;
        internal const int CISULICOKNO_FIXEDTEXT4 = 117;
        internal const int CISULICOKNO_GROUPBOX1 = 118;
        internal const int CISULICOKNO_ID = 122;
        internal const int CISULICOKNO_ID_ULICA = 119;
        internal const int CISULICOKNO_MESTO = 106;
        internal const int CISULICOKNO_ORIENT = 104;
        internal const int CISULICOKNO_POLEHLADAJ = 100;
        internal const int CISULICOKNO_POPIS = 107;
        internal const int CISULICOKNO_PSC = 105;
        internal const int CISULICOKNO_TXTID_ULICA = 120;
        internal const int CISULICOKNO_ULICA = 103;
        internal const int CISULICOKNO_TXTID = 123;

        #endregion

    }

    /// <summary>
    /// Two regions that both use 100 to 106, so for example DIALOGDOVOD_BTNOK and
    /// DIALOGPREPOCET_RADIOVSETKY share the value 101.
    /// </summary>
    static class DovodPrepocetDialogIds
    {
        #region DialogDovod

        internal const int DIALOGDOVOD_BTNNAVRAT = 105;
        internal const int DIALOGDOVOD_BTNOK = 101;
        internal const int DIALOGDOVOD_CMBDOKLAD = 102;
        internal const int DIALOGDOVOD_CMBDOVOD = 100;
        internal const int DIALOGDOVOD_FIXEDTEXT1 = 103;
        internal const int DIALOGDOVOD_FIXEDTEXT2 = 104;
        internal const int DIALOGDOVOD_KOEFICIENT = 106;

        #endregion

        #region DialogPrepocet

        /// <summary>
        /// Seven values from 100 to 106; the two radio constants take 100 and 101.
        /// </summary>
        internal const int DIALOGPREPOCET_BTNNAVRAT = 103;
        internal const int DIALOGPREPOCET_BTNOK = 102;
        internal const int DIALOGPREPOCET_GROUPBOX1 = 104;
        internal const int DIALOGPREPOCET_RADIOIBAROZNE = 100;
        internal const int DIALOGPREPOCET_RADIOVSETKY = 101;
        internal const int DIALOGPREPOCET_TXTPOPLATOK = 105;
        internal const int DIALOGPREPOCET_TXTPREPOCET = 106;

        #endregion
    }
    static class PredmetDialogIds

    {
        #region DialogPredmet
        
        /// <summary>
        /// 23 values covering 100 to 122, declared out of numeric order; the next free number is
        /// 123.
        /// </summary>
        internal const int DIALOGPREDMET_BTNHELP = 111;

        internal const int DIALOGPREDMET_BTNNAVRAT = 106;

        internal const int DIALOGPREDMET_BTNOK = 100;

        internal const int DIALOGPREDMET_CMBTYPZMLUVY = 103;

        internal const int DIALOGPREDMET_DATUMDO = 102;

        internal const int DIALOGPREDMET_DATUMOD = 101;

        internal const int DIALOGPREDMET_GROUPBOX1 = 110;

        internal const int DIALOGPREDMET_CHKBEZDATUMU = 109;

        internal const int DIALOGPREDMET_CHKBLOKUJDOVPREDPIS = 119;

        internal const int DIALOGPREDMET_CHKBLOKUJNEDOPL = 118;

        internal const int DIALOGPREDMET_CHKBLOKUJPOKUTU = 120;

        internal const int DIALOGPREDMET_CHKBLOKUJPREDPIS = 116;

        internal const int DIALOGPREDMET_CHKBLOKUJSPLATKY = 117;

        internal const int DIALOGPREDMET_CHKBLOKUJSU = 114;

        internal const int DIALOGPREDMET_CHKBLOKUJUROK = 115;

        internal const int DIALOGPREDMET_CHKEXCEL = 122;

        internal const int DIALOGPREDMET_CHKIBANENULOVE = 112;

        internal const int DIALOGPREDMET_CHKNOVAZOSTAVA = 108;

        internal const int DIALOGPREDMET_CHKSUMAR = 121;

        internal const int DIALOGPREDMET_CHKZOHLADNENIEDOKLADOV = 113;

        internal const int DIALOGPREDMET_TXTDO = 104;

        internal const int DIALOGPREDMET_TXTNAJOM = 107;

        internal const int DIALOGPREDMET_TXTOD = 105;
        #endregion
    }
}
