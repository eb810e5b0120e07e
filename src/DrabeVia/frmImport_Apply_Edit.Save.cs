using System;
using PIS.Entities;

namespace DrabeVia
{
    public partial class frmImport_Apply_Edit
    {
        /// <summary>
        /// 保存（草稿）或提交进口申请（BA_TYPE 0402），同 frmOneClassApplyEdit.Save 经 BuyLicenseHelper.Save1 写入；提示结果，成功后关闭
        /// </summary>
        bool Save(bool isSubmit)
        {
            string errMsg = applyBuyChemicalInfo1.CheckInputMsg() + buyUnitPeopleInfo1.CheckInputMsg() + cerT_IMPORT_SALEENTERPRISE_INFO1.CheckInputMsg();
            if (errMsg.Trim() != "")
            {
                MsgError(errMsg);
                return false;
            }
            if (!ShowConfirmMsg(isSubmit))
                return false;
            // A copy-add always gets a new record, so the source application is not overwritten.
            if (ds == null || IsCopyAdd)
                ds = new BS_BUYLICENSE_APPLY();
            ds.BA_TYPE = "0402";
            applyBuyChemicalInfo1.Save(ds);
            buyUnitPeopleInfo1.Save(ds);
            cerT_IMPORT_SALEENTERPRISE_INFO1.Save(ds);
            // Type code is "04" plus the first two characters of CATE_CODE; for example CATE_CODE
            // "0203" gives "0402". CATE_CODE must have at least two characters.
            bool ok = br.Save1(ds, new ClassForSaveToDB { IsSubmit = isSubmit, APPLYCERT_TYPECODE = "04" + applyBuyChemicalInfo1.CATE_CODE.Substring(0, 2) });
            if (isSubmit) ShowSubmitMsg(ok); else ShowSaveMsg(ok);
            ucSaveControl1.SetBtnEnabled(!ok);
            Close(ok);
            return ok;
        }

        /// <summary>境外销售单位（Load 只显示了化学品与经办人）</summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Fills the seller section after Load has loaded ds.
            if (ds != null) cerT_IMPORT_SALEENTERPRISE_INFO1.ShowForm(ds);
        }
    }
}
