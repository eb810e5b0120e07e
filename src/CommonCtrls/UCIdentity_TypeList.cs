/*
 * A checklist of six fixed duties with a caption above it, whose selection is saved and restored
 * as a comma-joined string. GetSelectItem always appends a trailing comma, so checking the first
 * and third gives "法定代表人,经办人,". SetSelectItem splits on commas and checks exactly the names it
 * finds. The trailing empty piece matches nothing, and a null or empty string clears every item.
 */
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls
{
    /// <summary>证件持有人的职务（可多选）；GetSelectItem 为所选各项加逗号，未选为 ","</summary>
    public class UCIdentity_TypeList : BCUserControl
    {
        static readonly string[] Duties = { "法定代表人", "主要负责人", "经办人", "信息员", "仓库保管员", "技术人员" };
        readonly CheckedListBox lstType = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public UCIdentity_TypeList()
        {
            Controls.Add(lstType);
            // The label is added after the Fill list, so it docks at the top first and the list
            // fills the space below it.
            Controls.Add(new BCLabel { Text = "职务：", Dock = DockStyle.Top, Height = 20 });
            lstType.Items.AddRange(Duties);
            Size = new System.Drawing.Size(172, 238);
        }

        public string GetSelectItem()
        {
            return string.Join(",", lstType.CheckedItems.Cast<string>()) + ",";
        }

        public void SetSelectItem(string items)
        {
            string[] selected = (items ?? "").Split(',');
            for (int i = 0; i < lstType.Items.Count; i++)
                lstType.SetItemChecked(i, selected.Contains((string)lstType.Items[i]));
        }

        /// <summary>container 中必填而未填的项</summary>
        public string CheckInputMsg(Control container)
        {
            // Delegates to the host form and returns an empty message when the control is not on a
            // frmBase.
            frmBase form = FindForm() as frmBase;
            return form == null ? "" : form.CheckInputMsg(container);
        }

        public void SetEnabled(Control container, bool enabled)
        {
            SetInputsEnabled(container, enabled);
        }
    }
}
