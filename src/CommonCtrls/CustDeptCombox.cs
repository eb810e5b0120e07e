/*
 * Fills a combo box with every organisation from the shared StaticData.Depts lists, one entry per
 * O_CODE. On each selection it writes the chosen organisation's name, code and system code into
 * Tag.
 */
using System.Linq;
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>公安机关下拉框：Text 为“名称(代码)”，Tag 为“名称|代码|系统代码”</summary>
    public class CustDeptCombox : BCComboBox
    {
        public CustDeptCombox()
        {
            Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // The shared dictionary is locked while it is read. GroupBy keeps the first entry met
            // for each O_CODE, so a code listed under two keys appears only once.
            lock (StaticData.Depts)
                Items.AddRange(StaticData.Depts.Values.SelectMany(l => l).GroupBy(d => d.O_CODE).Select(g => (object)g.First()).ToArray());
            SelectedIndexChanged += delegate
            {
                SYS_ORG d = SelectedItem as SYS_ORG;
                if (d != null) Tag = d.O_NAME + "|" + d.O_CODE + "|" + d.O_SYS_CODE;
            };
        }
    }

    /// <summary>本企业的主管公安机关（同 CustDeptCombox）</summary>
    public class CustOrgComboxDef : CustDeptCombox
    {
    }
}
