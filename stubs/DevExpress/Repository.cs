// Stand-in for DevExpress.XtraEditors.Repository: the RepositoryItem* objects behind each editor's .Properties.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    // Settings of an editor; raises PropertiesChanged (outside BeginInit/EndInit) so the editor re-applies them.
    public class RepositoryItem : ISupportInitialize
    {
        int initCount;
        BorderStyles borderStyle;
        bool readOnly;
        internal event EventHandler PropertiesChanged;

        public RepositoryItem() { Appearance.Changed += (s, e) => OnPropertiesChanged(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public BorderStyles BorderStyle { get => borderStyle; set => Set(ref borderStyle, value); }
        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; OnPropertiesChanged(); }
        protected void Set<T>(ref T field, T value) { field = value; OnPropertiesChanged(); }
        protected void OnPropertiesChanged() { if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        int maxLength;
        public MaskProperties Mask { get; } = new MaskProperties();
        public char PasswordChar { get => passwordChar; set => Set(ref passwordChar, value); }
        public int MaxLength { get => maxLength; set => Set(ref maxLength, value); }
        /// <summary>
        /// NullText is only stored, and no editor here shows it for an empty value, unlike
        /// DevExpress, which displays it when the value is null.
        /// </summary>
        public string NullText { get; set; } = "";
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set => Set(ref textEditStyle, value); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        /// <summary>
        /// MinValue, MaxValue and ShowWeekNumbers are plain stored values that raise no
        /// PropertiesChanged, and DateEdit never reads them. In DevExpress they limit the
        /// selectable dates and add week numbers to the calendar.
        /// </summary>
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public bool ShowWeekNumbers { get; set; }
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal increment = 1, minValue, maxValue;
        public decimal Increment { get => increment; set => Set(ref increment, value); }
        public decimal MinValue { get => minValue; set => Set(ref minValue, value); }
        public decimal MaxValue { get => maxValue; set => Set(ref maxValue, value); }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set => Set(ref dataSource, value); }
        public string DisplayMember { get => displayMember; set => Set(ref displayMember, value); }
        public string ValueMember { get => valueMember; set => Set(ref valueMember, value); }
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        /// <summary>
        /// BestFitMode, HighlightedItemStyle, PopupSizeable, SearchMode, ShowDropDown and
        /// AppearanceDropDownHeader are only stored, and LookUpEdit here reads none of them,
        /// whereas DevExpress uses them to shape its popup.
        /// </summary>
        public BestFitMode BestFitMode { get; set; }
        public int DropDownRows { get; set; } = 7;
        public HighlightStyle HighlightedItemStyle { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public int PopupWidth { get; set; }
        public SearchMode SearchMode { get; set; }
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        public string Caption { get => caption; set => Set(ref caption, value); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        Color linkColor = Color.Blue;
        public Color LinkColor { get => linkColor; set => Set(ref linkColor, value); }
    }
}
