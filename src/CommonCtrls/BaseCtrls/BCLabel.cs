/*
 * A Label whose background is transparent from construction.
 */
using System.Windows.Forms;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>标签（背景透明，便于放在有底色的面板上）</summary>
    public class BCLabel : Label
    {
        public BCLabel()
        {
            BackColor = System.Drawing.Color.Transparent;
        }
    }
}
