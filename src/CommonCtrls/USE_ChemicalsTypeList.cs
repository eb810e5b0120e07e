/*
 * A checklist of every chemical category in StaticData.Chemicals, flattened across its lists and
 * sorted by CC_CODE, inside a captioned group box. Reading lst builds a new list of
 * BS_ENTERPRISE_CCATE from the checked items, each with ISUSE 1. ShowForm1 checks the items whose
 * code appears in the enterprise's ChemiCals_Cate, and RemoveBindDate unchecks every item.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>企业生产/经营/使用的易制毒化学品：全部品种中勾选；lst 为所勾选的</summary>
    public class USE_ChemicalsTypeList : BCUserControl
    {
        readonly BCGroupBox grpList = new BCGroupBox { Dock = DockStyle.Fill };
        readonly CheckedListBox lstChemical = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public USE_ChemicalsTypeList()
        {
            grpList.Controls.Add(lstChemical);
            Controls.Add(grpList);
            // Locks the shared dictionary while reading it. The items are the category objects
            // themselves, so each is shown by its ToString text.
            lock (StaticData.Chemicals)
                lstChemical.Items.AddRange(StaticData.Chemicals.Values.SelectMany(l => l).OrderBy(c => c.CC_CODE).Cast<object>().ToArray());
        }

        public string Title
        {
            get { return grpList.Caption; }
            set { grpList.Caption = value; }
        }

        /// <summary>所勾选的化学品</summary>
        public BindingList<BS_ENTERPRISE_CCATE> lst
        {
            get
            {
                BindingList<BS_ENTERPRISE_CCATE> list = new BindingList<BS_ENTERPRISE_CCATE>();
                // The list is rebuilt on every get, so changes to a returned list do not alter the
                // checks.
                foreach (SYS_CHEMICALS_CATE c in lstChemical.CheckedItems)
                    list.Add(new BS_ENTERPRISE_CCATE { ECC_PC_CATE_CODE = c.CC_CODE, ECC_PC_CATE_NAME = c.CC_NAME, ISUSE = 1 });
                return list;
            }
        }

        /// <summary>勾选企业信息中的化学品</summary>
        public void ShowForm1(BS_ENTERPRISE_INFO ds)
        {
            // Sets every item, so checks absent from ds are cleared; items are matched by code
            // only.
            for (int i = 0; i < lstChemical.Items.Count; i++)
                lstChemical.SetItemChecked(i, ds.ChemiCals_Cate.Any(c => c.ECC_PC_CATE_CODE == ((SYS_CHEMICALS_CATE)lstChemical.Items[i]).CC_CODE));
        }

        /// <summary>清除勾选</summary>
        public void RemoveBindDate()
        {
            for (int i = 0; i < lstChemical.Items.Count; i++) lstChemical.SetItemChecked(i, false);
        }
    }
}
