/*
 * One attachment row: a select button loads the chosen file's bytes into memory and shows the
 * file's name. A link either asks the owner to append another row, when this is the first row, or
 * removes this row from its parent and reports its Index. The owner keeps the rows, assigns Index
 * and calls SetFirst on the row that should offer adding more.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls
{
    /// <summary>一个附件位：选择文件后读入 fileByte；第一位（SetFirst）带“继续添加”，其余带“删除”</summary>
    public class UCAddImageButton : BCUserControl
    {
        readonly BCButton btnSelect = new BCButton { Text = "选择文件", Width = 80, Dock = DockStyle.Left };
        readonly BCLabel lblFile = new BCLabel { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft, AutoEllipsis = true };
        readonly LinkLabel lnkAction = new LinkLabel { Text = "删除", Width = 60, Dock = DockStyle.Right, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        bool first;
        string path;

        public event EventHandler OnAddNew;
        public event DeleteAttach OnDeleteAttach;

        public UCAddImageButton()
        {
            // Docking is applied from the last-added control backwards. The button therefore takes
            // the left edge and the link the right edge, and the label, added first, fills what
            // remains.
            Controls.Add(lblFile);
            Controls.Add(lnkAction);
            Controls.Add(btnSelect);
            Height = 21;
            btnSelect.Click += delegate
            {
                using (OpenFileDialog dlg = new OpenFileDialog { Title = "选择附件" })
                    if (dlg.ShowDialog(this) == DialogResult.OK) ReadFile(dlg.FileName);
            };
            lnkAction.Click += delegate
            {
                // The first row never deletes itself; it only raises OnAddNew, and nothing happens
                // if no handler is attached.
                if (first)
                {
                    if (OnAddNew != null) OnAddNew(this, EventArgs.Empty);
                    return;
                }
                Control parent = Parent;
                if (parent != null) parent.Controls.Remove(this);
                if (OnDeleteAttach != null) OnDeleteAttach(Index);
                // After removal, two notifications with empty payloads go out for those entity
                // types, so subscribers learn that the attachment set changed.
                PIS.Utils.NotifyAndSubscribe.Notify(this, new PIS.Utils.EventArgs<PIS.Entities.BS_SALED_UPLOADE>());
                PIS.Utils.NotifyAndSubscribe.Notify(this, new PIS.Utils.EventArgs<PIS.Entities.INFO_REPCOM>());
            };
        }

        /// <summary>在同组附件中的序号</summary>
        public int Index { get; set; }

        /// <summary>文件名（保存后只有文件名）</summary>
        public string filePath
        {
            get { return path; }
            set { path = value; lblFile.Text = value == null ? "" : Path.GetFileName(value); }
        }

        public byte[] fileByte { get; set; }

        /// <summary>本次选择并读入了文件</summary>
        public bool fileRead { get; private set; }

        public void ReadFile(string file)
        {
            // fileByte is assigned only after the read succeeds, so a read exception leaves the
            // previous data and name in place. Only the file name is kept, not the full path.
            fileByte = File.ReadAllBytes(file);
            filePath = Path.GetFileName(file);
            fileRead = true;
        }

        /// <summary>第一位：操作为“继续添加”</summary>
        public void SetFirst()
        {
            first = true;
            lnkAction.Text = "继续添加";
        }

        /// <summary>显示选择按钮</summary>
        public void Sh()
        {
            btnSelect.Visible = true;
        }

        /// <summary>信息员材料：选择按钮的文字</summary>
        public void IsMess()
        {
            btnSelect.Text = "选择材料";
        }
    }
}
