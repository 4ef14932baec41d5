/*
 * Print returns the NIL usual for any argument, but a null argument throws at the template check.
 */
using XSharp;

namespace SoltaZa
{
   public static partial class Functions
   {
      public static __Usual Print(PrintParameters printParameters)
      {
         // The == comparison is ordinal and case-sensitive.
         if (printParameters.TemplateType == "HRH")
         {
         }

         return __Usual._NIL;
      }
   }
}
