// Stand-in for DevExpress.Utils (appearance, format and shortcut objects), plus the DX namespaces that are only imported.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Unlike DevExpress, whose FormatType also has Numeric between None and DateTime, this enum
    /// has three members, so DateTime and Custom carry other numbers here.
    /// </summary>
    public enum FormatType { None, DateTime, Custom }
    public enum HorzAlignment { Default, Center }

    public class AppearanceOptions
    {
        bool useBackColor, useForeColor, useFont, useTextOptions;
        internal event EventHandler Changed;
        void Set(ref bool f, bool v) { f = v; Changed?.Invoke(this, EventArgs.Empty); }
        public bool UseBackColor { get => useBackColor; set => Set(ref useBackColor, value); }
        public bool UseForeColor { get => useForeColor; set => Set(ref useForeColor, value); }
        public bool UseFont { get => useFont; set => Set(ref useFont, value); }
        public bool UseTextOptions { get => useTextOptions; set => Set(ref useTextOptions, value); }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        Color backColor = Color.Empty, foreColor = Color.Empty;
        Font font;
        public event EventHandler Changed;
        public AppearanceObject() { Options.Changed += (s, e) => OnChanged(); }
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        /// <summary>
        /// Font stays null here until it is set, whereas the DevExpress appearance object hands
        /// back a default font when none was assigned.
        /// </summary>
        public Font Font { get => font; set { font = value; OnChanged(); } }

        // Applies the colours/font whose Use* option is set to a WinForms control.
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (Options.UseBackColor && !BackColor.IsEmpty)
                try { c.BackColor = BackColor; } catch (ArgumentException) { } // editors without transparent back colour keep theirs
            if (Options.UseForeColor && !ForeColor.IsEmpty) c.ForeColor = ForeColor;
            if (Options.UseFont && Font != null) c.Font = Font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }
}

// Namespaces the forms import without using anything from them.
namespace DevExpress.Data { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraBars { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraHelp { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.XtraUserControls { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Drawing { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraRichEdit.API.Native { internal static class NamespaceAnchor { } }

namespace DevExpress.XtraRichEdit
{
    public sealed class DocumentFormat
    {
        DocumentFormat(string name) { Name = name; }
        public string Name { get; }
        public static readonly DocumentFormat Html = new DocumentFormat("Html");
        public override string ToString() => Name;
    }
}
