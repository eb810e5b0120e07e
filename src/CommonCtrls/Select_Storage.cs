/*
 * Offers the current enterprise's warehouses, loaded once in the constructor, in a drop-down list
 * that shows WI_NAME. It raises OnWarehouseChanged with the selected warehouse on every selection
 * change except during SelectItem. GetSelectStorageID folds three outcomes into one string. The
 * CheckInputMsg overloads give the control's own required-field message and a check of a whole
 * container.
 */
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 仓库选择：本企业的仓库。用户改选时发出 OnWarehouseChanged（窗体据此带出保管员、拒绝已锁定的仓库 WI_STATUS=0）；
    /// GetSelectStorageID 对尚未完成上报（没有业务编号、平台未批准）的仓库返回 "false"
    /// </summary>
    public class Select_Storage : BCUserControl
    {
        readonly ComboBox cbx = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "WI_NAME" };
        bool showing;

        public event WarehouseChanged OnWarehouseChanged;

        public Select_Storage()
        {
            Controls.Add(cbx);
            // EM_ID is quoted with any inner quotes doubled, and a null ID gives ''. The list is
            // queried only here; nothing in this class reloads it.
            cbx.Items.AddRange(new WarehouseHelper(this).Query1("EM_ID='" + (Statics.EM_ID + "").Replace("'", "''") + "'").ToArray());
            cbx.SelectedIndexChanged += delegate
            {
                // Selected is null when the selection is cleared, and ShEmpty raises this event
                // that way, so handlers must accept null.
                if (!showing && OnWarehouseChanged != null) OnWarehouseChanged(Selected);
            };
            Size = new Size(253, 21);
        }

        BS_WAREHOUSE_INFO Selected
        {
            get { return cbx.SelectedItem as BS_WAREHOUSE_INFO; }
        }

        public string SelectText
        {
            get { return Selected == null ? "" : Selected.WI_NAME; }
        }

        /// <summary>所选仓库的 ID；未选为空串，尚未完成上报为 "false"</summary>
        public string GetSelectStorageID()
        {
            BS_WAREHOUSE_INFO w = Selected;
            if (w == null) return "";
            // A warehouse counts as reported if it has a SEQ_NO or its STATUS equals the _9106
            // apply status. Otherwise "false" is returned in place of an ID, so callers must test
            // for that string.
            return string.IsNullOrEmpty(w.SEQ_NO) && w.STATUS != Helper.GetEnumStr(SysEnums.ApplyStatus._9106) ? "false" : w.ID;
        }

        /// <summary>显示记录中的仓库（不发出 OnWarehouseChanged）</summary>
        public void SelectItem(string id)
        {
            showing = true;
            // An id that is not in the list selects nothing and clears the box; the flag keeps
            // either case from notifying.
            cbx.SelectedItem = cbx.Items.Cast<BS_WAREHOUSE_INFO>().FirstOrDefault(w => w.ID == id);
            showing = false;
        }

        /// <summary>清空选择</summary>
        public void ShEmpty()
        {
            cbx.SelectedIndex = -1;
        }

        /// <summary>启用/禁用 container 内的输入控件</summary>
        public void SetEnabled(Control container, bool enabled)
        {
            SetInputsEnabled(container, enabled);
        }

        /// <summary>container 内必填项（本控件、数量、IsMustInput 的输入框）的检查信息</summary>
        public string CheckInputMsg(Control container)
        {
            StringBuilder sb = new StringBuilder();
            // frmBase.CheckInput fills the builder, and an empty string comes back when it adds
            // nothing.
            frmBase.CheckInput(container, sb);
            return sb.ToString();
        }

        public override string CheckInputMsg()
        {
            // The trailing CRLF lets this message be joined with others line by line.
            return Selected == null ? "仓库不能为空！\r\n" : "";
        }
    }
}
