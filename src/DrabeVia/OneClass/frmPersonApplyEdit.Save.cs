/*
 * Save path of the personal third-category purchase filing form. It checks both input panels, asks
 * for confirmation, copies their values into a BS_BUYLICENSE_APPLY and writes it through br.Save1.
 */
using PIS.Entities;

namespace DrabeVia
{
    public partial class frmPersonApplyEdit
    {
        /// <summary>
        /// 保存（草稿）或提交个人第三类化学品购买备案证明申请（BA_TYPE 0403），同 frmOneClassApplyEdit.Save 经 BuyLicenseHelper.Save1 写入；
        /// 提示结果，成功后关闭
        /// </summary>
        bool Save(bool isSubmit)
        {
            string errMsg = applyBuyChemicalInfo1.CheckInputMsg() + applyCert_SaleBusinessInfo1.CheckInputMsg();
            if (errMsg.Trim() != "")
            {
                MsgError(errMsg);
                return false;
            }
            if (!ShowConfirmMsg(isSubmit))
                return false;
            // A copy-add always builds a new record, so the template record passed in is not
            // overwritten.
            if (ds == null || IsCopyAdd)
                ds = new BS_BUYLICENSE_APPLY();
            ds.BA_TYPE = "0403";
            applyBuyChemicalInfo1.Save(ds);
            applyCert_SaleBusinessInfo1.Save(ds);
            // The certificate type code is "04" plus the first two characters of the chemical
            // category, e.g. category "0301" gives "0403"; CATE_CODE needs at least two
            // characters.
            bool ok = br.Save1(ds, new ClassForSaveToDB
            {
                IsSubmit = isSubmit,
                EI_TYPE_SELL = applyCert_SaleBusinessInfo1.EI_TYPE,
                EI_SUB_TYPE_SELL = applyCert_SaleBusinessInfo1.EI_SUB_TYPE,
                APPLYCERT_TYPECODE = "04" + applyBuyChemicalInfo1.CATE_CODE.Substring(0, 2),
            });
            if (isSubmit) ShowSubmitMsg(ok); else ShowSaveMsg(ok);
            // The buttons are disabled after success and enabled again after failure.
            ucSaveControl1.SetBtnEnabled(!ok);
            Close(ok);
            return ok;
        }
    }
}
