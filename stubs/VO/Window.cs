// Stand-in for VO's window classes (Window, DataWindow, DialogWindow, DataBrowser, DataColumn, Menu,
// Point, Dimension, HyperLabel) over Windows Forms: menu items and push buttons call the window's
// method of their name through Send, and a data window shows its server in a grid or in a form view.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XSharp;
using Send = XSharp.RT.Functions;

namespace VO
{
    public class Point
    {
        public int X, Y;
        public Point(int x, int y) { X = x; Y = y; }
        public static implicit operator __Usual(Point p) => new __Usual(p);
    }

    public class Dimension
    {
        public int Width, Height;
        public Dimension(int width, int height) { Width = width; Height = height; }
        public static implicit operator __Usual(Dimension d) => new __Usual(d);
    }

    public class HyperLabel
    {
        public __Symbol Name { get; }
        public string Caption { get; }
        public HyperLabel(__Symbol name, string caption = null) { Name = name; Caption = caption ?? name.ToString(); }
    }

    public class Menu
    {
        public class Item
        {
            public int ID;
            public string Name, Caption, Popup;
            public bool Enabled = true;
        }

        public readonly List<Item> Items = new List<Item>();
        internal Action Changed;

        /// <summary>Adds an item that calls the window's method of that name; popup names the top-level menu it belongs to.</summary>
        public void AddItem(int id, string name, string caption, string popup = null) =>
            Items.Add(new Item { ID = id, Name = name, Caption = caption, Popup = popup });

        public void DisableItem(int id)
        {
            foreach (var item in Items.Where(i => i.ID == id)) item.Enabled = false;
            Changed?.Invoke();
        }

        public static implicit operator __Usual(Menu m) => new __Usual(m);
    }

    public class Window : Form
    {
        private __Usual owner;
        private __Usual menu;
        private readonly MenuStrip strip = new MenuStrip();
        internal readonly FlowLayoutPanel FormView = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public Window(__Usual oOwner)
        {
            owner = oOwner;
            Width = 900;
            Height = 600;
            Controls.Add(FormView);
            Controls.Add(strip);
            MainMenuStrip = strip;
            KeyPreview = true;
            base.KeyDown += (s, e) => KeyDown(new __Usual(new KeyEvent(e)));
        }

        public static implicit operator __Usual(Window w) => new __Usual(w);

        public new __Usual Owner => owner;

        public string Caption
        {
            get => Text;
            set => Text = value;
        }

        public new __Usual Menu
        {
            get => menu;
            set
            {
                menu = value;
                if (__Usual.ToObject(value) is Menu m) m.Changed = BuildMenu;
                BuildMenu();
            }
        }

        public new Dimension Size
        {
            get => new Dimension(Width, Height);
            set { if (value != null) { Width = value.Width; Height = value.Height; } }
        }

        public Point Origin
        {
            get => new Point(Left, Top);
            set { if (value != null) { StartPosition = FormStartPosition.Manual; Left = value.X; Top = value.Y; } }
        }

        private void BuildMenu()
        {
            strip.Items.Clear();
            if (!(__Usual.ToObject(menu) is Menu m)) return;
            foreach (var item in m.Items)
            {
                var entry = new ToolStripMenuItem(item.Caption) { Name = item.Name, Enabled = item.Enabled };
                string name = item.Name;
                entry.Click += (s, e) => MenuCommand(name);
                if (item.Popup == null) strip.Items.Add(entry);
                else
                {
                    var popup = strip.Items.OfType<ToolStripMenuItem>().FirstOrDefault(p => p.Text == item.Popup);
                    if (popup == null) strip.Items.Add(popup = new ToolStripMenuItem(item.Popup));
                    popup.DropDownItems.Add(entry);
                }
            }
        }

        /// <summary>Calls the window's method of that name; where the window has none, its owner's.</summary>
        public __Usual MenuCommand(string name)
        {
            if (Send.HasMethod(this, name)) return Send.Send(this, name);
            if (!owner.IsNil && Send.HasMethod(owner, name)) return Send.Send(owner, name);
            return __Usual._NIL;
        }

        /// <summary>
        /// The arguments are ignored, and base.Show always opens the form modeless, a DialogWindow
        /// included. VO's Show takes a show state, and a VO DialogWindow is modal by default.
        /// </summary>
        public new virtual __Usual Show(params __Usual[] args)
        {
            base.Show();
            return __Usual._NIL;
        }

        public virtual __Usual EndWindow(params __Usual[] args)
        {
            Close();
            return __Usual._NIL;
        }

        public virtual __Usual PostInit(params __Usual[] args) => __Usual._NIL;
        public virtual __Usual PreValidate(params __Usual[] args) => __Usual._NIL;
        public new virtual __Usual KeyDown(params __Usual[] args) => __Usual._NIL;
        public virtual __Usual OK(params __Usual[] args) => __Usual._NIL;

        /// <summary>
        /// Every control is laid out in one flow in creation order, whatever position or size it
        /// was meant to have. A group box or fixed text goes in bare, a push button goes into a
        /// cell with no label, and any other control goes into a cell after a label holding its
        /// HyperLabel caption. That caption is empty at this point, because the HyperLabel is
        /// assigned after construction, and Control.Caption fills it in later.
        /// </summary>
        internal void Place(Control control)
        {
            if (control.Native is System.Windows.Forms.GroupBox || control.Native is Label)
            {
                FormView.Controls.Add(control.Native);
                return;
            }
            var label = new Label { Text = control.HyperLabel?.Caption ?? "", AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
            var cell = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = false };
            if (!(control.Native is Button)) cell.Controls.Add(label);
            cell.Controls.Add(control.Native);
            FormView.Controls.Add(cell);
        }
    }

    public class KeyEvent
    {
        public int KeyCode { get; }
        public __Usual ASCIIChar { get; }

        public KeyEvent(KeyEventArgs e)
        {
            KeyCode = (int)e.KeyCode;
            // ASCIIChar is the key code only for the letter and digit keys and NIL for every other
            // key. Shift is not taken into account, so a lower-case a gives 65, not 97, unlike
            // VO's ASCIIChar, which gives the typed character's code.
            ASCIIChar = e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z || e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 ? (__Usual)(int)e.KeyCode : __Usual._NIL;
        }
    }

    public class DialogWindow : Window
    {
        public DialogWindow(__Usual oOwner) : base(oOwner)
        {
            Width = 600;
            Height = 450;
        }
    }

    public class DataWindow : Window
    {
        private DataServer server;

        public DataBrowser Browser { get; }

        public DataWindow(__Usual oOwner) : base(oOwner)
        {
            Browser = new DataBrowser(this);
            Controls.Add(Browser.Grid);
            Browser.Grid.BringToFront();
            FormView.Visible = false;
        }

        public DataServer Server => server;

        public virtual __Usual Use(__Usual oServer)
        {
            if (server != null) server.Changed -= ServerChanged;
            server = (DataServer)__Usual.ToObject(oServer);
            if (server != null) server.Changed += ServerChanged;
            Browser.Refresh();
            return true;
        }

        private void ServerChanged()
        {
            if (!IsDisposed) Browser.RefreshRecord();
        }

        /// <summary>#FORMVIEW shows the controls, #BROWSEVIEW the grid.</summary>
        public virtual __Usual ViewAs(__Symbol view)
        {
            bool form = view.ToString() == "FORMVIEW";
            FormView.Visible = form;
            Browser.Grid.Visible = !form;
            (form ? (System.Windows.Forms.Control)FormView : Browser.Grid).BringToFront();
            return __Usual._NIL;
        }

        public virtual __Usual FIELDGET(__Usual field) => server == null ? __Usual._NIL : server.FIELDGET(field);
        public virtual __Usual FIELDPUT(__Usual field, __Usual value) => server == null ? value : server.FIELDPUT(field, value);
    }

    public class DataColumn
    {
        public string FieldName { get; }
        public string Caption { get; set; }

        public DataColumn(string fieldName, string caption = null)
        {
            FieldName = fieldName;
            Caption = caption ?? fieldName;
        }

        public static implicit operator __Usual(DataColumn c) => new __Usual(c);
    }

    /// <summary>A read-only grid of the server's rows; its selected row is the server's current record.</summary>
    public class DataBrowser
    {
        private readonly DataWindow owner;
        private readonly List<DataColumn> columns = new List<DataColumn>();
        public DataGridView Grid { get; }

        public DataBrowser(DataWindow owner)
        {
            this.owner = owner;
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false
            };
            // Only the user's click or key moves the record: the grid also selects rows when it is filled or shown.
            Grid.CellMouseDown += (s, e) => { if (e.RowIndex >= 0) owner.Server?.GoTo(e.RowIndex + 1); };
            Grid.KeyUp += (s, e) => { if (Grid.CurrentRow != null) owner.Server?.GoTo(Grid.CurrentRow.Index + 1); };
        }

        public void AddColumn(DataColumn column)
        {
            columns.Add(column);
            Refresh();
        }

        public __Usual RemoveColumn(__Usual column)
        {
            columns.Remove(__Usual.ToObject(column) as DataColumn);
            Refresh();
            return __Usual._NIL;
        }

        /// <summary>
        /// The style is ignored and the grid stays as it is, unlike VO's SetStandardStyle, which
        /// changes how the browser looks.
        /// </summary>
        public __Usual SetStandardStyle(__Usual style) => __Usual._NIL;

        /// <summary>Fills the grid from the server and selects its current record.</summary>
        public void Refresh()
        {
            DataServer server = owner.Server;
            Grid.Rows.Clear();
            Grid.Columns.Clear();
            if (server != null)
            {
                var shown = columns.Count > 0 ? columns : server.FieldNames.Select(n => new DataColumn(n)).ToList();
                foreach (var c in shown) Grid.Columns[Grid.Columns.Add(c.FieldName, c.Caption)].SortMode = DataGridViewColumnSortMode.NotSortable;
                int current = server.RecNo;
                bool eof = server.EoF;
                for (int row = 1; row <= server.RecCount; row++)
                {
                    server.GoTo(row);
                    Grid.Rows.Add(shown.Select(c => (object)Display(server.FIELDGET(c.FieldName))).ToArray());
                }
                if (eof) server.GoBottom(); else server.GoTo(current);
                if (server.RecCount > 0) Grid.CurrentCell = Grid.Rows[server.RecNo - 1].Cells[0];
            }
        }

        /// <summary>Shows the server's current record again in its row, without moving the record.</summary>
        public void RefreshRecord()
        {
            DataServer server = owner.Server;
            int row = server.RecNo - 1;
            if (row >= Grid.Rows.Count) return;
            foreach (DataGridViewColumn c in Grid.Columns) Grid.Rows[row].Cells[c.Index].Value = Display(server.FIELDGET(c.Name));
        }

        private static string Display(__Usual value)
        {
            if (value.IsNil) return "";
            return __Usual.ToObject(value) is __Date d ? (d.IsEmpty ? "" : d.ToString()) : XSharp.RT.Functions.AsString(value);
        }
    }
}
