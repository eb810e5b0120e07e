/*
 * Shows one enterprise messenger record (name, phone, address, certificate and up to five attached
 * files) so a user can create a new one, view an existing one, request that it be voided, or
 * submit a changed copy of it. The constructor chooses add or view mode from the object it
 * receives, and Load then fills the fields and rebuilds the attachment rows from what GetApply
 * returns. The Apply and Cancel buttons, and the events that mirror them, switch the `apply` flag
 * and whether fields can be edited. The Submit button sets `type` to "change" and calls Save,
 * which hands an entity to em.Save1. Rows are 23 pixels high, and each add or remove must shift
 * the form, group box, panel, the fields `top`, `topvalue` and `applyTop`, and the three change
 * buttons together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace DrabeVia
{
    /// <summary>
    /// View mode is entered only when the constructor receives a BS_ENTERPRISE_MESSENGER; every
    /// other argument gives add mode.
    /// </summary>
    public class frmMessagerInfo : frmBase
    {
        /// <summary>
        /// Created in Load, and Save calls it, so Load must run before any save.
        /// </summary>
        private EnterPriseMessagerHelper em;
        /// <summary>
        /// Null in add mode. Save replaces it with a fresh instance for new records and for
        /// changes, so after a change save it no longer carries the loaded ID.
        /// </summary>
        private BS_ENTERPRISE_MESSENGER bs;
        /// <summary>
        /// ShowForm adds 24 per saved row, ShowSavedUploads resets it to 0 before doing the same,
        /// ucAddImgBtn_OnAddNew adds 23 and ShrinkForRemovedUpload subtracts 23.
        /// </summary>
        private int top;//显示附件控件y轴位置坐标
        /// <summary>
        /// Recorded after ShowForm has moved the change buttons, so ShowSavedUploads can put them
        /// back in that place.
        /// </summary>
        private int applyTop;//apply位置Top属性值

        /// <summary>
        /// The `as` cast turns null or any other type into add mode, and the early return skips all
        /// view-mode setup.
        /// </summary>
        public frmMessagerInfo(object o)
        {
            InitializeComponent();
            // Each subscription picks its handler overload by the event's type arguments; the
            // three HandlerOne overloads repeat the Apply, Cancel and Submit button logic.
            Subscribe<EventArgs<BS_SALED_UPLOADE>>().Handler += frmMessagerInfo_Handler;//删除接受
            Subscribe<EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int>>().HandlerOne += frmMessagerInfo_HandlerOne;//申请变更接受
            Subscribe<EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int, int>>().HandlerOne += frmMessagerInfo_HandlerOne;//取消变更接受
            Subscribe<EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int, string>>().HandlerOne += frmMessagerInfo_HandlerOne;//提交变更接受

            bs = o as BS_ENTERPRISE_MESSENGER;
            if (bs == null)
            {
                Text += " - 新增";
                bcApply.Visible = false;
                bcCancle.Visible = false;
                bcSubmit.Visible = false;
                return;
            }
            Text += " - 查看";
            ucSaveControl1.IsShowCloseOnly = true;
            // Only a record with STATUS "9106" and ISUSE 1 gets the void option; ShowForm repeats
            // the same test.
            if (bs.STATUS == "9106" && bs.ISUSE == 1)
            {
                ucSaveControl1.IsShowUnUse = true;
            }
            // Certificate inputs stay locked in view mode until Apply unlocks them.
            certificateInfoCertial1.SetEnabled(bcGroupBox1,false);
        }

        /// <summary>
        /// Same steps as bcSubmit_Click, run when another part of the program raises this event.
        /// </summary>
        private void frmMessagerInfo_HandlerOne(object sender, EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int, string> e)
        {
            type = "change";
            bool flag = Save(true);
            ShowSubmitMsg(flag);
            Close(flag);
        }

        /// <summary>
        /// Same steps as bcCancle_Click: fields go back to the values in bs and the saved
        /// attachments are reloaded, so any edits are dropped.
        /// </summary>
        private void frmMessagerInfo_HandlerOne(object sender, EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int, int> e)
        {
            apply = "cancle";

            bcApply.Enabled = true;
            bcSubmit.Enabled = false;
            bcCancle.Enabled = false;
            txtPhone.Enabled = false;
            txtAddress.Enabled = false;
            txtName.Enabled = false;
            certificateInfoCertial1.SetEnabled(bcGroupBox1,false);
            certificateInfoCertial1.CertType = bs.EM_IDTYPE;
            certificateInfoCertial1.CertNumber = bs.EM_IDNO;
            // For ID type "0203" the other-name field is restored as well, and number and type are
            // set again after it.
            if (bs.EM_IDTYPE == "0203")
            {
                certificateInfoCertial1.CertOtherName = bs.EM_IDNAME;
                certificateInfoCertial1.CertNumber = bs.EM_IDNO;
                certificateInfoCertial1.CertType = bs.EM_IDTYPE;
            }
            txtName.Text = bs.EM_NAME;

            txtAddress.Text = bs.EM_ADDRESS;

            txtPhone.Text = bs.EM_PHONE;

            ShowSavedUploads();
        }

        /// <summary>
        /// Same steps as bcApply_Click.
        /// </summary>
        private void frmMessagerInfo_HandlerOne(object sender, EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int> e)
        {
            apply = "apply";
            bcApply.Enabled = false;
            bcCancle.Enabled = true;
            bcSubmit.Enabled = true;
            txtAddress.Enabled = true;
            txtName.Enabled = true;
            txtPhone.Enabled = true;
            certificateInfoCertial1.SetEnabled(bcGroupBox1, true);
             EnableUploads();
        }

        /// <summary>
        /// A panel taller than its 25-pixel design height holds at least one extra row, so the form
        /// shrinks by one row; otherwise the panel is set back to 25.
        /// </summary>
        private void frmMessagerInfo_Handler(object sender, EventArgs<BS_SALED_UPLOADE> e)
        {
            if (bcPanel1.Height > 25)
            {
                ShrinkForRemovedUpload();
            }
            else
            {
                bcPanel1.Height = 25;
            }
        }
         /// <summary>
         /// Undoes exactly one row of the growth added by bcButton1_Click or ucAddImgBtn_OnAddNew,
         /// so its 23-pixel steps must match theirs.
         /// </summary>
         private void ShrinkForRemovedUpload()
         {
             Height -= 23;
             bcGroupBox1.Height -= 23;
             bcPanel1.Height -= 23;
             topvalue -= 23;
             top -= 23;
             bcApply.Top -= 23;
             bcSubmit.Top -= 23;
             bcCancle.Top -= 23;
         }
        /// <summary>
        /// Top of the next row added by bcButton1_Click. The first row sits at 1 and rows step 23,
        /// so the first added row lands at 24 and the second at 47.
        /// </summary>
        private int topvalue = 24;

        /// <summary>
        /// Empty normally, and set to "change" by a change submit; Save then skips the void
        /// confirmation and builds a new linked entity. It is never reset.
        /// </summary>
        private string type = "";
        /// <summary>
        /// One of "", "apply" or "cancle"; ShowForm and br_OnQueryEnd use it to decide whether
        /// rebuilt rows are enabled.
        /// </summary>
        private string apply = "";
        /// <summary>
        /// Captured in ShowForm before Save can replace bs, so a change can still point MARK at the
        /// original record.
        /// </summary>
        string fid = "";

        /// <summary>
        /// ucAddImageButton2's OnAddNew is routed to bcButton1_Click and the designer button is
        /// hidden, which leaves the row's own add button as the way to add a file. em must exist
        /// before ShowForm runs.
        /// </summary>
        private void frmMessagerInfo_Load(object sender, EventArgs e)
        {
            ucAddImageButton2.Sh();
            ucAddImageButton2.SetFirst();
            ucAddImageButton2.IsMess();
            ucAddImageButton2.OnAddNew += bcButton1_Click;
            bcButton1.Visible = false;
            
            em = new EnterPriseMessagerHelper();
            ShowForm();
            if (bs == null)
            {
                ucSaveControl1.IsShowSave = false;
            }
            //电话
            txtPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // The regular-expression mask from Statics.ValidateTel restricts what can be typed
            // into the phone field.
            txtPhone.Properties.Mask.EditMask = Statics.ValidateTel;
         
        }

        /// <summary>
        ///     显示数据
        /// </summary>
        private void ShowForm()
        {
            // In add mode there is nothing to load, and the panel keeps only the designer's first
            // row.
            if (bs == null)
            {
                return;
            }
            fid = bs.ID;
            certificateInfoCertial1.CertType = bs.EM_IDTYPE;
            certificateInfoCertial1.CertNumber = bs.EM_IDNO;
            if (bs.EM_IDTYPE == "0203")
            {
                certificateInfoCertial1.CertOtherName = bs.EM_IDNAME;
                certificateInfoCertial1.CertNumber = bs.EM_IDNO;
                certificateInfoCertial1.CertType = bs.EM_IDTYPE;
            }
            txtName.Text = bs.EM_NAME;

            txtAddress.Text = bs.EM_ADDRESS; 

            txtPhone.Text = bs.EM_PHONE;

            // The change buttons appear only in this state; Submit and Cancel stay disabled until
            // Apply is pressed.
            if (bs.ISUSE == 1 && bs.STATUS == "9106")
            {
                ucSaveControl1.IsShowUnUse = true;
                bcApply.Visible = bcSubmit.Visible = bcCancle.Visible = true;
                bcSubmit.Enabled = false;
                bcCancle.Enabled = false;
            }
            else
            {
                ucSaveControl1.IsShowCloseOnly = true;
            }

         BS_ENTERPRISE_MESSENGER messenger = new BS_ENTERPRISE_MESSENGER();
                var helper = new EnterPriseMessagerHelper();
                // Single quotes are doubled so the ID stays inside the SQL string literal, and a
                // null ID becomes empty.
                string where = "ID='" + (bs.ID ?? "").Replace("'", "''") + "'";
                messenger = helper.GetApply(where);
                // With no stored uploads the panel is left exactly as designed.
                if (messenger.Uploads.Count > 0)
                {
                    int y = 2;
                    // Clearing also removes ucAddImageButton2. The first saved row takes its
                    // place, getting SetFirst and the OnAddNew handler.
                    bcPanel1.Controls.Clear();
                    bcPanel1.Height = 0;
                    savedUploads.Clear();
                    // Rows are built from copies holding only content and name, kept in
                    // savedUploads.
                    foreach (BS_ENTERPRISE_MESSENGER_UPLOAD upload in messenger.Uploads)
                    {
                        var copy = new BS_ENTERPRISE_MESSENGER_UPLOAD();
                        copy.UPLOAD_CONTENT = upload.UPLOAD_CONTENT;
                        copy.UPLOAD_NAME = upload.UPLOAD_NAME;
                        savedUploads.Add(copy);
                    }
                    foreach (BS_ENTERPRISE_MESSENGER_UPLOAD upload in savedUploads)
                    {
                        var w = new UCAddImageButton();
                        // Reference equality with element 0 marks the first row.
                        if (savedUploads[0] == upload)
                        {
                            w.SetFirst();
                            w.OnAddNew += ucAddImgBtn_OnAddNew;
                        }
                        w.filePath = upload.UPLOAD_NAME;
                        w.fileByte = upload.UPLOAD_CONTENT;
                        w.BringToFront();
                        w.Top = y;
                        w.Left = 0;
                        bcPanel1.Controls.Add(w);
                        // Heights are recomputed from fixed bases rather than added up: for y=2
                        // the form is 257 and the group box 180; for y=25 they are 280 and 203.
                        // The panel grows 23 per row from 0.
                        Height = 254 + y+1;
                        bcGroupBox1.Height = 177 + y+ 1;
                        bcPanel1.Height += 23;
                        y += 23;
                        // For a voidable record before Apply, the change buttons move down 3 for
                        // the first row and 23 for each later row, and rows are disabled. In every
                        // other state rows are enabled only when `apply` is "apply".
                        if (savedUploads[0] == upload && bs.STATUS == "9106" && bs.ISUSE == 1 && apply == "")
                        {
                            bcApply.Top += 3;
                            bcSubmit.Top += 3;
                            bcCancle.Top += 3;
                            w.Enabled = false;
                        }
                        else
                        {
                            if (bs.STATUS == "9106" && bs.ISUSE == 1 && apply == "")
                            {
                                bcApply.Top += 23;
                                bcSubmit.Top += 23;
                                bcCancle.Top += 23;
                                w.Enabled = false;
                            }
                            else
                            {
                                if (apply == "apply")
                                {
                                    w.Enabled = true;
                                }
                                else
                                {
                                    w.Enabled = false;
                                }
                            }
                        }
                        // Moves the insertion point past this row so ucAddImgBtn_OnAddNew places
                        // new rows below the saved ones.
                        top += 24;
                    }
                    applyTop = bcApply.Top;
                }
            
        }


        /// <summary>
        ///     查询结束事件
        /// </summary>
        /// <param name="result"></param>
        private void br_OnQueryEnd(List<Object> result)
        {
            // Builds the same rows as ShowForm but from a query result, and only when exactly one
            // item came back. The direct cast throws if that item is not a
            // BS_ENTERPRISE_MESSENGER.
            if (result.Count == 1)
            {
                foreach (object t in result)
                {
                    var item = (BS_ENTERPRISE_MESSENGER)t;
                    int y = 2;
                    bcPanel1.Controls.Clear();
                    bcPanel1.Height = 0;
                    savedUploads.Clear();
                    foreach (BS_ENTERPRISE_MESSENGER_UPLOAD upload in item.Uploads)
                    {
                        var copy = new BS_ENTERPRISE_MESSENGER_UPLOAD();
                        copy.UPLOAD_CONTENT = upload.UPLOAD_CONTENT;
                        copy.UPLOAD_NAME = upload.UPLOAD_NAME;
                        savedUploads.Add(copy);
                    }
                    foreach (BS_ENTERPRISE_MESSENGER_UPLOAD upload in savedUploads)
                    {
                        var w = new UCAddImageButton();
                        if (savedUploads[0] == upload)
                        {
                            w.SetFirst();
                            w.OnAddNew += ucAddImgBtn_OnAddNew;
                        }
                        w.filePath = upload.UPLOAD_NAME;
                        w.fileByte = upload.UPLOAD_CONTENT;
                        w.BringToFront();
                        w.Top = y;
                        w.Left = 0;
                        bcPanel1.Controls.Add(w);
                        Height = 254 + y+1;
                        bcGroupBox1.Height = 177 + y+1;
                        bcPanel1.Height += 23;
                        y += 23;
                        if (savedUploads[0] == upload && bs.STATUS == "9106" && bs.ISUSE == 1 && apply == "")
                        {
                            bcApply.Top += 3;
                            bcSubmit.Top += 3;
                            bcCancle.Top += 3;
                            w.Enabled = false;
                        }
                        else
                        {

                            if (bs.STATUS == "9106" && bs.ISUSE == 1 && apply == "")
                            {
                                bcApply.Top += 23;
                                bcSubmit.Top += 23;
                                bcCancle.Top += 23;
                                w.Enabled = false;
                            }
                            else
                            {
                                if (apply == "apply")
                                {
                                    w.Enabled = true;
                                }
                                else
                                {
                                    w.Enabled = false;
                                }
                            }
                        }
                        top += 24;
                    }
                    applyTop = bcApply.Top;
                }
            }
        }

        /// <summary>
        ///     提交按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
           // Submit path for both plain saving and voiding. In plain mode the result message is
           // always shown, and the buttons are disabled after a success.
           bool result = Save(true);
           if (!ucSaveControl1.IsShowUnUse)
           {
               ShowSubmitMsg(result);
               ((UCSaveControl)sender).SetBtnEnabled(!result);
               Close(result);               
           }
           else
           {
               // In void mode only a success is reported; a declined confirmation or a failed save
               // returns here with no message.
               if (result)
               {
                   ShowMsg("申请作废成功！");
                   ((UCSaveControl)sender).SetBtnEnabled(!result);
                   Close(result);
               }
           }
        }
        /// <summary>
        ///     数据保存操作
        /// </summary>
        /// <param name="isSubmit">true 提交 false 保存</param>
        /// <returns></returns>
        private bool Save(bool isSubmit)
        {
            // Three paths: void (confirm, then save with STATUS "9109"), new record, and change.
            // The void path skips validation and does not copy any fields.
            var save = new ClassForSaveToDB();
            if (ucSaveControl1.IsShowUnUse)
            {
                // With type "change" the void branch is skipped even though the void option is
                // shown, so the change goes through the normal path.
                if (type == "")
                {
                    if (MsgConfirm("确认申请作废该信息员吗？") == DialogResult.OK)
                    {
                        bs.STATUS = "9109";
                        save.IsUnUse = true;
                       return em.Save1(bs,save);
                    }
                    return false;
                }
              
            }
            string msg = "";
            // Any non-blank validation text from the certificate control aborts before anything is
            // changed.
            msg += certificateInfoCertial1.CheckInputMsg(bcGroupBox1);
            if (msg.Trim() != "")
            {
                MsgError(msg);
                return false;
            }
            if (!ShowConfirmMsg(isSubmit))
            {
                return false;
            }

            // A fresh entity is used for new records and for changes, so a change is saved as a
            // separate record linked through MARK to fid, with EDITION "1".
            if (bs == null)
            {
                bs = new BS_ENTERPRISE_MESSENGER();
            }
            else
            {
                if (type == "change")
                {
                    bs = new BS_ENTERPRISE_MESSENGER();
                }
            }

            bs.EM_NAME = txtName.Text;
            bs.EM_ADDRESS = txtAddress.Text;
            bs.EM_IDTYPE = certificateInfoCertial1.CertType;
            bs.EM_IDNAME = certificateInfoCertial1.CertOtherName;
            bs.EM_IDNO = certificateInfoCertial1.CertNumber;
            bs.EM_PHONE = txtPhone.Text;
            if (type == "change")
            {
                bs.MARK = fid;
                bs.EDITION = "1";
            }
            // Every control in bcPanel1 is treated as a UCAddImageButton. A row is sent when
            // fileRead is set, or in change mode, so a change resends every row including the
            // reloaded ones. Each row gets a new Guid ID.
            foreach (Control item in bcPanel1.Controls)
            {
                UCAddImageButton imgBtn = item as UCAddImageButton;

                if (imgBtn.fileRead || type == "change")

                    {
                        var b = new BS_ENTERPRISE_MESSENGER_UPLOAD();
                        b.ID = Guid.NewGuid().ToString();
                        b.UPLOAD_CONTENT = imgBtn.fileByte;
                        b.UPLOAD_NAME = imgBtn.filePath;
                        bs.Uploads.Add(b);
                    }
            }
            save.IsSubmit = isSubmit;
            // The success flag from em.Save1 is what the callers use to decide on messages and
            // closing.
            bool isTrue = em.Save1(bs, save);
            return isTrue;
        }

        /// <summary>
        /// Also runs from ucAddImageButton2's add button. The limit counts every control in the
        /// panel, first row included: one first row plus four added rows makes five, so the next
        /// add is refused.
        /// </summary>
        private void bcButton1_Click(object sender, EventArgs e)
        {
            if (bcPanel1.Controls.Count >= 5)
            {
                MsgInfo("最多上传5个相关材料！");
                return;
            }
          // Index is the row's position in AttachList, which ucAddImgBtn_OnDeleteAttach relies on.
          UCAddImageButton addImgBtn = new UCAddImageButton { Index = AttachList.Count };
            addImgBtn.OnDeleteAttach += ucAddImgBtn_OnDeleteAttach;
            addImgBtn.BringToFront();          
            addImgBtn.Top = topvalue;
            addImgBtn.Left = ucAddImageButton2.Left;
            addImgBtn.Sh();
            addImgBtn.IsMess();      
            AttachList.Add(addImgBtn);
            bcPanel1.Controls.Add(addImgBtn);
            Height += 23;
            bcGroupBox1.Height += 23;
            bcPanel1.Height += 23;
            topvalue += 23;
            // The change buttons move only while no saved uploads are loaded.
            if (savedUploads.Count == 0)
            {
                bcApply.Top += 23;
                bcSubmit.Top += 23;
                bcCancle.Top += 23;
            }
           
        }
        /// <summary>
        ///     右击菜单中删除附件操作
        /// </summary>
        /// <param name="e"></param>
        private void ucAddImgBtn_OnDeleteAttach(int e)
        {
            // Removes entry e and renumbers the rest: with rows 0, 1 and 2, deleting 1 gives the
            // old row 2 Index 1 and moves it up 23. It does not remove the control from bcPanel1
            // or resize the form itself.
            AttachList.RemoveAt(e);
            for (int i = e; i < AttachList.Count; i++)
            {
                var c = AttachList[i];
                if (c != null)
                {
                    c.Index--;
                    c.Top -= 23;
                }
            }
        }

        private void bcApply_Click(object sender, EventArgs e)
        {
            // Unlocks the text fields, the certificate inputs and every attachment row for
            // editing.
            apply = "apply";
            bcApply.Enabled = false;
            bcCancle.Enabled = true;
            bcSubmit.Enabled = true;
            txtAddress.Enabled = true;
            txtName.Enabled = true;
            txtPhone.Enabled =true;
            certificateInfoCertial1.SetEnabled(bcGroupBox1,true);
            EnableUploads();
        }
        /// <summary>
        /// 提交变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bcSubmit_Click(object sender, EventArgs e)
        {
            // Setting type first makes Save build a new entity linked to fid; type stays "change"
            // for any later save.
            type = "change";
            bool flag = Save(true);
            ShowSubmitMsg(flag);
            Close(flag);

         
        }
        private void bcCancle_Click(object sender, EventArgs e)
        {
            // Throws away edits by restoring the fields from bs and rebuilding the rows from the
            // stored record.
            apply = "cancle";

            bcApply.Enabled = true;
            bcSubmit.Enabled = false;
            bcCancle.Enabled = false;
            txtPhone.Enabled = false;
            txtAddress.Enabled = false;
            txtName.Enabled = false;
            certificateInfoCertial1.SetEnabled(bcGroupBox1,false);
            certificateInfoCertial1.CertType = bs.EM_IDTYPE;
            certificateInfoCertial1.CertNumber = bs.EM_IDNO;
            if (bs.EM_IDTYPE == "0203")
            {
                certificateInfoCertial1.CertOtherName = bs.EM_IDNAME;
                certificateInfoCertial1.CertNumber = bs.EM_IDNO;
                certificateInfoCertial1.CertType = bs.EM_IDTYPE;
            }
            txtName.Text = bs.EM_NAME;

            txtAddress.Text = bs.EM_ADDRESS;

            txtPhone.Text = bs.EM_PHONE;
         
            ShowSavedUploads();
           
        }

        /// <summary>
        /// Reloads the stored uploads as disabled rows. With two uploads, rows sit at 2 and 25, the
        /// form ends at 280, the panel at 46, and top at 48. The change buttons return to applyTop.
        /// </summary>
        private void ShowSavedUploads()
        {
            BS_ENTERPRISE_MESSENGER messenger = new BS_ENTERPRISE_MESSENGER();
            var helper = new EnterPriseMessagerHelper();
            string where = "ID='" + (bs.ID ?? "").Replace("'", "''") + "'";
            messenger = helper.GetApply(where);
            if (messenger.Uploads.Count > 0)
            {
                int y = 2;
                bcPanel1.Controls.Clear();
                bcPanel1.Height = 0;
                savedUploads.Clear();
                foreach (BS_ENTERPRISE_MESSENGER_UPLOAD upload in messenger.Uploads)
                {
                    var copy = new BS_ENTERPRISE_MESSENGER_UPLOAD();
                    copy.UPLOAD_CONTENT = upload.UPLOAD_CONTENT;
                    copy.UPLOAD_NAME = upload.UPLOAD_NAME;
                    savedUploads.Add(copy);
                }
                if (savedUploads.Count > 0)
                {
                    top = 0;
                    foreach (BS_ENTERPRISE_MESSENGER_UPLOAD upload in savedUploads)
                    {
                        var w = new UCAddImageButton();
                        if (savedUploads[0] == upload)
                        {
                            w.SetFirst();
                            w.OnAddNew += ucAddImgBtn_OnAddNew;
                        }
                        w.filePath = upload.UPLOAD_NAME;
                        w.fileByte = upload.UPLOAD_CONTENT;
                        w.BringToFront();
                        w.Top = y;
                        w.Left = 0;
                        bcPanel1.Controls.Add(w);
                        Height = 254 + y+1;
                        bcGroupBox1.Height = 177 + y+1;
                        bcPanel1.Height += 23;
                        y += 23;
                        w.Enabled = false;
                        top += 24;                    
                    }
                    bcApply.Top = applyTop;
                    bcSubmit.Top = applyTop;
                    bcCancle.Top = applyTop;
                }
               
            }
            else
            {
               // With nothing stored, the panel keeps its current rows and only ucAddImageButton2
               // is disabled.
               ucAddImageButton2.Enabled = false;             
                savedUploads.Clear();
            }
        }

        /// <summary>
        /// Enables every control in the panel; used when Apply starts editing.
        /// </summary>
        private void EnableUploads()
        {
            foreach (Control item in bcPanel1.Controls)
            {
                UCAddImageButton c = item as UCAddImageButton;
                c.Enabled = true;
            }
        }
        /// <summary>
        /// Wired to the first saved row's add button. The new row goes at `top`, and, unlike
        /// bcButton1_Click, the change buttons always move down 23. Both top and topvalue advance.
        /// </summary>
        private void ucAddImgBtn_OnAddNew(object sender, EventArgs e)
        {
         
            UCAddImageButton addImgBtn = new UCAddImageButton { Index = AttachList.Count };
            addImgBtn.OnDeleteAttach += ucAddImgBtn_OnDeleteAttach;
            addImgBtn.BringToFront();
            addImgBtn.Top = top;
            addImgBtn.Left = ucAddImageButton2.Left;
            addImgBtn.Sh();
            addImgBtn.IsMess();
            AttachList.Add(addImgBtn);
            bcPanel1.Controls.Add(addImgBtn);
            Height += 23;
            bcGroupBox1.Height += 23;
            bcPanel1.Height += 23;
            topvalue += 23;
            bcApply.Top += 23;
            bcSubmit.Top += 23;
            bcCancle.Top += 23;
            top += 23;
        }
        #region 设计器生成的代码

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
           this.txtPhone = new CommonCtrls.BaseCtrls.BCTextBox();
          this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
           this.txtAddress = new CommonCtrls.BaseCtrls.BCTextBox();
           this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
           this.txtName = new CommonCtrls.BaseCtrls.BCTextBox();
           this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
           this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
           this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
           this.bcButton1 = new CommonCtrls.BaseCtrls.BCButton();
           this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
           this.certificateInfoCertial1 = new CommonCtrls.CertificateInfoCertial();
           this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
           this.ucAddImageButton2 = new CommonCtrls.UCAddImageButton();
           this.bcApply = new CommonCtrls.BaseCtrls.BCButton();
           this.bcSubmit = new CommonCtrls.BaseCtrls.BCButton();
           this.bcCancle = new CommonCtrls.BaseCtrls.BCButton();
           ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
           this.bcGroupBox1.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
           this.bcPanel1.SuspendLayout();
           this.SuspendLayout();
           // 
           // txtPhone
           // 
           this.txtPhone.IsIDCard = false;
           this.txtPhone.IsMustInput = true;
           this.txtPhone.Location = new System.Drawing.Point(152, 50);
           this.txtPhone.MustInputMsg = "电话";
           this.txtPhone.Name = "txtPhone";
           this.txtPhone.PasswordChar = '\0';
           this.txtPhone.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
           this.txtPhone.Properties.Appearance.Options.UseBackColor = true;
           this.txtPhone.Size = new System.Drawing.Size(200, 21);
           this.txtPhone.TabIndex = 2;
           // 
           // bcLabel7
           // 
           this.bcLabel7.AutoSize = true;
           this.bcLabel7.Location = new System.Drawing.Point(96, 53);
           this.bcLabel7.Name = "bcLabel7";
           this.bcLabel7.Size = new System.Drawing.Size(44, 14);
           this.bcLabel7.TabIndex = 24;
           this.bcLabel7.Text = "电话：";
           // 
           // txtAddress
           // 
           this.txtAddress.IsIDCard = false;
           this.txtAddress.IsMustInput = true;
           this.txtAddress.Location = new System.Drawing.Point(152, 121);
           this.txtAddress.MustInputMsg = "住址";
           this.txtAddress.Name = "txtAddress";
           this.txtAddress.PasswordChar = '\0';
           this.txtAddress.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
           this.txtAddress.Properties.Appearance.Options.UseBackColor = true;
           this.txtAddress.Size = new System.Drawing.Size(200, 21);
           this.txtAddress.TabIndex = 4;
           // 
           // bcLabel3
           // 
           this.bcLabel3.AutoSize = true;
           this.bcLabel3.Location = new System.Drawing.Point(96, 121);
           this.bcLabel3.Name = "bcLabel3";
           this.bcLabel3.Size = new System.Drawing.Size(44, 14);
           this.bcLabel3.TabIndex = 18;
           this.bcLabel3.Text = "住址：";
           // 
           // txtName
           // 
           this.txtName.IsIDCard = false;
           this.txtName.IsMustInput = true;
           this.txtName.Location = new System.Drawing.Point(152, 27);
           this.txtName.MustInputMsg = "姓名";
           this.txtName.Name = "txtName";
           this.txtName.PasswordChar = '\0';
           this.txtName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
           this.txtName.Properties.Appearance.Options.UseBackColor = true;
           this.txtName.Size = new System.Drawing.Size(200, 21);
           this.txtName.TabIndex = 1;
           // 
           // bcLabel1
           // 
           this.bcLabel1.AutoSize = true;
           this.bcLabel1.Location = new System.Drawing.Point(96, 30);
           this.bcLabel1.Name = "bcLabel1";
           this.bcLabel1.Size = new System.Drawing.Size(44, 14);
           this.bcLabel1.TabIndex = 14;
           this.bcLabel1.Text = "姓名：";
           // 
           // ucSaveControl1
           // 
           this.ucSaveControl1.ChemicalVisible = true;
           this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
           this.ucSaveControl1.IsRegister = true;
           this.ucSaveControl1.IsShowUnUse = false;
           this.ucSaveControl1.Location = new System.Drawing.Point(0, 185);
           this.ucSaveControl1.Name = "ucSaveControl1";
           this.ucSaveControl1.Size = new System.Drawing.Size(646, 41);
           this.ucSaveControl1.TabIndex = 5;
           this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
           // 
           // bcGroupBox1
           // 
           this.bcGroupBox1.Caption = "信息员信息";
           this.bcGroupBox1.Controls.Add(this.bcButton1);
           this.bcGroupBox1.Controls.Add(this.bcLabel2);
           this.bcGroupBox1.Controls.Add(this.txtName);
           this.bcGroupBox1.Controls.Add(this.txtPhone);
           this.bcGroupBox1.Controls.Add(this.certificateInfoCertial1);
           this.bcGroupBox1.Controls.Add(this.txtAddress);
           this.bcGroupBox1.Controls.Add(this.bcLabel7);
           this.bcGroupBox1.Controls.Add(this.bcLabel3);
           this.bcGroupBox1.Controls.Add(this.bcLabel1);
           this.bcGroupBox1.Controls.Add(this.bcPanel1);
           this.bcGroupBox1.Location = new System.Drawing.Point(12, 2);
           this.bcGroupBox1.Name = "bcGroupBox1";
           this.bcGroupBox1.Size = new System.Drawing.Size(622, 177);
           this.bcGroupBox1.TabIndex = 26;
           this.bcGroupBox1.Text = "信息员信息";
           // 
           // bcButton1
           // 
           this.bcButton1.Location = new System.Drawing.Point(547, 145);
           this.bcButton1.Name = "bcButton1";
           this.bcButton1.Size = new System.Drawing.Size(68, 23);
           this.bcButton1.TabIndex = 55;
           this.bcButton1.Text = "继续添加";
           this.bcButton1.UseVisualStyleBackColor = false;
           this.bcButton1.Click += new System.EventHandler(this.bcButton1_Click);
           // 
           // bcLabel2
           // 
           this.bcLabel2.AutoSize = true;
           this.bcLabel2.Location = new System.Drawing.Point(72, 150);
           this.bcLabel2.Name = "bcLabel2";
           this.bcLabel2.Size = new System.Drawing.Size(68, 14);
           this.bcLabel2.TabIndex = 54;
           this.bcLabel2.Text = "相关材料：";
           // 
           // certificateInfoCertial1
           // 
           this.certificateInfoCertial1.CertNumber = "";
           this.certificateInfoCertial1.CertOtherName = "";
           this.certificateInfoCertial1.CertType = "";
           this.certificateInfoCertial1.ChemicalVisible = true;
           this.certificateInfoCertial1.IsRegister = true;
           this.certificateInfoCertial1.Location = new System.Drawing.Point(63, 72);
           this.certificateInfoCertial1.Name = "certificateInfoCertial1";
           this.certificateInfoCertial1.Size = new System.Drawing.Size(299, 47);
           this.certificateInfoCertial1.TabIndex = 3;
           // 
           // bcPanel1
           // 
           this.bcPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
           this.bcPanel1.Appearance.Options.UseBackColor = true;
           this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
           this.bcPanel1.Controls.Add(this.ucAddImageButton2);
           this.bcPanel1.Location = new System.Drawing.Point(152, 145);
           this.bcPanel1.Name = "bcPanel1";
           this.bcPanel1.Size = new System.Drawing.Size(470, 25);
           this.bcPanel1.TabIndex = 53;
           // 
           // ucAddImageButton2
           // 
           this.ucAddImageButton2.Appearance.BackColor = System.Drawing.Color.Transparent;
           this.ucAddImageButton2.Appearance.Options.UseBackColor = true;
           this.ucAddImageButton2.ChemicalVisible = true;
           this.ucAddImageButton2.fileByte = null;
           this.ucAddImageButton2.filePath = null;
           this.ucAddImageButton2.IsRegister = true;
           this.ucAddImageButton2.Location = new System.Drawing.Point(1, 1);
           this.ucAddImageButton2.Name = "ucAddImageButton2";
           this.ucAddImageButton2.Size = new System.Drawing.Size(470, 21);
           this.ucAddImageButton2.TabIndex = 41;
           // 
           // bcApply
           // 
           this.bcApply.Location = new System.Drawing.Point(286, 194);
           this.bcApply.Name = "bcApply";
           this.bcApply.Size = new System.Drawing.Size(75, 23);
           this.bcApply.TabIndex = 27;
           this.bcApply.Text = "申请变更";
           this.bcApply.UseVisualStyleBackColor = false;
           this.bcApply.Visible = false;
           this.bcApply.Click += new System.EventHandler(this.bcApply_Click);
           // 
           // bcSubmit
           // 
           this.bcSubmit.Location = new System.Drawing.Point(372, 194);
           this.bcSubmit.Name = "bcSubmit";
           this.bcSubmit.Size = new System.Drawing.Size(75, 23);
           this.bcSubmit.TabIndex = 28;
           this.bcSubmit.Text = "提交变更";
           this.bcSubmit.UseVisualStyleBackColor = false;
           this.bcSubmit.Visible = false;
           this.bcSubmit.Click += new System.EventHandler(this.bcSubmit_Click);
           // 
           // bcCancle
           // 
           this.bcCancle.Location = new System.Drawing.Point(457, 194);
           this.bcCancle.Name = "bcCancle";
           this.bcCancle.Size = new System.Drawing.Size(75, 23);
           this.bcCancle.TabIndex = 29;
           this.bcCancle.Text = "取消变更";
           this.bcCancle.UseVisualStyleBackColor = false;
           this.bcCancle.Visible = false;
           this.bcCancle.Click += new System.EventHandler(this.bcCancle_Click);
           // 
           // frmMessagerInfo
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.ClientSize = new System.Drawing.Size(646, 226);
           this.Controls.Add(this.bcCancle);
           this.Controls.Add(this.bcSubmit);
           this.Controls.Add(this.bcApply);
           this.Controls.Add(this.bcGroupBox1);
           this.Controls.Add(this.ucSaveControl1);
           this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
           this.MaximizeBox = false;
           this.MinimizeBox = false;
           this.Name = "frmMessagerInfo";
           this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
           this.Text = "信息员管理";
           this.Load += new System.EventHandler(this.frmMessagerInfo_Load);
           ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
           this.bcGroupBox1.ResumeLayout(false);
           this.bcGroupBox1.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
           this.bcPanel1.ResumeLayout(false);
           this.ResumeLayout(false);

        }

        #endregion
        private BCTextBox txtPhone;
        private BCLabel bcLabel7;
        private BCTextBox txtAddress;
        private BCLabel bcLabel3;
        private BCTextBox txtName;
        private BCLabel bcLabel1;
        private UCSaveControl ucSaveControl1;
        private BCGroupBox bcGroupBox1;
        /// <summary>
        /// Copies of the stored uploads, rebuilt on every reload; bcButton1_Click checks whether it
        /// is empty.
        /// </summary>
        private List<object> savedUploads = new List<Object>();
        private CertificateInfoCertial certificateInfoCertial1;
        /// <summary>
        /// Rows added by the user, in order; each row's Index equals its position, which
        /// ucAddImgBtn_OnDeleteAttach keeps true.
        /// </summary>
        private List<UCAddImageButton> AttachList = new List<UCAddImageButton>();
        private BCPanel bcPanel1;
        /// <summary>
        /// The designer's first row at (1,1). It is removed from the panel when stored uploads are
        /// shown.
        /// </summary>
        private UCAddImageButton ucAddImageButton2;
        private BCLabel bcLabel2;
        /// <summary>
        /// Hidden at Load; its click handler still serves as the add handler for ucAddImageButton2.
        /// </summary>
        private BCButton bcButton1;
        private BCButton bcApply;
        private BCButton bcSubmit;
        private BCButton bcCancle;

        #endregion
        
    }
}
