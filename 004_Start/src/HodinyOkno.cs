/*
 * A small centred tool window, kept out of the taskbar. Info fills its two labels, sets a wait
 * cursor, shows it and paints it at once; hide takes it away again.
 */
using System.Windows.Forms;
using XSharp;

namespace Start
{
    /// <summary>The hourglass window: a small window with two texts while the program works.</summary>
    public class HodinyOkno : Form
    {
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private readonly Label text = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public HodinyOkno()
        {
            Width = 260;
            Height = 110;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            // The Fill label is added before the Top label because docking lays out the last-added
            // control first. The title therefore takes 24 pixels at the top and the text fills the
            // rest.
            Controls.Add(text);
            Controls.Add(title);
        }

        public void Info(string cTitle, string cText)
        {
            title.Text = cTitle;
            text.Text = cText;
            Cursor = Cursors.WaitCursor;
            Show();
            // Refresh paints the window immediately instead of waiting for the message loop.
            Refresh();
        }

        public void hide()
        {
            Hide();
        }
    }
}
