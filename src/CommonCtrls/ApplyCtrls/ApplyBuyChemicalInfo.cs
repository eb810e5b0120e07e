/*
 * Purchase-application chemical section: it builds the shared chemical, quantity and unit fields
 * plus a read-only business number that stays hidden until YeWu shows it. ShowForm displays only
 * the first entry of the Cates list, and Save replaces the whole list with one entry built from
 * the current fields.
 */
using System.Linq;
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>购买申请的化学品：品名、数量、单位（个人购买只列第三类）；非草稿时显示业务编号</summary>
    public class ApplyBuyChemicalInfo : ApplySection
    {
        readonly BCTextBox txtSeqNo = new BCTextBox { Enabled = false };
        bool isPerson;

        public ApplyBuyChemicalInfo() : base("购买化学品")
        {
            AddChemical("");
            Add("业务编号", txtSeqNo);
            ShowItem(txtSeqNo, false);
        }

        /// <summary>个人购买：只能申请第三类化学品</summary>
        public bool IsPerson { get { return isPerson; } set { isPerson = value; ChemicalPrefix(value ? "03" : ""); } }

        public void ShowForm(BS_BUYLICENSE_APPLY ds)
        {
            ShowForm(ds, false);
        }

        /// <summary>显示申请的（第一种）化学品；复制新增时同样带出</summary>
        public void ShowForm(BS_BUYLICENSE_APPLY ds, bool isCopyAdd)
        {
            BS_BUYLICENSE_CCATE c = ds.Cates.FirstOrDefault();
            if (c != null) ShowChemical(c.ECC_PC_CATE_CODE, c.ECC_QTY, c.ECC_UNIT);
        }

        /// <summary>显示业务编号</summary>
        public void YeWu(BS_BUYLICENSE_APPLY ds)
        {
            txtSeqNo.Text = ds.SEQ_NO;
            ShowItem(txtSeqNo, true);
        }

        public void Save(BS_BUYLICENSE_APPLY ds)
        {
            Stamp(ds, "EM_ID");
            ds.Cates.Clear();
            ds.Cates.Add(new BS_BUYLICENSE_CCATE { ECC_PC_CATE_CODE = CATE_CODE, ECC_PC_CATE_NAME = CATE_NAME, ECC_QTY = CATE_QTY, ECC_UNIT = CATE_UNIT });
        }
    }
}
