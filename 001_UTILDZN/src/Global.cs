/*
 * Holds the values that the windows and dialogs read directly instead of passing them along: the
 * shared SQL connection, window handles, database names and logins, the office, year and version,
 * fee switches, and the open window's filter, order and format arrays. A value stays until it is
 * overwritten, so a window that changes one changes it for every later reader.
 */
using XSharp;
using VO;

namespace Global
{
    /// <summary>
    /// The program's globals, filled by the start from App.ini (and, for the connection and the
    /// windows, by the start itself).
    /// </summary>
    public static partial class Functions
    {
        /// <summary>
        /// Connection on which ContractDataWindow runs its SQLSelect queries; it must be open
        /// before those windows query.
        /// </summary>
        public static SQLConnection oSpojenie1;
        public static __Usual oShellOkno;
        public static __Usual oHodinyOkno;
        public static __Usual GOLEAutoObjectFenrevia;
        public static bool GFenreviaOwner;

        // databases
        public static string SQL_DATABAZA = "";
        public static string SQL_UCTZDROJ = "";
        public static string G_EVIDOBYV = "";
        public static string G_POSTA_DATABAZA = "";
        public static string SQL_USER = "";
        public static string SQL_PASSWORD = "";
        public static string SQL_SA_USER = "";
        public static string SQL_SA_PASSWORD = "";

        // the office, the year and the version
        public static string CCODE = "";
        public static string G_ROK = "";
        public static string G_VERSION = "";
        public static string GNovaVerzia = "";
        public static string SQL_KOD = "";
        public static string SQL_KOD_LOGIN = "";
        public static bool G_THINK;
        public static string G_TEMP_TXT = "";

        // fees
        public static string GCISPRISTUP = "";
        public static string GPRISTUP = "";
        public static string G_KS_Dzn = "";
        public static bool G_DANZNEHN;
        public static bool G_Telbetec;
        public static bool G_ALLPOPL;
        public static int G_ROZDEL;

        // the open window's state
        public static string SQL_FILTER = "";
        public static string PodmTried = "";
        public static string FORMATNAME = "";
        public static string SQL_BYORDER = "";
        public static __Usual G_RODCIS;
        /// <summary>
        /// Element 0 holds the table name that UpdateContract and ZmenVlastnika splice into their
        /// UPDATE statements, so it must be filled before either runs.
        /// </summary>
        public static __Array G_FORMAT = new __Array();
        public static __Array G_CISPOPIS = new __Array();
        /// <summary>
        /// Size given to the contract windows that Užívateľ__1 and Užívateľ__2 open for the
        /// recalculation.
        /// </summary>
        public static __Usual G_POPL_SIZE;
        public static bool GEuro;
        public static __Float GEuroKurz = 1;
    }
}
