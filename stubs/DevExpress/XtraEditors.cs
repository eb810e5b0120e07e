// Stand-in for DevExpress.XtraEditors: forms, panels and editors rebuilt on System.Windows.Forms controls.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum HighlightStyle { Default, Skinned }
    public enum ImageLocation { Default, MiddleCenter }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Image BackgroundImageStore { get => BackgroundImage; set => BackgroundImage = value; }
        public ImageLayout BackgroundImageLayoutStore { get => BackgroundImageLayout; set => BackgroundImageLayout = value; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public PanelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    // A panel with a caption bar drawn at the top (Text); child controls sit below it.
    public class GroupControl : PanelControl
    {
        bool showCaption = true;
        public GroupControl() { SetStyle(ControlStyles.ResizeRedraw, true); UpdateCaptionSpace(); }
        public bool ShowCaption { get => showCaption; set { showCaption = value; UpdateCaptionSpace(); Invalidate(); } }
        int CaptionHeight => Font.Height + 6;
        void UpdateCaptionSpace() => Padding = new Padding(0, showCaption ? CaptionHeight : 0, 0, 0);
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdateCaptionSpace(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            var r = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            using (var b = new SolidBrush(SystemColors.Control)) e.Graphics.FillRectangle(b, r);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, r.Bottom - 1, r.Right, r.Bottom - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, r.Width - 8, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    // Base of the editors: a Control hosting one WinForms control (Editor) and a RepositoryItem (Properties).
    public abstract class BaseEdit : Control
    {
        readonly RepositoryItem properties;
        protected readonly Control Editor;
        public event EventHandler EditValueChanged;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            properties = CreateRepositoryItem();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            Editor = CreateEditor();
            Editor.Dock = DockStyle.Fill;
            Controls.Add(Editor);
            Editor.KeyDown += (s, e) => OnKeyDown(e);
            Editor.KeyPress += (s, e) => OnKeyPress(e);
            Editor.KeyUp += (s, e) => OnKeyUp(e);
            Editor.Click += (s, e) => OnClick(e);
            Editor.DoubleClick += (s, e) => OnDoubleClick(e);
            Editor.MouseEnter += (s, e) => OnMouseEnter(e);
            Editor.MouseLeave += (s, e) => OnMouseLeave(e);
            Editor.TextChanged += (s, e) => OnTextChanged(e);
            ApplyProperties();
        }

        protected abstract RepositoryItem CreateRepositoryItem();
        protected abstract Control CreateEditor();
        public RepositoryItem Properties => properties;
        public abstract object EditValue { get; set; }
        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

        protected virtual void ApplyProperties()
        {
            properties.Appearance.ApplyTo(this);
            properties.Appearance.ApplyTo(Editor);
        }

        public override string Text { get => Editor == null ? base.Text : Editor.Text; set { if (Editor == null) base.Text = value; else Editor.Text = value; } }
        protected override Size DefaultSize => new Size(100, 21);
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Editor.Focus(); }
        public new bool Focus() => Editor.Focus();
    }

    public class TextEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        protected override Control CreateEditor() => new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected TextBox TextBox => (TextBox)Editor;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox.ReadOnly = Properties.ReadOnly;
            TextBox.PasswordChar = Properties.PasswordChar;
            // A MaxLength of 0 becomes the TextBox limit of 32767 characters, unlike DevExpress,
            // where 0 means no limit.
            TextBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            TextBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public override object EditValue { get => Text; set => Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); OnEditValueChanged(); }

        static readonly ErrorProvider Errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        // Error text for the current value, or null when it is acceptable (a RegEx mask must match the whole text).
        protected virtual string ValidateText()
        {
            var m = Properties.Mask;
            if (m.MaskType == Mask.MaskType.RegEx && !string.IsNullOrEmpty(m.EditMask) && Text != ""
                && !System.Text.RegularExpressions.Regex.IsMatch(Text, "^(?:" + m.EditMask + ")$"))
                return "输入格式不正确";
            return null;
        }
        /// <summary>
        /// A RegEx mask is checked only when the editor validates, which shows an error icon but
        /// keeps the text, unlike DevExpress, which rejects non-matching keystrokes while typing.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); Errors.SetError(this, ValidateText() ?? ""); }
    }

    public class MemoEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        protected override Control CreateEditor() => new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, WordWrap = true, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override Size DefaultSize => new Size(100, 96);
    }

    // A date editor over a DateTimePicker; an empty value (null or DateTime.MinValue) shows blank text.
    public class DateEdit : BaseEdit
    {
        DateTime? value;
        bool syncing;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        protected override Control CreateEditor()
        {
            var p = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = " " };
            p.ValueChanged += (s, e) => { if (!syncing) SetValue(p.Value); };
            p.CloseUp += (s, e) => { if (value == null) SetValue(p.Value); };
            p.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) EditValue = null; };
            return p;
        }
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        DateTimePicker Picker => (DateTimePicker)Editor;
        string Format => string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? "yyyy-MM-dd" : Properties.DisplayFormat.FormatString;

        protected override void ApplyProperties() { base.ApplyProperties(); if (Picker != null) ShowValue(); }

        void SetValue(DateTime? v)
        {
            if (v == DateTime.MinValue) v = null;
            if (v == value) return;
            value = v;
            ShowValue();
            OnTextChanged(EventArgs.Empty);
            OnEditValueChanged();
        }

        void ShowValue()
        {
            syncing = true;
            try
            {
                if (value == null) Picker.CustomFormat = " ";
                else
                {
                    Picker.CustomFormat = Format;
                    var d = value.Value;
                    // Dates outside the picker's range are shown clamped to it while the stored
                    // value keeps the real date; DevExpress DateEdit accepts the full DateTime
                    // range.
                    if (d < DateTimePicker.MinimumDateTime) d = DateTimePicker.MinimumDateTime;
                    if (d > DateTimePicker.MaximumDateTime) d = DateTimePicker.MaximumDateTime;
                    Picker.Value = d;
                }
            }
            finally { syncing = false; }
        }

        public override object EditValue
        {
            get => value;
            set => SetValue(value == null || value is DBNull ? null : value is DateTime d ? d : DateTime.TryParse(value.ToString(), out var p) ? p : null);
        }
        public DateTime DateTime { get => value ?? DateTime.MinValue; set => SetValue(value); }
        public override string Text
        {
            get => value == null ? "" : value.Value.ToString(Format, CultureInfo.CurrentCulture);
            set => EditValue = string.IsNullOrEmpty(value?.Trim()) ? null : value;
        }
    }

    public class SpinEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        protected override Control CreateEditor()
        {
            var n = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, TextAlign = HorizontalAlignment.Right };
            n.ValueChanged += (s, e) => OnEditValueChanged();
            return n;
        }
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        NumericUpDown Spin => (NumericUpDown)Editor;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Spin == null) return;
            var p = Properties;
            bool limited = p.MaxValue != 0 || p.MinValue != 0;
            Spin.Minimum = limited ? p.MinValue : decimal.MinValue;
            Spin.Maximum = limited ? Math.Max(p.MinValue, p.MaxValue) : decimal.MaxValue;
            Spin.Increment = p.Increment;
            // The number of decimal places comes from the scale of Increment: 0.01 has scale 2 and
            // shows two places, while 1 shows none. DevExpress takes decimal places from the
            // display format or mask instead.
            Spin.DecimalPlaces = (decimal.GetBits(p.Increment)[3] >> 16) & 0xFF;
            Spin.ReadOnly = p.ReadOnly;
        }

        public decimal Value { get => Spin.Value; set => Spin.Value = Math.Min(Spin.Maximum, Math.Max(Spin.Minimum, value)); }
        public override object EditValue
        {
            get => Value;
            // Null, DBNull or blank text become 0, unlike DevExpress, where a SpinEdit can hold a
            // null EditValue.
            set => Value = value == null || value is DBNull || value.ToString().Trim() == "" ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }
    }

    public class CheckEdit : BaseEdit
    {
        public event EventHandler CheckedChanged;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        protected override Control CreateEditor()
        {
            var c = new CheckBox();
            c.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(this, e); OnEditValueChanged(); };
            return c;
        }
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        CheckBox Box => (CheckBox)Editor;
        protected override void ApplyProperties() { base.ApplyProperties(); if (Box != null) { Box.Text = Properties.Caption; Box.AutoCheck = !Properties.ReadOnly; } }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        public bool Checked { get => Box.Checked; set => Box.Checked = value; }
        public CheckState CheckState { get => Box.CheckState; set => Box.CheckState = value; }
        public override object EditValue { get => Checked; set => Checked = value != null && value is not DBNull && Convert.ToBoolean(value); }
    }

    public class ComboBoxEdit : BaseEdit
    {
        public event EventHandler SelectedIndexChanged;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        protected override Control CreateEditor()
        {
            var c = new ComboBox();
            c.SelectedIndexChanged += (s, e) => { SelectedIndexChanged?.Invoke(this, e); OnEditValueChanged(); };
            return c;
        }
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected ComboBox ComboBox => (ComboBox)Editor;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (ComboBox == null) return;
            var style = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (ComboBox.DropDownStyle != style) ComboBox.DropDownStyle = style;
            if (!ComboBox.Items.Cast<object>().SequenceEqual(Properties.Items))
            {
                var selected = ComboBox.SelectedItem;
                ComboBox.BeginUpdate();
                ComboBox.Items.Clear();
                ComboBox.Items.AddRange(Properties.Items.ToArray());
                ComboBox.EndUpdate();
                if (selected != null) ComboBox.SelectedItem = selected;
            }
            // ReadOnly disables and greys out the whole combo box, as it does in LookUpEdit and
            // RadioGroup below. In DevExpress a read-only editor stays enabled and focusable.
            ComboBox.Enabled = !Properties.ReadOnly;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (ComboBox.SelectedIndex < 0) OnEditValueChanged(); }
        public int SelectedIndex { get => ComboBox.SelectedIndex; set => ComboBox.SelectedIndex = value; }
        public object SelectedItem { get => ComboBox.SelectedItem; set => ComboBox.SelectedItem = value; }
        public override object EditValue
        {
            get => ComboBox.SelectedItem ?? (ComboBox.Text == "" ? null : ComboBox.Text);
            set
            {
                int i = value == null ? -1 : Properties.Items.IndexOf(value);
                if (i < 0 && value != null) i = ComboBox.FindStringExact(value.ToString());
                if (i >= 0 || ComboBox.DropDownStyle == ComboBoxStyle.DropDownList) ComboBox.SelectedIndex = i;
                else ComboBox.Text = value?.ToString() ?? "";
            }
        }
        public override string Text { get => ComboBox == null ? base.Text : ComboBox.Text; set => EditValue = value; }
    }

    // A look-up editor: a drop-down list bound to Properties.DataSource (DisplayMember shown, ValueMember as EditValue).
    public class LookUpEdit : BaseEdit
    {
        object boundSource;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        protected override Control CreateEditor()
        {
            // The look-up is a plain single-column list of DisplayMember values, unlike the
            // DevExpress look-up, whose popup shows columns under a header.
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.SelectedIndexChanged += (s, e) => OnEditValueChanged();
            return c;
        }
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        ComboBox ComboBox => (ComboBox)Editor;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (ComboBox == null) return;
            var p = Properties;
            if (p.PopupWidth > 0) ComboBox.DropDownWidth = p.PopupWidth;
            if (p.DropDownRows > 0) ComboBox.MaxDropDownItems = p.DropDownRows;
            if (boundSource != p.DataSource || ComboBox.DisplayMember != p.DisplayMember || ComboBox.ValueMember != p.ValueMember)
            {
                boundSource = p.DataSource;
                ComboBox.DataSource = null;
                ComboBox.DisplayMember = p.DisplayMember ?? "";
                ComboBox.ValueMember = p.ValueMember ?? "";
                ComboBox.DataSource = p.DataSource;
            }
            ComboBox.Enabled = !p.ReadOnly;
        }

        public override object EditValue
        {
            get => ComboBox.SelectedIndex < 0 ? null : string.IsNullOrEmpty(ComboBox.ValueMember) ? ComboBox.SelectedItem : ComboBox.SelectedValue;
            set
            {
                if (value == null || value is DBNull) ComboBox.SelectedIndex = -1;
                else if (string.IsNullOrEmpty(ComboBox.ValueMember)) ComboBox.SelectedItem = value;
                else ComboBox.SelectedValue = value;
            }
        }
    }

    // Radio buttons laid out side by side, one per Properties.Items entry.
    public class RadioGroup : BaseEdit
    {
        int selectedIndex = -1;
        public event EventHandler SelectedIndexChanged;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        protected override Control CreateEditor() => new Panel();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        Panel Panel => (Panel)Editor;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Panel == null) return;
            Panel.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            var items = Properties.Items;
            if (Panel.Controls.Count != items.Count || Panel.Controls.Cast<Control>().Where((c, i) => c.Text != items[i].Description).Any())
            {
                Panel.Controls.Clear();
                for (int i = 0; i < items.Count; i++)
                {
                    int index = i;
                    var rb = new RadioButton { Text = items[i].Description, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                    rb.CheckedChanged += (s, e) => { if (rb.Checked) SelectedIndex = index; };
                    Panel.Controls.Add(rb);
                }
                // When the old index no longer fits the items, including the first fill of a new
                // group, the first item is chosen without raising SelectedIndexChanged. In
                // DevExpress a group whose EditValue matches nothing has no item selected.
                if (selectedIndex < 0 || selectedIndex >= items.Count) selectedIndex = items.Count > 0 ? 0 : -1;
                LayoutButtons();
            }
            foreach (Control c in Panel.Controls) { Properties.Appearance.ApplyTo(c); c.Enabled = !Properties.ReadOnly; }
            ShowSelection();
        }


        void LayoutButtons()
        {
            int n = Panel.Controls.Count;
            if (n == 0) return;
            var area = Panel.ClientRectangle;
            int w = Math.Max(1, area.Width / n);
            for (int i = 0; i < n; i++) Panel.Controls[i].Bounds = new Rectangle(area.Left + i * w + 2, area.Top, w - 2, area.Height);
        }

        void ShowSelection()
        {
            for (int i = 0; i < Panel.Controls.Count; i++) ((RadioButton)Panel.Controls[i]).Checked = i == selectedIndex;
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); if (Panel != null) LayoutButtons(); }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= Properties.Items.Count || value == selectedIndex) return;
                selectedIndex = value;
                ShowSelection();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                OnEditValueChanged();
            }
        }
        public override object EditValue
        {
            get => selectedIndex < 0 ? null : Properties.Items[selectedIndex].Value;
            set => SelectedIndex = Properties.Items.Select(i => i.Value).ToList().FindIndex(v => Equals(v, value));
        }
    }

    // A hyperlink editor: shows EditValue as a link and raises OpenLink on click (then opens a web address unless handled).
    public class HyperLinkEdit : BaseEdit
    {
        object value;
        public event OpenLinkEventHandler OpenLink;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();
        protected override Control CreateEditor()
        {
            var l = new LinkLabel { TextAlign = ContentAlignment.MiddleLeft, AutoSize = false };
            l.LinkClicked += (s, e) => OnOpenLink();
            return l;
        }
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;
        LinkLabel Link => (LinkLabel)Editor;
        protected override void ApplyProperties() { base.ApplyProperties(); if (Link != null) Link.LinkColor = Link.ActiveLinkColor = Properties.LinkColor; }

        protected virtual void OnOpenLink()
        {
            var e = new OpenLinkEventArgs(value);
            OpenLink?.Invoke(this, e);
            var url = e.EditValue?.ToString() ?? "";
            if (!e.Handled && (url.StartsWith("http://") || url.StartsWith("https://"))) Process.Start(url);
        }

        /// <summary>
        /// Every set raises EditValueChanged, even with the same value, unlike DevExpress, which
        /// raises it only on an actual change.
        /// </summary>
        public override object EditValue { get => value; set { this.value = value; Link.Text = value?.ToString() ?? ""; OnEditValueChanged(); } }
        public override string Text { get => Link == null ? base.Text : Link.Text; set => EditValue = value; }
    }
}
