/*
 * Wraps GroupControl so that Caption reads and writes the header Text.
 */
using DevExpress.XtraEditors;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>分组框：Caption 即标题（Text）</summary>
    public class BCGroupBox : GroupControl
    {
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
