/*
 * Load and save for the waste return application editor. ShowForm wires the save and submit
 * buttons. For an existing application it reloads the record by ID and fills the chemical,
 * quantity, validity count and text fields; applications that are no longer drafts get only a
 * close button. Save checks required inputs on the whole form, asks for confirmation, copies the
 * fields into the record, writes it through br.Save1 and reports the result.
 */
using System.Linq;
using PIS.Entities;
using WebAccess;

namespace DrabeVia
{
    public partial class Apply_WasteReturnEdit
    {
        readonly WebAccessBase<APPLY_WASTERETURN, APPLY_WASTERETURN> br = new WebAccessBase<APPLY_WASTERETURN, APPLY_WASTERETURN>(null);
        APPLY_WASTERETURN ds;

        /// <summary>显示列表传来的申请（null 为新增）；草稿可保存、提交，提交后只能查看</summary>
        void ShowForm(APPLY_WASTERETURN view)
        {
            // Handlers are attached on each call, so ShowForm runs once per form; the form closes
            // only when Save returns true.
            ucSaveControl1.OnSave += (s, e) => Close(Save(false));
            ucSaveControl1.OnSubmit += (s, e) => Close(Save(true));
            if (view == null) return;
            // The record is read again by ID rather than taken from the list row, so the form
            // shows the stored values.
            ds = br.GetOneByID(view.ID);
            // Selects the list item whose code matches the record; with no match the selection
            // becomes null.
            custChemicalCombox1.SelectedItem = custChemicalCombox1.Properties.Items.Cast<SYS_CHEMICALS_CATE>().FirstOrDefault(c => c.CC_CODE == ds.PC_CATE_CODE);
            ucQty1.Qty = ds.PC_QTY;
            ucQty1.Unit = ds.PC_UNIT;
            bcNumericUpDown1.Value = ds.VALID_TIMES;
            bcTextBox1.Text = ds.APPLY_NAME;
            bcTextBox2.Text = ds.ATTN_NAME;
            bcTextBox3.Text = ds.ATTN_PHONE;
            bcTextBox4.Text = ds.LR_NAME;
            bcTextBox5.Text = ds.PURPOSE;
            bcTextBox6.Text = ds.CONTRACT_NO;
            bcTextBox7.Text = ds.REMARK;
            if (ds.STATUS != WebAccessBase.StatusDraft) ucSaveControl1.IsShowCloseOnly = true;
        }

        bool Save(bool isSubmit)
        {
            string msg = CheckInputMsg(this);
            if (msg.Trim() != "")
            {
                MsgError(msg);
                return false;
            }
            if (!ShowConfirmMsg(isSubmit)) return false;
            if (ds == null) ds = new APPLY_WASTERETURN();
            // Both the code and the name are taken from the selected category object.
            SYS_CHEMICALS_CATE c = (SYS_CHEMICALS_CATE)custChemicalCombox1.SelectedItem;
            ds.PC_CATE_CODE = c.CC_CODE;
            ds.PC_CATE_NAME = c.CC_NAME;
            ds.PC_QTY = ucQty1.Qty;
            ds.PC_UNIT = ucQty1.Unit;
            ds.VALID_TIMES = bcNumericUpDown1.Value;
            ds.APPLY_NAME = bcTextBox1.Text.Trim();
            ds.ATTN_NAME = bcTextBox2.Text.Trim();
            ds.ATTN_PHONE = bcTextBox3.Text.Trim();
            ds.LR_NAME = bcTextBox4.Text.Trim();
            ds.PURPOSE = bcTextBox5.Text.Trim();
            ds.CONTRACT_NO = bcTextBox6.Text.Trim();
            ds.REMARK = bcTextBox7.Text.Trim();
            bool ok = br.Save1(ds, new ClassForSaveToDB { IsSubmit = isSubmit });
            if (isSubmit) ShowSubmitMsg(ok); else ShowSaveMsg(ok);
            // The buttons are disabled after success and enabled again after failure.
            ucSaveControl1.SetBtnEnabled(!ok);
            return ok;
        }
    }
}
