using System.Windows.Forms;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>按钮</summary>
    public class BCButton : Button
    {
    }
}
