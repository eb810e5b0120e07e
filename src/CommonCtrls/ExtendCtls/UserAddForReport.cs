/*
 * Provides a right-to-left button bar that forwards each button's click to one of five events. The
 * buttons are shown in two groups through IsShowButton and IsShowClose. Both groups start hidden,
 * so a report form sets these properties to reveal them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls.ExtendCtls
{
    /// <summary>报表底部按钮栏：IsShowButton 显示 修改、生成文件；IsShowClose 显示 打印、另存为、关闭</summary>
    public class UserAddForReport : BCUserControl
    {
        public event EventHandler OnEdit;
        public event EventHandler OnUpload;
        public event EventHandler OnPrinter;
        public event EventHandler OnSaveAs;
        public event EventHandler OnClose;

        readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 3, 6, 0) };
        readonly BCButton btnEdit, btnUpload, btnPrint, btnSaveAs, btnClose;

        public UserAddForReport()
        {
            // Buttons are added in reverse order because the bar flows right to left, which puts
            // Close rightmost and Edit leftmost.
            btnClose = Add("关闭", () => OnClose);
            btnSaveAs = Add("另存为", () => OnSaveAs);
            btnPrint = Add("打印", () => OnPrinter);
            btnUpload = Add("生成文件", () => OnUpload);
            btnEdit = Add("修改", () => OnEdit);
            Controls.Add(bar);
            IsShowButton = false;
            IsShowClose = false;
            Size = new Size(800, 31);
        }

        BCButton Add(string text, Func<EventHandler> handler)
        {
            BCButton b = new BCButton { Text = text, Size = new Size(75, 23) };
            // The event is read through the lambda at click time, so handlers attached after
            // construction are still called. With no handler attached, the click does nothing.
            b.Click += (s, e) => { EventHandler h = handler(); if (h != null) h(this, e); };
            bar.Controls.Add(b);
            return b;
        }

        public bool IsShowButton
        {
            get { return btnEdit.Visible; }
            // The getter reads only the Edit button, which works because this setter always
            // changes both buttons of the group together.
            set { btnEdit.Visible = btnUpload.Visible = value; }
        }

        public bool IsShowClose
        {
            get { return btnClose.Visible; }
            set { btnPrint.Visible = btnSaveAs.Visible = btnClose.Visible = value; }
        }
    }
}
