/*
 * Shows a purchase licence with the same dialog layout, passing its own title and a 12-pair field
 * list to the protected base constructor. That gives a client height of 110 + 12 * 26 = 422. An
 * argument that is not a licence becomes null and leaves only the title.
 */
using PIS.Entities;
using CommonCtrls.UserCtrls.ApplyCertControl.CertCheck;

namespace CommonCtrls.UserCtrls
{
    /// <summary>没有 PDF 的购买许可证/备案证明：按证件字段显示</summary>
    public class Cert1ShowGouMai : CertShow
    {
        public Cert1ShowGouMai(object cert)
            : base(cert as BS_LICENSE, "购买许可证/备案证明", l => new[]
            {
                "证件编号", l.LICENSE_NO, "彩虹号", l.SECURITYNUMBER, "购买单位", l.BUY_NAME, "单位地址", l.BUY_ADDRESS,
                "销售单位", l.SELL_NAME, "化学品名称", l.PC_CATE_NAME, "购买数量", l.QTY,
                "有效期", Date(l.VALID_BEGIN) + " 至 " + Date(l.VALID_END), "有效次数", l.VALID_TIMES,
                "发证日期", Date(l.ADATE), "经办人", l.DEPT_ATTN, "联系电话", l.DEPT_PHONE
            })
        {
        }
    }
}
