/*
 * Report form holding only base-form behaviour and its designer initialisation.
 */
using System.Windows.Forms;
using CommonCtrls;

namespace DrabeVia
{
    /// <summary>
    /// 报表_销售证明使用统计
    /// </summary>
    public partial class frmSellCertificateUse : frmBase
    {
        public frmSellCertificateUse()
            : base()
        {
            InitializeComponent();
        }
    }
}
