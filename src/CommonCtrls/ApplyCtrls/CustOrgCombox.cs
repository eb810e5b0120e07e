/*
 * Editable combo of police organs whose system code is at most the given length, loaded when the
 * handle is created; each selection sets Tag to name, code and system code joined by bars, or null
 * when no listed organ is selected.
 */
using System;
using System.Linq;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 公安机关选择框（可直接输入）：列出系统代码不长于 length 位（即到该级为止）的机关；选中时 Tag 为“名称|代码|系统代码”
    /// </summary>
    public class CustOrgCombox : BCComboBox
    {
        readonly int length;

        public CustOrgCombox(string length)
        {
            // The length arrives as text and must parse as an integer, or construction throws.
            this.length = int.Parse(length);
            SelectedIndexChanged += delegate
            {
                SYS_ORG o = SelectedItem as SYS_ORG;
                Tag = o == null ? null : o.O_NAME + "|" + o.O_CODE + "|" + o.O_SYS_CODE;
            };
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (DesignMode) return;
            string text = Text;
            Items.Clear();
            Items.AddRange(WebAccessBase.Select<SYS_ORG>("LENGTH(O_SYS_CODE)<=" + length + " ORDER BY O_CODE").ToArray());
            Text = text;
        }
    }
}
