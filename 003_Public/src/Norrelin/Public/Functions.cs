using System;
using XSharp;
using RT = XSharp.RT.Functions;
using G = Global.Functions;

namespace Norrelin.Public
{
    public static partial class Functions
    {
        /// <summary>
        /// Inserts a new contract of the taxpayer that the main window kept in ZistiIdentUdaje into
        /// G_FORMAT[0], inside the main window's transaction; gives its new tmst, or "" when the insert fails.
        /// </summary>
        public static __Usual InsZmluvy(__Usual rodcis1)
        {
            string cTmst = Guid.NewGuid().ToString("N");
            string cSql = "insert into " + RT.AsString(G.G_FORMAT[0]) + " (tmst, rodcis, rodcis1, priezvisko, ks) values (?, ?, ?, ?, ?)";
            if (!(bool)RT.Send(G.oShellOkno, "StmtExec", cSql, cTmst, RT.IVarGet(G.oShellOkno, "IdentRodcis"), rodcis1,
                RT.IVarGet(G.oShellOkno, "IdentPriezvisko"), RT.IVarGet(G.oShellOkno, "IdentKs")))
            {
                return "";
            }
            return cTmst;
        }

        public static __Usual InsZmluvy_z(__Usual rodcis1) => InsZmluvy(rodcis1);
    }
}
