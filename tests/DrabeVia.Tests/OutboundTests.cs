/*
 * Drives the outbound filing (出库备案) screens end to end through the UI, running each scenario
 * inside Ui.Run against a freshly seeded database. Most tests seed stock with Demo, open the main
 * frame, open a list from the menu and register a Dialogs handler for the edit form before
 * clicking add, because the handler runs only when that form appears. The handler fills the form
 * through the helpers, then submits or saves. The test then waits for the list to refresh and
 * checks the stored row through Row. Every test closes the frame in a finally block, so a failed
 * assertion does not leave a window open for the next test in the shared "app" collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using CommonCtrls.UserCtrls.DataBaoBei.SALED_OUTPUT;
using PIS.Utils;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Outbound filing (出库备案) on the demo enterprise's database, with stock filed in.</summary>
    [Collection("app")]
    public class OutboundTests
    {
        /// <summary>The demo database, the chemicals the logon loads, and 100 千克 of 丙酮 approved into 一号仓库.</summary>
        static void Demo()
        {
            Db.Demo();
            ValidateId.frmLogon.LoadChemicalSelf();
            // INSERT ... SELECT takes EM_ID and the warehouse ID from the demo's own 一号仓库 row, so
            // the stock points at an existing warehouse instead of a made-up key.
            Db.Sql("INSERT INTO BS_WAREHOUSE_INPUT (ID,EM_ID,WI_ID,WI_NAME,WII_TYPE,WII_PC_CATE_CODE,WII_PC_CATE_NAME,WII_QTY,WII_UNIT,STATUS,CREATEDATE) "
                + "SELECT 'IN1',EM_ID,ID,WI_NAME,'0702','0302','丙酮',100,'千克','9106','2026-01-05 10:00:00' FROM BS_WAREHOUSE_INFO WHERE WI_NAME='一号仓库'");
        }

        /// <summary>Clicks the save bar's button and expects the form to close (else fails with the messages shown).</summary>
        static void Done(Dialogs d, Form f, string button)
        {
            Ui.SaveBar(f, button);
            // The failure text joins every dialog message with " | ", so a validation refusal that
            // kept the form open shows up in the test output.
            Assert.False(f.Visible, string.Join(" | ", d.Messages));
        }

        /// <summary>The questions 提交 asks (确定提交吗, then on some forms 请再次确认...), answered yes.</summary>
        /// <summary>Chemical, warehouse and quantity of the use-out / loss forms.</summary>
        static void Fill(Form f, decimal qty)
        {
            Ui.Field<CustChemicalCombox>(f, "custChemicalCombox1").Text = "丙酮";
            Ui.PickWarehouse(Ui.Field<Select_Storage>(f, "select_Storage1"));
            Ui.Field<UCQty>(f, "ucQty1").Qty = qty;
        }

        /// <summary>
        /// Joins the columns with SQL || into one string such as "0801|0302|30|千克|一号仓库|9102", which
        /// a test can compare in one assertion. The where fragment is appended as given and should
        /// match a single row.
        /// </summary>
        static string Row(string where) =>
            Db.Scalar("SELECT WO_TYPE||'|'||WO_PC_CATE_CODE||'|'||WO_QTY||'|'||WO_UNIT||'|'||WI_NAME||'|'||STATUS FROM BS_WAREHOUSE_OUTPUT WHERE " + where);

        /// <summary>A licence the platform issued for 50 千克 of 丙酮 (as the logon brings it down).</summary>
        static void License(string no, string type) =>
            Db.Sql("INSERT INTO BS_LICENSE (ID,EM_ID,LICENSE_NO,TYPE_CODE,STATUS,BUY_NAME,SELL_NAME,TRA_NAME,PC_CATE_CODE,PC_CATE_NAME,PC_QTY,PC_UNIT) VALUES ('"
                + no + "','" + Statics.EM_ID + "','" + no + "','" + type + "','9201','远方化工有限公司','示范化工有限公司','顺达物流','0302','丙酮',50,'千克')");

        /// <summary>Picks a licence in the first picker of its kind inside c, as a user does.</summary>
        static void PickLicense<T>(Control c, string no) where T : BCComboBox
        {
            // Takes the first picker of type T in descendant order. A number missing from its
            // items gives IndexOf -1, which leaves the combo with nothing selected.
            var cbx = Ui.Descendants(c).OfType<T>().First();
            cbx.SelectedIndex = cbx.Items.IndexOf(no);
        }

        /// <summary>Warehouse and quantity of the output section; the carrier's transport way.</summary>
        static void FillOutput(Form f, decimal qty)
        {
            var o = Ui.Field<BaoBei_Output_Saled_SaleInfo>(f, "baoBei_Output_Saled_SaleInfo1");
            // Single requires exactly one warehouse picker and one quantity box inside the output
            // section, and throws on zero or several.
            Ui.PickWarehouse(Ui.Descendants(o).OfType<Select_Storage>().Single());
            Ui.Descendants(o).OfType<UCQty>().Single().Qty = qty;
            var carrier = Ui.Field<BaoBei_TransferEnterpriseInfo>(f, "baoBei_TransferEnterpriseInfo1");
            // Some forms have no carrier section, and then the field comes back null. Where there
            // is one, the transport-way combo is the only BCComboBox that is not the
            // transport-licence picker.
            if (carrier != null) Ui.Descendants(carrier).OfType<BCComboBox>().Single(c => !(c is CustTransLicenseCombox)).Text = "公路运输";
        }

        /// <summary>Opens the 出库备案 list from the menu, adds a record through its edit form, waits for it in the list; returns the record's columns.</summary>
        static string AddThroughList<TEdit>(string item, Action<TEdit> fill, string shows, string where) where TEdit : Form
        {
            // Opens a plain frame without the periodic upload, so the record stays local.
            var main = AppState.Frame();
            try
            {
                using (var d = Dialogs.ForFiling())
                {
                    var list = AppState.Menu(main, "出库备案", item);
                    // The handler must be registered before the add click opens the form. Done
                    // then asserts that submitting closed it.
                    d.When<TEdit>(e => { fill(e); Done(d, e, "btnSubmit"); });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    // The list refreshes only after the edit form closes, so the test polls until
                    // the expected text appears.
                    Ui.WaitFor(() => Ui.Shows(list, shows));
                    Assert.Contains("提交成功！", d.Messages);
                    return Row(where);
                }
            }
            finally { AppState.Close(main); }
        }

        /// <summary>
        /// Filed through the menu; the frame's periodic upload takes it to the platform, the authority approves it there,
        /// the next logon brings the approval down and 单位库存 shows the stock lowered.
        /// </summary>
        [Fact]
        public void UseOutIsFiledListedAndLowersStockOnceApproved() => Ui.Run(() =>
        {
            Demo();
            // upload: true turns on the frame's periodic upload, which Db.Uploaded checks further
            // down.
            var main = AppState.Frame(upload: true);
            try
            {
                using (var d = Dialogs.ForFiling())
                {
                    var list = AppState.Menu(main, "出库备案", "使用出库");
                    d.When<BaoBei_ChuKu_ShiYong>(e =>
                    {
                        Fill(e, 30);
                        // The stock label shows the 100 千克 that Demo approved into 一号仓库.
                        Assert.Equal("100千克", Ui.Field<BCLabel>(e, "lblQty").Text);
                        Ui.Field<BCTextBox>(e, "txtReciUser").Text = "王五";
                        Ui.Field<BCTextBox>(e, "txtReason").Text = "生产领用";
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "王五"));
                    Assert.Contains("提交成功！", d.Messages);
                    Assert.Equal("0801|0302|30|千克|一号仓库|9102", Row("RECIPIENTS_USER='王五'"));
                }
                // Filing alone does not lower stock: the view still reads 100 while the row has
                // status 9102.
                Assert.Equal("100", Db.Scalar("SELECT QTY FROM VL_STORE_QUERY WHERE PC_CATE_CODE='0302' AND WI_NAME='一号仓库'"));
                Db.Uploaded("BS_WAREHOUSE_OUTPUT", "RECIPIENTS_USER='王五'");
                // Db.Decide sets the uploaded row to 9106, the status the seeded stock carries.
                // Closing and logging on again pulls that decision down, and the view then reads
                // 100 − 30 = 70.
                Db.Decide("BS_WAREHOUSE_OUTPUT", Db.Scalar("SELECT ID FROM BS_WAREHOUSE_OUTPUT WHERE RECIPIENTS_USER='王五'"), "9106");
                AppState.Close(main);
                main = AppState.LogOn();
                // the logon brings down the platform's other rows for demo too: read this chemical's stock by its code
                Assert.Equal("70", Db.Scalar("SELECT QTY FROM VL_STORE_QUERY WHERE PC_CATE_CODE='0302' AND WI_NAME='一号仓库'"));
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// The loss form needs only chemical, warehouse, quantity and reason. Its row is stored
        /// with WO_TYPE 0806.
        /// </summary>
        [Fact]
        public void LossIsFiledAndListed() => Ui.Run(() =>
        {
            Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = Dialogs.ForFiling())
                {
                    var list = AppState.Menu(main, "出库备案", "报损出库");
                    d.When<BaoBei_Loss>(e =>
                    {
                        Fill(e, 5);
                        Ui.Field<BCTextBox>(e, "txtReason").Text = "包装破损";
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "丙酮"));
                    Assert.Equal("0806|0302|5|千克|一号仓库|9102", Row("RECIPIENTS_REASON='包装破损'"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void QuantityAboveTheWarehousesStockIsRefused() => Ui.Run(() =>
        {
            Demo();
            // Adds a second warehouse with two stock rows. Only IN2's 10 has the same status as
            // the approved stock from Demo.
            Db.Sql("INSERT INTO BS_WAREHOUSE_INFO (ID,EM_ID,WI_NAME,WI_TYPE,WI_STATUS,WI_CUSTODIAN_NAME,STATUS) VALUES "
                + "('W2','" + Statics.EM_ID + "','二号仓库','自有仓库',1,'赵六','9106')");
            Db.Sql("INSERT INTO BS_WAREHOUSE_INPUT (ID,EM_ID,WI_ID,WI_NAME,WII_TYPE,WII_PC_CATE_CODE,WII_PC_CATE_NAME,WII_QTY,WII_UNIT,STATUS) VALUES "
                + "('IN2','" + Statics.EM_ID + "','W2','二号仓库','0702','0302','丙酮',10,'千克','9106'),"
                + "('IN3','" + Statics.EM_ID + "','W2','二号仓库','0702','0302','丙酮',50,'千克','9102')");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    d.When<BaoBei_ChuKu_ShiYong>(e =>
                    {
                        Fill(e, 20);
                        Ui.PickWarehouse(Ui.Field<Select_Storage>(e, "select_Storage1"), "二号仓库");
                        Ui.Field<UCQty>(e, "ucQty1").Qty = 20;
                        // The label shows 10, not 60: IN3's 50 with status 9102 is not counted as
                        // stock in 二号仓库.
                        Assert.Equal("10千克", Ui.Field<BCLabel>(e, "lblQty").Text);
                        Ui.Field<BCTextBox>(e, "txtReciUser").Text = "王五";
                        Ui.Field<BCTextBox>(e, "txtReason").Text = "生产领用";
                        Ui.SaveBar(e, "btnSubmit");
                        // Submitting 20 against a stock of 10 gives exactly two messages, the
                        // limit notice and 提交失败！. The handler then closes the form itself, because
                        // a refusal leaves it open.
                        Assert.Equal(new[] { "数量不能大于当前库存10！", "提交失败！" }, d.Messages.Select(m => m.Trim()));
                        e.Close();
                    });
                    Ui.Click(Ui.Grid(AppState.Menu(main, "出库备案", "使用出库")).Buttons["add"]);
                    Assert.Equal(2, d.Messages.Count);
                    Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_OUTPUT"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void SaleOutIsSavedAsDraftThenEditedAndSubmitted() => Ui.Run(() =>
        {
            Demo();
            License("GM001", "8001");
            var main = AppState.Frame();
            try
            {
                // the draft's 保存 asks the submit question too (BaoBei_ChuKu_Saled.Save asks ShowConfirmMsg(true) either way)
                using (var d = Dialogs.ForFiling())
                {
                    var list = AppState.Menu(main, "出库备案", "销售出库");
                    var grid = Ui.Grid(list);
                    d.When<BaoBei_ChuKu_Saled>(e =>
                    {
                        // The sale form gets its buyer and chemical from the picked GM001 licence,
                        // which License seeds for 50 千克 of 丙酮.
                        PickLicense<CustBuyLicenseCombox>(e, "GM001");
                        FillOutput(e, 20);
                        // d.SaveAs is set to the path of a file written beside the local database.
                        // Clicking 添加材料 attaches that file, as the list-box count on reopening and
                        // the upload-name query at the end confirm.
                        File.WriteAllText(d.SaveAs = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), "购销合同.txt"), "合同");
                        Ui.Click(Ui.Descendants(Ui.Field<UcSaled>(e, "ucSaled1")).OfType<Button>().First(b => b.Text == "添加材料"));
                        Done(d, e, "btnSave");
                    });
                    Ui.Click(grid.Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "远方化工有限公司"));
                    Assert.Equal("0802|0302|20|千克|一号仓库|9101", Row("WO_LICENSE_NO='GM001'"));
                    d.When<BaoBei_ChuKu_Saled>(e =>
                    {
                        // Reopening through the row's edit button must show the draft's saved
                        // quantity and one attached file before the quantity is raised to 25.
                        var qty = Ui.Descendants(Ui.Field<BaoBei_Output_Saled_SaleInfo>(e, "baoBei_Output_Saled_SaleInfo1")).OfType<UCQty>().Single();
                        Assert.Equal(20, qty.Qty);
                        Assert.Equal(1, Ui.Descendants(Ui.Field<UcSaled>(e, "ucSaled1")).OfType<ListBox>().Single().Items.Count);
                        qty.Qty = 25;
                        Done(d, e, "btnSubmit");
                    });
                    Ui.ClickRowButton(grid, "远方化工有限公司", "edit");
                    // The grid has refreshed once the edited quantity 25 appears in the WO_QTY
                    // column.
                    Ui.WaitFor(() => Ui.Rows(grid).Any(r => r["WO_QTY"] == "25"));
                    // Only messages ending in 成功！ are compared, and in order: the draft save
                    // first, then the submit.
                    Assert.Equal(new[] { "保存成功！", "提交成功！" }, d.Messages.Where(m => m.EndsWith("成功！")));
                    Assert.Equal("0802|0302|25|千克|一号仓库|9102", Row("WO_LICENSE_NO='GM001' AND WO_TO_NAME='远方化工有限公司'"));
                    Assert.Equal("购销合同.txt", Db.Scalar("SELECT UPLOAD_NAME FROM BS_SALED_UPLOADE U JOIN BS_WAREHOUSE_OUTPUT O ON O.ID=U.PID"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void ReturnOutIsFiledAndListed() => Ui.Run(() =>
        {
            Demo();
            License("TH001", "8004");
            License("YS001", "8002");
            // A return needs both a return licence and a transport licence. The where clause
            // checks that the carrier name and the buyer name were copied from those licences into
            // the row, whose type is 0805.
            Assert.Equal("0805|0302|10|千克|一号仓库|9102", AddThroughList<BaoBei_ChuKu_TuiHuo>("退货出库", e =>
            {
                PickLicense<CustRetLicenseCombox>(e, "TH001");
                PickLicense<CustTransLicenseCombox>(e, "YS001");
                FillOutput(e, 10);
            }, "TH001", "WO_LICENSE_NO='TH001' AND WO_TUNIT_NAME='顺达物流' AND WO_TO_NAME='远方化工有限公司'"));
        });

        [Fact]
        public void AdjustmentOutSavesItsQuantityAndWarehouse() => Ui.Run(() =>
        {
            Demo();
            License("TJ001", "8003");
            Assert.Equal("0803|0302|15|千克|一号仓库|9102", AddThroughList<BaoBei_ChuKu_TiaoJi>("调剂出库", e =>
            {
                PickLicense<CustAdjLicenseCombox>(e, "TJ001");
                // Here the carrier's name is typed into the first text box of the carrier section.
                // FillOutput then still sets that section's transport way.
                Ui.Descendants(Ui.Field<BaoBei_TransferEnterpriseInfo>(e, "baoBei_TransferEnterpriseInfo1")).OfType<BCTextBox>().First().Text = "顺达物流";
                FillOutput(e, 15);
            }, "丙酮", "WO_LICENSE_NO='TJ001'"));
        });

        [Fact]
        public void TransferOutIsFiledAgainstATransportLicence() => Ui.Run(() =>
        {
            Demo();
            License("YS002", "8002");
            Assert.Equal("0804|0302|12|千克|一号仓库|9102", AddThroughList<BaoBei_ChuKu_DiaoBo>("调拨出库", e =>
            {
                // The transport-licence picker is searched only inside baoBei_DiaoBoLicence1, so
                // the first match is the one in the licence section. The where clause checks that
                // the row keeps YS002 both as its licence and as the carrier's licence.
                PickLicense<CustTransLicenseCombox>(Ui.Field<Control>(e, "baoBei_DiaoBoLicence1"), "YS002");
                FillOutput(e, 12);
            }, "丙酮", "WO_LICENSE_NO='YS002' AND WO_TUNIT_LICENSE_NO='YS002' AND WO_TUNIT_NAME='顺达物流'"));
        });

        [Fact]
        public void EachListShowsItsOwnKindAndQueriesByLicence() => Ui.Run(() =>
        {
            Db.Demo();
            var lists = new Dictionary<string, string>
            {
                ["0801"] = "使用出库", ["0802"] = "销售出库", ["0803"] = "调剂出库", ["0804"] = "调拨出库", ["0805"] = "退货出库", ["0806"] = "报损出库",
            };
            // One row per kind, each in a warehouse named after its code, for example 仓0803. The
            // code's last digit gives each kind its own day, so the six rows have distinct times.
            foreach (string t in lists.Keys) Db.Move(false, t, "丙酮", 1, "2026-01-0" + t[3] + " 10:00:00", "9102", "0302", "仓" + t);
            // The 使用, 调剂 and 调拨 kinds get a second row with quantity 2 in a 乙 warehouse, so their
            // lists can be narrowed by a query.
            Db.Move(false, "0801", "丙酮", 2, "2026-02-01 10:00:00", "9102", "0302", "仓0801乙");
            Db.Move(false, "0804", "丙酮", 2, "2026-02-01 10:00:00", "9102", "0302", "仓0804乙");
            Db.Move(false, "0803", "丙酮", 2, "2026-02-01 10:00:00", "9102", "0302", "仓0803乙");
            // 'NO'||ROWID gives every row a distinct licence number, so querying one number must
            // leave exactly one row.
            Db.Sql("UPDATE BS_WAREHOUSE_OUTPUT SET ISDELETE=0, WO_LICENSE_NO='NO'||ROWID");
            var main = AppState.Frame();
            try
            {
                foreach (var l in lists)
                {
                    var f = AppState.Menu(main, "出库备案", l.Value);
                    Ui.WaitFor(() => Ui.Shows(f, "仓" + l.Key));
                    // Each list may show only its own kind: every warehouse name starts with 仓
                    // plus that list's code.
                    Assert.All(Ui.Rows(Ui.Grid(f)), r => Assert.StartsWith("仓" + l.Key, r["WI_NAME"]));
                    if (l.Key == "0801" || l.Key == "0803" || l.Key == "0804")
                    {
                        Assert.Equal(2, Ui.Rows(Ui.Grid(f)).Count);
                        // Only the visible query panel is used, and its first text box takes the
                        // licence number.
                        var panel = Ui.Descendants(f).OfType<UCQueryPanel>().Single(p => p.Visible);
                        string no = Db.Scalar("SELECT WO_LICENSE_NO FROM BS_WAREHOUSE_OUTPUT WHERE WO_TYPE='" + l.Key + "' AND WO_QTY=2");
                        Ui.Descendants(panel).OfType<TextBox>().First().Text = no;
                        Ui.Click(Ui.Field<Control>(f, "btnQuery"));
                        Ui.WaitFor(() => Ui.Rows(Ui.Grid(f)).Count == 1);
                        Assert.Equal("仓" + l.Key + "乙", Ui.Rows(Ui.Grid(f)).Single()["WI_NAME"]);
                    }
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void SaleOutListPagesAndDropsDeletedRows() => Ui.Run(() =>
        {
            Db.Demo();
            // Row i has quantity i and a time i hours later, so quantity 21 is the newest row.
            // With 21 rows at 20 per page, the list has two pages.
            for (int i = 1; i <= 21; i++) Db.Move(false, "0802", "丙酮", i, new DateTime(2026, 1, 1).AddHours(i).ToString("yyyy-MM-dd HH:mm:ss"), "9101", "0302");
            Db.Sql("UPDATE BS_WAREHOUSE_OUTPUT SET ISDELETE=0");
            var main = AppState.Frame();
            try
            {
                // The delete confirmation for one selected row is answered yes.
                using (var d = new Dialogs().Answer("确定要删除选中的 1 条记录吗"))
                {
                    var grid = Ui.Grid(AppState.Menu(main, "出库备案", "销售出库"));
                    Ui.WaitFor(() => Ui.Rows(grid).Count == 20);
                    Assert.Equal("共2页", grid.lb2.Text);
                    Ui.Click(grid.lnpagedown);
                    Ui.WaitFor(() => Ui.Rows(grid).Count == 1);
                    // Page two holds only quantity 1, the oldest row, so the list is ordered
                    // newest first.
                    Assert.Equal("1", Ui.Rows(grid).Single()["WO_QTY"]);
                    Assert.Equal("当前是第2页", grid.lb1.Text);
                    Ui.Click(grid.lnpageup);
                    Ui.WaitFor(() => Ui.Rows(grid).Count == 20);
                    Ui.ClickRowButton(grid, "21", "delete");
                    // Deleting the newest row leaves 20 rows, which fit on one page.
                    Ui.WaitFor(() => grid.lb2.Text == "共1页");
                    Ui.WaitFor(() => Ui.Rows(grid).Count == 20 && Ui.Rows(grid).All(r => r["WO_QTY"] != "21"));
                    // The delete sets ISDELETE to 1 instead of removing the row, and the list
                    // drops rows so marked.
                    Assert.Equal("1", Db.Scalar("SELECT ISDELETE FROM BS_WAREHOUSE_OUTPUT WHERE WO_QTY=21"));
                }
            }
            finally { AppState.Close(main); }
        });
    }
}
