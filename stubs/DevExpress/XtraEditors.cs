// Stand-in for the DevExpress WinForms editors and containers (DevExpress.XtraEditors and its
// Controls, Repository and Mask namespaces) that easyTrack calls. Written from the callers in
// src/, built on System.Windows.Forms: each editor hosts a real WinForms control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        /// <summary>A form takes the skin in force when it loads.</summary>
        protected override void OnLoad(EventArgs e)
        {
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Apply(this);
            base.OnLoad(e);
        }
    }

    public static class XtraMessageBox
    {
        /// <summary>Test seam: (text, caption, buttons) -> answer. Null shows the real message box.</summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> Responder;

        public static DialogResult Show(string text) { return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption) { return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            if (Responder != null) return Responder(text, caption, buttons);
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    public enum LabelAutoSizeMode { Default, None }
    public enum ImageLocation { Default, MiddleCenter }
    public enum SplitFixedPanel { Panel1, Panel2 }

    public class LabelControl : Label
    {
        AppearanceObject appearance;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get { return appearance ?? (appearance = new AppearanceObject(this)); } }
        public LabelAutoSizeMode AutoSizeMode { get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; } set { AutoSize = value != LabelAutoSizeMode.None; } }
    }

    public class SimpleButton : Button
    {
        public ImageLocation ImageLocation { get; set; }
    }

    /// <summary>Base of the editors that host an inner WinForms control filling them.</summary>
    public abstract class BaseEdit : Control
    {
        protected Control inner;
        public event EventHandler EditValueChanged;
        public bool EnterMoveNextControl { get; set; }

        // Focus and tabbing go to the inner control.
        protected BaseEdit() { SetStyle(ControlStyles.Selectable, false); }

        protected void Host(Control c)
        {
            inner = c;
            c.Dock = DockStyle.Fill;
            Controls.Add(c);
            c.KeyPress += (s, e) => OnInnerKeyPress(e);
            c.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && Parent != null) Parent.SelectNextControl(this, true, true, true, true);
            };
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.Click += (s, e) => OnClick(e);
            c.Leave += (s, e) => OnInnerLeave();
            Size = new Size(100, 20);
        }

        protected virtual void OnInnerKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }
        protected virtual void OnInnerLeave() { }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); inner.Focus(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); inner.Font = Font; }
        protected void RaiseEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }
        public abstract object EditValue { get; set; }
    }

    public class TextEdit : BaseEdit
    {
        readonly RepositoryItemTextEdit properties;
        protected readonly TextBox box = new TextBox();
        string lastGood = "";
        bool setting;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit p)
        {
            properties = p;
            p.Owner = this;
            // A MaxLength of 0, which means no limit in DevExpress, becomes the TextBox default of
            // 32767 characters here.
            p.Changed = () => { box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767; box.ReadOnly = p.ReadOnly; box.PasswordChar = p.PasswordChar; };
            Host(box);
            box.TextChanged += (s, e) => { base.Text = box.Text; if (!setting) RaiseEditValueChanged(); };
            box.Enter += (s, e) => lastGood = box.Text;
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }
        public override string Text { get { return box.Text; } set { SetText(value ?? ""); } }
        public override object EditValue { get { return box.Text; } set { SetText(Convert.ToString(value, CultureInfo.CurrentCulture)); } }
        public string[] Lines { get { return box.Lines; } }

        void SetText(string value)
        {
            string t = Format(value);
            if (t == box.Text) return;
            setting = true;
            box.Text = t;
            setting = false;
            RaiseEditValueChanged();
        }

        /// <summary>Numeric and date masks show their value formatted by the mask.</summary>
        string Format(string text)
        {
            // UseMaskAsDisplayFormat is not read: text set through Text or EditValue is always
            // reformatted by a Numeric or DateTime mask, whereas DevExpress formats the shown
            // value by the mask only when that option is true.
            MaskProperties m = properties.Mask;
            if (text.Trim() == "") return text;
            if (m.MaskType == MaskType.Numeric && decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d))
            {
                string f = string.IsNullOrEmpty(m.EditMask) ? "G" : m.EditMask;
                return f.StartsWith("d", StringComparison.OrdinalIgnoreCase) ? decimal.Round(d).ToString("0", CultureInfo.CurrentCulture) : d.ToString(f, CultureInfo.CurrentCulture);
            }
            if (m.MaskType == MaskType.DateTime && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime dt))
                return dt.ToString(string.IsNullOrEmpty(m.EditMask) ? "d" : m.EditMask, CultureInfo.CurrentCulture);
            return text;
        }

        protected override void OnInnerKeyPress(KeyPressEventArgs e)
        {
            base.OnInnerKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || box.ReadOnly) return;
            string candidate = box.Text.Substring(0, box.SelectionStart) + e.KeyChar + box.Text.Substring(box.SelectionStart + box.SelectionLength);
            if (!MaskAccepts(candidate)) e.Handled = true;
        }

        /// <summary>Whether text typed so far can still become a valid entry for the mask.</summary>
        bool MaskAccepts(string t)
        {
            MaskProperties m = properties.Mask;
            string mask = m.EditMask ?? "";
            switch (m.MaskType)
            {
                case MaskType.RegEx:
                    // A prefix is accepted when it, or it plus a short completion, matches in full.
                    Regex r = new Regex("^(?:" + mask + ")$");
                    // DevExpress accepts any input that can still grow into a match, but here only
                    // these seven endings are tried. For a mask of \d{3}, the first digit 1 is
                    // refused, since neither 1, 10 nor 1a matches in full.
                    foreach (string end in new[] { "", "a", "0", ".a", "a.a", "@a.a", "a@a.a" })
                        if (r.IsMatch(t + end)) return true;
                    return false;
                case MaskType.Numeric:
                    NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
                    t = t.Replace(nf.NumberGroupSeparator, "");
                    Match p = Regex.Match(mask, @"^[a-zA-Z](\d*)$");
                    // No decimals are allowed for a mask starting with d. Otherwise the digits
                    // after one leading letter set the count, e.g. n0 gives 0 and n3 gives 3, and
                    // anything else gives 2. A custom mask such as #,##0.000 therefore allows only
                    // two decimals here, where DevExpress would allow three.
                    int digits = mask.StartsWith("d", StringComparison.OrdinalIgnoreCase) ? 0 : p.Success && p.Groups[1].Value != "" ? int.Parse(p.Groups[1].Value) : 2;
                    string dec = digits > 0 ? "(" + Regex.Escape(nf.NumberDecimalSeparator) + @"\d{0," + digits + "})?" : "";
                    return Regex.IsMatch(t, @"^-?\d*" + dec + "$");
                case MaskType.DateTime:
                    // A DateTime mask here only limits length and characters, e.g. a mask of d
                    // allows up to 11 letters, digits or date signs; DevExpress checks each date
                    // part against the mask.
                    return t.Length <= Math.Max(mask.Length, 11) && Regex.IsMatch(t, @"^[\w\-/ .:]*$");
            }
            return true;
        }

        protected override void OnInnerLeave()
        {
            MaskProperties m = properties.Mask;
            if (m.MaskType == MaskType.Numeric)
                SetText(decimal.TryParse(box.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out _) ? box.Text : box.Text.Trim() == "" ? "0" : lastGood);
            else if (m.MaskType == MaskType.DateTime)
                SetText(DateTime.TryParse(box.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out _) ? box.Text : lastGood);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.ScrollBars = ScrollBars.Vertical;
            Size = new Size(100, 96);
        }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    /// <summary>Common part of LookUpEdit and GridLookUpEdit: a drop-down list of the DisplayMember
    /// texts of the DataSource rows; EditValue is the ValueMember value of the chosen row.</summary>
    public abstract class LookUpEditBase : BaseEdit
    {
        /// <summary>
        /// The list shows only the DisplayMember text. The Columns, ShowHeader and ShowLines
        /// settings of RepositoryItemLookUpEdit are never drawn, whereas DevExpress shows its popup
        /// as a table of those columns.
        /// </summary>
        protected readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly List<object> values = new List<object>();
        DataView view;
        object editValue;
        bool syncing;

        internal RepositoryItemLookUpEditBase PropertiesBase { get; private set; }

        protected void Init(RepositoryItemLookUpEditBase p)
        {
            PropertiesBase = p;
            p.Owner = this;
            p.Changed = Rebind;
            Host(combo);
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (syncing || combo.SelectedIndex < 0) return;
                SetValue(values[combo.SelectedIndex]);
            };
            combo.DropDown += (s, e) => { if (PropertiesBase.ReadOnly) BeginInvoke((Action)(() => combo.DroppedDown = false)); };
        }

        void Rebind()
        {
            RepositoryItemLookUpEditBase p = PropertiesBase;
            combo.Enabled = !p.ReadOnly;
            if (p.PopupWidth > 0) combo.DropDownWidth = p.PopupWidth;
            DataTable table = p.DataSource as DataTable ?? (p.DataSource as DataView)?.Table;
            if (view == null || view.Table != table)
            {
                if (view != null) view.ListChanged -= OnListChanged;
                view = table == null ? null : new DataView(table);
                if (view != null) view.ListChanged += OnListChanged;
            }
            Refill();
        }

        void OnListChanged(object sender, ListChangedEventArgs e) { Refill(); }

        void Refill()
        {
            RepositoryItemLookUpEditBase p = PropertiesBase;
            syncing = true;
            combo.BeginUpdate();
            combo.Items.Clear();
            values.Clear();
            if (view != null)
                foreach (DataRowView r in view)
                {
                    values.Add(Field(r, p.ValueMember));
                    combo.Items.Add(Convert.ToString(Field(r, p.DisplayMember)));
                }
            combo.EndUpdate();
            syncing = false;
            Sync();
        }

        static object Field(DataRowView r, string name)
        {
            return !string.IsNullOrEmpty(name) && r.Row.Table.Columns.Contains(name) ? r[name] : r.Row[0];
        }

        /// <summary>Type-tolerant comparison: numbers by value, anything else by its text.</summary>
        internal static bool Same(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string) && !(a is DBNull) && !(b is DBNull))
                try { return Convert.ToDecimal(a, CultureInfo.InvariantCulture) == Convert.ToDecimal(b, CultureInfo.InvariantCulture); } catch { }
            return Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture) && a is DBNull == b is DBNull;
        }

        int IndexOfValue()
        {
            for (int i = 0; editValue != null && i < values.Count; i++)
                if (Same(values[i], editValue)) return i;
            return -1;
        }

        void Sync()
        {
            syncing = true;
            combo.SelectedIndex = IndexOfValue();
            syncing = false;
        }

        void SetValue(object value)
        {
            if (Equals(value, editValue)) return;
            editValue = value;
            Sync();
            RaiseEditValueChanged();
        }

        public override object EditValue { get { return editValue; } set { SetValue(value); } }

        public override string Text
        {
            get { int i = IndexOfValue(); return i >= 0 ? (string)combo.Items[i] : ""; }
            set { }
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();
        public LookUpEdit() { Init(properties); }
        public RepositoryItemLookUpEdit Properties { get { return properties; } }
    }

    public class GridLookUpEdit : LookUpEditBase
    {
        readonly RepositoryItemGridLookUpEdit properties = new RepositoryItemGridLookUpEdit();
        public GridLookUpEdit() { Init(properties); }
        public RepositoryItemGridLookUpEdit Properties { get { return properties; } }
    }

    public class ComboBoxEdit : BaseEdit
    {
        readonly ComboBox combo = new ComboBox();
        readonly RepositoryItemComboBox properties;
        object editValue;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(combo.Items) { Owner = this };
            properties.Changed = () =>
            {
                combo.DropDownStyle = properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                combo.Enabled = !properties.ReadOnly;
            };
            Host(combo);
            combo.SelectedIndexChanged += (s, e) =>
            {
                editValue = combo.SelectedIndex < 0 ? null : combo.SelectedItem;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                RaiseEditValueChanged();
            };
        }

        public RepositoryItemComboBox Properties { get { return properties; } }
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex { get { return combo.SelectedIndex; } set { combo.SelectedIndex = value; if (value < 0) { combo.Text = ""; editValue = null; } } }
        public override string Text { get { return combo.Text; } set { combo.Text = value; } }
        public override object EditValue
        {
            get { return editValue; }
            set { editValue = value; int i = value == null ? -1 : combo.Items.IndexOf(value); if (i >= 0 || combo.DropDownStyle == ComboBoxStyle.DropDownList) combo.SelectedIndex = i; else combo.Text = Convert.ToString(value); }
        }
    }

    /// <summary>Date editor over a DateTimePicker; an empty editor (EditValue null) shows blank.</summary>
    public class DateEdit : BaseEdit
    {
        /// <summary>
        /// Dates always show in this fixed pattern, whatever the mask or culture; DevExpress
        /// DateEdit follows the culture's short date pattern by default.
        /// </summary>
        const string Shown = "dd/MMM/yyyy";
        readonly DateTimePicker picker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = " " };
        readonly RepositoryItemDateEdit properties = new RepositoryItemDateEdit();
        object editValue;
        bool syncing;

        public DateEdit()
        {
            properties.Owner = this;
            properties.Changed = () => picker.Enabled = !properties.ReadOnly;
            Host(picker);
            picker.ValueChanged += (s, e) => { if (!syncing) Set(picker.Value.Date); };
            picker.CloseUp += (s, e) => { if (editValue == null) Set(picker.Value.Date); };
            picker.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete && !properties.ReadOnly) Set(null); };
        }

        public RepositoryItemDateEdit Properties { get { return properties; } }

        void Set(object value)
        {
            if (value is DateTime d && (d < DateTimePicker.MinimumDateTime || d > DateTimePicker.MaximumDateTime)) value = null;
            if (Equals(value, editValue)) return;
            editValue = value;
            syncing = true;
            if (value is DateTime v) { picker.CustomFormat = Shown; picker.Value = v; } else picker.CustomFormat = " ";
            syncing = false;
            RaiseEditValueChanged();
        }

        public override object EditValue { get { return editValue; } set { Set(value == null || value is DBNull || (value is string s && s.Trim() == "") ? null : (object)Convert.ToDateTime(value)); } }
        public DateTime DateTime { get { return editValue is DateTime d ? d : DateTime.MinValue; } set { Set(value); } }
        public override string Text
        {
            get { return editValue is DateTime d ? d.ToString(Shown) : ""; }
            set { Set(DateTime.TryParse(value, out DateTime d) ? (object)d : null); }
        }
    }

    public class CheckEdit : CheckBox
    {
        readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();
        public CheckEdit()
        {
            properties.Owner = this;
            properties.Changed = () => { Text = properties.Caption; AutoSize = properties.AutoWidth; AutoCheck = !properties.ReadOnly; };
        }
        public RepositoryItemCheckEdit Properties { get { return properties; } }
    }

    /// <summary>Radio buttons laid out side by side; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : Control
    {
        readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        readonly List<RadioButton> buttons = new List<RadioButton>();
        object editValue;
        int selected = -1;

        public RadioGroup()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            properties.Owner = this;
            properties.Changed = Rebuild;
            Size = new Size(100, 96);
        }

        public RepositoryItemRadioGroup Properties { get { return properties; } }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        void Rebuild()
        {
            SuspendLayout();
            foreach (RadioButton b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                int index = i;
                RadioButton b = new RadioButton { Text = properties.Items[i].Description, AutoCheck = false };
                b.Click += (s, e) => { if (!properties.ReadOnly) SelectedIndex = index; };
                buttons.Add(b);
                Controls.Add(b);
            }
            ResumeLayout(false);
            LayoutButtons();
            Select(IndexOf(editValue), false);
        }

        void LayoutButtons()
        {
            // Each item gets the width of its text plus an even share of the space left over.
            int[] widths = buttons.Select(b => TextRenderer.MeasureText(b.Text, Font).Width + 24).ToArray();
            int extra = buttons.Count == 0 ? 0 : Math.Max(0, (ClientSize.Width - widths.Sum()) / buttons.Count);
            for (int i = 0, x = 0; i < buttons.Count; x += widths[i] + extra, i++) buttons[i].Bounds = new Rectangle(x, 0, widths[i] + extra, ClientSize.Height);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutButtons(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); LayoutButtons(); }

        int IndexOf(object value)
        {
            for (int i = 0; value != null && i < properties.Items.Count; i++)
                if (Equals(properties.Items[i].Value, value)) return i;
            return -1;
        }

        void Select(int index, bool raise)
        {
            bool changed = index != selected;
            selected = index;
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == index;
            if (changed && raise) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        public int SelectedIndex
        {
            get { return selected; }
            set
            {
                object v = value >= 0 && value < properties.Items.Count ? properties.Items[value].Value : null;
                bool valueChanged = !Equals(v, editValue);
                editValue = v;
                Select(value >= 0 && value < properties.Items.Count ? value : -1, true);
                if (valueChanged) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                bool valueChanged = !Equals(value, editValue);
                editValue = value;
                Select(IndexOf(value), true);
                if (valueChanged) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class PictureEdit : PictureBox
    {
        static readonly ToolTip tips = new ToolTip();
        readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();
        object editValue;
        string toolTip;

        public PictureEdit()
        {
            properties.Owner = this;
            properties.Changed = () =>
            {
                SizeMode = properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : properties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
                BorderStyle = properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
                ContextMenuStrip = properties.ContextMenuStrip;
            };
            properties.Changed();
        }

        public RepositoryItemPictureEdit Properties { get { return properties; } }
        public string ToolTip { get { return toolTip; } set { toolTip = value; tips.SetToolTip(this, value); } }

        /// <summary>An Image, or the bytes of an image file.</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                if (value is byte[] bytes && bytes.Length > 0)
                    using (var ms = new System.IO.MemoryStream(bytes))
                    using (var read = new Bitmap(ms)) base.Image = new Bitmap(read);
                else base.Image = value as Image;
            }
        }

        public new Image Image { get { return base.Image; } set { editValue = value; base.Image = value; } }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        readonly CheckedListBoxItemCollection items;

        public CheckedListBoxControl()
        {
            items = new CheckedListBoxItemCollection(this);
            ItemCheck += (s, e) => { if (base.Items[e.Index] is CheckedListBoxItem i) i.CheckState = e.NewValue; };
        }

        public new CheckedListBoxItemCollection Items { get { return items; } }
        internal ObjectCollection BaseItems { get { return base.Items; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A captioned container: the caption is drawn in a band at the top.</summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        AppearanceObject appearance;
        bool showCaption = true;
        Image captionImage;

        public GroupControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); Size = new Size(200, 100); }
        public AppearanceObject Appearance { get { return appearance ?? (appearance = new AppearanceObject(this)); } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; Invalidate(); } }
        public Image CaptionImage { get { return captionImage; } set { captionImage = value; Invalidate(); } }
        /// <summary>
        /// CaptionLocation is stored but ignored: the caption band is always painted at the top.
        /// The client area is not reduced by the band, so docked children cover it, whereas
        /// DevExpress honours the location and keeps children clear of the caption.
        /// </summary>
        public Locations CaptionLocation { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            if (!showCaption) return;
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, r.X + 1, r.Y + 1, r.Width - 2, 19);
            int x = 4;
            if (captionImage != null) { e.Graphics.DrawImage(captionImage, x, 2, 16, 16); x += 20; }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(x, 4), ForeColor);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        AppearanceObject appearance;
        public PanelControl() { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; Size = new Size(200, 100); }
        public AppearanceObject Appearance { get { return appearance ?? (appearance = new AppearanceObject(this)); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
        /// <summary>
        /// FireScrollEventOnMouseWheel is stored only and has no effect here; in DevExpress it
        /// makes the mouse wheel raise the Scroll event.
        /// </summary>
        public bool FireScrollEventOnMouseWheel { get; set; }
    }

    public class SplitGroupPanel : Panel { }

    /// <summary>Two panels split by a draggable bar; SplitterPosition is the fixed panel's size.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        const int Bar = 5;
        readonly SplitGroupPanel panel1 = new SplitGroupPanel(), panel2 = new SplitGroupPanel();
        bool horizontal = true;
        int position = 100, dragFrom = -1;
        SplitFixedPanel fixedPanel;

        public SplitContainerControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            Controls.Add(panel1);
            Controls.Add(panel2);
            Size = new Size(400, 300);
        }

        public SplitGroupPanel Panel1 { get { return panel1; } }
        public SplitGroupPanel Panel2 { get { return panel2; } }
        public bool Horizontal { get { return horizontal; } set { horizontal = value; Arrange(); } }
        public int SplitterPosition { get { return position; } set { position = Math.Max(0, value); Arrange(); } }
        public SplitFixedPanel FixedPanel { get { return fixedPanel; } set { fixedPanel = value; Arrange(); } }
        public void BeginInit() { }
        public void EndInit() { }

        void Arrange()
        {
            int total = horizontal ? ClientSize.Width : ClientSize.Height;
            int first = fixedPanel == SplitFixedPanel.Panel1 ? position : total - position - Bar;
            first = Math.Max(0, Math.Min(first, total - Bar));
            int second = Math.Max(0, total - first - Bar);
            Cursor = horizontal ? Cursors.VSplit : Cursors.HSplit;
            if (horizontal) { panel1.Bounds = new Rectangle(0, 0, first, ClientSize.Height); panel2.Bounds = new Rectangle(first + Bar, 0, second, ClientSize.Height); }
            else { panel1.Bounds = new Rectangle(0, 0, ClientSize.Width, first); panel2.Bounds = new Rectangle(0, first + Bar, ClientSize.Width, second); }
        }

        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); Arrange(); }
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            position = (int)Math.Round(position * (horizontal ? factor.Width : factor.Height));
            base.ScaleControl(factor, specified);
        }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); dragFrom = horizontal ? e.X : e.Y; }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragFrom = -1; }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragFrom < 0 || e.Button != MouseButtons.Left) return;
            int at = horizontal ? e.X : e.Y, delta = at - dragFrom;
            dragFrom = at;
            SplitterPosition = fixedPanel == SplitFixedPanel.Panel1 ? position + delta : position - delta;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Delete }
    public enum BorderStyles { Default, NoBorder }
    public enum PictureSizeMode { Clip, Stretch, Zoom }
    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 0, FormatType.None, "", true, HorzAlignment.Default) { }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
            FieldName = fieldName; Caption = caption; Width = width; Visible = visible;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        readonly Action changed;
        internal RadioGroupItemCollection(Action changed) { this.changed = changed; }
        public new void AddRange(IEnumerable<RadioGroupItem> items) { base.AddRange(items); changed(); }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value; Description = description; CheckState = checkState; Enabled = enabled;
        }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        /// <summary>
        /// Enabled is stored only, and the list never disables an item; DevExpress shows such an
        /// item greyed and unchangeable.
        /// </summary>
        public bool Enabled { get; set; }
        public override string ToString() { return Description; }
    }

    public class CheckedListBoxItemCollection
    {
        readonly CheckedListBoxControl owner;
        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }
        public int Count { get { return owner.BaseItems.Count; } }
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)owner.BaseItems[index]; } }
        public int Add(CheckedListBoxItem item) { return owner.BaseItems.Add(item, item.CheckState); }
        public void Clear() { owner.BaseItems.Clear(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings object behind an editor's Properties; Changed re-applies it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        AppearanceObject appearance, appearanceDisabled;
        bool readOnly;
        internal Control Owner;
        internal Action Changed;

        protected void Apply() { Changed?.Invoke(); }
        public string Name { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Apply(); } }
        public AppearanceObject Appearance { get { return appearance ?? (appearance = new AppearanceObject(Owner)); } }
        /// <summary>
        /// AppearanceDisabled has no control to apply to, so its colours never show; DevExpress
        /// paints a disabled editor with them.
        /// </summary>
        public AppearanceObject AppearanceDisabled { get { return appearanceDisabled ?? (appearanceDisabled = new AppearanceObject(null)); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        char passwordChar;
        public bool AllowMouseWheel { get; set; }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; Apply(); } }
        public int MaxLength { get { return maxLength; } set { maxLength = value; Apply(); } }
        /// <summary>
        /// NullText is kept but never shown; DevExpress displays it when the editor's value is
        /// null.
        /// </summary>
        public string NullText { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get { return style; } set { style = value; Apply(); } }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        object dataSource;
        string displayMember, valueMember;
        int popupWidth;
        public object DataSource { get { return dataSource; } set { dataSource = value; Apply(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; Apply(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; Apply(); } }
        public int PopupWidth { get { return popupWidth; } set { popupWidth = value; Apply(); } }
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; }
        public bool ShowFooter { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public bool ShowHeader { get; set; }
        public bool ShowLines { get; set; }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public XtraGrid.Views.Grid.GridView View { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        internal RepositoryItemComboBox(ComboBox.ObjectCollection items) { Items = items; }
        public ComboBox.ObjectCollection Items { get; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        bool autoWidth;
        public string Caption { get { return caption; } set { caption = value; Apply(); } }
        public bool AutoWidth { get { return autoWidth; } set { autoWidth = value; Apply(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(Apply); }
        public RadioGroupItemCollection Items { get; }
        public BorderStyles BorderStyle { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        BorderStyles border;
        PictureSizeMode sizeMode;
        ContextMenuStrip menu;
        public BorderStyles BorderStyle { get { return border; } set { border = value; Apply(); } }
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; Apply(); } }
        public ContextMenuStrip ContextMenuStrip { get { return menu; } set { menu = value; Apply(); } }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, Numeric, RegEx }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider { public class ErrorProviderMarker { } }
namespace DevExpress.XtraEditors.Registrator { public class EditorRegistrationMarker { } }
