/*
 * Report form with no content of its own beyond the base form.
 */
using System.Windows.Forms;
using CommonCtrls;

namespace DrabeVia
{
    public partial class frmReliefCertificateUse : frmBase
    {
        public frmReliefCertificateUse()
            : base()
        {
            InitializeComponent();
        }
    }
}
