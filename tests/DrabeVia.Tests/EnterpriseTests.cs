using System;
using System.Collections.Generic;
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
    /// <summary>Issue 12: enterprise information, ID documents, reference data, notices, agreements, complaints, portal.</summary>
    [Collection("app")]
    public class EnterpriseTests
    {
        /// <summary>The main frame's menu entry (group, title) creates the form.</summary>
        static Form Menu(string title)
        {
            var items = (Tuple<string, string, Func<Form>>[])typeof(frmMain).GetField("MenuItems", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return Ui.Open(items.Single(i => i.Item2 == title).Item3());
        }

        static T F<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        static string TempFile(string name, byte[] content)
        {
            string file = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), name);
            File.WriteAllBytes(file, content);
            return file;
        }

        [Fact]
        public void BaseInfoChangeIsSubmittedThenShownWithOldAndNewValues() => Ui.Run(() =>
        {
            Db.Demo();
            using (var d = new Dialogs())
            {
                var f = Menu("基础信息");
                var panel = All(f).OfType<USE_QiYe>().Single();
                var phone = F<BCTextBox>(panel, "txtPhone");
                Assert.Equal("020-80000001", phone.Text);
                Assert.False(phone.Enabled);
                Assert.Equal("使用单位", F<CustDataDict>(f, "custDataDict1").Text);

                Ui.Click(F<Control>(f, "btnApplyEdit"));
                Assert.True(phone.Enabled);
                phone.Text = "020-80000099";
                Ui.Click(F<Control>(f, "btnSubmit"));
                Assert.Equal("提交修改成功，请到[基本信息变更记录]中查询！", d.Messages.Last());
                Assert.False(F<Control>(f, "btnApplyEdit").Enabled);   // a change is waiting for approval
                f.Dispose();

                var c = Menu("基本信息变更");
                var row = Ui.Rows(Ui.Grid(c)).Single();
                Assert.Equal("电话", row["NAME_CN"]);
                Assert.Equal("020-80000001", row["OLD_VALUE"]);
                Assert.Equal("020-80000099", row["NEW_VALUE"]);
                Assert.Equal("示范化工有限公司", F<BCTextBox>(c, "txtCompanyName").Text);
                c.Dispose();
            }
        });

        [Fact]
        public void BaseInfoChangeWithEmptyRequiredFieldIsRefused() => Ui.Run(() =>
        {
            Db.Demo();
            using (var d = new Dialogs())
            {
                var f = Menu("基础信息");
                var panel = All(f).OfType<USE_QiYe>().Single();
                Ui.Click(F<Control>(f, "btnApplyEdit"));
                F<BCTextBox>(panel, "txtName").Text = "";
                Ui.Click(F<Control>(f, "btnSubmit"));
                Assert.Equal("单位名称不能为空！", d.Messages.Last().Trim());
                Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_ENTERPRISE_INFO WHERE ISUSE=0"));
                f.Dispose();
            }
        });

        [Fact]
        public void AccountInfoShowsTypeClassAndPoliceOffice() => Ui.Run(() =>
        {
            Db.Demo();
            var f = Menu("账户信息");
            Assert.Equal("使用单位", F<CustDataDict>(f, "custDataDict1").Text);
            Assert.Equal("企业", F<CustDataDict>(f, "custDataDict2").Text);
            Assert.True(F<BCCheckEdit>(f, "chkA").Checked);
            Assert.StartsWith(Db.Scalar("SELECT DEPT_NAME FROM BS_ENTERPRISE_INFO"), F<Control>(f, "custDeptCombox1").Text);
            f.Dispose();
        });

        [Fact]
        public void TypeWithoutSubTypesHidesTheSubTypeBox() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Sql("UPDATE BS_ENTERPRISE_INFO SET EI_TYPE='0102', EI_SUB_TYPE=NULL, EI_CLASS='C级'");
            var f = Menu("账户信息");
            Assert.Equal("经营企业", F<CustDataDict>(f, "custDataDict1").Text);
            Assert.False(F<CustDataDict>(f, "custDataDict2").Visible);
            Assert.True(F<BCCheckEdit>(f, "chkC").Checked);
            f.Dispose();
        });

        static string Png(string name, System.Drawing.Color color)
        {
            string file = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), name);
            using (var b = new System.Drawing.Bitmap(40, 25))
            {
                using (var g = System.Drawing.Graphics.FromImage(b)) g.Clear(color);
                b.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        /// <summary>Picks a file through the control's own button and the open-file dialog.</summary>
        static void Pick(Dialogs d, Control button, string file)
        {
            d.SaveAs = file;
            Ui.Click(button);
            d.SaveAs = null;
        }

        [Fact]
        public void IdDocumentWithBothImagesIsAddedListedAndEdited() => Ui.Run(() =>
        {
            Db.Demo();
            string front = Png("front.png", System.Drawing.Color.Red), back = Png("back.png", System.Drawing.Color.Blue);
            using (var d = new Dialogs())
            {
                var list = Menu("证件");
                var grid = Ui.Grid(list);
                d.When<Identity_Edit>(e =>
                {
                    var cert = F<CertificateInfoCertial>(e, "certificateInfoCertial1");
                    F<CustDataDict>(cert, "cddType").SetSetlectItemFromCode("0201");
                    F<BCTextBox>(cert, "txtNumber").Text = "440104199001010012";
                    F<BCTextBox>(e, "tbLR_NAME").Text = "周九";
                    F<BCTextBox>(e, "tbSEX").Text = "男";
                    F<BCTextBox>(e, "tbNATIONAL").Text = "汉";
                    F<BCTextBox>(e, "tbDEPT").Text = "广州市公安局";
                    F<BCMemoEdit>(e, "txtAddress").Text = "广州市越秀区一号";
                    F<BCDataTimePicker>(e, "dtBIRTHDAY").Value = new DateTime(1990, 1, 1);
                    var two = F<TwoTime>(e, "twoTime1");
                    two.BeginTime = new DateTime(2020, 1, 1);
                    two.EndTime = new DateTime(2040, 1, 1);
                    F<CheckedListBox>(F<UCIdentity_TypeList>(e, "ucIdentity_TypeList1"), "lstType").SetItemChecked(2, true);
                    Pick(d, F<Control>(F<picControl>(e, "picControlZheng"), "btnInput"), front);
                    Pick(d, F<Control>(F<picControl>(e, "picControlFan"), "btnInput"), back);
                    Ui.SaveBar(e, "btnSave");
                });
                Ui.Click(grid.Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "周九"));
                Assert.Equal("440104199001010012", Ui.Rows(grid).Single()["NO"]);

                string shown = null;
                d.When<Identity_Edit>(e =>
                {
                    shown = F<picControl>(e, "picControlZheng").Image.Size + F<CheckedListBox>(F<UCIdentity_TypeList>(e, "ucIdentity_TypeList1"), "lstType").CheckedItems[0].ToString();
                    F<BCTextBox>(e, "tbDEPT").Text = "广州市公安局越秀区分局";
                    Ui.SaveBar(e, "btnSubmit");
                });
                Ui.ClickRowButton(grid, "周九", "edit");
                Assert.Equal("{Width=40, Height=25}经办人", shown);
                Ui.WaitFor(() => Ui.Rows(grid).Single()["STRSTATUS"] == "已上报");
                Assert.Equal("广州市公安局越秀区分局", Db.Scalar("SELECT DEPT FROM SYS_DOC_IDCARD"));
                Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM SYS_DOC_IDCARD WHERE DATA IS NOT NULL AND DATA_BACK IS NOT NULL"));
                list.Dispose();
            }
        });

        [Fact]
        public void IdDocumentWithoutBackImageIsRefused() => Ui.Run(() =>
        {
            Db.Demo();
            using (var d = new Dialogs())
            {
                d.When<Identity_Edit>(e =>
                {
                    Pick(d, F<Control>(F<picControl>(e, "picControlZheng"), "btnInput"), Png("front.png", System.Drawing.Color.Red));
                    Ui.SaveBar(e, "btnSubmit");
                    e.Close();
                });
                Ui.Click(Ui.Grid(Menu("证件")).Buttons["add"]);
                Assert.Equal("请选择[身份证背面]", d.Messages[0]);
                Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM SYS_DOC_IDCARD"));
            }
        });

        [Fact]
        public void InformationOfficerIsAddedThenChanged() => Ui.Run(() =>
        {
            Db.Demo();
            using (var d = new Dialogs())
            {
                var f = Menu("信息员");
                Assert.EndsWith("新增", f.Text);
                F<BCTextBox>(f, "txtName").Text = "吴十";
                F<BCTextBox>(f, "txtAddress").Text = "广州市海珠区二号";
                F<BCTextBox>(f, "txtPhone").Text = "13900000002";
                var cert = F<CertificateInfoCertial>(f, "certificateInfoCertial1");
                F<CustDataDict>(cert, "cddType").SetSetlectItemFromCode("0201");
                F<BCTextBox>(cert, "txtNumber").Text = "440104199001010012";
                Pick(d, F<Control>(F<UCAddImageButton>(f, "ucAddImageButton2"), "btnSelect"), TempFile("委托书.txt", new byte[] { 1, 2, 3 }));
                Ui.SaveBar(f, "btnSubmit");
                Assert.Equal("提交成功！", d.Messages.Last());
                Assert.Equal("委托书.txt", Db.Scalar("SELECT UPLOAD_NAME FROM BS_ENTERPRISE_MESSENGER_UPLOAD"));
                Db.Sql("UPDATE BS_ENTERPRISE_MESSENGER SET STATUS='9106', ISUSE=1");   // the authority approves him

                var g = Menu("信息员");
                Assert.Equal("吴十", F<BCTextBox>(g, "txtName").Text);
                Assert.False(F<BCTextBox>(g, "txtName").Enabled);
                Ui.Click(F<Control>(g, "bcApply"));
                F<BCTextBox>(g, "txtPhone").Text = "13900000003";
                Ui.Click(F<Control>(g, "bcSubmit"));
                Assert.Equal("提交成功！", d.Messages.Last());
                string oldId = Db.Scalar("SELECT ID FROM BS_ENTERPRISE_MESSENGER WHERE ISUSE=1");
                Assert.Equal("13900000003", Db.Scalar("SELECT EM_PHONE FROM BS_ENTERPRISE_MESSENGER WHERE MARK='" + oldId + "'"));
            }
        });

        [Fact]
        public void PartnerEnterprisesAreListedFilteredAndShown() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Sql("INSERT INTO BS_ENTERPRISE_RELATION (ID,EM_ID,EI_NAME,EI_BR_NO,EI_LR_NAME,DEPT_NAME) VALUES ('R1','" + Statics.EM_ID + "','甲化工厂','9144A','钱一','广州市公安局'),('R2','" + Statics.EM_ID + "','乙贸易公司','9144B','孙二','广州市公安局')");
            using (var d = new Dialogs())
            {
                var f = Menu("单位关系");
                Assert.True(Ui.Shows(f, "甲化工厂") && Ui.Shows(f, "乙贸易公司"));
                F<BCTextBox>(f, "txtEiName").Text = "贸易";
                Ui.Click(F<Control>(f, "btnQuery"));
                Assert.Equal("乙贸易公司", Ui.Rows(Ui.Grid(f)).Single()["EI_NAME"]);
                string shown = null;
                d.When<frmRelationInfo>(e => { shown = F<BCTextBox>(e, "txtLRNAME").Text; e.Close(); });
                Ui.ClickRowButton(Ui.Grid(f), "乙贸易公司", "edit");
                Assert.Equal("孙二", shown);
                f.Dispose();
            }
        });

        [Fact]
        public void SavedValueIsAddedListedAndUnitEdited() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Sql("INSERT INTO REM_ENTERPRISE (ID,EM_ID,EI_NAME,EI_BR_NO) VALUES ('U1','" + Statics.EM_ID + "','丙化学品公司','9144C')");
            using (var d = new Dialogs())
            {
                var r = Menu("新增记忆信息");
                F<CustDataDict>(r, "custDataDict1").SetSetlectItemFromCode("2001");
                F<BCTextBox>(r, "txtContent").Text = "每月五日前核对库存";
                F<BCMemoEdit>(r, "memMarks").Text = "仓库";
                Ui.SaveBar(r, "btnSave");
                Assert.Equal("提交成功！", d.Messages.Last());

                var f = Menu("记忆备份");
                Ui.WaitFor(() => Ui.Shows(f, "每月五日前核对库存"));
                Assert.Equal("日常提醒", Ui.Rows(Ui.Grid(f)).Single()["TYPE"]);
                var units = F<UCDataGridView>(f, "ucDataGridView2");
                Ui.WaitFor(() => Ui.Rows(units).Any());
                d.When<frmUnitInfo>(e => { F<BCTextBox>(e, "txtPhone").Text = "020-1234567"; Ui.SaveBar(e, "btnSave"); });
                Ui.ClickRowButton(units, "丙化学品公司", "edit");
                Ui.WaitFor(() => Ui.Rows(units).Single()["EI_PHONE"] == "020-1234567");
                f.Dispose();
            }
        });

        [Fact]
        public void ChemicalsCatalogueListsAndOpensAnEntry() => Ui.Run(() =>
        {
            Db.Demo();
            using (var d = new Dialogs())
            {
                var f = Menu("化学品信息");
                Assert.Contains(Ui.Rows(Ui.Grid(f)), r => r["CC_NAME"] == "麻黄素");
                string text = null;
                d.When<frmChemCateInfoEdit>(e => { text = Ui.Descendants(e).OfType<RichTextBox>().Single().Text; e.Close(); });
                Ui.ClickRowButton(Ui.Grid(f), "麻黄素", "edit");
                Assert.Contains("麻黄素(第一类)", text);
                Assert.Contains("合法用途:", text);
                Assert.DoesNotContain("<", text);
                f.Dispose();
            }
        });

        [Fact]
        public void NoticeFromHomePageIsReadAndSignedOnce() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Sql("INSERT INTO INFO_NOTICE (ID,TITLE,CONTENT,DOC_TYPE,DEPT_NAME,CREATEDATE,IF_RECEIPT,REC_ENTERPRISE) VALUES ('N1','关于年度核查的通知',CAST('<p>请于月底前<b>自查</b></p>' AS BLOB),'1','广州市公安局','2024-05-01 09:00:00',1,1)");
            using (var d = new Dialogs())
            {
                var home = Ui.Open(new Main());
                var notices = F<ListView>(All(home).OfType<CommonCtrls.ExtendCtls.UCNotice>().Single(), "lvNotice");
                notices.Items[0].Selected = true;
                string content = null;
                d.When<frmNoticeEdit>(e =>
                {
                    content = Ui.Descendants(e).OfType<RichTextBox>().Single().Text;
                    F<BCCheckEdit>(e, "chkAgree").Checked = true;
                    F<BCTextBox>(e, "txtLRName").Text = "张明";
                    Ui.SaveBar(e, "btnSubmit");
                });
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(notices, new object[] { EventArgs.Empty });
                Assert.Equal("请于月底前自查", content);
                Assert.Equal("提交成功！", d.Messages.Last());
                Assert.Equal("张明", Db.Scalar("SELECT SIGN_NAME FROM NOTICE_ENTERPRISE WHERE NOTICE_ID='N1' AND STATUS='0'"));

                bool closeOnly = false;
                d.When<frmNoticeEdit>(e => { closeOnly = !F<UCSaveControl>(e, "ucSaveControl1").IsShowSubmit && !F<BCCheckEdit>(e, "chkAgree").Enabled; e.Close(); });
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(notices, new object[] { EventArgs.Empty });
                Assert.True(closeOnly);
                Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM NOTICE_ENTERPRISE"));
                home.Dispose();
            }
        });

        [Fact]
        public void ComplaintWithEvidenceIsFiledAndListed() => Ui.Run(() =>
        {
            Db.Demo();
            using (var d = new Dialogs())
            {
                var list = Menu("举报投诉");
                d.When<frmRepComEdit>(e =>
                {
                    F<CustDataDict>(e, "custDataDict1").SetSetlectItemFromCode("1002");
                    F<BCTextBox>(e, "txtTitle").Text = "供货单位超量销售";
                    F<BCTextBox>(e, "txtReporter").Text = "张明";
                    F<BCTextBox>(e, "txtReported").Text = "李四";
                    F<BCTextBox>(e, "txtReportedUnit").Text = "丁化工公司";
                    F<BCMemoEdit>(e, "memMarks").Text = "六月多次超量供货";
                    Pick(d, F<Control>(F<UCAddImageButton>(e, "ucAddImageButton1"), "btnSelect"), TempFile("发票.txt", new byte[] { 7, 8 }));
                    Ui.SaveBar(e, "btnSubmit");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "供货单位超量销售"));
                var row = Ui.Rows(Ui.Grid(list)).Single();
                Assert.Equal("投诉", row["TYPE_NAME"]);
                Assert.Equal("丁化工公司", row["REPORTED_UNIT"]);
                Assert.Equal("发票.txt", Db.Scalar("SELECT UPLOAD_NAME FROM REPORT_UPLOAD WHERE PID=(SELECT ID FROM INFO_REPCOM)"));
                list.Dispose();
            }
        });

        [Fact]
        public void PortalHomePageChartsTheFilings() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Move(true, "0702", "甲苯", 100, "2024-01-01 10:00:00");
            Db.Move(true, "0702", "甲苯", 20, "2024-02-01 10:00:00");
            Db.Move(true, "0701", "丙酮", 50, "2024-02-01 10:00:00", code: "0102");
            Db.Move(false, "0802", "甲苯", 30, "2024-03-01 10:00:00");
            var f = Menu("门户首页");
            string Chart(string name) => string.Join(",", F<UCDataViewINorOUT>(f, name).Totals.Select(p => p.Key + p.Value));
            Assert.Equal("甲苯120,丙酮50", Chart("ucDataViewINorOUT1"));
            Assert.Equal("甲苯30", Chart("ucDataViewINorOUT2"));
            f.Dispose();
        });
    
        static void DoubleClick(Control c) =>
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });

        [Fact]
        public void RecordViewAndUnitMaintenanceShowTheCurrentRecordAndItsDocuments() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Sql("INSERT INTO SYS_DOC_IDCARD (ID,EM_ID,LR_NAME,NO,STATUS,TYPE) VALUES ('D1','" + Statics.EM_ID + "','张明','440104198001010011','9106','法定代表人,')");
            using (var d = new Dialogs())
            {
                var v = Menu("基本信息记录查看");
                Assert.Equal("基本信息记录查看", v.Text);
                Assert.Equal("示范化工有限公司", F<BCTextBox>(All(v).OfType<USE_QiYe>().Single(), "txtName").Text);
                Assert.False(F<Control>(v, "btnApplyEdit").Visible);
                v.Dispose();

                var f = Menu("单位基本信息维护");
                Assert.Equal("示范化工有限公司", F<BCTextBox>(f, "bcEterName").Text);
                var certs = F<ListView>(F<UcCertApply>(f, "ucCertApply2"), "lvCert");
                Assert.Equal("张明", certs.Items.Cast<ListViewItem>().Single().Text);
                string shown = null;
                d.When<Identity_Edit>(e => { shown = e.Text + F<BCTextBox>(e, "tbLR_NAME").Text; e.Close(); });
                certs.Items[0].Selected = true;
                DoubleClick(certs);
                Assert.Equal("身份证维护 - 查看张明", shown);
                f.Dispose();
            }
        });

        [Fact]
        public void PortalPageOpensTheNoticeItNames() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Sql("INSERT INTO INFO_NOTICE (ID,TITLE,CONTENT,DOC_TYPE,CREATEDATE) VALUES ('N2','春节值班安排',CAST('值班表' AS BLOB),'1','2024-01-20 09:00:00')");
            using (var d = new Dialogs())
            {
                var f = (FirstForm)Menu("门户首页");
                string title = null;
                d.When<First_Web_Page_Detail>(e => { title = e.Text + F<Label>(e, "lblTitle").Text; e.Close(); });
                f.ShowWinForm("NOTICE|N2");
                Assert.Equal("通知通告春节值班安排", title);
                f.Dispose();
            }
        });

        [Fact]
        public void AgreementIsSignedOnce() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Sql("INSERT INTO INFO_RESCON (ID,TYPE,DEPT_NAME,CREATEDATE,DOC_TYPE,CONTENT) VALUES ('A1','1202','广州市公安局','2024-01-01 00:00:00','html',CAST('<p>入网须遵守本协议</p>' AS BLOB))");
            Db.Sql("INSERT INTO INFO_RESCON_ENTERPRISE (ID,PID,EM_ID,SIGN_STATUS) VALUES ('AE1','A1','" + Statics.EM_ID + "','1302')");
            using (var d = new Dialogs())
            {
                // in the main frame, whose tab goes when the signed agreement closes itself
                AppState.Reset();
                new SplashHelper().LoadMainForm();
                var main = Application.OpenForms.OfType<frmMain>().Last();
                var group = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "通知公告");
                group.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "入网协议").PerformClick();
                var tabs = F<TabControl>(main, "tabForms");
                var f = (Form)tabs.SelectedTab.Tag;
                Assert.Equal("入网须遵守本协议", Ui.Descendants(f).OfType<RichTextBox>().Single().Text);
                Assert.True(F<UCSaveControl>(f, "ucSaveControl1").Visible && F<Control>(f, "pnlSign").Visible);
                F<BCCheckEdit>(f, "chkAgree").Checked = true;
                F<BCTextBox>(f, "txtLRName").Text = "张明";
                Ui.SaveBar(f, "btnSubmit");
                Assert.Equal("提交成功！", d.Messages.Last());
                Assert.Equal("1301张明", Db.Scalar("SELECT SIGN_STATUS || RC_ENTERPRISE_LR_NAME FROM INFO_RESCON_ENTERPRISE"));
                Assert.Equal(1, tabs.TabPages.Count);
                main.Dispose();
                AppState.Reset();

                var g = Menu("入网协议");
                Assert.False(F<UCSaveControl>(g, "ucSaveControl1").Visible);
                Assert.False(F<BCCheckEdit>(g, "chkAgree").Enabled);
                Assert.Equal("张明", F<BCTextBox>(g, "txtLRName").Text);
                g.Dispose();
            }
        });
    }
}
