/*
 * A read-only summary of one business application in nine text fields. It is filled either from a
 * list record, which is also kept for GetData, or from a stored revocation request, which is shown
 * but not kept.
 */
using System.Drawing;
using CommonCtrls.BaseCtrls;
using CommonCtrls.UserCtrls.ApplyCertControl;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>撤销申请中待确认的业务申请：检查通过的申请（SetData）或已提交撤销申请中记下的申请信息</summary>
    public class UCBRApplyInfo : BCUserControl
    {
        readonly BCTextBox[] boxes;
        VL_ZALL_LIST_APPLY apply;

        public UCBRApplyInfo()
        {
            // The captions here and the value order in every Fill call must line up one to one.
            boxes = UCCertInfoForConfirm.AddFields(this, "业务编号", "申请类型", "申请状态", "申请日期", "化学品名称", "申请数量", "单位名称", "收货单位", "运输单位");
            Size = new Size(700, 140);
        }

        public VL_ZALL_LIST_APPLY SetData
        {
            set
            {
                apply = value;
                UCCertInfoForConfirm.Fill(boxes, value.SEQ_NO, Disp.Name(value.TYPE), value.STRSTATUS, UCCertInfoForConfirm.Date(value.APPLYDATE),
                    value.PC_CATE_NAME, Disp.Qty(value.PC_QTY, value.PC_UNIT), value.EI_NAME, value.RECEIVE_NAME, value.TRANSFER_NAME);
            }
        }

        public VL_ZALL_LIST_APPLY GetData
        {
            get { return apply; }
        }

        /// <summary>清空（检查未通过）</summary>
        public void ShowForm()
        {
            apply = null;
            UCCertInfoForConfirm.Fill(boxes);
        }

        public void ShowForm(BS_APPLY_REVOKED r)
        {
            // apply is left unchanged here, so GetData still returns whatever SetData stored last,
            // or null after the parameterless ShowForm.
            UCCertInfoForConfirm.Fill(boxes, r.BS_SEQ_NO, r.TYPE_NAME, r.BS_STATUS, UCCertInfoForConfirm.Date(r.BS_APPLYDATE),
                r.BS_PC_CATE_NAME, Disp.Qty(r.BS_PC_QTY, r.BS_PC_UNIT), r.SOURCE_NAME, r.TARGET_NME, r.TRANSFER_NAME);
        }

        /// <summary>启用/禁用窗体上 box 内的输入控件</summary>
        public void SetEnabled(BCGroupBox box, bool enabled)
        {
            SetInputsEnabled(box, enabled);
        }
    }
}
