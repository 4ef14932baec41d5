// Stand-in for VO's controls over Windows Forms. A control is placed in its window's form view in the
// order of creation, labelled by its HyperLabel's caption; its Value keeps the type last assigned, and
// the window's PreValidate runs when the user leaves a control that he changed.
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using XSharp;

namespace VO
{
    public class Control
    {
        private HyperLabel hyperLabel;
        private bool changed;
        protected __Usual value;

        public System.Windows.Forms.Control Native { get; }
        public Window Owner { get; }
        public int ControlID { get; }

        /// <summary>
        /// The control gets no position or size of its own: Window.Place puts it into the owner's
        /// form view in the order the controls are created. A VO control sits at the origin and
        /// size it is created with, or that its window resource gives it.
        /// </summary>
        protected Control(__Usual oOwner, int id, System.Windows.Forms.Control native)
        {
            Owner = __Usual.ToObject(oOwner) as Window;
            ControlID = id;
            Native = native;
            Native.Name = "ctl" + id.ToString(CultureInfo.InvariantCulture);
            Native.TextChanged += (s, e) => changed = true;
            Native.Leave += (s, e) =>
            {
                if (!changed) return;
                changed = false;
                Owner?.PreValidate(new __Usual(this));
            };
            Owner?.Place(this);
        }

        public static implicit operator __Usual(Control c) => new __Usual(c);

        public HyperLabel HyperLabel
        {
            get => hyperLabel;
            set
            {
                hyperLabel = value;
                Caption = value?.Caption;
                changed = false;
            }
        }

        protected virtual string Caption
        {
            set
            {
                if (Native.Parent is FlowLayoutPanel cell && cell.Controls.Count > 1 && cell.Controls[0] is Label label) label.Text = value ?? "";
            }
        }

        public virtual __Usual Value
        {
            get => ReadBack(Native.Text);
            set
            {
                this.value = value;
                Native.Text = Display(value);
                changed = false;
            }
        }

        /// <summary>The text read back as the type that was last assigned.</summary>
        protected __Usual ReadBack(string text)
        {
            object last = __Usual.ToObject(value);
            string t = text ?? "";
            if (last is __Date) return XSharp.RT.Functions.CToD(t);
            if (last is bool) return t.Trim().StartsWith(".T.", StringComparison.OrdinalIgnoreCase) || t.Trim() == "T";
            if (last is __Float) return double.TryParse(t.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? (__Usual)d : (__Usual)0.0;
            if (value.IsNumber) return XSharp.RT.Functions.Val(t);
            return t;
        }

        protected static string Display(__Usual v)
        {
            object o = __Usual.ToObject(v);
            if (o == null) return "";
            if (o is __Date d) return d.IsEmpty ? "" : d.ToString();
            return XSharp.RT.Functions.AsString(v);
        }

        public void Hide() => Visible(false);
        public void Show() => Visible(true);

        private void Visible(bool shown)
        {
            Native.Visible = shown;
            if (Native.Parent is FlowLayoutPanel cell && cell.Parent != null && cell != Owner?.FormView) cell.Visible = shown;
        }

        public void Enable() => Native.Enabled = true;
        public void Disable() => Native.Enabled = false;
    }

    public class TextControl : Control
    {
        protected TextControl(__Usual oOwner, int id, System.Windows.Forms.Control native) : base(oOwner, id, native) { }

        public string CurrentText => Native.Text;
    }

    public class SingleLineEdit : TextControl
    {
        public SingleLineEdit(__Usual oOwner, int id) : base(oOwner, id, new System.Windows.Forms.TextBox { Width = 160 }) { }

        public bool ReadOnly
        {
            get => ((System.Windows.Forms.TextBox)Native).ReadOnly;
            set => ((System.Windows.Forms.TextBox)Native).ReadOnly = value;
        }
    }

    public class CheckBox : Control
    {
        private bool assigning;

        public CheckBox(__Usual oOwner, int id) : base(oOwner, id, new System.Windows.Forms.CheckBox { AutoSize = true })
        {
            // Only the user's click validates: an assigned value does not.
            ((System.Windows.Forms.CheckBox)Native).CheckedChanged += (s, e) =>
            {
                if (!assigning) Owner?.PreValidate(new __Usual(this));
            };
        }

        protected override string Caption { set => Native.Text = value ?? ""; }

        /// <summary>A logic; ".T.", "T", "Y" and non-zero numbers count as checked.</summary>
        public override __Usual Value
        {
            get => ((System.Windows.Forms.CheckBox)Native).Checked;
            set
            {
                this.value = value;
                object o = __Usual.ToObject(value);
                bool on = o is bool b ? b
                    : o is string s ? new[] { ".T.", "T", "Y" }.Contains(s.Trim().ToUpperInvariant())
                    : value.IsNumber && (double)value != 0;
                assigning = true;
                ((System.Windows.Forms.CheckBox)Native).Checked = on;
                assigning = false;
            }
        }
    }

    public class ComboBox : TextControl
    {
        public ComboBox(__Usual oOwner, int id) : base(oOwner, id, new System.Windows.Forms.ComboBox { Width = 200, DropDownStyle = ComboBoxStyle.DropDown }) { }
    }

    public class FixedText : TextControl
    {
        public FixedText(__Usual oOwner, int id) : base(oOwner, id, new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) }) { }

        protected override string Caption { set => Native.Text = value ?? ""; }
    }

    public class GroupBox : TextControl
    {
        public GroupBox(__Usual oOwner, int id) : base(oOwner, id, new System.Windows.Forms.GroupBox { Width = 850, Height = 8 }) { }

        protected override string Caption { set => Native.Text = value ?? ""; }
    }

    /// <summary>A click calls the window's method named by the HyperLabel.</summary>
    public class PushButton : TextControl
    {
        public PushButton(__Usual oOwner, int id) : base(oOwner, id, new Button { AutoSize = true })
        {
            Native.Click += (s, e) =>
            {
                if (HyperLabel != null) Owner?.MenuCommand(HyperLabel.Name.ToString());
            };
        }

        protected override string Caption { set => Native.Text = value ?? ""; }
    }
}
