using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Utils;
using WebAccess;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 9: licence and certificate applications (许可申请) on the demo enterprise's database.</summary>
    [Collection("app")]
    public class ApplyTests
    {
        static IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>The input beside the label caption inside a form's section (or the form itself).</summary>
        static T Input<T>(Control section, string caption) where T : Control =>
            (T)Descendants(section).OfType<Label>().First(l => l.Text == caption && l.Tag is T).Tag;

        static void Set(Control section, string caption, string text) => Input<Control>(section, caption).Text = text;

        /// <summary>Clicks the save bar's own button (提交, 保存...).</summary>
        static void Click(Form f, string button) =>
            Ui.Click(Descendants(Ui.Field<UCSaveControl>(f, "ucSaveControl1")).OfType<Button>().First(b => b.Text.StartsWith(button)));


        /// <summary>The main frame; Main's tiles and the menu open the lists in its tabs. sync: its timer uploads at once.</summary>
        static frmMain MainFrame(bool sync = false)
        {
            AppState.Reset();
            Statics.SynIntervalTime = 0;
            Statics.IsExit = !sync;
            new SplashHelper().LoadMainForm();
            return Application.OpenForms.OfType<frmMain>().Last();
        }

        static Form Current(frmMain m) => (Form)Ui.Field<TabControl>(m, "tabForms").SelectedTab.Tag;

        static Form Menu(frmMain m, string item)
        {
            var top = Ui.Field<MenuStrip>(m, "menuStrip1").Items.OfType<ToolStripMenuItem>().First(i => i.Text == "许可申请");
            top.DropDownItems.OfType<ToolStripItem>().First(i => i.Text == item).PerformClick();
            Application.DoEvents();
            return Current(m);
        }

        static void Close(frmMain m)
        {
            m.Dispose();
            AppState.Reset();
        }

        /// <summary>A record the platform puts in the enterprise's change feed; the client brings it down as after logon.</summary>
        static void Pushed(string table, string id, string columns, string values)
        {
            Db.OnPlatform("INSERT OR REPLACE INTO " + table + " (ID," + columns + ") VALUES ('" + id + "'," + values + ");"
                + "INSERT OR REPLACE INTO PIS_CHANGE VALUES ('" + table + "','" + id + "','E0001',NULL,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            new WebAccessBase().GetUpdatedBRdata();
        }

        /// <summary>Logs the demo account on again (the platform's enterprise class and lock come with it).</summary>
        static void LogOn() => Assert.True(new ValidateHelper(null).Logon("demo", "demo123"));

        /// <summary>A seller enterprise the platform sends down, dealing in 丙酮 (0302); isUse 0 = locked / black-listed.</summary>
        static void Seller(int isUse)
        {
            Pushed("BS_ENTERPRISE_INFO", "seller-1", "EM_ID,EI_NAME,EI_TYPE,EI_SUB_TYPE,ISUSE", "'E9001','示范贸易有限公司','0102','010201'," + isUse);
            Pushed("BS_ENTERPRISE_CCATE", "seller-1-c", "EM_ID,ECC_PC_CATE_CODE,ECC_PC_CATE_NAME,ISUSE", "'E9001','0302','丙酮',1");
        }

        static void FillPurchase(frmOneClassApplyEdit e, string qty)
        {
            var chem = Ui.Field<ApplyBuyChemicalInfo>(e, "applyBuyChemicalInfo1");
            Set(chem, "化学品名称", "丙酮");
            Set(chem, "数量", qty);
            Set(Ui.Field<BuyUnitPeopleInfo>(e, "buyUnitPeopleInfo1"), "经办人", "王五");
            Set(Ui.Field<BuyUnitPeopleInfo>(e, "buyUnitPeopleInfo1"), "身份证号", "440104198001010016");
            Set(Ui.Field<ApplyCert_SaleBusinessInfo>(e, "applyCert_SaleBusinessInfo1"), "单位名称", "示范贸易有限公司");
            Set(Ui.Field<CommonCtrls.UserCtrls.ApplyCertControl.CERT_APPLY.UCSaleConract>(e, "ucSaleConract1"), "合同编号", "HT-001");
        }

        /// <summary>Waits for the main frame's sync to upload what was submitted; returns the business number the stand-in gave.</summary>
        static string Synced(string table, string where)
        {
            string sql = "SELECT IFNULL(SEQ_NO,'') FROM " + table + " WHERE " + where;
            try { Ui.WaitFor(() => Db.Scalar(sql) != ""); }
            finally { Statics.IsExit = true; }
            return Db.Scalar(sql);
        }

        [Fact]
        public void PurchaseFromTileDraftEditSubmit() => Ui.Run(() =>
        {
            Db.Demo();
            var main = MainFrame(true);
            using (var d = new Dialogs())
            {
                var home = (Main)Ui.Field<TabControl>(main, "tabForms").TabPages[0].Tag;
                Ui.Click(Ui.Field<BCLabel>(home, "bcLabel2"));
                var list = Current(main);
                Assert.IsType<frmOneClassApplyList>(list);
                d.When<frmOneClassApplyEdit>(e =>
                {
                    var chem = Ui.Field<ApplyBuyChemicalInfo>(e, "applyBuyChemicalInfo1");
                    Set(chem, "化学品名称", "丙酮");
                    Set(chem, "数量", "20");
                    Click(e, "保存");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "丙酮"));
                Assert.Contains("保存成功！", d.Messages);
                d.When<frmOneClassApplyEdit>(e => { FillPurchase(e, "20"); Click(e, "提交"); });
                Ui.ClickRowButton(Ui.Grid(list), "丙酮", "edit");
                Ui.WaitFor(() => Ui.Rows(Ui.Grid(list)).Any(r => r["BA_ATTN_NAME"] == "王五"));
                Assert.Contains("提交到本地库成功！请确保生成业务编号后再关闭系统！", d.Messages);
                Assert.Equal("9102|示范贸易有限公司|HT-001|0302|20", Db.Scalar("SELECT A.STATUS||'|'||SELL_NAME||'|'||BA_CONTRACT_NO||'|'||ECC_PC_CATE_CODE||'|'||ECC_QTY FROM BS_BUYLICENSE_APPLY A JOIN BS_BUYLICENSE_CCATE C ON C.PID=A.ID"));
                Assert.Matches(@"^\d{10}$", Synced("BS_BUYLICENSE_APPLY", "STATUS='9102'"));
                d.When<frmOneClassApplyEdit>(e => { Assert.False(Descendants(e).OfType<Button>().Any(b => b.Text.StartsWith("提交") && b.Visible)); e.Close(); });
                Ui.ClickRowButton(Ui.Grid(list), "丙酮", "edit");
            }
            Close(main);
        });

        [Fact]
        public void ApprovedPurchaseShowsItsApprovalAndLicence() => Ui.Run(() =>
        {
            Db.Demo();
            Pushed("BS_BUYLICENSE_APPLY", "app-ok", "EM_ID,SEQ_NO,STATUS,SELL_NAME,BA_ATTN_NAME,APPLYDATE", "'E0001','2026000123','9106','示范贸易有限公司','王五','2026-02-01 09:00:00'");
            Pushed("BS_BUYLICENSE_CCATE", "app-ok-c", "PID,ECC_PC_CATE_CODE,ECC_PC_CATE_NAME,ECC_QTY,ECC_UNIT", "'app-ok','0302','丙酮',20,'千克'");
            Pushed("BS_LICENSE_APPROVAL", "app-ok-a", "PID,RESULT,COMMENTS,DEPT_NAME,USER_NAME,CREATEDATE", "'app-ok',1,'同意','广州市公安局','李警官','2026-02-03 10:00:00'");
            Pushed("BS_LICENSE", "app-ok-l", "BRID,EM_ID,LICENSE_NO,TYPE,TYPE_CODE,STATUS,STATUS_TYPE,PC_CATE_CODE,PC_CATE_NAME,PC_QTY,PC_UNIT,ADATE",
                "'app-ok','E0001','GM2026000123','购买','8001','9201','有效','0302','丙酮',20,'千克','2026-02-03 10:00:00'");
            using (var d = new Dialogs())
            {
                var list = Ui.Open(new frmOneClassApplyList());
                Assert.True(Ui.Shows(list, "GM2026000123"));
                d.When<frmOneClassApplyEdit>(e =>
                {
                    var flow = Descendants(Ui.Field<UCApprovalFlow>(e, "ucApprovalFlow1")).OfType<ListView>().Single();
                    Assert.Equal("广州市公安局|李警官|通过|同意", string.Join("|", flow.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(x => x.Text)));
                    var buttons = Descendants(e).OfType<Button>().Where(b => b.Visible).Select(b => b.Text).ToList();
                    Assert.Contains("查看证书", buttons);
                    Assert.DoesNotContain(buttons, b => b.StartsWith("提交"));
                    e.Close();
                });
                Ui.ClickRowButton(Ui.Grid(list), "GM2026000123", "edit");
                list.Dispose();
            }
        });

        [Fact]
        public void PersonCategory3SubmitUpload() => Ui.Run(() =>
        {
            Db.Demo();
            var main = MainFrame();
            using (var d = new Dialogs())
            {
                var list = Menu(main, "个人第三类购买备案");
                d.When<frmPersonApplyEdit>(e =>
                {
                    var chem = Ui.Field<ApplyBuyChemicalInfo>(e, "applyBuyChemicalInfo1");
                    Assert.DoesNotContain(Input<BCComboBox>(chem, "化学品名称").Items.Cast<PIS.Entities.SYS_CHEMICALS_CATE>(), c => !c.CC_CODE.StartsWith("03"));
                    Set(chem, "化学品名称", "盐酸");
                    Set(chem, "数量", "5");
                    Set(Ui.Field<ApplyCert_SaleBusinessInfo>(e, "applyCert_SaleBusinessInfo1"), "单位名称", "示范贸易有限公司");
                    Click(e, "提交");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "盐酸"));
                Ui.ClickRowButton(Ui.Grid(list), "盐酸", "upload");
                Assert.Matches(@"上报成功，业务编号：\d{10}", d.Messages.Last());
                Assert.Equal("0403|9102", Db.Scalar("SELECT BA_TYPE||'|'||STATUS FROM BS_BUYLICENSE_APPLY WHERE SEQ_NO<>''"));
            }
            Close(main);
        });

        [Fact]
        public void ImportDraftDeleted() => Ui.Run(() =>
        {
            Db.Demo();
            var main = MainFrame();
            using (var d = new Dialogs())
            {
                var list = Menu(main, "进口申请");
                d.When<frmImport_Apply_Edit>(e =>
                {
                    var chem = Ui.Field<ApplyBuyChemicalInfo>(e, "applyBuyChemicalInfo1");
                    Set(chem, "化学品名称", "甲苯");
                    Set(chem, "数量", "3");
                    Set(Ui.Field<BuyUnitPeopleInfo>(e, "buyUnitPeopleInfo1"), "经办人", "王五");
                    Set(Ui.Field<BuyUnitPeopleInfo>(e, "buyUnitPeopleInfo1"), "身份证号", "440104198001010016");
                    Set(Ui.Field<Control>(e, "cerT_IMPORT_SALEENTERPRISE_INFO1"), "单位名称", "Acme Chemicals GmbH");
                    Click(e, "保存");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "甲苯"));
                Assert.Equal("0402|Acme Chemicals GmbH|9101", Db.Scalar("SELECT BA_TYPE||'|'||SELL_NAME||'|'||STATUS FROM BS_BUYLICENSE_APPLY"));
                Ui.ClickRowButton(Ui.Grid(list), "甲苯", "delete");
                Ui.WaitFor(() => !Ui.Shows(list, "甲苯"));
                Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_BUYLICENSE_APPLY"));
            }
            Close(main);
        });

        [Fact]
        public void TransportFromTileOnIssuedLicenceCopied() => Ui.Run(() =>
        {
            Db.Demo();
            Pushed("BS_LICENSE", "lic-buy-1", "EM_ID,LICENSE_NO,TYPE_CODE,STATUS,SELL_NAME,PC_CATE_CODE,PC_CATE_NAME,PC_QTY,PC_UNIT,ADATE",
                "'E0001','GM2026000001','8001','9201','示范贸易有限公司','0302','丙酮',20,'千克','2026-01-05 00:00:00'");
            var main = MainFrame(true);
            using (var d = new Dialogs())
            {
                var home = (Main)Ui.Field<TabControl>(main, "tabForms").TabPages[0].Tag;
                Ui.Click(Ui.Field<BCLabel>(home, "bcLabel3"));
                var list = Current(main);
                Assert.IsType<frmTransferList>(list);
                d.When<frmTransferEdit>(e =>
                {
                    var chem = Ui.Field<TransferChemicalInfo>(e, "transferChemicalInfo1");
                    Input<CustBuyLicenseCombox>(chem, "购买许可证号").SelectedIndex = 0;
                    Assert.Equal("丙酮", Input<Control>(chem, "化学品名称").Text);
                    var to = Ui.Field<TransferEnterpriseInfo>(e, "transferEnterpriseInfo1");
                    Set(to, "收货单位", "示范化工有限公司二厂");
                    Set(to, "运输方式", "公路");
                    Click(e, "提交");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "丙酮"));
                d.When<frmTransferEdit>(e =>
                {
                    Set(Ui.Field<TransferChemicalInfo>(e, "transferChemicalInfo1"), "数量", "5");
                    Click(e, "保存");
                });
                Ui.ClickRowButton(Ui.Grid(list), "丙酮", "copyAdd");
                Ui.WaitFor(() => Ui.Rows(Ui.Grid(list)).Count == 2);
                Assert.Equal("GM2026000001|示范化工有限公司二厂|公路|20|9102,GM2026000001|示范化工有限公司二厂|公路|5|9101",
                    Db.Scalar("SELECT GROUP_CONCAT(TA_BUYLICENSE_NO||'|'||EI_NAME||'|'||TRANSFER_TYPE||'|'||ECC_QTY||'|'||STATUS) FROM (SELECT * FROM BS_TRALICENSE_APPLY ORDER BY STATUS DESC)"));
                Assert.Matches(@"^\d{10}$", Synced("BS_TRALICENSE_APPLY", "STATUS='9102'"));
            }
            Close(main);
        });

        [Fact]
        public void AdjustmentSubmitUploadFilter() => Ui.Run(() =>
        {
            Db.Demo();
            var main = MainFrame();
            using (var d = new Dialogs())
            {
                var list = Menu(main, "调剂证明申请");
                foreach (var chemical in new[] { "甲苯", "丙酮" })
                {
                    d.When<Apply_AdjustCertEdit>(e =>
                    {
                        var chem = Ui.Field<ApplyAdjChemicalInfo>(e, "applyAdjChemicalInfo1");
                        Set(chem, "化学品名称", chemical);
                        Set(chem, "数量", "8");
                        Set(Ui.Field<ApplyAdjToBusinessInfo>(e, "applyAdjToBusinessInfo1"), "单位名称", "示范贸易有限公司");
                        Click(e, "提交");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, chemical));
                }
                Ui.ClickRowButton(Ui.Grid(list), "甲苯", "upload");
                Assert.Matches(@"上报成功，业务编号：\d{10}", d.Messages.Last());
                Assert.Equal("E0001|示范贸易有限公司|0407", Db.Scalar("SELECT EM_SEND_ID||'|'||RECEIVE_NAME||'|'||'0407' FROM BS_ADJLICENSE_APPLY WHERE SEQ_NO<>''"));
                foreach (var panel in new[] { "ucSeniorQuery1", "ucSeniorQueryW1" })
                    Descendants(Ui.Field<Control>(list, panel)).OfType<Label>().First(l => l.Text == "化学品").Parent.Controls.OfType<TextBox>().Single().Text = "丙酮";
                Ui.Click(Ui.Field<Control>(list, "btnQuery"));
                Ui.WaitFor(() => !Ui.Shows(list, "甲苯") && Ui.Shows(list, "丙酮"));
            }
            Close(main);
        });

        [Fact]
        public void ReturnOnPurchaseLicence() => Ui.Run(() =>
        {
            Db.Demo();
            Pushed("BS_LICENSE", "lic-buy-2", "EM_ID,LICENSE_NO,TYPE_CODE,STATUS,SELL_NAME,PC_CATE_CODE,PC_CATE_NAME,PC_QTY,PC_UNIT,ADATE",
                "'E0001','GM2026000002','8001','9201','示范贸易有限公司','0301','甲苯',30,'千克','2026-01-05 00:00:00'");
            var main = MainFrame();
            using (var d = new Dialogs())
            {
                var list = Menu(main, "退货证明申请");
                d.When<Apply_ReturnCertEdit>(e =>
                {
                    var chem = Ui.Field<ReturnChemicalInfo>(e, "returnChemicalInfo1");
                    var pick = Input<CustBuyLicenseCombox>(chem, "购买许可证号");
                    pick.SelectedIndex = pick.Items.IndexOf("GM2026000002");
                    Assert.Equal("甲苯", Input<Control>(chem, "化学品名称").Text);
                    Set(Ui.Field<ApplyCert_SaleBusinessInfo>(e, "applyCert_SaleBusinessInfo1"), "单位名称", "示范贸易有限公司");
                    Click(e, "提交");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "GM2026000002"));
                Assert.True(Ui.Shows(list, "购买许可证/备案证明"));
                Assert.Equal("8001|0301|30|示范贸易有限公司|9102", Db.Scalar("SELECT BUY_TYPE||'|'||PC_CATE_CODE||'|'||PC_QTY||'|'||RECEIVE_NAME||'|'||STATUS FROM BS_RETLICENSE_APPLY"));
            }
            Close(main);
        });

        [Fact]
        public void WasteBuyBackSavedEditedSubmitted() => Ui.Run(() =>
        {
            Db.Demo();
            ValidateId.frmLogon.LoadChemicalSelf();
            var main = MainFrame();
            using (var d = new Dialogs())
            {
                var list = Menu(main, "废料回购申请");
                d.When<Apply_WasteReturnEdit>(e =>
                {
                    Ui.Field<CustChemicalCombox>(e, "custChemicalCombox1").Text = "丙酮";
                    Ui.Field<UCQty>(e, "ucQty1").Qty = 12;
                    Ui.Field<BCNumericUpDown>(e, "bcNumericUpDown1").Value = 1;
                    var texts = new[] { "张明", "王五", "13800000002", "张明", "回收利用", "HS-01", "无" };
                    for (int i = 0; i < texts.Length; i++) Ui.Field<BCTextBox>(e, "bcTextBox" + (i + 1)).Text = texts[i];
                    Click(e, "保存");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "回收利用"));
                d.When<Apply_WasteReturnEdit>(e =>
                {
                    Assert.Equal("丙酮", Ui.Field<CustChemicalCombox>(e, "custChemicalCombox1").Text);
                    Ui.Field<BCTextBox>(e, "bcTextBox6").Text = "HS-02";
                    Click(e, "提交");
                });
                Ui.ClickRowButton(Ui.Grid(list), "回收利用", "edit");
                Ui.WaitFor(() => Ui.Shows(list, "HS-02"));
                Assert.Equal("丙酮|12|王五|HS-02|9102", Db.Scalar("SELECT PC_CATE_NAME||'|'||PC_QTY||'|'||ATTN_NAME||'|'||CONTRACT_NO||'|'||STATUS FROM APPLY_WASTERETURN"));
            }
            Close(main);
        });

        [Fact]
        public void LockedEnterpriseCannotOpenEditForms() => Ui.Run(() =>
        {
            Db.Demo();
            Db.OnPlatform("UPDATE PIS_ACCOUNT SET IS_LOCK=1 WHERE ACCOUNT='demo'");
            try
            {
                LogOn();
                var main = MainFrame();
                using (var d = new Dialogs())
                {
                    foreach (var item in new[] { "购买申请", "运输申请", "调剂证明申请", "退货证明申请" })
                    {
                        var list = Menu(main, item);
                        Ui.Click(Ui.Grid(list).Buttons["add"]);
                        Assert.Equal("当前企业已经被锁定，该功能不可以使用！", d.Messages.Last());
                    }
                    Assert.Equal(4, d.Messages.Count);
                }
                Close(main);
            }
            finally
            {
                Db.OnPlatform("UPDATE PIS_ACCOUNT SET IS_LOCK=0 WHERE ACCOUNT='demo'");
                LogOn();
            }
        });

        [Theory]
        [InlineData("B级", "15", true)]
        [InlineData("B级", "16", false)]
        [InlineData("C级", "3", false)]
        [InlineData("A级", "1000", true)]
        public void ClassQuotaOfTheYear(string eiClass, string appliedBefore, bool accepted) => Ui.Run(() =>
        {
            Db.Demo();
            Db.Sql("INSERT INTO BS_BUYLICENSE_APPLY (ID,EM_ID,STATUS,APPLYDATE) VALUES ('old','E0001','9106','" + DateTime.Now.ToString("yyyy") + "-01-02 00:00:00');"
                + "INSERT INTO BS_BUYLICENSE_CCATE (ID,PID,ECC_PC_CATE_CODE,ECC_QTY) VALUES ('old-c','old','0302'," + appliedBefore + ")");
            Db.OnPlatform("UPDATE BS_ENTERPRISE_INFO SET EI_CLASS='" + eiClass + "' WHERE EM_ID='E0001'");
            try
            {
                LogOn();
                using (var d = new Dialogs())
                {
                    d.When<frmOneClassApplyEdit>(e => { FillPurchase(e, "1"); Click(e, "提交"); if (e.Visible) e.Close(); });
                    var list = Ui.Open(new frmOneClassApplyList());
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Equal(accepted ? "2" : "1", Db.Scalar("SELECT COUNT(*) FROM BS_BUYLICENSE_APPLY"));
                    if (!accepted)
                        Assert.Contains("该企业是" + eiClass + "，每年最多可以申请此化学品" + (eiClass == "B级" ? "15" : "2") + "吨！系统需要升级才可以申请更多数量此化学品！", d.Messages);
                    list.Dispose();
                }
            }
            finally
            {
                Db.OnPlatform("UPDATE BS_ENTERPRISE_INFO SET EI_CLASS='A级' WHERE EM_ID='E0001'");
                LogOn();
            }
        });

        [Theory]
        [InlineData(0, "该企业已经被锁定或被加入黑名单，不能购买该企业的化学品！")]
        [InlineData(1, null)]
        public void SellerLockedOrBlackListedIsRefused(int isUse, string refusal) => Ui.Run(() =>
        {
            Db.Demo();
            Seller(isUse);
            using (var d = new Dialogs())
            {
                d.When<frmOneClassApplyEdit>(e => { FillPurchase(e, "1"); Click(e, "提交"); if (e.Visible) e.Close(); });
                var list = Ui.Open(new frmOneClassApplyList());
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Assert.Equal(refusal == null ? "E9001" : "", Db.Scalar("SELECT IFNULL(MAX(EM_ID_SELL),'') FROM BS_BUYLICENSE_APPLY"));
                if (refusal != null) Assert.Contains(refusal, d.Messages);
                Assert.DoesNotContain(d.Messages, m => m.Contains("销售企业不经营"));
                list.Dispose();
            }
        });

        /// <summary>Enters an other-province purchase licence (外地证) of the first class in frmOutCert.</summary>
        static void FillOutCert(frmOutCert e, string rainbow, string qty)
        {
            Ui.Field<BCTextBox>(e, "bcCode").Text = rainbow;
            Ui.Field<BCTextBox>(e, "bcUnitName").Text = "示范化工有限公司";
            Ui.Field<BCTextBox>(e, "bcPhone").Text = "020-80000001";
            Ui.Field<BCComboBox>(e, "bcType").SelectedIndex = 0;
            Ui.Field<CustOrgCombox>(e, "custDeptCombox1").Text = "江苏省南京市公安局";
            var row = Ui.Field<UcAddChemical>(e, "ucAddChemical1");
            var combos = Descendants(row).OfType<BCComboBox>().ToList();
            combos[0].Text = "1-苯基-2-丙酮";
            combos[1].Text = "千克";
            Descendants(row).OfType<BCTextBox>().Single().Text = qty;
        }

        [Fact]
        public void OtherProvinceLicenceEntered() => Ui.Run(() =>
        {
            Db.Demo();
            var main = MainFrame();
            using (var d = new Dialogs())
            {
                var list = Menu(main, "外地证录入");
                d.When<frmOutCert>(e => { FillOutCert(e, "JS0000123", "6"); Click(e, "提交"); });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "JS0000123"));
                Assert.Contains("提交成功！", d.Messages);
                Assert.Equal("JS0000123|8001|1|9201|一类|0101|6|千克|江苏省南京市公安局|一次有效", Db.Scalar("SELECT LICENSE_NO||'|'||TYPE_CODE||'|'||OTHER_PLACE||'|'||STATUS||'|'||TYPE||'|'||PC_CATE_CODE||'|'||PC_QTY||'|'||PC_UNIT||'|'||BUY_ADDRESS||'|'||VALID_TIMES FROM BS_LICENSE"));
            }
            Close(main);
        });

        [Fact]
        public void DuplicateRainbowNumberIsRefused() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Sql("INSERT INTO BS_LICENSE (ID,EM_ID,LICENSE_NO,SECURITYNUMBER,TYPE,TYPE_CODE,OTHER_PLACE,STATUS) VALUES ('out-1','E0001','JS0000777','JS0000777','一类','8001','1','9201')");
            using (var d = new Dialogs())
            {
                d.When<frmOutCert>(e =>
                {
                    FillOutCert(e, "JS0000777", "2");
                    Click(e, "提交");
                    Assert.Equal("", Ui.Field<BCTextBox>(e, "bcCode").Text);
                    e.Close();
                });
                var list = Ui.Open(new frmOutCertList());
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Assert.Contains("彩虹号已存在，请重新录入！", d.Messages);
                Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM BS_LICENSE"));
                list.Dispose();
            }
        });
    }
}
