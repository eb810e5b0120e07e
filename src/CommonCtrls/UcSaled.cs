/*
 * A group box listing upload materials as BS_SALED_UPLOADE objects, each shown by its UPLOAD_NAME.
 * Adding reads each chosen file into memory under a new GUID ID. Deleting removes the selected
 * entry from the list only. Save copies the current list into the record's Uploads, replacing what
 * it held. The download button only raises onDownolad, which the host handles.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>销售出库的上传材料（合同、购买证复印件等文件）：添加、删除，已提交的记录可下载材料</summary>
    public class UcSaled : BCUserControl
    {
        readonly BCGroupBox box = new BCGroupBox { Caption = "上传材料", Dock = DockStyle.Fill };
        readonly ListBox lstFiles = new ListBox { Location = new Point(8, 24), Size = new Size(230, 88), DisplayMember = "UPLOAD_NAME" };
        readonly BCButton btnAdd = new BCButton { Text = "添加材料", Location = new Point(246, 24), Size = new Size(84, 23) };
        readonly BCButton btnDelete = new BCButton { Text = "删除", Location = new Point(246, 52), Size = new Size(84, 23) };
        readonly BCButton btnDownload = new BCButton { Text = "下载材料", Location = new Point(246, 80), Size = new Size(84, 23) };

        /// <summary>点“下载材料”</summary>
        public event EventHandler onDownolad;

        public UcSaled()
        {
            box.Controls.AddRange(new Control[] { lstFiles, btnAdd, btnDelete, btnDownload });
            Controls.Add(box);
            Size = new Size(338, 119);
            btnAdd.Click += delegate { ChooseFiles(); };
            // Removal affects only the list; the record changes when Save runs.
            btnDelete.Click += delegate { if (lstFiles.SelectedIndex >= 0) lstFiles.Items.RemoveAt(lstFiles.SelectedIndex); };
            btnDownload.Click += delegate { if (onDownolad != null) onDownolad(this, EventArgs.Empty); };
        }

        /// <summary>新增记录：可以添加材料</summary>
        public void AddNewImage()
        {
            // Re-enables add and delete and leaves the list contents as they are.
            btnAdd.Enabled = btnDelete.Enabled = true;
        }

        void ChooseFiles()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Title = "选择上传材料" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                foreach (string f in dlg.FileNames)
                    lstFiles.Items.Add(new BS_SALED_UPLOADE { ID = Guid.NewGuid().ToString(), UPLOAD_NAME = Path.GetFileName(f), UPLOAD_CONTENT = File.ReadAllBytes(f) });
            }
        }

        /// <summary>显示材料；editable 为 false 时不能添加、删除</summary>
        public void ShowForm(CustList<BS_SALED_UPLOADE> uploads, bool editable)
        {
            lstFiles.Items.Clear();
            // A null list leaves the box empty.
            if (uploads != null) foreach (BS_SALED_UPLOADE u in uploads) lstFiles.Items.Add(u);
            btnAdd.Enabled = btnDelete.Enabled = editable;
        }

        public void isShowDownload(bool show)
        {
            btnDownload.Visible = show;
        }

        public void isEnableDownload(bool enabled)
        {
            btnDownload.Enabled = enabled;
        }

        /// <summary>把材料放入记录的 Uploads</summary>
        public void Save(BS_WAREHOUSE_OUTPUT ds)
        {
            // Clears Uploads first, so materials deleted from the list are also dropped from the
            // record.
            ds.Uploads.Clear();
            foreach (BS_SALED_UPLOADE u in lstFiles.Items) ds.Uploads.Add(u);
        }

        /// <summary>启用/禁用添加、删除（下载材料不受影响）</summary>
        public override void SetEnabled(bool enabled)
        {
            // Has the same effect as the editable flag of ShowForm.
            btnAdd.Enabled = btnDelete.Enabled = enabled;
        }
    }
}
