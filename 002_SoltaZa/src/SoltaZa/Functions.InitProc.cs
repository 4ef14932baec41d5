/*
 * Declares startup and shutdown procedures with empty bodies; Module.RunInitProcs calls InitProc.
 */
using XSharp;

namespace SoltaZa
{
   public static partial class Functions
   {
      public static void InitProc()
      {
      }

      public static void ExitProc()
      {
      }
   }
}
