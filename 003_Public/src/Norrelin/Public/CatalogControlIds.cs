/*
 * Holds integer control IDs in two groups, those prefixed CISELNIKDLG_ (100 to 109, no gaps) and
 * those prefixed CISELNIKPNL_ (100 to 104).
 */
namespace Norrelin.Public
{
    internal static class CatalogControlIds
    {
        internal const int CISELNIKDLG_BTNOK = 104;
        internal const int CISELNIKDLG_BTNOPUSTIT = 105;
        internal const int CISELNIKDLG_DIABETICKA = 102;
        internal const int CISELNIKDLG_JEDALEN = 100;
        internal const int CISELNIKDLG_RACIONALNA = 101;
        internal const int CISELNIKDLG_TXT_DIABETICKA = 108;
        internal const int CISELNIKDLG_TXT_POPIS = 106;
        internal const int CISELNIKDLG_TXT_RACIONALNA = 107;
        internal const int CISELNIKDLG_TXT_ZLCNIKOVA = 109;
        internal const int CISELNIKDLG_ZLCNIKOVA = 103;
        /// <summary>
        /// Panel IDs reuse the values 100 to 104 from the dialog group, so an ID is unique only
        /// within its own prefix group.
        /// </summary>
        internal const int CISELNIKPNL_BTNOPUSTIT = 101;
        internal const int CISELNIKPNL_BTNPRIDAT = 103;
        internal const int CISELNIKPNL_BTNUPRAVIT = 100;
        internal const int CISELNIKPNL_BTNVYMAZAT = 102;
        internal const int CISELNIKPNL_CISELNIKLIST = 104;
    }
}
