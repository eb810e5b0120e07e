/*
 * Extends MemoEdit with the required-input flag and the message read by frmBase.
 */
using DevExpress.XtraEditors;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>多行文本框；必填标记由 frmBase.CheckInputMsg 检查</summary>
    public class BCMemoEdit : MemoEdit
    {
        public bool IsMustInput { get; set; }
        public string MustInputMsg { get; set; } = "";
    }
}
