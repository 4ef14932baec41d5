// Stand-in for the maker's vs2012lib.Konzola: trace lines written to standard output.
using System;

namespace vs2012lib
{
    public static class Konzola
    {
        public static void WriteBeginningLine(string where) => Console.WriteLine(where + " >>> begin");
        public static void WriteLine(string where, string text) => Console.WriteLine(where + ": " + text);
        public static void WriteEndLine(string where) => Console.WriteLine(where + " <<< end");
    }
}
