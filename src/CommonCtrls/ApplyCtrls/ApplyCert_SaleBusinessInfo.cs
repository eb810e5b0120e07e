/*
 * Seller section shared by purchase, transport and return applications: an editable combo lists
 * every local enterprise except the current one, so a name can be picked or typed. Each selection
 * change resolves the name to an enterprise, records its id and types, and sends one of two
 * notification shapes. ShowForm and Save address the entity by property name, so one instance
 * serves several entity types.
 */
using System.Collections.Generic;
using System.Linq;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 销售单位（运输申请中为货主单位）：从平台下发到本地库的企业中选择，或直接填写单位名称。
    /// 选定后通知购销合同部分：与本单位有单位关系（单位关系列表中有此单位）时合同可不填，否则必填
    /// </summary>
    public class ApplyCert_SaleBusinessInfo : ApplySection
    {
        readonly BCComboBox cbSeller = new BCComboBox();
        List<BS_ENTERPRISE_INFO> sellers = new List<BS_ENTERPRISE_INFO>();
        string emIdSell;

        public ApplyCert_SaleBusinessInfo() : base("销售单位")
        {
            Add("单位名称", cbSeller, "请选择或填写销售单位！");
            cbSeller.SelectedIndexChanged += delegate { Selected(); };
            // The list is loaded only when a current enterprise id is known; otherwise the combo
            // starts empty.
            if (!string.IsNullOrEmpty(Statics.EM_ID)) Fill();
        }

        public string EI_TYPE { get; set; }
        public string EI_SUB_TYPE { get; set; }
        /// <summary>是否显示销售单位的许可证号（本地库没有此项，只记开关）</summary>
        public bool IsShowPLNO { get; set; }

        void Fill()
        {
            sellers = WebAccessBase.Select<BS_ENTERPRISE_INFO>("EM_ID<>'" + Statics.EM_ID.Replace("'", "''") + "' ORDER BY EI_NAME");
            cbSeller.Items.Clear();
            cbSeller.Items.AddRange(sellers.Select(s => (object)s.EI_NAME).ToArray());
        }

        void Selected()
        {
            // A typed name that matches no listed enterprise leaves the seller id null and both
            // types empty, but the name itself is still saved.
            BS_ENTERPRISE_INFO s = sellers.FirstOrDefault(x => x.EI_NAME == cbSeller.Text);
            emIdSell = s == null ? null : s.EM_ID;
            EI_TYPE = s == null ? "" : s.EI_TYPE;
            EI_SUB_TYPE = s == null ? "" : s.EI_SUB_TYPE;
            // The argument shape, not its contents, tells the contract section the result: the
            // five-type form means a relation record exists for this name.
            if (WebAccessBase.Select<BS_ENTERPRISE_RELATION>("EI_NAME='" + cbSeller.Text.Replace("'", "''") + "'").Count > 0)
                NotifyAndSubscribe.Notify(this, new EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, string, int, int>());
            else
                NotifyAndSubscribe.Notify(this, new EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, string, int>());
        }

        /// <summary>显示申请的销售单位（购买、运输申请的 SELL_NAME，退货申请的 RECEIVE_NAME）</summary>
        public void ShowForm(object ds)
        {
            cbSeller.EditValue = WebAccessBase.GetValue(ds, "SELL_NAME") ?? WebAccessBase.GetValue(ds, "RECEIVE_NAME");
            Selected();
            // A stored EM_ID_SELL overrides the id that Selected looked up by name, so a seller
            // not in the list keeps its saved id.
            if (WebAccessBase.GetValue(ds, "EM_ID_SELL") != null) emIdSell = (string)WebAccessBase.GetValue(ds, "EM_ID_SELL");
        }

        public void Save(object ds)
        {
            // SELL_NAME and RECEIVE_NAME get the same text, so the one call serves entities that
            // use either field.
            WebAccessBase.SetValue(ds, "EM_ID_SELL", emIdSell);
            WebAccessBase.SetValue(ds, "SELL_NAME", cbSeller.Text.Trim());
            WebAccessBase.SetValue(ds, "RECEIVE_NAME", cbSeller.Text.Trim());
        }

        /// <summary>按所选许可证带出销售单位</summary>
        public void ShowFormFromLicense(VL_X_LICENSE license)
        {
            if (license != null) cbSeller.EditValue = license.SELL_NAME;
        }

        /// <summary>改为从购买许可证带出：先清空</summary>
        public void ShowFormFromBuyLicense()
        {
            cbSeller.EditValue = null;
        }

        /// <summary>自有货物：本单位</summary>
        public void ShowFormFromCurEM()
        {
            cbSeller.EditValue = Statics.EI_NAME;
            emIdSell = Statics.EM_ID;
        }

        /// <summary>运输申请中作货主单位</summary>
        public void ShowHuoZhu()
        {
            Title = "货主单位";
        }
    }
}
