/*
 * Adds UseVisualStyleBackColor to HyperLinkEdit, which maps onto a transparent BackColor.
 */
using DevExpress.XtraEditors;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>超链接</summary>
    public class BCHyperLinkEdit : HyperLinkEdit
    {
        /// <summary>为 true 时背景跟随父控件</summary>
        public bool UseVisualStyleBackColor
        {
            // True only while BackColor is Transparent. Setting false leaves the colour unchanged.
            get { return BackColor == System.Drawing.Color.Transparent; }
            set { if (value) BackColor = System.Drawing.Color.Transparent; }
        }
    }
}
