/*
 * UI tests that drive the licence application screens end to end against the demo enterprise's
 * database. Each test resets data with Db.Demo and may seed platform rows. It then opens the main
 * frame and uses a Dialogs scope that answers named confirmations and records every message shown.
 * Each edit-form handler is registered with d.When before the click that opens that form. Checks
 * cover the rows the list shows, the messages, and stored columns read back by SQL. Inputs are
 * found by label caption through Input/Set, or by field name through Ui.Field, and every test
 * closes the frame in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Licence and certificate applications (许可申请) on the demo enterprise's database.</summary>
    [Collection("app")]
    public class ApplyTests
    {
        /// <summary>The input beside the label caption inside a form's section (or the form itself).</summary>
        static T Input<T>(Control section, string caption) where T : Control =>
            (T)Ui.Descendants(section).OfType<Label>().First(l => l.Text == caption && l.Tag is T).Tag;

        /// <summary>
        /// Uses the same caption lookup as Input, so a caption with no matching label throws from
        /// First instead of silently skipping.
        /// </summary>
        static void Set(Control section, string caption, string text) => Input<Control>(section, caption).Text = text;

        /// <summary>A seller enterprise the platform sends down, dealing in 丙酮 (0302); isUse 0 = locked / black-listed.</summary>
        static void Seller(int isUse)
        {
            // Only the enterprise's ISUSE varies. Its single chemical category row is always in
            // use, so the seller always deals in 丙酮.
            Db.Platform("BS_ENTERPRISE_INFO", new Dictionary<string, object>
            {
                ["ID"] = "seller-1", ["EM_ID"] = "E9001", ["EI_NAME"] = "示范贸易有限公司", ["EI_TYPE"] = "0102", ["EI_SUB_TYPE"] = "010201", ["ISUSE"] = isUse
            });
            Db.Platform("BS_ENTERPRISE_CCATE", new Dictionary<string, object>
            {
                ["ID"] = "seller-1-c", ["EM_ID"] = "E9001", ["ECC_PC_CATE_CODE"] = "0302", ["ECC_PC_CATE_NAME"] = "丙酮", ["ISUSE"] = 1
            });
        }

        /// <summary>A purchase licence the platform issued to the demo enterprise.</summary>
        static void Licence(string id, string no, string code, string name, int qty) => Db.Platform("BS_LICENSE", new Dictionary<string, object>
        {
            ["ID"] = id, ["LICENSE_NO"] = no, ["TYPE_CODE"] = "8001", ["STATUS"] = "9201", ["SELL_NAME"] = "示范贸易有限公司",
            ["PC_CATE_CODE"] = code, ["PC_CATE_NAME"] = name, ["PC_QTY"] = qty, ["PC_UNIT"] = "千克", ["ADATE"] = "2026-01-05 00:00:00"
        });

        /// <summary>
        /// Fills the purchase fields the submit tests rely on: chemical, quantity, handler and ID
        /// number, seller name and contract number. Only the quantity varies, and the unit is left
        /// at the form's default.
        /// </summary>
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

        /// <summary>
        /// Takes one purchase through three opens of the same edit form. The first is a draft save
        /// from the home tile, the second an edit that submits it, and the third a reopen that must
        /// offer no submit button.
        /// </summary>
        [Fact]
        public void PurchaseFromTileDraftEditSubmit() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                // Each Answer accepts a confirmation starting with that text. The third matches
                // the seller-not-dealing question, which appears because no seller was seeded
                // here.
                using (var d = new Dialogs().Answer("确定保存吗").Answer("确定提交吗").Answer("销售企业不经营丙酮，是否继续？"))
                {
                    // The home tile bcLabel2 opens the purchase application list, as the IsType
                    // check that follows confirms.
                    Ui.Click(Ui.Field<BCLabel>(AppState.Home(main), "bcLabel2"));
                    var list = AppState.Current(main);
                    Assert.IsType<frmOneClassApplyList>(list);
                    d.When<frmOneClassApplyEdit>(e =>
                    {
                        var chem = Ui.Field<ApplyBuyChemicalInfo>(e, "applyBuyChemicalInfo1");
                        Set(chem, "化学品名称", "丙酮");
                        Set(chem, "数量", "20");
                        Ui.SaveBar(e, "btnSave");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "丙酮"));
                    // Messages are recorded in order; these first two come from the draft save,
                    // which is why later checks skip two.
                    Assert.Equal(new[] { "确定保存吗？", "保存成功！" }, d.Messages);
                    d.When<frmOneClassApplyEdit>(e => { FillPurchase(e, "20"); Ui.SaveBar(e, "btnSubmit"); });
                    Ui.ClickRowButton(Ui.Grid(list), "丙酮", "edit");
                    Ui.WaitFor(() => Ui.Rows(Ui.Grid(list)).Any(r => r["BA_ATTN_NAME"] == "王五"));
                    // the seller is not among the enterprises the platform sent down: the submit asks whether to go on
                    Assert.Equal(new[] { "提交后将不能再修改，确定提交吗？", "销售企业不经营丙酮，是否继续？", "提交成功！", "提交到本地库成功！请确保生成业务编号后再关闭系统！" }, d.Messages.Skip(2));
                    // Joins the application with its chemical child: status 9102 after the submit,
                    // then the seller and contract from FillPurchase, code 0302 and quantity 20.
                    Assert.Equal("9102|示范贸易有限公司|HT-001|0302|20", Db.Scalar("SELECT A.STATUS||'|'||SELL_NAME||'|'||BA_CONTRACT_NO||'|'||ECC_PC_CATE_CODE||'|'||ECC_QTY FROM BS_BUYLICENSE_APPLY A JOIN BS_BUYLICENSE_CCATE C ON C.PID=A.ID"));
                    // Once submitted, the form must show no visible button whose text starts with
                    // the submit label.
                    d.When<frmOneClassApplyEdit>(e => { Assert.False(Ui.Descendants(e).OfType<Button>().Any(b => b.Text.StartsWith("提交") && b.Visible)); e.Close(); });
                    Ui.ClickRowButton(Ui.Grid(list), "丙酮", "edit");
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// Seeds an approved application, its approval and its issued licence on the platform, then
        /// logs on so they come down. The list shows the licence number. The edit form shows the
        /// approval and a certificate button, and offers no submit.
        /// </summary>
        [Fact]
        public void ApprovedPurchaseShowsItsApprovalAndLicence() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Platform("BS_BUYLICENSE_APPLY", new Dictionary<string, object>
            {
                ["ID"] = "app-ok", ["SEQ_NO"] = "2026000123", ["STATUS"] = "9106", ["SELL_NAME"] = "示范贸易有限公司", ["BA_ATTN_NAME"] = "王五", ["APPLYDATE"] = "2026-02-01 09:00:00"
            });
            Db.Platform("BS_BUYLICENSE_CCATE", new Dictionary<string, object>
            {
                ["ID"] = "app-ok-c", ["PID"] = "app-ok", ["ECC_PC_CATE_CODE"] = "0302", ["ECC_PC_CATE_NAME"] = "丙酮", ["ECC_QTY"] = 20, ["ECC_UNIT"] = "千克"
            });
            Db.Platform("BS_LICENSE_APPROVAL", new Dictionary<string, object>
            {
                ["ID"] = "app-ok-a", ["PID"] = "app-ok", ["RESULT"] = 1, ["COMMENTS"] = "同意", ["DEPT_NAME"] = "广州市公安局", ["USER_NAME"] = "李警官", ["CREATEDATE"] = "2026-02-03 10:00:00"
            });
            Db.Platform("BS_LICENSE", new Dictionary<string, object>
            {
                ["ID"] = "app-ok-l", ["BRID"] = "app-ok", ["LICENSE_NO"] = "GM2026000123", ["TYPE"] = "购买", ["TYPE_CODE"] = "8001", ["STATUS"] = "9201", ["STATUS_TYPE"] = "有效",
                ["PC_CATE_CODE"] = "0302", ["PC_CATE_NAME"] = "丙酮", ["PC_QTY"] = 20, ["PC_UNIT"] = "千克", ["ADATE"] = "2026-02-03 10:00:00"
            });
            // LogOn, unlike Frame, brings the seeded platform rows into the local lists.
            var main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = AppState.Menu(main, "许可申请", "购买申请");
                    Assert.True(Ui.Shows(list, "GM2026000123"));
                    d.When<frmOneClassApplyEdit>(e =>
                    {
                        var flow = Ui.Descendants(Ui.Field<UCApprovalFlow>(e, "ucApprovalFlow1")).OfType<ListView>().Single();
                        // The first approval row's first four columns are department, user, result
                        // and comments. RESULT 1 is expected to appear as 通过.
                        Assert.Equal("广州市公安局|李警官|通过|同意", string.Join("|", flow.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(x => x.Text)));
                        var buttons = Ui.Descendants(e).OfType<Button>().Where(b => b.Visible).Select(b => b.Text).ToList();
                        Assert.Contains("查看证书", buttons);
                        Assert.DoesNotContain(buttons, b => b.StartsWith("提交"));
                        e.Close();
                    });
                    Ui.ClickRowButton(Ui.Grid(list), "GM2026000123", "edit");
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// Submits a personal third-category purchase, then uploads it from the list row and checks
        /// the business number the platform assigned.
        /// </summary>
        [Fact]
        public void PersonCategory3SubmitUpload() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "许可申请", "个人第三类购买备案");
                    d.When<frmPersonApplyEdit>(e =>
                    {
                        var chem = Ui.Field<ApplyBuyChemicalInfo>(e, "applyBuyChemicalInfo1");
                        // Every chemical the combo offers must have a CC_CODE starting with 03.
                        Assert.DoesNotContain(Input<BCComboBox>(chem, "化学品名称").Items.Cast<PIS.Entities.SYS_CHEMICALS_CATE>(), c => !c.CC_CODE.StartsWith("03"));
                        Set(chem, "化学品名称", "盐酸");
                        Set(chem, "数量", "5");
                        Set(Ui.Field<ApplyCert_SaleBusinessInfo>(e, "applyCert_SaleBusinessInfo1"), "单位名称", "示范贸易有限公司");
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "盐酸"));
                    Ui.ClickRowButton(Ui.Grid(list), "盐酸", "upload");
                    // The business number is read from the platform copy of the row with the local
                    // ID. The upload message and the local SEQ_NO must both match it, with BA_TYPE
                    // 0403.
                    string no = Db.PlatformScalar("SELECT SEQ_NO FROM BS_BUYLICENSE_APPLY WHERE ID='" + Db.Scalar("SELECT ID FROM BS_BUYLICENSE_APPLY") + "'");
                    Assert.Equal("上报成功，业务编号：" + no, d.Messages.Last().Trim());
                    Assert.Equal("0403|9102|" + no, Db.Scalar("SELECT BA_TYPE||'|'||STATUS||'|'||SEQ_NO FROM BS_BUYLICENSE_APPLY"));
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// Saves an import draft, stored with BA_TYPE 0402 and status 9101, then deletes it from
        /// the list row; the table must end up empty.
        /// </summary>
        [Fact]
        public void ImportDraftDeleted() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs().Answer("确定保存吗").Answer("确定要删除"))
                {
                    var list = AppState.Menu(main, "许可申请", "进口申请");
                    d.When<frmImport_Apply_Edit>(e =>
                    {
                        var chem = Ui.Field<ApplyBuyChemicalInfo>(e, "applyBuyChemicalInfo1");
                        Set(chem, "化学品名称", "甲苯");
                        Set(chem, "数量", "3");
                        Set(Ui.Field<BuyUnitPeopleInfo>(e, "buyUnitPeopleInfo1"), "经办人", "王五");
                        Set(Ui.Field<BuyUnitPeopleInfo>(e, "buyUnitPeopleInfo1"), "身份证号", "440104198001010016");
                        // The import seller section is reached by field name as a plain Control,
                        // and its input by caption.
                        Set(Ui.Field<Control>(e, "cerT_IMPORT_SALEENTERPRISE_INFO1"), "单位名称", "Acme Chemicals GmbH");
                        Ui.SaveBar(e, "btnSave");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "甲苯"));
                    Assert.Equal("0402|Acme Chemicals GmbH|9101", Db.Scalar("SELECT BA_TYPE||'|'||SELL_NAME||'|'||STATUS FROM BS_BUYLICENSE_APPLY"));
                    Ui.ClickRowButton(Ui.Grid(list), "甲苯", "delete");
                    Ui.WaitFor(() => !Ui.Shows(list, "甲苯"));
                    Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_BUYLICENSE_APPLY"));
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// Picking the seeded licence fills the transport form's chemical. After the submit,
        /// copyAdd on that row opens a prefilled form, which is changed to quantity 5 and saved as
        /// a second draft.
        /// </summary>
        [Fact]
        public void TransportFromTileOnIssuedLicenceCopied() => Ui.Run(() =>
        {
            Db.Demo();
            Licence("lic-buy-1", "GM2026000001", "0302", "丙酮", 20);
            var main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗").Answer("确定保存吗"))
                {
                    Ui.Click(Ui.Field<BCLabel>(AppState.Home(main), "bcLabel3"));
                    var list = AppState.Current(main);
                    Assert.IsType<frmTransferList>(list);
                    d.When<frmTransferEdit>(e =>
                    {
                        var chem = Ui.Field<TransferChemicalInfo>(e, "transferChemicalInfo1");
                        var pick = Input<CustBuyLicenseCombox>(chem, "购买许可证号");
                        // Selecting the licence by its number in the combo is what copies the
                        // chemical name into the form.
                        pick.SelectedIndex = pick.Items.IndexOf("GM2026000001");
                        Assert.Equal("丙酮", Input<Control>(chem, "化学品名称").Text);
                        var to = Ui.Field<TransferEnterpriseInfo>(e, "transferEnterpriseInfo1");
                        Set(to, "收货单位", "示范化工有限公司二厂");
                        Set(to, "运输方式", "公路");
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    // the list holds what the logon brought down too: this test's rows have no business number yet, the newest comes first
                    Func<int> drafts = () => Ui.Rows(Ui.Grid(list)).Count(r => r["SEQ_NO"] == "");
                    Ui.WaitFor(() => drafts() == 1);
                    d.When<frmTransferEdit>(e =>
                    {
                        Set(Ui.Field<TransferChemicalInfo>(e, "transferChemicalInfo1"), "数量", "5");
                        Ui.SaveBar(e, "btnSave");
                    });
                    Ui.ClickRowButton(Ui.Grid(list), "丙酮", "copyAdd");
                    Ui.WaitFor(() => drafts() == 2);
                    // ORDER BY STATUS DESC puts the submitted row first, with status 9102 and
                    // quantity 20 from the licence, then the copied draft with 9101 and quantity
                    // 5. The shared columns show that the copy kept the licence, receiver and
                    // transport mode.
                    Assert.Equal("GM2026000001|示范化工有限公司二厂|公路|20|9102,GM2026000001|示范化工有限公司二厂|公路|5|9101",
                        Db.Scalar("SELECT GROUP_CONCAT(TA_BUYLICENSE_NO||'|'||EI_NAME||'|'||TRANSFER_TYPE||'|'||ECC_QTY||'|'||STATUS) FROM (SELECT * FROM BS_TRALICENSE_APPLY WHERE TA_BUYLICENSE_NO='GM2026000001' ORDER BY STATUS DESC)"));
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// Submits two adjustment applications, checks one stored row, then filters the list by
        /// chemical and expects only the matching row.
        /// </summary>
        [Fact]
        public void AdjustmentSubmitFilter() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "许可申请", "调剂证明申请");
                    foreach (var chemical in new[] { "甲苯", "丙酮" })
                    {
                        d.When<Apply_AdjustCertEdit>(e =>
                        {
                            var chem = Ui.Field<ApplyAdjChemicalInfo>(e, "applyAdjChemicalInfo1");
                            Set(chem, "化学品名称", chemical);
                            Set(chem, "数量", "8");
                            Set(Ui.Field<ApplyAdjToBusinessInfo>(e, "applyAdjToBusinessInfo1"), "单位名称", "示范贸易有限公司");
                            Ui.SaveBar(e, "btnSubmit");
                        });
                        Ui.Click(Ui.Grid(list).Buttons["add"]);
                        Ui.WaitFor(() => Ui.Shows(list, chemical));
                    }
                    // The stored row carries the demo enterprise's E0001 as sender, quantity 8 and
                    // status 9102 after the submit.
                    Assert.Equal("E0001|8|示范贸易有限公司|9102", Db.Scalar("SELECT EM_SEND_ID||'|'||PC_QTY||'|'||RECEIVE_NAME||'|'||STATUS FROM BS_ADJLICENSE_APPLY WHERE PC_CATE_NAME='甲苯'"));
                    // Both the narrow and wide query panels get the text, since which one is live
                    // depends on screen width. The text box is the sibling of the label captioned
                    // 化学品.
                    foreach (var panel in new[] { "ucSeniorQuery1", "ucSeniorQueryW1" })
                        Ui.Descendants(Ui.Field<Control>(list, panel)).OfType<Label>().First(l => l.Text == "化学品").Parent.Controls.OfType<TextBox>().Single().Text = "丙酮";
                    Ui.Click(Ui.Field<Control>(list, "btnQuery"));
                    Ui.WaitFor(() => !Ui.Shows(list, "甲苯") && Ui.Shows(list, "丙酮"));
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// The return form copies chemical and quantity from the picked purchase licence: 30 of
        /// 0301, stored with BUY_TYPE 8001, the licence's TYPE_CODE.
        /// </summary>
        [Fact]
        public void ReturnOnPurchaseLicence() => Ui.Run(() =>
        {
            Db.Demo();
            Licence("lic-buy-2", "GM2026000002", "0301", "甲苯", 30);
            var main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "许可申请", "退货证明申请");
                    d.When<Apply_ReturnCertEdit>(e =>
                    {
                        var chem = Ui.Field<ReturnChemicalInfo>(e, "returnChemicalInfo1");
                        var pick = Input<CustBuyLicenseCombox>(chem, "购买许可证号");
                        pick.SelectedIndex = pick.Items.IndexOf("GM2026000002");
                        Assert.Equal("甲苯", Input<Control>(chem, "化学品名称").Text);
                        Set(Ui.Field<ApplyCert_SaleBusinessInfo>(e, "applyCert_SaleBusinessInfo1"), "单位名称", "示范贸易有限公司");
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "GM2026000002"));
                    // The list row names the kind of document the return rests on.
                    Assert.True(Ui.Shows(list, "购买许可证/备案证明"));
                    Assert.Equal("8001|0301|30|示范贸易有限公司|9102", Db.Scalar("SELECT BUY_TYPE||'|'||PC_CATE_CODE||'|'||PC_QTY||'|'||RECEIVE_NAME||'|'||STATUS FROM BS_RETLICENSE_APPLY WHERE BR_LICENSE_NO='GM2026000002'"));
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// The waste buy-back form is filled by field name rather than caption. It is saved,
        /// reopened to check the chemical stayed, then submitted with a new contract number.
        /// </summary>
        [Fact]
        public void WasteBuyBackSavedEditedSubmitted() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.LogOn(); // the logon loads the enterprise's own chemicals the form offers
            try
            {
                using (var d = new Dialogs().Answer("确定保存吗").Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "许可申请", "废料回购申请");
                    d.When<Apply_WasteReturnEdit>(e =>
                    {
                        Ui.Field<CustChemicalCombox>(e, "custChemicalCombox1").Text = "丙酮";
                        Ui.Field<UCQty>(e, "ucQty1").Qty = 12;
                        Ui.Field<BCNumericUpDown>(e, "bcNumericUpDown1").Value = 1;
                        var texts = new[] { "张明", "王五", "13800000002", "张明", "回收利用", "HS-01", "无" };
                        // i + 1 maps texts[0] to bcTextBox1, so texts[5] lands in bcTextBox6, the
                        // contract number later changed to HS-02.
                        for (int i = 0; i < texts.Length; i++) Ui.Field<BCTextBox>(e, "bcTextBox" + (i + 1)).Text = texts[i];
                        Ui.SaveBar(e, "btnSave");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "回收利用"));
                    d.When<Apply_WasteReturnEdit>(e =>
                    {
                        Assert.Equal("丙酮", Ui.Field<CustChemicalCombox>(e, "custChemicalCombox1").Text);
                        Ui.Field<BCTextBox>(e, "bcTextBox6").Text = "HS-02";
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.ClickRowButton(Ui.Grid(list), "回收利用", "edit");
                    Ui.WaitFor(() => Ui.Shows(list, "HS-02"));
                    Assert.Equal("丙酮|12|王五|HS-02|9102", Db.Scalar("SELECT PC_CATE_NAME||'|'||PC_QTY||'|'||ATTN_NAME||'|'||CONTRACT_NO||'|'||STATUS FROM APPLY_WASTERETURN WHERE PURPOSE='回收利用'"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void LockedEnterpriseCannotOpenEditForms() => Ui.Run(() =>
        {
            Db.Demo();
            // The account is locked only for the logon and unlocked in finally even if the logon
            // throws. The state brought down at logon is what blocks the add buttons.
            Db.OnPlatform("UPDATE PIS_ACCOUNT SET IS_LOCK=1 WHERE ACCOUNT='demo'");
            frmMain main;
            try { main = AppState.LogOn(); }
            finally { Db.OnPlatform("UPDATE PIS_ACCOUNT SET IS_LOCK=0 WHERE ACCOUNT='demo'"); }
            try
            {
                using (var d = new Dialogs())
                {
                    foreach (var item in new[] { "购买申请", "运输申请", "调剂证明申请", "退货证明申请" })
                    {
                        var list = AppState.Menu(main, "许可申请", item);
                        Ui.Click(Ui.Grid(list).Buttons["add"]);
                        Assert.Equal("当前企业已经被锁定，该功能不可以使用！", d.Messages.Last());
                    }
                    // Exactly four messages: one refusal per list and nothing else.
                    Assert.Equal(4, d.Messages.Count);
                }
            }
            finally { AppState.Close(main); }
        });

        // the year's tons of the same chemical (丙酮 0302) with this request, 1 千克 unless named
        [Theory]
        [InlineData("B级", "14", "0302", "1", "吨", true)]
        [InlineData("B级", "15", "0302", "1", "千克", false)]
        [InlineData("B级", "16", "0301", "1", "千克", true)]
        [InlineData("C级", "0", "0302", "3", "吨", false)]
        [InlineData("A级", "1000", "0302", "1", "千克", true)]
        public void ClassQuotaOfTheYear(string eiClass, string appliedBefore, string chemicalBefore, string qty, string unit, bool accepted) => Ui.Run(() =>
        {
            // Class is set only for the logon and restored to A级 afterwards. B级 with 14 t before
            // plus 1 t is accepted, reaching the 15 t limit exactly. B级 with 15 t plus 1 千克 of the
            // same chemical is refused. 16 t of another chemical does not count. C级 with nothing
            // before refuses 3 t against 2 t. A级 accepts 1 千克 on top of 1000 t.
            Db.Demo();
            Db.OnPlatform("UPDATE BS_ENTERPRISE_INFO SET EI_CLASS='" + eiClass + "' WHERE EM_ID='E0001'");
            frmMain main;
            try { main = AppState.LogOn(); }
            finally { Db.OnPlatform("UPDATE BS_ENTERPRISE_INFO SET EI_CLASS='A级' WHERE EM_ID='E0001'"); }
            try
            {
                // the year's applications are this one only, whatever the logon brought down
                Db.Sql("DELETE FROM BS_BUYLICENSE_CCATE;DELETE FROM BS_BUYLICENSE_APPLY;"
                    + "INSERT INTO BS_BUYLICENSE_APPLY (ID,EM_ID,STATUS,APPLYDATE) VALUES ('old','E0001','9106','" + DateTime.Now.ToString("yyyy") + "-01-02 00:00:00');"
                    + "INSERT INTO BS_BUYLICENSE_CCATE (ID,PID,ECC_PC_CATE_CODE,ECC_QTY,ECC_UNIT) VALUES ('old-c','old','" + chemicalBefore + "'," + appliedBefore + ",'吨')");
                using (var d = new Dialogs().Answer("确定提交吗").Answer("销售企业不经营丙酮，是否继续？"))
                {
                    d.When<frmOneClassApplyEdit>(e =>
                    {
                        FillPurchase(e, qty);
                        Set(Ui.Field<ApplyBuyChemicalInfo>(e, "applyBuyChemicalInfo1"), "数量单位", unit);
                        Ui.SaveBar(e, "btnSubmit");
                        // A refused submit leaves the form open, so it is closed here to let the
                        // test go on.
                        if (e.Visible) e.Close();
                    });
                    var list = AppState.Menu(main, "许可申请", "购买申请");
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    // An accepted submit adds a second row beside the seeded one, while a refusal
                    // leaves only the seeded row.
                    Assert.Equal(accepted ? "2" : "1", Db.Scalar("SELECT COUNT(*) FROM BS_BUYLICENSE_APPLY"));
                    if (!accepted)
                        Assert.Contains("该企业是" + eiClass + "，每年最多可以申请此化学品" + (eiClass == "B级" ? "15" : "2") + "吨！系统需要升级才可以申请更多数量此化学品！", d.Messages);
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// With ISUSE 0 the submit is refused and no application names the seller, while with ISUSE
        /// 1 exactly one is stored. Right after logon, the seller rows and their change rows, whose
        /// ROW_ID starts with the seller ID, are removed from the platform.
        /// </summary>
        [Theory]
        [InlineData(0, "该企业已经被锁定或被加入黑名单，不能购买该企业的化学品！")]
        [InlineData(1, null)]
        public void SellerLockedOrBlackListedIsRefused(int isUse, string refusal) => Ui.Run(() =>
        {
            Db.Demo();
            Seller(isUse);
            frmMain main;
            try { main = AppState.LogOn(); }
            finally { Db.OnPlatform("DELETE FROM BS_ENTERPRISE_INFO WHERE ID='seller-1';DELETE FROM BS_ENTERPRISE_CCATE WHERE ID='seller-1-c';DELETE FROM PIS_CHANGE WHERE ROW_ID LIKE 'seller-1%'"); }
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    // Only the submit confirmation is answered, since the seeded seller deals in
                    // 丙酮 and the not-dealing question does not arise.
                    d.When<frmOneClassApplyEdit>(e => { FillPurchase(e, "1"); Ui.SaveBar(e, "btnSubmit"); if (e.Visible) e.Close(); });
                    var list = AppState.Menu(main, "许可申请", "购买申请");
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Equal(refusal == null ? "1" : "0", Db.Scalar("SELECT COUNT(*) FROM BS_BUYLICENSE_APPLY WHERE EM_ID_SELL='E9001'"));
                    if (refusal != null) Assert.Contains(refusal, d.Messages);
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>Enters an other-province purchase licence (外地证) of the first class in frmOutCert.</summary>
        static void FillOutCert(frmOutCert e, string rainbow, string qty)
        {
            // The code goes into bcCode and the type combo takes its first entry. In the added
            // chemical row, the first combo gets the chemical and the second the unit, and the
            // single text box gets the quantity.
            Ui.Field<BCTextBox>(e, "bcCode").Text = rainbow;
            Ui.Field<BCTextBox>(e, "bcUnitName").Text = "示范化工有限公司";
            Ui.Field<BCTextBox>(e, "bcPhone").Text = "020-80000001";
            Ui.Field<BCComboBox>(e, "bcType").SelectedIndex = 0;
            Ui.Field<CustOrgCombox>(e, "custDeptCombox1").Text = "江苏省南京市公安局";
            var row = Ui.Field<UcAddChemical>(e, "ucAddChemical1");
            var combos = Ui.Descendants(row).OfType<BCComboBox>().ToList();
            combos[0].Text = "1-苯基-2-丙酮";
            combos[1].Text = "千克";
            Ui.Descendants(row).OfType<BCTextBox>().Single().Text = qty;
        }

        [Fact]
        public void OtherProvinceLicenceEntered() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "许可申请", "外地证录入");
                    d.When<frmOutCert>(e => { FillOutCert(e, "JS0000123", "6"); Ui.SaveBar(e, "btnSubmit"); });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "JS0000123"));
                    Assert.Contains("提交成功！", d.Messages);
                    // Stored as a licence with TYPE_CODE 8001, OTHER_PLACE 1 and STATUS 9201. The
                    // chemical code is 0101, the quantity and unit come from the row, and the
                    // department is stored as BUY_ADDRESS.
                    Assert.Equal("JS0000123|8001|1|9201|一类|0101|6|千克|江苏省南京市公安局|一次有效", Db.Scalar("SELECT LICENSE_NO||'|'||TYPE_CODE||'|'||OTHER_PLACE||'|'||STATUS||'|'||TYPE||'|'||PC_CATE_CODE||'|'||PC_QTY||'|'||PC_UNIT||'|'||BUY_ADDRESS||'|'||VALID_TIMES FROM BS_LICENSE"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void DuplicateRainbowNumberIsRefused() => Ui.Run(() =>
        {
            Db.Demo();
            // Seeds a licence whose LICENSE_NO and SECURITYNUMBER both equal the code the form
            // will reuse.
            Db.Sql("INSERT INTO BS_LICENSE (ID,EM_ID,LICENSE_NO,SECURITYNUMBER,TYPE,TYPE_CODE,OTHER_PLACE,STATUS) VALUES ('out-1','E0001','JS0000777','JS0000777','一类','8001','1','9201')");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    d.When<frmOutCert>(e =>
                    {
                        FillOutCert(e, "JS0000777", "2");
                        Ui.SaveBar(e, "btnSubmit");
                        // A refused duplicate clears bcCode, leaves the form open, and stores
                        // nothing new, so BS_LICENSE keeps one row.
                        Assert.Equal("", Ui.Field<BCTextBox>(e, "bcCode").Text);
                        e.Close();
                    });
                    var list = AppState.Menu(main, "许可申请", "外地证录入");
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Contains("彩虹号已存在，请重新录入！", d.Messages);
                    Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM BS_LICENSE"));
                }
            }
            finally { AppState.Close(main); }
        });
    }
}
