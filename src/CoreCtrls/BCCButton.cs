using System.Windows.Forms;

namespace CoreCtrls.Controls
{
    /// <summary>按钮</summary>
    public class BCCButton : Button
    {
    }
}
