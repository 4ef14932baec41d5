using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Globals = Global.Functions;

namespace Utilities
{
    /// <summary>The shared helpers of the parts: messages, questions and small SQL look-ups.</summary>
    public static partial class Functions
    {
        /// <summary>Shows an information box.</summary>
        public static __Usual OZT(__Usual title, __Usual text)
        {
            TextBox box = new TextBox(__Usual._NIL, title, text);
            box.Type = 64;
            box.Show();
            return __Usual._NIL;
        }

        /// <summary>Asks a yes/no question; true on yes.</summary>
        public static __Usual OznamOtazka(__Usual title, __Usual text)
        {
            TextBox box = new TextBox(__Usual._NIL, title, text);
            box.Type = TextBox.BUTTONYESNO + TextBox.BOXICONQUESTIONMARK;
            return box.Show() == TextBox.BOXREPLYYES;
        }

        /// <summary>True when the select ran without error; else shows its SQL and message and gives false.</summary>
        public static __Usual ShowSelError_xide(__Usual l1, __Usual l2, __Usual select)
        {
            SQLSelect oSelect = (SQLSelect)__Usual.ToObject(select);
            if (oSelect == null)
            {
                return false;
            }
            if (oSelect.Status.IsNil)
            {
                return true;
            }
            SQLErrorInfo info = (SQLErrorInfo)__Usual.ToObject(oSelect.ErrInfo);
            new ErrorBox(__Usual._NIL, oSelect.SQLString + "\r\n\r\n" + (info != null ? info.ErrorMessage : RT.AsString(oSelect.Status))).Show();
            return false;
        }

        /// <summary>Runs update table set ... where ... and tells whether it succeeded; commit ends the open transaction.</summary>
        public static __Usual UpdateTable(__Usual table, __Usual set, __Usual where, __Usual commit)
        {
            SQLStatement oStmt = new SQLStatement("update " + table + " set " + set + " where " + where, Globals.oSpojenie1);
            bool ok = oStmt.Execute();
            if (ok && (bool)commit && Globals.oSpojenie1.InTransaction)
            {
                Globals.oSpojenie1.Commit();
            }
            return ok;
        }

        /// <summary>The column's value in the first row that the condition selects, as text; "" when none.</summary>
        public static __Usual SelectValueString(__Usual table, __Usual column, __Usual where)
        {
            SQLSelect oSelect = new SQLSelect("select " + column + " from " + table + (RT.Empty(where) ? "" : " where " + where), Globals.oSpojenie1);
            string value = "";
            if (oSelect.Status.IsNil && !oSelect.EoF && !oSelect.FIELDGET(1).IsNil)
            {
                value = RT.AsString(oSelect.FIELDGET(1));
            }
            oSelect.Close();
            return value;
        }

        /// <summary>An executed select, or NULL when it failed.</summary>
        public static __Usual SQLSel(__Usual sql)
        {
            SQLSelect oSelect = new SQLSelect(sql, Globals.oSpojenie1);
            return (bool)ShowSelError_xide(false, false, oSelect) ? new __Usual(oSelect) : __Usual._NIL;
        }

        /// <summary>Whether the table has the column.</summary>
        public static __Usual ExistujeVTabulke(__Usual table, __Usual column)
        {
            SQLSelect oSelect = new SQLSelect("select top 1 * from " + table, Globals.oSpojenie1);
            bool found = oSelect.Status.IsNil && oSelect.FieldNames.Contains((string)column, StringComparer.OrdinalIgnoreCase);
            oSelect.Close();
            return found;
        }

        /// <summary>Opens the file with the system's viewer.</summary>
        public static __Usual FileOpen(__Usual path)
        {
            string file = ((string)path).Replace('\\', Path.DirectorySeparatorChar);
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    Process.Start("xdg-open", "\"" + file + "\"");
                }
                else
                {
                    Process.Start(file);
                }
                return true;
            }
            catch (Exception e) when (e is System.ComponentModel.Win32Exception || e is FileNotFoundException)
            {
                return false;
            }
        }

        /// <summary>Reopens a record window on its selection: the job of UTILDZN's SP4_ReOpenDzNOkno.</summary>
        public static __Usual SP4_ReOpenPoplatokOkno(__Usual goToRecno, __Usual timeStamp, __Usual u3, __Usual u4, __Usual u5, object browser)
        {
            return UTILDZN.Functions.SP4_ReOpenDzNOkno(goToRecno, timeStamp, new __Usual(browser));
        }

        /// <summary>An amount in euro cut to cents.</summary>
        public static __Usual EuroOdsekni(__Usual amount) => RT.Round(amount, 2);

        /// <summary>An amount rounded to cents.</summary>
        public static __Usual ZaokrDualSk(__Usual amount) => RT.Round(amount, 2);
    }
}
