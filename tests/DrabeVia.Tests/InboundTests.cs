/*
 * Drives the inbound filing screens of the running application end to end. Each test resets the
 * demo database, opens the main frame, reaches a list through the 入库备案 menu and fills its edit
 * form inside a Dialogs.When handler. It then checks the messages captured by Dialogs and the row
 * written to BS_WAREHOUSE_INPUT. Licences needed by the purchase, return, adjustment and transfer
 * filings are inserted into BS_LICENSE before the frame opens, so their drop-downs can offer them.
 * Each test closes the frame in finally, so the next test in the shared "app" collection starts
 * with no windows open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Utils;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Inbound filing (入库备案) on the demo enterprise's database.</summary>
    [Collection("app")]
    public class InboundTests
    {
        /// <summary>The demo database with the chemicals the logon loads for the enterprise.</summary>
        static void Demo()
        {
            Db.Demo();
            // Runs after the reset, so the chemicals loaded for the logon come from the fresh demo
            // data.
            ValidateId.frmLogon.LoadChemicalSelf();
        }

        /// <summary>Chemical, warehouse and quantity of the usual edit form.</summary>
        static void Fill(Form f, string chemical, decimal qty, string warehouse = "一号仓库")
        {
            Ui.Field<CustChemicalCombox>(f, "custChemicalCombox1").Text = chemical;
            // A null warehouse skips the pick and leaves the selector empty; the refusal test uses
            // this to raise the empty-warehouse message.
            if (warehouse != null) Ui.PickWarehouse(Ui.Field<Select_Storage>(f, "select_Storage1"), warehouse);
            Ui.Field<UCQty>(f, "ucQty1").Qty = qty;
        }

        /// <summary>
        /// Joins six columns with '|' in SQL, so one assertion compares type, chemical code,
        /// quantity, unit, warehouse and status. For example, a submitted production input of 50 丙酮
        /// reads 0701|0302|50|千克|一号仓库|9102. The condition is appended as given, so callers pass a
        /// full condition, or 1=1 when the table should hold a single row.
        /// </summary>
        static string Row(string where) =>
            Db.Scalar("SELECT WII_TYPE||'|'||WII_PC_CATE_CODE||'|'||WII_QTY||'|'||WII_UNIT||'|'||WI_NAME||'|'||STATUS FROM BS_WAREHOUSE_INPUT WHERE " + where);

        /// <summary>A licence issued to the demo enterprise (valid, 9201).</summary>
        static void Licence(string type, string no, string chemical, string code, decimal qty)
        {
            // Writes status 9201, unit 千克 and fixed seller and carrier names. The tests later find
            // the filed input by those names in WII_FROM_NAME and WII_TUNIT_NAME.
            Db.Sql("INSERT INTO BS_LICENSE (ID,EM_ID,LICENSE_NO,TYPE_CODE,STATUS,PC_CATE_CODE,PC_CATE_NAME,PC_QTY,PC_UNIT,SELL_NAME,TRA_NAME) VALUES ('"
                + Guid.NewGuid() + "','" + Statics.EM_ID + "','" + no + "','" + type + "','9201','" + code + "','" + chemical + "'," + qty + ",'千克','广州甲化工有限公司','广州顺达运输公司')");
        }

        /// <summary>Picks a licence in the licence drop-down inside a form's section.</summary>
        static void PickLicence(Form f, string section, string no)
        {
            // Looks for the combo by the runtime type name ending in LicenseCombox. The section
            // name decides which licence control is used when a form has several.
            var c = Ui.Descendants(Ui.Field<Control>(f, section)).OfType<BCComboBox>().First(x => x.GetType().Name.EndsWith("LicenseCombox"));
            // Selects by the item's position. If the number is not offered, IndexOf gives -1 and
            // the selection is cleared.
            c.SelectedIndex = c.Items.IndexOf(no);
        }

        /// <summary>The carrier section: transport licence (brings the carrier) and the way of transport.</summary>
        static void Carrier(Form f, string no)
        {
            PickLicence(f, "baoBei_TransferEnterpriseInfo1", no);
            // cbxWay sits inside the carrier section, so it is looked up on that section and not
            // on the form.
            Ui.Field<BCComboBox>(Ui.Field<Control>(f, "baoBei_TransferEnterpriseInfo1"), "cbxWay").Text = "公路运输";
        }

        /// <summary>Warehouse and quantity in the input section (its chemical comes from the licence).</summary>
        static void Input(Form f, decimal qty)
        {
            var sec = Ui.Field<Control>(f, "baoBei_BuyInputInfo1");
            // No warehouse name is passed here, unlike in Fill; the expected rows still show 一号仓库.
            Ui.PickWarehouse(Ui.Field<Select_Storage>(sec, "select_Storage1"));
            // The chemical is not set here because the section takes it from the licence; every
            // caller picks the licence before calling Input.
            Ui.Field<UCQty>(sec, "ucQty1").Qty = qty;
        }

        /// <summary>Adds a filing through the list's 新增 and the edit form's 提交 (or 保存); returns the messages shown.</summary>
        static List<string> Add<TEdit>(Form list, Action<TEdit> fill, string button = "btnSubmit") where TEdit : Form
        {
            // The scope is opened before the add click so that the edit form and any message box
            // it raises during the click are caught.
            using (var d = Dialogs.ForFiling(button))
            {
                // A form still visible after the bar button, for example after a refused submit,
                // is closed so the click below can return.
                d.When<TEdit>(e => { fill(e); Ui.SaveBar(e, button); if (e.Visible) e.Close(); });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                // Read while the scope is still open, so the list holds everything shown from the
                // add click onward.
                return d.Messages;
            }
        }

        [Fact]
        public void ProductionInIsFiledAndListed() => Ui.Run(() =>
        {
            Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = Dialogs.ForFiling())
                {
                    var list = AppState.Menu(main, "入库备案", "生产入库");
                    // Registered before the add click, since the edit form opens during it.
                    d.When<BaoBei_ShengChanRuKu>(e =>
                    {
                        Fill(e, "丙酮", 50);
                        // The test never types a custodian; the field is checked only after Fill
                        // has picked the warehouse.
                        Assert.Equal("李强", Ui.Field<BCTextBox>(e, "tbBaoGuanYuan").Text);
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    // Waits until the list shows the new chemical before the database row is read.
                    Ui.WaitFor(() => Ui.Shows(list, "丙酮"));
                    Assert.Contains("提交成功！", d.Messages);
                    Assert.Equal("0701|0302|50|千克|一号仓库|9102", Row("WII_PC_CATE_NAME='丙酮'"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void PurchaseInIsSavedAsDraftEditedAndSubmitted() => Ui.Run(() =>
        {
            Demo();
            Licence("8001", "GM001", "甲苯", "0301", 100);
            var main = AppState.Frame();
            try
            {
                var list = AppState.Menu(main, "入库备案", "购买入库");
                // Uses 保存 (btnSave) instead of 提交; the row's last field reads 9101 here and 9102
                // after the later submit.
                var m = Add<BaoBei_RuKu_GouMai>(list, e => { PickLicence(e, "baoBei_BuyLicence1", "GM001"); Input(e, 30); }, "btnSave");
                Assert.Contains("保存成功！", m);
                Ui.WaitFor(() => Ui.Shows(list, "甲苯"));
                Assert.Equal("0702|0301|30|千克|一号仓库|9101", Row("WII_LICENSE_NO='GM001' AND WII_FROM_NAME='广州甲化工有限公司'"));
                using (var d = Dialogs.ForFiling())
                {
                    // The row's edit button reopens the saved record. Changing only the quantity
                    // to 40 and submitting updates that same row, which Row("1=1") reads next.
                    d.When<BaoBei_RuKu_GouMai>(e => { Ui.Field<UCQty>(Ui.Field<Control>(e, "baoBei_BuyInputInfo1"), "ucQty1").Qty = 40; Ui.SaveBar(e, "btnSubmit"); });
                    Ui.ClickRowButton(Ui.Grid(list), "甲苯", "edit");
                    Assert.Contains("提交成功！", d.Messages);
                }
                Assert.Equal("0702|0301|40|千克|一号仓库|9102", Row("1=1"));
                // no import licence number given: not an import (进口台账, 年度统计 take IMPORT_NO IS NOT NULL)
                Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INPUT WHERE IMPORT_NO IS NOT NULL"));
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void ReturnInIsFiledAgainstReturnCertificate() => Ui.Run(() =>
        {
            Demo();
            // The return certificate (8004) and the transport licence (8002) are each picked in
            // their own section of the form.
            Licence("8004", "TH001", "丙酮", "0302", 20);
            Licence("8002", "YS001", "丙酮", "0302", 20);
            var main = AppState.Frame();
            try
            {
                var list = AppState.Menu(main, "入库备案", "退货入库");
                Assert.Contains("提交成功！", Add<BaoBei_RuKu_TuiHuo>(list, e => { PickLicence(e, "baoBei_RetLicence1", "TH001"); Carrier(e, "YS001"); Input(e, 8); }));
                Ui.WaitFor(() => Ui.Shows(list, "丙酮"));
                // The carrier name matched in WII_TUNIT_NAME is the one Licence wrote as TRA_NAME.
                Assert.Equal("0705|0302|8|千克|一号仓库|9102", Row("WII_LICENSE_NO='TH001' AND WII_TUNIT_NAME='广州顺达运输公司'"));
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void AdjustmentInIsFiledAgainstAdjustmentCertificate() => Ui.Run(() =>
        {
            Demo();
            // The adjustment certificate (8003) is picked in the licence section and the transport
            // licence (8002) in the carrier section.
            Licence("8003", "TJ001", "盐酸", "0306", 50);
            Licence("8002", "YS002", "盐酸", "0306", 50);
            var main = AppState.Frame();
            try
            {
                var list = AppState.Menu(main, "入库备案", "调剂入库");
                Assert.Contains("提交成功！", Add<BaoBei_RuKu_TiaoJi>(list, e => { PickLicence(e, "baoBei_TiaoJiXuKeZheng1", "TJ001"); Carrier(e, "YS002"); Input(e, 50); }));
                Ui.WaitFor(() => Ui.Shows(list, "盐酸"));
                // WII_FROM_NAME is matched against the seller name that Licence writes.
                Assert.Equal("0703|0306|50|千克|一号仓库|9102", Row("WII_LICENSE_NO='TJ001' AND WII_FROM_NAME='广州甲化工有限公司'"));
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void TransferInIsFiledAgainstTransportLicence() => Ui.Run(() =>
        {
            Demo();
            Licence("8002", "YS003", "甲苯", "0301", 12);
            var main = AppState.Frame();
            try
            {
                var list = AppState.Menu(main, "入库备案", "调拨入库");
                Assert.Contains("提交成功！", Add<BaoBei_RuKu_DiaoBo_edit>(list, e =>
                {
                    // One licence serves both roles: the expected row carries YS003 as
                    // WII_LICENSE_NO and as WII_TUNIT_LICENSE_NO. For that reason Carrier is not
                    // called and only the way of transport is set.
                    PickLicence(e, "baoBei_DiaoBoLicence1", "YS003");
                    Ui.Field<BCComboBox>(Ui.Field<Control>(e, "baoBei_TransferEnterpriseInfo1"), "cbxWay").Text = "公路运输";
                    Input(e, 12);
                }));
                Ui.WaitFor(() => Ui.Shows(list, "甲苯"));
                Assert.Equal("0704|0301|12|千克|一号仓库|9102", Row("WII_LICENSE_NO='YS003' AND WII_TUNIT_LICENSE_NO='YS003'"));
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void SurplusInIsFiled() => Ui.Run(() =>
        {
            Demo();
            var main = AppState.Frame();
            try
            {
                var list = AppState.Menu(main, "入库备案", "增溢入库");
                // Row later finds the record by this reason text in WII_LOST_REASON.
                Assert.Contains("提交成功！", Add<BaoBei_Increase>(list, e => { Fill(e, "盐酸", 3); Ui.Field<BCTextBox>(e, "txtReason").Text = "盘点增溢"; }));
                Ui.WaitFor(() => Ui.Shows(list, "盐酸"));
                Assert.Equal("0706|0306|3|千克|一号仓库|9102", Row("WII_LOST_REASON='盘点增溢'"));
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void OpeningStockIsEnteredOnce() => Ui.Run(() =>
        {
            Demo();
            var main = AppState.Frame();
            try
            {
                var list = AppState.Menu(main, "入库备案", "期初化学品");
                Assert.Contains("提交成功！", Add<frmBeginChemicals_Edit>(list, e => Fill(e, "甲苯", 200)));
                Ui.WaitFor(() => Ui.Shows(list, "甲苯"));
                Assert.Equal("0707|0301|200|千克|一号仓库|9102", Row("1=1"));
                // No handler is registered, so the second add is expected to stop at a message and
                // open no form.
                using (var d = new Dialogs())
                {
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    // The refused second add shows exactly this one message.
                    Assert.Equal(new[] { "已经进行了申请操作，不能再进行此操作！" }, d.Messages);
                    // the entered record still opens for viewing (a double-click on its row)
                    string shown = null;
                    // Registered only after the refused add, so it handles the form opened by the
                    // double-click below.
                    d.When<frmBeginChemicals_Edit>(e => { shown = e.Text; e.Close(); });
                    var grid = Ui.Grid(list).GridView;
                    // A visible cell of the first row is made current before the double-click is
                    // raised.
                    grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    // OnCellDoubleClick is protected, so it is invoked through reflection for cell
                    // (0,0), as a user's double-click would raise it.
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                    Assert.EndsWith("查看", shown);
                    // Viewing adds no message beyond the earlier refusal.
                    Assert.Single(d.Messages);
                }
                // Neither the refused add nor the view wrote a second row.
                Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INPUT"));
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void InternalMoveIsFiledShownAndMovesStock() => Ui.Run(() =>
        {
            Demo();
            // The demo's existing warehouse becomes the source of the move.
            string w1 = Db.Scalar("SELECT ID FROM BS_WAREHOUSE_INFO WHERE WI_NAME='一号仓库'");
            Db.Sql("INSERT INTO BS_WAREHOUSE_INFO (ID,EM_ID,WI_NAME,WI_STATUS,WI_CUSTODIAN_NAME,STATUS) VALUES ('W2','" + Statics.EM_ID + "','二号仓库',1,'王五','9106')");
            // Seeds 100 甲苯 in 一号仓库, so the stock check at the end can show what the move drew from
            // it.
            Db.Sql("INSERT INTO BS_WAREHOUSE_INPUT (ID,EM_ID,WI_ID,WI_NAME,WII_TYPE,WII_PC_CATE_CODE,WII_PC_CATE_NAME,WII_QTY,WII_UNIT,STATUS) VALUES "
                + "('I0','" + Statics.EM_ID + "','" + w1 + "','一号仓库','0702','0301','甲苯',100,'千克','9106')");
            var main = AppState.Frame();
            try
            {
                var list = AppState.Menu(main, "入库备案", "内部调拨");
                Assert.Contains("提交成功！", Add<InsideAdjust_Edit>(list, e =>
                {
                    Fill(e, "甲苯", 30);
                    // Fill sets select_Storage1 as the source, and this sets select_Storage2 as
                    // the target.
                    Ui.PickWarehouse(Ui.Field<Select_Storage>(e, "select_Storage2"), "二号仓库");
                    // The boxes and values are paired by position; the second value, 仓库整理, is what
                    // Row later matches in WII_CUSTODIAN.
                    string[] boxes = { "bcTextBox2", "bcTextBox3", "bcTextBox4", "bcTextBox5" }, values = { "YS009", "仓库整理", "张明", "无" };
                    for (int i = 0; i < boxes.Length; i++) Ui.Field<BCTextBox>(e, boxes[i]).Text = values[i];
                    Ui.Field<BCDataTimePicker>(e, "bcDataTimePicker1").Text = "2024-06-01";
                    Ui.Field<BCDataTimePicker>(e, "bcDataTimePicker2").Text = "2024-06-02";
                }));
                Ui.WaitFor(() => Ui.Shows(list, "二号仓库"));
                // The filed row holds the target warehouse in WI_NAME and the source warehouse id
                // in WII_FROM_ID.
                Assert.Equal("0708|0301|30|千克|二号仓库|9102", Row("WII_FROM_ID='" + w1 + "' AND WII_CUSTODIAN='仓库整理'"));
                string shown = null;
                using (var d = new Dialogs())
                {
                    // Joins the source warehouse text and the quantity, so reopening the record
                    // gives 一号仓库30.
                    d.When<InsideAdjust_Edit>(e => { shown = Ui.Field<Select_Storage>(e, "select_Storage1").SelectText + Ui.Field<UCQty>(e, "ucQty1").Qty; e.Close(); });
                    Ui.ClickRowButton(Ui.Grid(list), "二号仓库", "edit");
                }
                Assert.Equal("一号仓库30", shown);
                // Every input row is set to 9106 before the stock list opens. The expected stock
                // is then 100 − 30 = 70 in 一号仓库 and 30 in 二号仓库.
                Db.Sql("UPDATE BS_WAREHOUSE_INPUT SET STATUS='9106'");
                var stock = AppState.Menu(main, "库存", "单位库存");
                Ui.WaitFor(() => Ui.Shows(stock, "甲苯"));
                // Sorted as text, so the comparison does not depend on the grid's row order.
                Assert.Equal(new[] { "一号仓库70", "二号仓库30" }, Ui.Rows(Ui.Grid(stock)).Select(r => r["WI_NAME"] + r["QTY"]).OrderBy(x => x));
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void WarehouseNotReportedOrLockedIsRefused() => Ui.Run(() =>
        {
            Demo();
            // 二号仓库 has STATUS 9101; 三号仓库 has WI_STATUS 0 and STATUS 9106.
            Db.Sql("INSERT INTO BS_WAREHOUSE_INFO (ID,EM_ID,WI_NAME,WI_STATUS,WI_CUSTODIAN_NAME,STATUS) VALUES ('W2','" + Statics.EM_ID + "','二号仓库',1,'王五','9101'),"
                + "('W3','" + Statics.EM_ID + "','三号仓库',0,'赵六','9106')");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    string left = null;
                    d.When<BaoBei_ShengChanRuKu>(e =>
                    {
                        Fill(e, "丙酮", 5, "三号仓库");
                        // Read right after the refused pick of 三号仓库; the assertion below expects
                        // it to be empty.
                        left = Ui.Field<Select_Storage>(e, "select_Storage1").SelectText;
                        Ui.PickWarehouse(Ui.Field<Select_Storage>(e, "select_Storage1"), "二号仓库");
                        Ui.SaveBar(e, "btnSubmit");
                        e.Close();
                    });
                    Ui.Click(Ui.Grid(AppState.Menu(main, "入库备案", "生产入库")).Buttons["add"]);
                    Assert.Equal("", left);
                    // The messages come in order: one for each refused pick (三号仓库, then 二号仓库),
                    // then the failed submit.
                    Assert.Equal(new[] { "该仓库已经被锁定！", "该仓库未完成上报，请更换其他仓库", "提交失败！" }, d.Messages);
                }
                // The failed submit wrote nothing.
                Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INPUT"));
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void FilingWithoutWarehouseOrQuantityOrOverLicenceIsRefused() => Ui.Run(() =>
        {
            Demo();
            Licence("8001", "GM002", "甲苯", "0301", 100);
            // An existing input of 90 against GM002 leaves 100 − 90 = 10 on the licence, so asking
            // for 11 is refused and the message names 10.
            Db.Sql("INSERT INTO BS_WAREHOUSE_INPUT (ID,WII_TYPE,WII_LICENSE_NO,WII_QTY,STATUS) VALUES ('I1','0702','GM002',90,'9106')");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    // Quantity 0 and no warehouse; the checks are reported together in one
                    // message, one per line.
                    d.When<BaoBei_ShengChanRuKu>(e => { Fill(e, "丙酮", 0, null); Ui.SaveBar(e, "btnSubmit"); e.Close(); });
                    Ui.Click(Ui.Grid(AppState.Menu(main, "入库备案", "生产入库")).Buttons["add"]);
                    // Registered after the first click has returned, so it handles only the
                    // purchase form.
                    d.When<BaoBei_RuKu_GouMai>(e => { PickLicence(e, "baoBei_BuyLicence1", "GM002"); Input(e, 11); Ui.SaveBar(e, "btnSubmit"); e.Close(); });
                    Ui.Click(Ui.Grid(AppState.Menu(main, "入库备案", "购买入库")).Buttons["add"]);
                    // Each message is trimmed before comparing, since the form's messages may
                    // carry surrounding whitespace.
                    Assert.Equal(new[] { "数量必须大于0！\r\n仓库不能为空！\r\n保管员不能为空！", "提交失败！", "购买数量不能大于证明剩余数量10！", "提交失败！" },
                        d.Messages.Select(m => m.Trim()));
                }
                // Only the seeded row remains after both refusals.
                Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INPUT"));
            }
            finally { AppState.Close(main); }
        });

        [Theory]
        [InlineData("购买入库", "0702")]
        [InlineData("生产入库", "0701")]
        [InlineData("退货入库", "0705")]
        [InlineData("调剂入库", "0703")]
        [InlineData("调拨入库", "0704")]
        [InlineData("增溢入库", "0706")]
        [InlineData("期初化学品", "0707")]
        [InlineData("内部调拨", "0708")]
        public void EachListShowsOnlyItsOwnType(string item, string type) => Ui.Run(() =>
        {
            Demo();
            foreach (string t in new[] { "0701", "0702", "0703", "0704", "0705", "0706", "0707", "0708" }) Db.Move(true, t, "I" + t, 10, "2024-06-01 10:00:00");
            var main = AppState.Frame();
            try
            {
                var f = AppState.Menu(main, "入库备案", item);
                Ui.WaitFor(() => Ui.Shows(f, "I" + type));
                Assert.Single(Ui.Rows(Ui.Grid(f)));
            }
            finally { AppState.Close(main); }
        });
    }
}
