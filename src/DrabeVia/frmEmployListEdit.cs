/*
 * Shows one enterprise employee record, either blank for adding or filled and locked for viewing.
 * The constructor picks the mode from the object passed in, and Load finishes the setup.
 * Submitting checks the required fields in the group box, asks for confirmation, copies every
 * field into the entity and hands it to the helper's Save1. The date and state handlers keep the
 * leave date, the hire date and the employment state consistent with each other.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;

using PIS.Utils;
using PIS.Entities;
using WebAccess;

namespace DrabeVia
{
  public partial class frmEmployListEdit : CommonCtrls.frmBase
  {
    private WebAccess.EnterPriseEmployeehelper em;
    private BS_ENTERPRISE_EMPLOYEE bs;

    public frmEmployListEdit(object o)
    {
      InitializeComponent();

      // A null argument, or an object of any other type, leaves bs null and selects add mode.
      bs = o as BS_ENTERPRISE_EMPLOYEE;
      if (bs == null)
      {
        this.Text += " - 新增";
      }
      else
      {
        this.Text += " - 查看";
        ucSaveControl1.IsShowCloseOnly = true;
      }

    }


    private void frmEmployListEdit_Load(object sender, EventArgs e)
    {
      this.tbNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;//设置输入模式为正则
      this.tbNumber.Properties.Mask.EditMask = PIS.Utils.Statics.ValidateIDCardNo;

      // The designer sets both pickers to tick zero, so they are cleared here to start out empty.
      txtTimeBegain.Text = txtTimeEnd.Text = "";

      em = new EnterPriseEmployeehelper();
      ShowForm();
      // In add mode the save button is hidden.
      if (bs == null)
      {
        ucSaveControl1.IsShowSave = false;
      }
    }


    private void ShowForm()
    {
      if (bs == null)
      {
        return;
      }
      this.txtName.Text = bs.E_NAME;
      this.txtName.Enabled = false;
      this.cbxSex.Text = bs.E_SEX;
      this.cbxSex.Enabled = false;
      this.txtAddress.Text = bs.E_ADDRESS;
      this.txtAddress.Enabled = false;
      this.tbNumber.Text = bs.E_IDCARD;
      this.tbNumber.Enabled = false;
      this.txtNativePlace.Text = bs.E_NATIVE_PLACE;
      this.txtNativePlace.Enabled = false;
      this.txtTimeBegain.Text = bs.E_BEGION_DATE.ToString("yyyy年MM月dd日");
      this.txtTimeBegain.Enabled = false;
      this.txtTimeEnd.Text = bs.E_END_DATE.ToString("yyyy年MM月dd日");
      // Year 1 means no leave date was stored, so the box is left empty instead of showing 0001.
      if (bs.E_END_DATE.Year == 1)
      {       
        this.txtTimeEnd.Text = "";
      }
      this.txtTimeEnd.Enabled = false;
      this.cbxState.Text = bs.E_STATE;
      this.cbxState.Enabled = false;
      this.txtJob.Text = bs.E_JOB;
      this.txtJob.Enabled = false;      
      this.MemoEditMark.Text = bs.E_REMARK;
      this.MemoEditMark.Enabled = false;
      ucSaveControl1.IsShowCloseOnly = true;
    }


    private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
    {
      bool rv = Save(true);
      this.ShowSubmitMsg(rv);
      ((UCSaveControl)sender).SetBtnEnabled(!rv);
      this.Close(rv);
    }


    private bool Save(bool isSubmit)
    {
      //验证数据的正确性
      string alertStr = "";
      // Any non-blank text means a check failed, and nothing is copied or saved.
      alertStr += this.CheckInputMsg(this.bcGroupBox1);
      if (alertStr.Trim() != "")
      {
        this.MsgError(alertStr);
        return false;
      }
      if (!this.ShowConfirmMsg(isSubmit))
      {
        return false;
      }
      // The entity is created only in add mode; in view mode the loaded object is overwritten in
      // place.
      if (bs == null)
      {
        bs = new BS_ENTERPRISE_EMPLOYEE();
      }
      bs.EM_ID = Statics.EM_ID;
      bs.EI_NAME = Statics.EI_NAME;
      bs.E_NAME = txtName.Text;
      bs.E_SEX = cbxSex.Text;
      bs.E_ADDRESS = txtAddress.Text;
      bs.E_IDCARD = tbNumber.Text;
      bs.E_NATIVE_PLACE = txtNativePlace.Text;
      bs.E_BEGION_DATE = txtTimeBegain.Value;
      bs.E_END_DATE = txtTimeEnd.Value;
      bs.E_STATE = cbxState.Text;
      bs.E_JOB = txtJob.Text;
      bs.E_REMARK = MemoEditMark.Text;
      ClassForSaveToDB classForSaveToDB = new ClassForSaveToDB();
      classForSaveToDB.IsSubmit = isSubmit;

      return em.Save1(bs, classForSaveToDB);
    }


    /// <summary>
    /// Entering a leave date locks the state at "否". A future leave date unlocks it and resets it
    /// to "是". A cleared date (year 1) unlocks it again.
    /// </summary>
    private void txtTimeEnd_EditValueChanged(object sender, EventArgs e)
    {
      cbxState.Enabled = false;
      cbxState.Text = "否";

      // The Text test skips this when the box is empty. With a start of 2020-03-01, an end of
      // 2019-12-31 is rejected and cleared.
      if (txtTimeEnd.Value < txtTimeBegain.Value && txtTimeEnd.Text != "")
      {
        MsgError("输入的离职时间有误");
        txtTimeEnd.Text = "";
      }
      if (txtTimeEnd.Value > DateTime.Now)
      {
        MsgError("您输入的离职时间大于今天，请重新输入");
        cbxState.Enabled = true;
        cbxState.Text = "是";
      }
      if (txtTimeEnd.Value.Year == 1)
      {
        cbxState.Enabled = true;
      }
    }

    private void txtTimeBegain_EditValueChanged(object sender, EventArgs e)
    {
      // A year of 1 means no leave date is set, so there is nothing to compare.
      if (txtTimeEnd.Value.Year != 1)
      {
        if (txtTimeEnd.Value < txtTimeBegain.Value && txtTimeEnd.Text != "")
        {
          MsgError("输入的离职时间有误");
          txtTimeBegain.Text = "";
        }
      }

      if (txtTimeBegain.Value > DateTime.Now)
      {
        MsgError("输入的入职时间有误，请重新输入");
        txtTimeBegain.Text = "";
      }
    }

    private void cbxState_SelectedIndexChanged(object sender, EventArgs e)
    {
      // "否" makes the leave date required for CheckInputMsg. "是" drops that rule and clears the
      // date.
      if (cbxState.Text == "否")
      {
        this.txtTimeEnd.IsMustInput = true;
        this.txtTimeEnd.MustInputMsg = "离职时间";
      }
      if (cbxState.Text == "是")
      {
        this.txtTimeEnd.IsMustInput = false;
        this.txtTimeEnd.Text = "";
      }
    }
  }
}
