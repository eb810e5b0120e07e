/*
 * Base form for the application's windows, built on DevExpress XtraForm. It centres itself, tints
 * its background by skin name on load unless a form has set its own colour, and gives subclasses
 * the InitView and DoClose hooks around load and close. It also wraps message boxes, walks a
 * container's controls to collect missing-input messages, and forwards publish/subscribe calls to
 * NotifyAndSubscribe. List forms work with UCDataGridView by overriding PopulateColumns and
 * RefreshData, and the default RefreshData finds a BindData method by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PIS.Utils;

namespace CommonCtrls
{
    /// <summary>
    /// 所有窗体的基类：消息框、必填检查、订阅/通知、皮肤配色，以及列表窗体与 UCDataGridView 之间的约定
    /// （PopulateColumns 定义列，RefreshData 重新查询）
    /// </summary>
    public class frmBase : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>由列表的“复制新增”打开时为 true（编辑窗体据此把传入的记录当作新记录的模板）</summary>
        public bool IsCopyAdd { get; set; }

        public frmBase()
        {
            StartPosition = FormStartPosition.CenterScreen;
        }

        #region 列表约定
        /// <summary>列表窗体重写：向 columns 加入表格列</summary>
        public virtual void PopulateColumns(List<DataGridColumns> columns)
        {
        }

        /// <summary>列表窗体重写：重新查询并绑定；默认调用窗体自己的无参 BindData()</summary>
        public virtual void RefreshData()
        {
            // Looks up a parameterless instance method named BindData of any visibility on the
            // concrete form type; only the no-argument overload matches, and a form without one
            // makes RefreshData do nothing.
            MethodInfo m = GetType().GetMethod("BindData", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null) m.Invoke(this, null);
        }
        #endregion

        #region 生命周期
        /// <summary>窗体加载前的界面初始化</summary>
        protected virtual void InitView()
        {
        }

        /// <summary>窗体关闭后的清理</summary>
        protected virtual void DoClose()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            if (BackColor == SystemColors.Control) CSH(); // 自定了底色的窗体（如异形登录窗）保持原样
            // InitView runs before base.OnLoad so that handlers of the Load event already see the
            // initialised view.
            InitView();
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // DoClose runs before the FormClosed event is raised to outside handlers.
            DoClose();
            base.OnFormClosed(e);
        }

        /// <summary>操作成功时关闭窗体（对话框返回 OK）；失败时保持打开</summary>
        public void Close(bool ok)
        {
            // On failure the form stays open and DialogResult is left unchanged, so the user can
            // correct the input and retry.
            if (!ok) return;
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region 皮肤
        /// <summary>
        /// Keys compare without regard to case, so "blue" or "BLUE" in the skin name also match.
        /// </summary>
        static readonly Dictionary<string, Color> Skins = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase)
        {
            { "Blue", Color.FromArgb(221, 235, 247) },
            { "Office 2007 Silver", Color.FromArgb(235, 238, 242) },
            { "Office 2007 Green", Color.FromArgb(228, 240, 224) },
        };

        /// <summary>按 Statics.SkinName（skin.txt 的内容：Blue、Office 2007 Silver、Office 2007 Green）设置窗体底色，未知或为空用 Blue</summary>
        public void CSH()
        {
            Color c;
            // Surrounding spaces are trimmed first; a null, blank or unknown skin name falls back
            // to the Blue colour.
            if (!Skins.TryGetValue((Statics.SkinName ?? "").Trim(), out c)) c = Skins["Blue"];
            BackColor = c;
        }
        #endregion

        #region 消息框
        public void MsgError(string msg)
        {
            MessageBox.Show(this, msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void MsgInfo(string msg)
        {
            MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowMsg(string msg)
        {
            MsgInfo(msg);
        }

        public DialogResult MsgConfirm(string msg)
        {
            return MessageBox.Show(this, msg, "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public bool ShowConfirmMsg(bool isSubmit)
        {
            // Returns true only when the user presses OK.
            return MsgConfirm(isSubmit ? "提交后将不能再修改，确定提交吗？" : "确定保存吗？") == DialogResult.OK;
        }

        public void ShowSaveMsg(bool ok)
        {
            if (ok) MsgInfo("保存成功！"); else MsgError("保存失败！");
        }

        public void ShowSubmitMsg(bool ok)
        {
            if (ok) MsgInfo("提交成功！"); else MsgError("提交失败！");
        }
        #endregion

        #region 输入检查
        /// <summary>container 内 IsMustInput 且为空的输入控件的 MustInputMsg，及业务控件（BCUserControl.CheckInputMsg，如仓库、数量）的检查，逐行拼接；全部已填返回空串</summary>
        public string CheckInputMsg(Control container)
        {
            StringBuilder sb = new StringBuilder();
            CheckInput(container, sb);
            return sb.ToString();
        }

        /// <summary>
        /// Recurses depth-first through child controls. A control that exposes a bool IsMustInput
        /// property is treated as a leaf input, and its children are not searched. A BCUserControl
        /// reports through its own CheckInputMsg, and any other control is searched recursively.
        /// </summary>
        internal static void CheckInput(Control parent, StringBuilder sb)
        {
            foreach (Control c in parent.Controls)
            {
                PropertyInfo must = c.GetType().GetProperty("IsMustInput");
                if (must != null && must.PropertyType == typeof(bool))
                {
                    // Hidden inputs are skipped, and text made only of spaces counts as empty.
                    if (c.Visible && (bool)must.GetValue(c, null) && string.IsNullOrEmpty(c.Text.Trim()))
                    {
                        PropertyInfo mustMsg = c.GetType().GetProperty("MustInputMsg");
                        string m = mustMsg == null ? null : mustMsg.GetValue(c, null) as string;
                        // With no MustInputMsg the control name is used, e.g. "[txtName]不能为空！"; a
                        // message "单位名称" becomes "单位名称不能为空！", while one already ending in "！" is
                        // used as is.
                        sb.AppendLine(string.IsNullOrEmpty(m) ? "[" + c.Name + "]不能为空！" : m.EndsWith("！") ? m : m + "不能为空！");
                    }
                    continue;
                }
                if (c is BaseCtrls.BCUserControl)
                {
                    // The user control's message is appended unchanged, with no line break added
                    // here.
                    if (c.Visible) sb.Append(((BaseCtrls.BCUserControl)c).CheckInputMsg());
                }
                else CheckInput(c, sb);
            }
        }

        /// <summary>启用/禁用 container 内的输入控件与按钮（面板、标签等只向下递归）</summary>
        public void SetEnabled(Control container, bool enabled)
        {
            BaseCtrls.BCUserControl.SetInputsEnabled(container, enabled);
        }
        #endregion

        #region 订阅/通知（与 PIS.Utils.NotifyAndSubscribe 共用）
        public Subscription<T> Subscribe<T>()
        {
            return NotifyAndSubscribe.Subscribe<T>();
        }

        public void Notify<T>(object sender, T args)
        {
            NotifyAndSubscribe.Notify(sender, args);
        }
        #endregion
    }
}
