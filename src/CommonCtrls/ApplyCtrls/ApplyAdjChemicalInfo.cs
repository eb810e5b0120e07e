/*
 * Adjustment-application chemical section: the constructor builds the shared chemical, quantity
 * and unit fields with no category prefix, ShowForm fills them from the PC_* fields, and Save
 * copies them back.
 */
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>调剂申请的化学品：品名、数量、单位</summary>
    public class ApplyAdjChemicalInfo : ApplySection
    {
        public ApplyAdjChemicalInfo() : base("调剂化学品")
        {
            AddChemical("");
        }

        /// <summary>业务名称（如“调剂”），作分组标题</summary>
        public string SetTypeName { set { Title = value + "化学品"; } }

        public void ShowForm(BS_ADJLICENSE_APPLY ds, bool isCopyAdd)
        {
            ShowChemical(ds.PC_CATE_CODE, ds.PC_QTY, ds.PC_UNIT);
        }

        public void Save(BS_ADJLICENSE_APPLY ds)
        {
            // Stamp fills EM_SEND_ID and APPLYDATE only when empty, so an edited record keeps its
            // sender and date.
            Stamp(ds, "EM_SEND_ID");
            ds.PC_CATE_CODE = CATE_CODE;
            ds.PC_CATE_NAME = CATE_NAME;
            ds.PC_QTY = CATE_QTY;
            ds.PC_UNIT = CATE_UNIT;
        }
    }
}
