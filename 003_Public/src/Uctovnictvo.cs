using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using G = Global.Functions;

namespace Uctovnictvo
{
    public static partial class Functions
    {
        /// <summary>
        /// Writes the contract into the accounting database's register of contracts for publication and
        /// gives its new register number, or -1 when the write fails.
        /// </summary>
        public static __Usual InsertUctoZmluvy(__Usual rodcis, __Usual rodcis1, __Usual priezvisko, __Usual prav)
        {
            string cTable = G.SQL_UCTZDROJ + ".dbo.REGZMLUV";
            SQLSelect oMax = new SQLSelect("select cislo=max(cislo) from " + cTable, G.oSpojenie1);
            if (!oMax.Status.IsNil)
            {
                return -1;
            }
            int nCislo = (int)oMax.FIELDGET(1) + 1;
            oMax.Close();
            SQLStatement oInsert = new SQLStatement("insert into " + cTable + " (cislo, rodcis, rodcis1, priezvisko, prav, datum) values (?, ?, ?, ?, ?, ?)", G.oSpojenie1);
            if (!oInsert.Execute(nCislo, rodcis, rodcis1, priezvisko, (bool)prav ? ".T." : ".F.", new __Date(System.DateTime.Today)))
            {
                return -1;
            }
            return nCislo;
        }
    }
}
