/*
 * Editor for the documents attached to an application: it works on its own docs list, shown in a
 * list view with name, copies and attached file names. ShowForm copies the entity's RelateDoc
 * items into a new list, while the ShowForm1 family adopts the given list as it is; Save copies
 * docs back into the entity's RelateDoc. Files picked through the add button are read fully into
 * memory with an MD5 digest, and the two check methods compare each document's copy count with its
 * attachment count.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;

namespace CommonCtrls
{
    /// <summary>相关证件：申请所附的证件（名称、份数）及其附件文件，随申请一起保存（RelateDoc）</summary>
    public class UCRelatedDoc : BCUserControl
    {
        readonly BCGroupBox group = new BCGroupBox { Dock = DockStyle.Fill, Caption = "相关证件" };
        readonly ListView lvDoc = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
        readonly BCButton btnAdd = new BCButton { Text = "添加附件", AutoSize = true };
        readonly BCButton btnDelete = new BCButton { Text = "删除", AutoSize = true };
        readonly BCButton btnDownLoad = new BCButton { Text = "下载相关证件", AutoSize = true, Visible = false };
        CustList<BS_LICENSE_RELATEDOC> docs = new CustList<BS_LICENSE_RELATEDOC>();

        /// <summary>“下载相关证件”（从平台取回审批通过后的证件）</summary>
        public event EventHandler OnDownLoadStuff;

        public UCRelatedDoc()
        {
            lvDoc.Columns.Add("证件名称", 150);
            lvDoc.Columns.Add("份数", 50);
            lvDoc.Columns.Add("附件", 120);
            btnAdd.Click += btnAdd_Click;
            // Removes every selected document, with all its attachments, from docs, then redraws.
            btnDelete.Click += delegate { foreach (ListViewItem i in lvDoc.SelectedItems) docs.Remove((BS_LICENSE_RELATEDOC)i.Tag); Fill(); };
            btnDownLoad.Click += delegate { if (OnDownLoadStuff != null) OnDownLoadStuff(this, EventArgs.Empty); };
            bar.Controls.AddRange(new Control[] { btnAdd, btnDelete, btnDownLoad });
            group.Controls.Add(lvDoc);
            group.Controls.Add(bar);
            Controls.Add(group);
            Size = new Size(349, 130);
        }

        /// <summary>显示“下载相关证件”按钮</summary>
        public bool ShowDownSteuff { get { return (bool)(btnDownLoad.Tag ?? false); } set { btnDownLoad.Tag = value; btnDownLoad.Visible = value; } }

        /// <summary>可否添加、删除附件</summary>
        public bool IsCanClick { set { btnAdd.Enabled = value; btnDelete.Enabled = value; } }

        public override void SetEnabled(bool enabled)
        {
            // Disabling only switches off add and delete; the download button is unaffected.
            IsCanClick = enabled;
        }

        #region 显示
        /// <summary>显示申请（或证件）自带的相关证件；entity 为 null 时为空表</summary>
        public void ShowForm(SysEnums.BR_Type type, object entity)
        {
            // A fresh list is used, so adding or removing documents here leaves the entity's list
            // alone until Save.
            docs = new CustList<BS_LICENSE_RELATEDOC>();
            CustList<BS_LICENSE_RELATEDOC> own = RelateDocOf(entity);
            if (own != null) docs.AddRange(own);
            Fill();
        }

        /// <summary>显示复制来的相关证件（复制新增）</summary>
        public void ShowForm1(CustList<BS_LICENSE_RELATEDOC> list)
        {
            // The given list is used itself, so later edits change the caller's list directly.
            docs = list ?? new CustList<BS_LICENSE_RELATEDOC>();
            Fill();
        }

        public void ShowForm2(CustList<BS_LICENSE_RELATEDOC> list) { ShowForm1(list); }

        /// <summary>显示下载来的相关证件（作新申请的附件）</summary>
        public void ShowFormDownLoad(CustList<BS_LICENSE_RELATEDOC> list) { ShowForm1(list); }

        /// <summary>显示下载来的相关证件（本申请的附件）</summary>
        public void ShowFormDownLoad1(CustList<BS_LICENSE_RELATEDOC> list) { ShowForm1(list); }

        /// <summary>按证件条数调整高度</summary>
        public void ShowSize()
        {
            // E.g. 2 documents give max(130, 130) = 130 and 5 give 190 pixels; call it after the
            // list changes, since Fill does not resize.
            Height = Math.Max(130, 90 + docs.Count * 20);
        }

        void Fill()
        {
            lvDoc.Items.Clear();
            foreach (BS_LICENSE_RELATEDOC d in docs)
                lvDoc.Items.Add(new ListViewItem(new[] { d.NAME, Convert.ToString(d.QTY),
                    string.Join(",", d.Details.Select(a => a.FILE_NAME)) }) { Tag = d });
        }
        #endregion

        #region 检查、保存
        /// <summary>份数多于附件个数的证件；全部齐全返回空串</summary>
        public string CheckInputQty()
        {
            // A missing QTY counts as 0; e.g. QTY 3 with 1 attachment adds a message, while QTY 1
            // with 2 attachments does not.
            return string.Concat(docs.Where(d => (d.QTY ?? 0) > d.Details.Count)
                .Select(d => "相关证件[" + d.NAME + "]应有" + d.QTY + "份附件，现有" + d.Details.Count + "份！\r\n"));
        }

        /// <summary>附件个数超过份数的证件；没有则返回空串</summary>
        public string CheckInputQty1()
        {
            // Documents without a QTY are skipped; e.g. QTY 1 with 2 attachments adds a message.
            return string.Concat(docs.Where(d => d.QTY.HasValue && d.Details.Count > d.QTY)
                .Select(d => "相关证件[" + d.NAME + "]的附件超过" + d.QTY + "份！\r\n"));
        }

        /// <summary>把相关证件写回实体的 RelateDoc</summary>
        public void Save(SysEnums.BR_Type type, object entity)
        {
            CustList<BS_LICENSE_RELATEDOC> own = RelateDocOf(entity);
            // Nothing happens when the entity has no RelateDoc list or already owns docs, which
            // avoids clearing the very list it would copy from.
            if (own == null || ReferenceEquals(own, docs)) return;
            own.Clear();
            own.AddRange(docs);
        }

        static CustList<BS_LICENSE_RELATEDOC> RelateDocOf(object entity)
        {
            // RelateDoc is found by reflection, so any entity type with such a property works;
            // other types yield null.
            PropertyInfo p = entity == null ? null : entity.GetType().GetProperty("RelateDoc");
            return p == null ? null : p.GetValue(entity, null) as CustList<BS_LICENSE_RELATEDOC>;
        }
        #endregion

        #region 附件
        // 选中证件时附件加到该证件下，否则每个文件作为一份新证件
        void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Multiselect = true, Title = "选择相关证件的附件" })
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
                // When several documents are selected, only the first receives the files.
                BS_LICENSE_RELATEDOC selected = lvDoc.SelectedItems.Count > 0 ? (BS_LICENSE_RELATEDOC)lvDoc.SelectedItems[0].Tag : null;
                foreach (string file in dlg.FileNames)
                {
                    BS_LICENSE_RELATEDOC doc = selected;
                    if (doc == null)
                    {
                        doc = new BS_LICENSE_RELATEDOC { NAME = Path.GetFileNameWithoutExtension(file), QTY = 1 };
                        docs.Add(doc);
                    }
                    doc.Details.Add(Attach(file));
                }
            }
            Fill();
        }

        static BS_LICENSE_ATTACH Attach(string file)
        {
            // The whole file is read into memory and kept in DATA; the MD5 is stored as 32
            // uppercase hex characters with the dashes removed.
            byte[] data = File.ReadAllBytes(file);
            using (MD5 md5 = MD5.Create())
                return new BS_LICENSE_ATTACH
                {
                    FILE_NAME = Path.GetFileName(file),
                    FILE_SIZE = data.Length,
                    FILE_MD5 = BitConverter.ToString(md5.ComputeHash(data)).Replace("-", ""),
                    DATA = data,
                };
        }
        #endregion
    }
}
