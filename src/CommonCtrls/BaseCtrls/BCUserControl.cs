/*
 * Base class for business user controls. It provides virtual hooks (SetProperty, ShowForm, Save,
 * SetEnabled, SetEnabledPart) with default behaviour, plus a recursive walk that enables or
 * disables input controls. CheckInputMsg collects required-field messages through
 * frmBase.CheckInput into one string.
 */
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PIS.Entities;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>业务用户控件的基类：标题/尺寸、显示与保存实体、启用/禁用其中的输入控件</summary>
    public class BCUserControl : XtraUserControl
    {
        /// <summary>注册（新企业）模式</summary>
        public virtual bool IsRegister { get; set; }

        /// <summary>是否显示化学品部分</summary>
        public virtual bool ChemicalVisible { get; set; }

        /// <summary>设置标题与尺寸</summary>
        public virtual void SetProperty(string title, int width, int height)
        {
            Text = title;
            Width = width;
            Height = height;
        }

        /// <summary>把企业信息显示到控件上（子类实现）</summary>
        public virtual void ShowForm(BS_ENTERPRISE_INFO info)
        {
        }

        /// <summary>保存控件内容；没有可保存的内容时视为成功</summary>
        public virtual bool Save(ClassForSaveToDB save)
        {
            // The default returns true, so a subclass that saves nothing never blocks the caller's
            // save.
            return true;
        }

        /// <summary>启用/禁用控件中的全部输入控件</summary>
        public virtual void SetEnabled(bool enabled)
        {
            SetInputsEnabled(this, enabled);
        }

        /// <summary>启用/禁用可修改的部分（默认同 SetEnabled）</summary>
        public virtual void SetEnabledPart(bool enabled)
        {
            SetEnabled(enabled);
        }

        /// <summary>把 parent 下的编辑控件、按钮设为 enabled（面板、标签等容器只向下递归）；frmBase.SetEnabled 也用它</summary>
        protected internal static void SetInputsEnabled(Control parent, bool enabled)
        {
            foreach (Control c in parent.Controls)
            {
                // These types are treated as inputs and switched as a whole, so a grid or
                // DevExpress editor is not searched further.
                if (c is BaseEdit || c is ButtonBase || c is ListControl || c is DataGridView || c is UpDownBase || c is TextBoxBase || c is DateTimePicker)
                    c.Enabled = enabled;
                else
                    SetInputsEnabled(c, enabled);
            }
        }

        /// <summary>控件内必填（IsMustInput）而未填的输入项的提示，逐行拼接；全部已填返回空串（frmBase.CheckInputMsg 检查容器时也调用）</summary>
        public virtual string CheckInputMsg()
        {
            StringBuilder sb = new StringBuilder();
            frmBase.CheckInput(this, sb);
            return sb.ToString();
        }
    }
}
