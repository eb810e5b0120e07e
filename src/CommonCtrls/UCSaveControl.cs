/*
 * A bottom button bar for edit forms, with eight buttons in a right-to-left flow. Save, submit,
 * nullify and license clicks are raised as events. Close shuts the host form, and change posts a
 * notification through NotifyAndSubscribe. Each button's requested visibility is kept in its Tag,
 * so the IsShow* properties report what was set even before the form appears.
 */
using System;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>编辑窗体底部的按钮栏：保存、提交、作废、申请作废、变更、处理、查看证书、关闭</summary>
    public class UCSaveControl : BCUserControl
    {
        /// <summary>
        /// RightToLeft puts the first-added button, Close, at the far right. WrapContents false
        /// keeps every button on one line.
        /// </summary>
        readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, WrapContents = false };
        readonly BCButton btnClose = new BCButton { Text = "关闭(&C)" };
        readonly BCButton btnSubmit = new BCButton { Text = "提交(&U)" };
        readonly BCButton btnSave = new BCButton { Text = "保存(&S)" };
        readonly BCButton btnUnUse = new BCButton { Text = "申请作废", Visible = false };
        readonly BCButton btnNullify = new BCButton { Text = "作废", Visible = false };
        readonly BCButton btnTreat = new BCButton { Text = "处理", Visible = false };
        readonly BCButton btnChange = new BCButton { Text = "变更", Visible = false };
        readonly BCButton btnLicense = new BCButton { Text = "查看证书", Visible = false };
        bool closeOnly;

        public event EventHandler OnSave;
        /// <summary>提交；“申请作废”“处理”按钮也经此事件（窗体按 IsShowUnUse 等区分）</summary>
        public event EventHandler OnSubmit;
        public event EventHandler OnNullify;
        public event EventHandler OnShowLicense;
        public event EventHandler OnDownLoadStuff;

        public UCSaveControl()
        {
            foreach (BCButton b in new[] { btnClose, btnSubmit, btnSave, btnUnUse, btnNullify, btnTreat, btnChange, btnLicense })
            {
                b.AutoSize = true;
                // Seeds Tag with the initial visibility: true for close, submit and save, and
                // false for the rest.
                b.Tag = b.Visible;
                b.Margin = new Padding(3, 8, 3, 3);
                bar.Controls.Add(b);
            }
            btnSave.Click += (s, e) => Raise(OnSave);
            btnSubmit.Click += (s, e) => Raise(OnSubmit);
            // 申请作废 and 处理 raise the same OnSubmit as 提交, so handlers tell them apart through the
            // IsShow* properties.
            btnUnUse.Click += (s, e) => Raise(OnSubmit);
            btnTreat.Click += (s, e) => Raise(OnSubmit);
            btnNullify.Click += (s, e) => Raise(OnNullify);
            btnLicense.Click += (s, e) => Raise(OnShowLicense);
            // Sends an empty argument of this type with this control as sender.
            btnChange.Click += (s, e) => NotifyAndSubscribe.Notify(this, new PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int>());
            btnClose.Click += (s, e) => { Form f = FindForm(); if (f != null) f.Close(); };
            Controls.Add(bar);
            Height = 40;
        }

        // 按钮的 Tag 记录应否显示（Visible 在控件尚未显示时总读作 false）
        static bool Shown(Control b) { return (bool)b.Tag; }
        /// <summary>
        /// Writes Tag and Visible together, so Shown always matches the last request.
        /// </summary>
        static void SetShown(Control b, bool show) { b.Tag = show; b.Visible = show; }

        void Raise(EventHandler h)
        {
            if (h != null) h(this, EventArgs.Empty);
        }

        /// <summary>只显示关闭（隐藏保存、提交）；其后设置的其他 IsShow* 仍生效</summary>
        public bool IsShowCloseOnly
        {
            get { return closeOnly; }
            // Hides or shows only save and submit. Setting IsShowSave or IsShowSubmit afterwards
            // overrides this, and the getter returns the stored flag rather than the buttons'
            // state.
            set { closeOnly = value; SetShown(btnSave, !value); SetShown(btnSubmit, !value); }
        }
        public bool IsShowSave { get { return Shown(btnSave); } set { SetShown(btnSave, value); } }
        public bool IsShowSubmit { get { return Shown(btnSubmit); } set { SetShown(btnSubmit, value); } }
        public bool IsShowUnUse { get { return Shown(btnUnUse); } set { SetShown(btnUnUse, value); } }
        public bool IsShowNullify { get { return Shown(btnNullify); } set { SetShown(btnNullify, value); } }
        public bool IsShowLicense { get { return Shown(btnLicense); } set { SetShown(btnLicense, value); } }
        public bool IsShowChange { get { return Shown(btnChange); } set { SetShown(btnChange, value); } }
        public bool IsShowTreat { get { return Shown(btnTreat); } set { SetShown(btnTreat, value); } }

        /// <summary>启用/禁用关闭以外的按钮（保存成功后禁用，防止重复提交）</summary>
        public void SetBtnEnabled(bool enabled)
        {
            // Includes hidden buttons, so a button shown later keeps the enabled state set here.
            foreach (Control b in bar.Controls)
                if (b != btnClose) b.Enabled = enabled;
        }

        /// <summary>变更/处理后切换为提交</summary>
        public void SW()
        {
            // Hides change and treat and shows submit; the other buttons keep their state.
            SetShown(btnChange, false);
            SetShown(btnTreat, false);
            SetShown(btnSubmit, true);
        }
    }
}
