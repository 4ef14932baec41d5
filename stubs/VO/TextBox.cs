// Stand-in for VO's TextBox and ErrorBox: Windows Forms message boxes. For tests the class keeps the
// texts it showed and, once a test has set Replies, takes the queued replies instead of a dialog.
using System.Collections.Generic;
using System.Windows.Forms;
using XSharp;

namespace VO
{
    public class TextBox
    {
        public const int BUTTONYESNO = 4;
        public const int BOXICONQUESTIONMARK = 32;
        public const int BOXICONHAND = 16;
        public const int BOXICONEXCLAMATION = 48;
        public const int BOXREPLYOK = 1;
        public const int BOXREPLYCANCEL = 2;
        public const int BOXREPLYYES = 6;
        public const int BOXREPLYNO = 7;

        /// <summary>Every text shown, with its caption before it.</summary>
        public static readonly List<string> Shown = new List<string>();

        /// <summary>Replies for the next boxes; while set, no dialog opens and an empty queue answers OK.</summary>
        public static Queue<int> Replies;

        public string Caption { get; set; }
        public string Text { get; set; }
        public int Type { get; set; }

        public TextBox(__Usual owner, __Usual caption, __Usual text)
        {
            Caption = caption.IsNil ? "" : XSharp.RT.Functions.AsString(caption);
            Text = text.IsNil ? "" : XSharp.RT.Functions.AsString(text);
        }

        public virtual int Show()
        {
            Shown.Add(Caption + ": " + Text);
            if (Replies != null) return Replies.Count > 0 ? Replies.Dequeue() : BOXREPLYOK;
            MessageBoxButtons buttons = (Type & 7) == BUTTONYESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            MessageBoxIcon icon = (MessageBoxIcon)(Type & 0x70);
            return (int)MessageBox.Show(Text, Caption, buttons, icon);
        }
    }

    public class ErrorBox : TextBox
    {
        public ErrorBox(__Usual owner, __Usual text) : base(owner, "Chyba", text)
        {
            Type = BOXICONHAND;
        }
    }
}
