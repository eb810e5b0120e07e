/*
 * Shows one REM_INFO memory record, either for adding a new one or for viewing an existing one.
 * The constructor picks the mode from its argument: null means add, and anything else makes the
 * form read-only with only a close button. On load the form creates the save helper, points the
 * type dictionary at code "20" and fills the controls from the record through ShowForm. Saving
 * validates the required inputs, asks for confirmation, copies the selected type and the text
 * fields into the record (creating it when adding) and passes it to Save1.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;
using CoreCtrls;
using WebAccess;
using ObjectGroups;
using PIS.Entities;
using Sterm;


namespace DrabeVia
{
    /// <summary>
    /// 记忆备份--记忆信息
    /// </summary>
    public partial class frmRemInfo : frmBase
    {
        public frmRemInfo(object o)
        {
            InitializeComponent();
            ds = o as REM_INFO;
            if (this.ds == null)
            {
                this.Text += " - 新增";
            }
            else
            {
                this.Text += " - 查看";
                // Every input in the group box is disabled, so an existing record can only be
                // viewed.
                SetEnabled(this.bcGroupBox1, false);
                this.ucSaveControl1.IsShowCloseOnly = true;
            }
        }

        InfoReminfoHelper br;
        REM_INFO ds;

        private void frmRemInfo_Load(object sender, EventArgs e)
        {
            br = new InfoReminfoHelper(this);

            this.ucSaveControl1.IsShowSubmit = false;
            this.custDataDict1.CODE = "20";
            ShowForm();
        }

        private void ShowForm()
        {
            if (this.ds == null)
            {
                return;
            }
            // The dictionary list is selected from the stored type code. This relies on CODE
            // having been set in Load, just before ShowForm is called.
            custDataDict1.SetSetlectItemFromCode(this.ds.REM_INFO_TYPE);

            this.txtContent.Text = this.ds.REM_INFO_CONTENT;
            this.memMarks.Text = this.ds.REM_INFO_MARKS;
        }

        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            bool result = this.Save(true);
            this.ShowSubmitMsg(result);
            // The buttons stay enabled only after a failed save, so the user can correct the input
            // and try again; the result is then passed on to Close.
            this.ucSaveControl1.SetBtnEnabled(!result);

            this.Close(result);
        }

        private bool Save(bool isSubmit)
        {
            string sMsg = "";

            sMsg += CheckInputMsg(this.bcGroupBox1);

            if (sMsg.Trim() != "")
            {
                this.MsgError(sMsg);
                return false;
            }

            if (!this.ShowConfirmMsg(isSubmit))
            {
                return false;
            }

            if (this.ds == null)
            {
                ds = new REM_INFO();
            }

            SYS_DATA_DICT o = this.custDataDict1.SelectedItem as SYS_DATA_DICT;
            // Both the code and the display name of the chosen dictionary entry are stored on the
            // record.
            ds.REM_INFO_TYPE = o.DD_CODE;
            ds.REM_INFO_TYPENAME = o.DD_NAME;
            ds.REM_INFO_CONTENT = this.txtContent.Text;
            ds.REM_INFO_MARKS = this.memMarks.Text;

            ClassForSaveToDB c = new ClassForSaveToDB();
            c.IsSubmit = isSubmit;

            return br.Save1(ds, c);
        }
    }
}
