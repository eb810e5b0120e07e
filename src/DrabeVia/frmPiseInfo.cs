/*
 * Loads the current enterprise's base info once, on form load, and copies its fields into the
 * controls built in the designer partial. The type code selects an entry in the first dictionary,
 * and subType then uses that selection to decide whether the second dictionary is shown. The class
 * string ticks one level box. The close button only closes the form.
 */
using System;
using System.Windows.Forms;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace DrabeVia
{
    public partial class frmPiseInfo : Form
    {
        BS_ENTERPRISE_INFO bs = new BS_ENTERPRISE_INFO();
        EnterPriseHelper ep = new EnterPriseHelper();
        public frmPiseInfo(string uid)
        {
            InitializeComponent();
        }

        private void frmPiseInfo_Load(object sender, EventArgs e)
        {
            #region
            // When this returns null, every control keeps its designer default.
            bs = ep.GetCurrentBaseInfo();
            if (bs != null)
            {
                custDataDict1.CODE = "01";
                custDataDict1.SetSetlectItemFromCode(bs.EI_TYPE);
                // This must run after custDataDict1 has a selection, since subType reads
                // SelectedItem to get the parent ID.
                subType();
                custDataDict2.SetSetlectItemFromCode(bs.EI_SUB_TYPE);
                string sClass = bs.EI_CLASS;
                switch (sClass)
                {
                    case "A级":
                        chkA.Checked = true;
                        break;
                    case "B级":
                        chkB.Checked = true;
                        break;
                    case "C级":
                        chkC.Checked = true;
                        break;
                    case "VIP级":
                        chkVIP.Checked = true;
                        break;
                    // Any other value, including null, ticks A级.
                    default:
                        chkA.Checked = true;
                        break;
                }


                if (!string.IsNullOrEmpty(bs.DEPT_CODE))
                {
                    custDeptCombox1.Text = bs.DEPT_NAME + "(" + bs.DEPT_CODE + ")";
                    // The tag packs name, code and system code, separated by pipes.
                    custDeptCombox1.Tag = bs.DEPT_NAME + "|" + bs.DEPT_CODE + "|" + bs.DEPT_SYS_CODE;
                }

                dataStart.Text = bs.CREATEDATE.ToShortDateString();
                // The end date comes from the shared Statics.afterTime, not from the record.
                dataEnd.Text = Statics.afterTime.ToShortDateString();
            }
            #endregion
        }

        public void subType()
        {
            custDataDict2.Items.Clear();
            // If custDataDict1 has no selection, sddic is null and reading ID throws.
            SYS_DATA_DICT sddic = (SYS_DATA_DICT)custDataDict1.SelectedItem;
            custDataDict2.PARENTID = sddic.ID;
            // The sub-type label and list are shown only when the new parent ID leaves items in
            // the list.
            if (custDataDict2.Items.Count == 0)
            {
                lblChildType.Visible = false;
                custDataDict2.Visible = false;
            }
            else
            {
                lblChildType.Visible = true;
                custDataDict2.Visible = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
