/*
 * Drives the WinForms client end to end against a local demo database, covering enterprise base
 * and account information, ID documents, the information officer, partner units, saved reminders,
 * the chemicals catalogue, notices, complaints, the portal page and the network agreement. Each
 * test reseeds with Db.Demo, opens the main frame, reaches a page by its menu path and works its
 * controls, which it finds by field name. It then checks what the forms show and what rows the
 * database holds. Modal forms are handled by registering a d.When callback before the click that
 * opens them, and that callback fills in and saves the form. Every test closes the main frame in a
 * finally block, and the shared "app" collection stops xunit from running these tests in parallel
 * with each other.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Utils;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Enterprise information, ID documents, reference data, notices, agreements, complaints, portal.</summary>
    [Collection("app")]
    public class EnterpriseTests
    {
        /// <summary>
        /// Writes the given bytes to a file of this name in the local database's directory,
        /// overwriting any earlier file, and returns the full path. The tests attach these files as
        /// upload material and later compare the stored name and bytes against what was written
        /// here.
        /// </summary>
        static string TempFile(string name, byte[] content)
        {
            string file = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), name);
            File.WriteAllBytes(file, content);
            return file;
        }

        /// <summary>
        /// An edit goes through apply-edit and then submit, and is not written to the record
        /// directly; afterwards the change-record page lists the changed field with its old and new
        /// value.
        /// </summary>
        [Fact]
        public void BaseInfoChangeIsSubmittedThenShownWithOldAndNewValues() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var f = AppState.Menu(main, "单位信息", "基础信息");
                    var panel = Ui.Descendants(f).OfType<USE_QiYe>().Single();
                    var phone = Ui.Field<BCTextBox>(panel, "txtPhone");
                    // The demo phone number is shown but stays read-only until apply-edit is
                    // clicked, which the following assertions check in that order.
                    Assert.Equal("020-80000001", phone.Text);
                    Assert.False(phone.Enabled);
                    Assert.Equal("使用单位", Ui.Field<CustDataDict>(f, "custDataDict1").Text);

                    Ui.Click(Ui.Field<Control>(f, "btnApplyEdit"));
                    Assert.True(phone.Enabled);
                    phone.Text = "020-80000099";
                    Ui.Click(Ui.Field<Control>(f, "btnSubmit"));
                    Assert.Equal("提交修改成功，请到[基本信息变更记录]中查询！", d.Messages.Last());
                    Assert.False(Ui.Field<Control>(f, "btnApplyEdit").Enabled);   // a change is waiting for approval

                    // Only the phone was changed, so the change-record grid must hold exactly one
                    // row, and Single fails if the submit produced more.
                    var c = AppState.Menu(main, "单位信息", "基本信息变更");
                    var row = Ui.Rows(Ui.Grid(c)).Single();
                    Assert.Equal("电话", row["NAME_CN"]);
                    Assert.Equal("020-80000001", row["OLD_VALUE"]);
                    Assert.Equal("020-80000099", row["NEW_VALUE"]);
                    Assert.Equal("示范化工有限公司", Ui.Field<BCTextBox>(c, "txtCompanyName").Text);
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// Clearing the unit name and submitting must fail validation, and nothing may be written.
        /// </summary>
        [Fact]
        public void BaseInfoChangeWithEmptyRequiredFieldIsRefused() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var f = AppState.Menu(main, "单位信息", "基础信息");
                    var panel = Ui.Descendants(f).OfType<USE_QiYe>().Single();
                    Ui.Click(Ui.Field<Control>(f, "btnApplyEdit"));
                    Ui.Field<BCTextBox>(panel, "txtName").Text = "";
                    Ui.Click(Ui.Field<Control>(f, "btnSubmit"));
                    // Trim is applied before comparing, so leading or trailing whitespace in the
                    // shown message does not fail the test.
                    Assert.Equal("单位名称不能为空！", d.Messages.Last().Trim());
                    // Counts BS_ENTERPRISE_INFO rows with ISUSE=0 and expects none, showing that
                    // the refused submit added no row of that kind.
                    Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_ENTERPRISE_INFO WHERE ISUSE=0"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void AccountInfoShowsTypeClassAndPoliceOffice() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                var f = AppState.Menu(main, "单位信息", "账户信息");
                Assert.Equal("使用单位", Ui.Field<CustDataDict>(f, "custDataDict1").Text);
                Assert.Equal("企业", Ui.Field<CustDataDict>(f, "custDataDict2").Text);
                Assert.True(Ui.Field<BCCheckEdit>(f, "chkA").Checked);
                // Only the start of the combo text has to match the stored DEPT_NAME, so the
                // control may add more text after the name.
                Assert.StartsWith(Db.Scalar("SELECT DEPT_NAME FROM BS_ENTERPRISE_INFO"), Ui.Field<Control>(f, "custDeptCombox1").Text);
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void TypeWithoutSubTypesHidesTheSubTypeBox() => Ui.Run(() =>
        {
            Db.Demo();
            // Moves the demo enterprise to another type with no sub-type and another class before
            // the frame opens, so the account page loads these values on its first display.
            Db.Sql("UPDATE BS_ENTERPRISE_INFO SET EI_TYPE='0102', EI_SUB_TYPE=NULL, EI_CLASS='C级'");
            var main = AppState.Frame();
            try
            {
                var f = AppState.Menu(main, "单位信息", "账户信息");
                Assert.Equal("经营企业", Ui.Field<CustDataDict>(f, "custDataDict1").Text);
                // With no sub-type stored, the second dictionary box is expected to be hidden and
                // not merely empty.
                Assert.False(Ui.Field<CustDataDict>(f, "custDataDict2").Visible);
                Assert.True(Ui.Field<BCCheckEdit>(f, "chkC").Checked);
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// Saves a 40 by 25 PNG filled with one colour beside the local database and returns its
        /// path. The fixed size is checked later: the edit test expects the reopened image to
        /// report {Width=40, Height=25}, which shows the stored image came back intact.
        /// </summary>
        static string Png(string name, System.Drawing.Color color)
        {
            string file = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), name);
            using (var b = new System.Drawing.Bitmap(40, 25))
            {
                // The Graphics object is disposed right after the fill, before the bitmap is
                // saved.
                using (var g = System.Drawing.Graphics.FromImage(b)) g.Clear(color);
                b.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        /// <summary>Picks a file through the control's own button and the open-file dialog.</summary>
        static void Pick(Dialogs d, Control button, string file)
        {
            // SaveAs must be set before the click so the file dialog opened by the button receives
            // this path. It is reset afterwards so a later dialog in the same test does not pick
            // up the same file.
            d.SaveAs = file;
            Ui.Click(button);
            d.SaveAs = null;
        }

        /// <summary>
        /// Adds an ID document with a front and back image, then reopens it to check the stored
        /// image and type, and submits a change. The list must then show the reported status and
        /// the database must hold the new department and both images.
        /// </summary>
        [Fact]
        public void IdDocumentWithBothImagesIsAddedListedAndEdited() => Ui.Run(() =>
        {
            Db.Demo();
            string front = Png("front.png", System.Drawing.Color.Red), back = Png("back.png", System.Drawing.Color.Blue);
            var main = AppState.Frame();
            try
            {
                // Queues answers to the save and submit confirm prompts that the two SaveBar
                // clicks below raise.
                using (var d = new Dialogs().Answer("确定保存吗").Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "单位信息", "证件");
                    var grid = Ui.Grid(list);
                    // The callback is registered before the add click, so it runs while the edit
                    // form is shown and fills every required field before saving.
                    d.When<Identity_Edit>(e =>
                    {
                        var cert = Ui.Field<CertificateInfoCertial>(e, "certificateInfoCertial1");
                        Ui.Field<CustDataDict>(cert, "cddType").SetSetlectItemFromCode("0201");
                        Ui.Field<BCTextBox>(cert, "txtNumber").Text = "440104199001010012";
                        Ui.Field<BCTextBox>(e, "tbLR_NAME").Text = "周九";
                        Ui.Field<BCTextBox>(e, "tbSEX").Text = "男";
                        Ui.Field<BCTextBox>(e, "tbNATIONAL").Text = "汉";
                        Ui.Field<BCTextBox>(e, "tbDEPT").Text = "广州市公安局";
                        Ui.Field<BCMemoEdit>(e, "txtAddress").Text = "广州市越秀区一号";
                        Ui.Field<BCDataTimePicker>(e, "dtBIRTHDAY").Value = new DateTime(1990, 1, 1);
                        var two = Ui.Field<TwoTime>(e, "twoTime1");
                        two.BeginTime = new DateTime(2020, 1, 1);
                        two.EndTime = new DateTime(2040, 1, 1);
                        // Checks the third entry (index 2) of the type list; the edit callback
                        // below reads it back as the first checked item.
                        Ui.Field<CheckedListBox>(Ui.Field<UCIdentity_TypeList>(e, "ucIdentity_TypeList1"), "lstType").SetItemChecked(2, true);
                        Pick(d, Ui.Field<Control>(Ui.Field<picControl>(e, "picControlZheng"), "btnInput"), front);
                        Pick(d, Ui.Field<Control>(Ui.Field<picControl>(e, "picControlFan"), "btnInput"), back);
                        Ui.SaveBar(e, "btnSave");
                    });
                    Ui.Click(grid.Buttons["add"]);
                    // The list refreshes after the form closes, so the test waits for the new row
                    // to appear before reading it.
                    Ui.WaitFor(() => Ui.Shows(list, "周九"));
                    Assert.Equal("440104199001010012", Ui.Rows(grid).Single()["NO"]);

                    string shown = null;
                    d.When<Identity_Edit>(e =>
                    {
                        // Joins the image size and the first checked type into one string, so a
                        // single assertion checks that both survived the save.
                        shown = Ui.Field<picControl>(e, "picControlZheng").Image.Size + Ui.Field<CheckedListBox>(Ui.Field<UCIdentity_TypeList>(e, "ucIdentity_TypeList1"), "lstType").CheckedItems[0].ToString();
                        Ui.Field<BCTextBox>(e, "tbDEPT").Text = "广州市公安局越秀区分局";
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.ClickRowButton(grid, "周九", "edit");
                    Assert.Equal("{Width=40, Height=25}经办人", shown);
                    // Submitting from the edit form changes the row's status text, which may
                    // appear only after the grid reloads, so the test polls for it.
                    Ui.WaitFor(() => Ui.Rows(grid).Single()["STRSTATUS"] == "已上报");
                    Assert.Equal("广州市公安局越秀区分局", Db.Scalar("SELECT DEPT FROM SYS_DOC_IDCARD"));
                    // The count is 1 only if the single row has both the front image column DATA
                    // and the back image column DATA_BACK filled.
                    Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM SYS_DOC_IDCARD WHERE DATA IS NOT NULL AND DATA_BACK IS NOT NULL"));
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// Two submits that must be refused: first with only a front image, then with both images
        /// but an end date earlier than the start date. The callbacks close the form themselves,
        /// since a refused submit leaves it open.
        /// </summary>
        [Fact]
        public void IdDocumentWithoutBackImageIsRefused() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = AppState.Menu(main, "单位信息", "证件");
                    d.When<Identity_Edit>(e =>
                    {
                        Pick(d, Ui.Field<Control>(Ui.Field<picControl>(e, "picControlZheng"), "btnInput"), Png("front.png", System.Drawing.Color.Red));
                        Ui.SaveBar(e, "btnSubmit");
                        e.Close();
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    // Exactly two messages are expected, in this order: the prompt for the missing
                    // back image, then the general failure message.
                    Assert.Equal(new[] { "请选择[身份证背面]", "提交失败！" }, d.Messages);

                    // both images, but a validity period that ends before it begins
                    d.Messages.Clear();
                    d.When<Identity_Edit>(e =>
                    {
                        Pick(d, Ui.Field<Control>(Ui.Field<picControl>(e, "picControlZheng"), "btnInput"), Png("front.png", System.Drawing.Color.Red));
                        Pick(d, Ui.Field<Control>(Ui.Field<picControl>(e, "picControlFan"), "btnInput"), Png("back.png", System.Drawing.Color.Blue));
                        var two = Ui.Field<TwoTime>(e, "twoTime1");
                        two.BeginTime = new DateTime(2040, 1, 1);
                        two.EndTime = new DateTime(2020, 1, 1);
                        Ui.SaveBar(e, "btnSubmit");
                        e.Close();
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Equal(new[] { "有效期限的结束时间不能小于或等于开始时间！", "提交失败！" }, d.Messages);
                    // Neither refused attempt may leave a row in SYS_DOC_IDCARD.
                    Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM SYS_DOC_IDCARD"));
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// Registers an information officer with an attached letter, approves him on the platform
        /// side, then logs on again and submits a phone change. The change is stored as a new row
        /// linked to the first and must carry the attachment's bytes as well as its name.
        /// </summary>
        [Fact]
        public void InformationOfficerIsAddedThenChanged() => Ui.Run(() =>
        {
            Db.Demo();
            // The frame is opened with upload enabled; this test goes on to mark the officer row
            // as uploaded and then decide on it through the Db helpers.
            var main = AppState.Frame(upload: true);
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var f = AppState.Menu(main, "单位信息", "信息员");
                    // No officer exists yet in the demo data, so the page is expected to open in
                    // its add mode, which its title ends with.
                    Assert.EndsWith("新增", f.Text);
                    Ui.Field<BCTextBox>(f, "txtName").Text = "吴十";
                    Ui.Field<BCTextBox>(f, "txtAddress").Text = "广州市海珠区二号";
                    Ui.Field<BCTextBox>(f, "txtPhone").Text = "13900000002";
                    var cert = Ui.Field<CertificateInfoCertial>(f, "certificateInfoCertial1");
                    Ui.Field<CustDataDict>(cert, "cddType").SetSetlectItemFromCode("0201");
                    Ui.Field<BCTextBox>(cert, "txtNumber").Text = "440104199001010012";
                    Pick(d, Ui.Field<Control>(Ui.Field<UCAddImageButton>(f, "ucAddImageButton2"), "btnSelect"), TempFile("委托书.txt", new byte[] { 1, 2, 3 }));
                    Ui.SaveBar(f, "btnSubmit");
                    Assert.Equal("提交成功！", d.Messages.Last());
                    Assert.Equal("委托书.txt", Db.Scalar("SELECT UPLOAD_NAME FROM BS_ENTERPRISE_MESSENGER_UPLOAD"));
                    string id = Db.Scalar("SELECT ID FROM BS_ENTERPRISE_MESSENGER");
                    Db.Uploaded("BS_ENTERPRISE_MESSENGER", "ID='" + id + "'");
                    // The frame is closed before the platform-side update and decision, and a new
                    // one is opened through a fresh log-on, so the page reloads the approved
                    // officer.
                    AppState.Close(main);
                    Db.OnPlatform("UPDATE BS_ENTERPRISE_MESSENGER SET ISUSE=1 WHERE ID='" + id + "'");   // the authority approves him
                    Db.Decide("BS_ENTERPRISE_MESSENGER", id, "9106");
                    main = AppState.LogOn();

                    var g = AppState.Menu(main, "单位信息", "信息员");
                    Assert.Equal("吴十", Ui.Field<BCTextBox>(g, "txtName").Text);
                    // Once approved, the name field is read-only; bcApply must be clicked before
                    // any field can be changed.
                    Assert.False(Ui.Field<BCTextBox>(g, "txtName").Enabled);
                    Ui.Click(Ui.Field<Control>(g, "bcApply"));
                    Ui.Field<BCTextBox>(g, "txtPhone").Text = "13900000003";
                    Ui.Click(Ui.Field<Control>(g, "bcSubmit"));
                    Assert.Equal("提交成功！", d.Messages.Last());
                    // The change is looked up by MARK holding the first row's ID, so the submit is
                    // expected to write a new officer row pointing back to the approved one.
                    Assert.Equal("13900000003", Db.Scalar("SELECT EM_PHONE FROM BS_ENTERPRISE_MESSENGER WHERE MARK='" + id + "'"));
                    // the change keeps the material's content, not only its name
                    Assert.Equal("委托书.txt|010203", Db.Scalar("SELECT UPLOAD_NAME||'|'||hex(UPLOAD_CONTENT) FROM BS_ENTERPRISE_MESSENGER_UPLOAD WHERE PID=(SELECT ID FROM BS_ENTERPRISE_MESSENGER WHERE MARK='" + id + "')"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void PartnerEnterprisesAreListedFilteredAndShown() => Ui.Run(() =>
        {
            Db.Demo();
            // Seeds two partner units for the current EM_ID so the filter below has one row to
            // keep and one to drop.
            Db.Sql("INSERT INTO BS_ENTERPRISE_RELATION (ID,EM_ID,EI_NAME,EI_BR_NO,EI_LR_NAME,DEPT_NAME) VALUES ('R1','" + Statics.EM_ID + "','甲化工厂','9144A','钱一','广州市公安局'),('R2','" + Statics.EM_ID + "','乙贸易公司','9144B','孙二','广州市公安局')");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var f = AppState.Menu(main, "单位信息", "单位关系");
                    Assert.True(Ui.Shows(f, "甲化工厂") && Ui.Shows(f, "乙贸易公司"));
                    // The query text matches only the second unit's name, so the grid must shrink
                    // to exactly that one row.
                    Ui.Field<BCTextBox>(f, "txtEiName").Text = "贸易";
                    Ui.Click(Ui.Field<Control>(f, "btnQuery"));
                    Assert.Equal("乙贸易公司", Ui.Rows(Ui.Grid(f)).Single()["EI_NAME"]);
                    string shown = null;
                    // Reads the legal representative shown in the detail form and closes it, so
                    // the row-button click can return and the value can be asserted.
                    d.When<frmRelationInfo>(e => { shown = Ui.Field<BCTextBox>(e, "txtLRNAME").Text; e.Close(); });
                    Ui.ClickRowButton(Ui.Grid(f), "乙贸易公司", "edit");
                    Assert.Equal("孙二", shown);
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void SavedValueIsAddedListedAndUnitEdited() => Ui.Run(() =>
        {
            Db.Demo();
            // The unit row is stamped with the current time, and the reminder row is dated 2020,
            // so a "from today" date filter keeps the new entries and drops the old reminder.
            Db.Sql("INSERT INTO REM_ENTERPRISE (ID,EM_ID,EI_NAME,EI_BR_NO,CREATEDATE) VALUES ('U1','" + Statics.EM_ID + "','丙化学品公司','9144C','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            Db.Sql("INSERT INTO REM_INFO (ID,EM_ID,REM_INFO_TYPE,REM_INFO_TYPENAME,REM_INFO_CONTENT,CREATEDATE) VALUES ('R0','" + Statics.EM_ID + "','2001','日常提醒','去年的提醒','2020-01-01 09:00:00')");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    // A reminder added through this page must later show up in the backup list
                    // next to the seeded one.
                    var r = AppState.Menu(main, "单位信息", "新增记忆信息");
                    Ui.Field<CustDataDict>(r, "custDataDict1").SetSetlectItemFromCode("2001");
                    Ui.Field<BCTextBox>(r, "txtContent").Text = "每月五日前核对库存";
                    Ui.Field<BCMemoEdit>(r, "memMarks").Text = "仓库";
                    Ui.SaveBar(r, "btnSave");
                    Assert.Equal("提交成功！", d.Messages.Last());

                    var f = AppState.Menu(main, "单位信息", "记忆备份");
                    Ui.WaitFor(() => Ui.Shows(f, "每月五日前核对库存") && Ui.Shows(f, "去年的提醒"));
                    // Sets the first date picker of the query control to today and checks it so
                    // the filter is applied; an unchecked picker would leave the old reminder in
                    // the results.
                    var from = Ui.Descendants(Ui.Field<Control>(f, "ucDateQueryControl1")).OfType<DateTimePicker>().First();
                    from.Value = DateTime.Today;
                    from.Checked = true;
                    var query = Ui.Field<Control>(f, "btnQuery");
                    // Tests the point one pixel inside the query button's corner, in form
                    // coordinates: the topmost child of the form there must be the button's
                    // container, so the button is not covered by the grids.
                    Assert.Same(query.Parent, f.GetChildAtPoint(query.Parent.Location + new System.Drawing.Size(query.Left + 1, query.Top + 1)));   // not under the lists
                    Ui.Click(query);
                    Ui.WaitFor(() => !Ui.Shows(f, "去年的提醒"));
                    // After filtering, only the reminder added today remains, listed under the
                    // type name chosen for code 2001.
                    Assert.Equal("日常提醒", Ui.Rows(Ui.Grid(f)).Single()["TYPE"]);
                    Ui.Field<TabControl>(f, "bcTabControl1").SelectedIndex = 1;   // the 单位信息 tab
                    var units = Ui.Field<UCDataGridView>(f, "ucDataGridView2");
                    Ui.WaitFor(() => Ui.Rows(units).Any());
                    d.When<frmUnitInfo>(e => { Ui.Field<BCTextBox>(e, "txtPhone").Text = "020-1234567"; Ui.SaveBar(e, "btnSave"); });
                    Ui.ClickRowButton(units, "丙化学品公司", "edit");
                    // The unit grid reloads after the edit form saves, so the test waits for the
                    // new phone to appear on the only row.
                    Ui.WaitFor(() => Ui.Rows(units).Single()["EI_PHONE"] == "020-1234567");
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void ChemicalsCatalogueListsAndOpensAnEntry() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var f = AppState.Menu(main, "单位信息", "化学品信息");
                    // The demo catalogue must include this entry; the edit form opened from its
                    // row shows the entry as rich text.
                    Assert.Contains(Ui.Rows(Ui.Grid(f)), r => r["CC_NAME"] == "麻黄素");
                    string text = null;
                    d.When<frmChemCateInfoEdit>(e => { text = Ui.Descendants(e).OfType<RichTextBox>().Single().Text; e.Close(); });
                    Ui.ClickRowButton(Ui.Grid(f), "麻黄素", "edit");
                    Assert.Contains("麻黄素(第一类)", text);
                    Assert.Contains("合法用途:", text);
                    // The shown text must contain no '<', so any markup in the stored content does
                    // not appear as plain text.
                    Assert.DoesNotContain("<", text);
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// Calls Control's protected OnDoubleClick through reflection, which raises the control's
        /// DoubleClick handlers without any mouse input. The tests select a list item first so the
        /// handler has an item to open.
        /// </summary>
        static void DoubleClick(Control c) =>
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });

        [Fact]
        public void NoticeFromHomePageIsReadAndSignedOnce() => Ui.Run(() =>
        {
            Db.Demo();
            // Seeds a notice whose content is HTML stored as a BLOB, with IF_RECEIPT and
            // REC_ENTERPRISE set to 1, for the home page notice list to offer.
            Db.Sql("INSERT INTO INFO_NOTICE (ID,TITLE,CONTENT,DOC_TYPE,DEPT_NAME,CREATEDATE,IF_RECEIPT,REC_ENTERPRISE) VALUES ('N1','关于年度核查的通知',CAST('<p>请于月底前<b>自查</b></p>' AS BLOB),'1','广州市公安局','2024-05-01 09:00:00',1,1)");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var notices = Ui.Field<ListView>(Ui.Descendants(AppState.Home(main)).OfType<CommonCtrls.ExtendCtls.UCNotice>().Single(), "lvNotice");
                    notices.Items[0].Selected = true;
                    string content = null;
                    d.When<frmNoticeEdit>(e =>
                    {
                        content = Ui.Descendants(e).OfType<RichTextBox>().Single().Text;
                        Ui.Field<BCCheckEdit>(e, "chkAgree").Checked = true;
                        Ui.Field<BCTextBox>(e, "txtLRName").Text = "张明";
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    DoubleClick(notices);
                    // The HTML tags are stripped, so only the paragraph's text reaches the rich
                    // text box.
                    Assert.Equal("请于月底前自查", content);
                    Assert.Equal("提交成功！", d.Messages.Last());
                    // Signing writes a NOTICE_ENTERPRISE row with STATUS '0' that holds the
                    // signer's name.
                    Assert.Equal("张明", Db.Scalar("SELECT SIGN_NAME FROM NOTICE_ENTERPRISE WHERE NOTICE_ID='N1' AND STATUS='0'"));

                    bool closeOnly = false;
                    // On the second open the submit button is hidden and the agree box is
                    // disabled, so the notice can only be read and closed.
                    d.When<frmNoticeEdit>(e => { closeOnly = !Ui.Field<UCSaveControl>(e, "ucSaveControl1").IsShowSubmit && !Ui.Field<BCCheckEdit>(e, "chkAgree").Enabled; e.Close(); });
                    DoubleClick(notices);
                    Assert.True(closeOnly);
                    // Still one receipt row, so opening the notice again did not sign it a second
                    // time.
                    Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM NOTICE_ENTERPRISE"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void ComplaintWithEvidenceIsFiledAndListed() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "通知公告", "举报投诉");
                    d.When<frmRepComEdit>(e =>
                    {
                        // Selecting dictionary code 1002 is expected to list the report under the
                        // type name asserted below.
                        Ui.Field<CustDataDict>(e, "custDataDict1").SetSetlectItemFromCode("1002");
                        Ui.Field<BCTextBox>(e, "txtTitle").Text = "供货单位超量销售";
                        Ui.Field<BCTextBox>(e, "txtReporter").Text = "张明";
                        Ui.Field<BCTextBox>(e, "txtReported").Text = "李四";
                        Ui.Field<BCTextBox>(e, "txtReportedUnit").Text = "丁化工公司";
                        Ui.Field<BCMemoEdit>(e, "memMarks").Text = "六月多次超量供货";
                        // Attaches a two-byte file as evidence; its name is later found in
                        // REPORT_UPLOAD under the complaint's ID.
                        Pick(d, Ui.Field<Control>(Ui.Field<UCAddImageButton>(e, "ucAddImageButton1"), "btnSelect"), TempFile("发票.txt", new byte[] { 7, 8 }));
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "供货单位超量销售"));
                    var row = Ui.Rows(Ui.Grid(list)).Single();
                    Assert.Equal("投诉", row["TYPE_NAME"]);
                    Assert.Equal("丁化工公司", row["REPORTED_UNIT"]);
                    // The nested select relies on INFO_REPCOM holding a single row, the complaint
                    // just filed.
                    Assert.Equal("发票.txt", Db.Scalar("SELECT UPLOAD_NAME FROM REPORT_UPLOAD WHERE PID=(SELECT ID FROM INFO_REPCOM)"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void RecordViewAndUnitMaintenanceShowTheCurrentRecordAndItsDocuments() => Ui.Run(() =>
        {
            Db.Demo();
            // Seeds one ID document for the current enterprise so the maintenance page's
            // certificate list has one item to show and open.
            Db.Sql("INSERT INTO SYS_DOC_IDCARD (ID,EM_ID,LR_NAME,NO,STATUS,TYPE) VALUES ('D1','" + Statics.EM_ID + "','张明','440104198001010011','9106','法定代表人,')");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var v = AppState.Menu(main, "单位信息", "基本信息记录查看");
                    Assert.Equal("基本信息记录查看", v.Text);
                    Assert.Equal("示范化工有限公司", Ui.Field<BCTextBox>(Ui.Descendants(v).OfType<USE_QiYe>().Single(), "txtName").Text);
                    // The record view reuses the enterprise panel but hides apply-edit, so nothing
                    // can be changed from it.
                    Assert.False(Ui.Field<Control>(v, "btnApplyEdit").Visible);

                    var f = AppState.Menu(main, "单位信息", "单位基本信息维护");
                    Assert.Equal("示范化工有限公司", Ui.Field<BCTextBox>(f, "bcEterName").Text);
                    var certs = Ui.Field<ListView>(Ui.Field<UcCertApply>(f, "ucCertApply2"), "lvCert");
                    Assert.Equal("张明", certs.Items.Cast<ListViewItem>().Single().Text);
                    string shown = null;
                    d.When<Identity_Edit>(e => { shown = e.Text + Ui.Field<BCTextBox>(e, "tbLR_NAME").Text; e.Close(); });
                    certs.Items[0].Selected = true;
                    DoubleClick(certs);
                    // The viewer's title plus the holder's name shows that the document opened in
                    // view mode for the selected item.
                    Assert.Equal("身份证维护 - 查看张明", shown);
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void PortalPageOpensTheNoticeItNames() => Ui.Run(() =>
        {
            Db.Demo();
            // Seeds a notice for the portal page to open by its ID.
            Db.Sql("INSERT INTO INFO_NOTICE (ID,TITLE,CONTENT,DOC_TYPE,CREATEDATE) VALUES ('N2','春节值班安排',CAST('值班表' AS BLOB),'1','2024-01-20 09:00:00')");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var f = (FirstForm)AppState.Menu(main, "通知公告", "门户首页");
                    string title = null;
                    d.When<First_Web_Page_Detail>(e => { title = e.Text + Ui.Field<Label>(e, "lblTitle").Text; e.Close(); });
                    // The argument holds a kind and an ID separated by '|', and the test expects
                    // it to open the detail form for notice N2.
                    f.ShowWinForm("NOTICE|N2");
                    // The form's title text and the notice title are joined, so one assertion
                    // checks both.
                    Assert.Equal("通知通告春节值班安排", title);
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void AgreementIsSignedOnce() => Ui.Run(() =>
        {
            Db.Demo();
            // Seeds an agreement of type 1202 with HTML content and links it to the current
            // enterprise with SIGN_STATUS 1302, so the page opens with signing enabled.
            Db.Sql("INSERT INTO INFO_RESCON (ID,TYPE,DEPT_NAME,CREATEDATE,DOC_TYPE,CONTENT) VALUES ('A1','1202','广州市公安局','2024-01-01 00:00:00','html',CAST('<p>入网须遵守本协议</p>' AS BLOB))");
            Db.Sql("INSERT INTO INFO_RESCON_ENTERPRISE (ID,PID,EM_ID,SIGN_STATUS) VALUES ('AE1','A1','" + Statics.EM_ID + "','1302')");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    // its tab goes when the signed agreement closes itself
                    var f = AppState.Menu(main, "通知公告", "入网协议");
                    Assert.Equal("入网须遵守本协议", Ui.Descendants(f).OfType<RichTextBox>().Single().Text);
                    Assert.True(Ui.Field<UCSaveControl>(f, "ucSaveControl1").Visible && Ui.Field<Control>(f, "pnlSign").Visible);
                    Ui.Field<BCCheckEdit>(f, "chkAgree").Checked = true;
                    Ui.Field<BCTextBox>(f, "txtLRName").Text = "张明";
                    Ui.SaveBar(f, "btnSubmit");
                    Assert.Equal("提交成功！", d.Messages.Last());
                    // After signing, the status is 1301 and the signer's name is stored, joined
                    // here into one string.
                    Assert.Equal("1301张明", Db.Scalar("SELECT SIGN_STATUS || RC_ENTERPRISE_LR_NAME FROM INFO_RESCON_ENTERPRISE"));
                    Assert.Equal(1, Ui.Field<TabControl>(main, "tabForms").TabPages.Count);

                    // Reopening the page after signing shows it read-only: the save bar is hidden,
                    // the agree box is disabled, and the signer's name is filled in.
                    var g = AppState.Menu(main, "通知公告", "入网协议");
                    Assert.False(Ui.Field<UCSaveControl>(g, "ucSaveControl1").Visible);
                    Assert.False(Ui.Field<BCCheckEdit>(g, "chkAgree").Enabled);
                    Assert.Equal("张明", Ui.Field<BCTextBox>(g, "txtLRName").Text);
                }
            }
            finally { AppState.Close(main); }
        });
    }
}
