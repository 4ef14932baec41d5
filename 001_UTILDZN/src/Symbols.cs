/*
 * Builds field-name symbols once as static readonly values, so each lookup reuses the same symbol
 * instead of making a new one from a string on every call.
 */
using XSharp;

namespace UTILDZN
{
    /// <summary>The field symbols of the parameter look-ups.</summary>
    internal static class ParamFields
    {
        internal static readonly __Symbol _hodn = new __Symbol("HODN");
        internal static readonly __Symbol _tmst = new __Symbol("TMST");
        internal static readonly __Symbol _servername = new __Symbol("SERVERNAME");
    }

    /// <summary>The field symbols of the register-wide functions.</summary>
    internal static class RegisterFields
    {
        /// <summary>
        /// TMST is declared here and also in ParamFields, each class keeping its own copy.
        /// </summary>
        internal static readonly __Symbol _tmst = new __Symbol("TMST");
        internal static readonly __Symbol _email = new __Symbol("EMAIL");
        internal static readonly __Symbol _rodcis = new __Symbol("RODCIS");
        internal static readonly __Symbol _spis = new __Symbol("SPIS");
        internal static readonly __Symbol _ulica = new __Symbol("ULICA");
    }
}
