/*
 * LookUpEdit listing the current enterprise's BS_LICENSE rows, with required-input flags. Its list
 * stays empty until MakeItems is called.
 */
using System.Linq;
using DevExpress.XtraEditors;
using PIS.Entities;
using PIS.Utils;

namespace CommonCtrls
{
    /// <summary>本企业证明（BS_LICENSE）的下拉选择，显示证号</summary>
    public class CustBRLicenseCombox : LookUpEdit
    {
        public bool IsMustInput { get; set; }
        public string MustInputMsg { get; set; } = "";

        /// <summary>读入本企业的证明</summary>
        public void MakeItems()
        {
            // A null EM_ID filters on an empty ID, and single quotes are doubled. Rows are sorted
            // by LICENSE_NO.
            Properties.DataSource = WebAccess.WebAccessBase.Select<BS_LICENSE>("EM_ID='" + (Statics.EM_ID ?? "").Replace("'", "''") + "' ORDER BY LICENSE_NO");
        }
    }
}
