/*
 * Exercises the warehouse, employee, ledger and stock screens against the reset demo database.
 * Seed rows are written with Db.Sql or Db.Move, and a screen is opened through AppState.Menu. Edit
 * forms are driven from Dialogs.When handlers. Results are checked in the grid rows, the messages
 * captured by Dialogs, exported CSV files or the database. Answer preloads the reply to a
 * confirmation prompt, so a save or submit can be accepted or declined without a user. Each test
 * closes the main frame in finally, so the next test in the "app" collection starts clean.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Utils;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>The list and edit forms on the demo enterprise's database.</summary>
    [Collection("app")]
    public class ListTests
    {
        static void FillWarehouse(frmStorageEdit e, string name, string custodian)
        {
            // Sets only type, name and custodian; EmptyRequiredFieldIsRefused passes an empty name
            // through here to reach the required-field check.
            Ui.Field<BCComboBox>(e, "cbxType").Text = "租赁仓库";
            Ui.Field<BCTextBox>(e, "txtName").Text = name;
            Ui.Field<BCTextBox>(e, "txtCustodian").Text = custodian;
        }

        static string[] Export(Dialogs d, Form list)
        {
            // Set before the click, so the save dialog is answered with a file beside the local
            // database file.
            d.SaveAs = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), "export.csv");
            Ui.Click(Ui.Grid(list).Buttons["export"]);
            // Uses Last because the same Dialogs may already hold messages from earlier steps of
            // the test.
            Assert.Equal("导出成功！", d.Messages.Last());
            return File.ReadAllLines(d.SaveAs);
        }

        [Fact]
        public void WarehouseAddEditList() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                // The preloaded answer accepts the save confirmation for both the add and the edit
                // below.
                using (var d = new Dialogs().Answer("确定保存吗"))
                {
                    var list = AppState.Menu(main, "库存", "仓库列表");
                    var grid = Ui.Grid(list);
                    Ui.WaitFor(() => Ui.Shows(list, "一号仓库"));
                    d.When<frmStorageEdit>(e => { FillWarehouse(e, "二号仓库", "赵六"); Ui.SaveBar(e, "btnSave"); });
                    Ui.Click(grid.Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "二号仓库"));
                    d.When<frmStorageEdit>(e =>
                    {
                        // The edit form opens with the custodian stored by the earlier add before
                        // it is changed.
                        Assert.Equal("赵六", Ui.Field<BCTextBox>(e, "txtCustodian").Text);
                        Ui.Field<BCTextBox>(e, "txtCustodian").Text = "钱七";
                        Ui.SaveBar(e, "btnSave");
                    });
                    Ui.ClickRowButton(grid, "二号仓库", "edit");
                    // Waits on both columns, because 二号仓库 is already listed before the edit.
                    Ui.WaitFor(() => Ui.Rows(grid).Any(r => r["WI_NAME"] == "二号仓库" && r["WI_CUSTODIAN_NAME"] == "钱七"));
                    // The edit updated the existing row and added no second one.
                    Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INFO WHERE WI_NAME='二号仓库'"));
                    Assert.Equal(2, d.Messages.Count(m => m == "保存成功！"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void EmptyRequiredFieldIsRefused() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = AppState.Menu(main, "库存", "仓库列表");
                    d.When<frmStorageEdit>(e =>
                    {
                        FillWarehouse(e, "", "赵六");
                        // Submitting with an empty name is refused and the form stays open, so the
                        // handler closes it.
                        Ui.SaveBar(e, "btnSubmit");
                        Assert.True(e.Visible);
                        e.Close();
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Equal("库房名称不能为空！", d.Messages[0].Trim());
                    // Only the demo's own warehouse remains.
                    Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INFO"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void CancelledSubmitSavesNothing() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                // Passing false declines the submit confirmation.
                using (var d = new Dialogs().Answer("确定提交吗", false))
                {
                    var list = AppState.Menu(main, "库存", "仓库列表");
                    bool open = false;
                    // Visibility is read before Close, to record that the form stayed open after
                    // the declined prompt.
                    d.When<frmStorageEdit>(e => { FillWarehouse(e, "二号仓库", "赵六"); Ui.SaveBar(e, "btnSubmit"); open = e.Visible; e.Close(); });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Contains(d.Messages, m => m.Contains("确定提交吗"));
                    Assert.True(open);
                    // Declining the prompt saved nothing.
                    Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INFO WHERE WI_NAME='二号仓库'"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void EmployeeAddViewListExport() => Ui.Run(() =>
        {
            Db.Demo();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "单位信息", "从业人员");
                    var grid = Ui.Grid(list);
                    d.When<frmEmployListEdit>(e =>
                    {
                        string[] boxes = { "txtName", "txtAddress", "tbNumber", "txtNativePlace", "txtJob" };
                        string[] values = { "孙八", "广州市天河区一号", "440104199001010012", "广东广州", "仓管员" };
                        for (int i = 0; i < boxes.Length; i++) Ui.Field<BCTextBox>(e, boxes[i]).Text = values[i];
                        Ui.Field<BCComboBox>(e, "cbxSex").Text = "男";
                        Ui.Field<BCComboBox>(e, "cbxState").Text = "是";
                        // The start date is set through Value, unlike the Text used for the date
                        // pickers in the inbound tests.
                        Ui.Field<BCDataTimePicker>(e, "txtTimeBegain").Value = new DateTime(2020, 3, 1);
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.Click(grid.Buttons["add"]);
                    Ui.WaitFor(() => Ui.Shows(list, "孙八"));
                    var row = Ui.Rows(grid).Single();
                    Assert.Equal("440104199001010012", row["E_IDCARD"]);
                    // No end date was entered, so the column reads empty.
                    Assert.Equal("", row["E_END_DATE"]);

                    // 编辑 opens him in the edit form (the first commit shows a saved employee read-only)
                    string shown = null;
                    // Concatenates the text and Enabled, so 孙八False means the name is shown but
                    // cannot be edited.
                    d.When<frmEmployListEdit>(e => { var t = Ui.Field<BCTextBox>(e, "txtName"); shown = t.Text + t.Enabled; e.Close(); });
                    Ui.ClickRowButton(grid, "孙八", "edit");
                    Assert.Equal("孙八False", shown);

                    // Export reuses this Dialogs, so its save-as answer and its success message go
                    // through the same scope.
                    var csv = Export(d, list);
                    // The header line may begin with a byte-order mark, which is trimmed before
                    // comparing.
                    Assert.StartsWith("职员姓名,性别,家庭住址,身份证号", csv[0].TrimStart('\uFEFF'));
                    // The columns run name, sex, address, ID card and native place, then the start
                    // date as yyyy-MM-dd.
                    Assert.StartsWith("孙八,男,广州市天河区一号,440104199001010012,广东广州,2020-03-01", csv[1]);
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void BuyLedgerListsFiltersByDateAndExports() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Move(true, "0702", "甲苯旧", 10, "2023-03-01 10:00:00");
            Db.Move(true, "0702", "甲苯新", 20, "2024-06-01 10:00:00");
            Db.Move(true, "0701", "甲苯产", 30, "2024-06-01 10:00:00");
            // Only the two 0702 rows with the default status should list; the 0701 row and the
            // 9109 row should not.
            Db.Move(true, "0702", "甲苯废", 40, "2024-06-01 10:00:00", "9109");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var f = AppState.Menu(main, "台账", "购买台账");
                    Ui.WaitFor(() => Ui.Shows(f, "甲苯旧") && Ui.Shows(f, "甲苯新"));
                    Assert.False(Ui.Shows(f, "甲苯产") || Ui.Shows(f, "甲苯废"));

                    // Exactly one of the two query panels is visible; Single throws if both or
                    // neither are.
                    var panel = new[] { "ucSenQueryBSW1", "ucSenQueryBS1" }.Select(n => Ui.Field<Control>(f, n)).Single(p => p.Visible);
                    var from = Ui.Descendants(panel).OfType<DateTimePicker>().First();
                    from.Value = new DateTime(2024, 1, 1);
                    // Checked turns the start date on, so the query uses 2024-01-01 as its lower
                    // bound.
                    from.Checked = true;
                    Ui.Click(Ui.Field<Control>(f, "btnQuery"));
                    Ui.WaitFor(() => !Ui.Shows(f, "甲苯旧"));
                    Assert.True(Ui.Shows(f, "甲苯新"));

                    var csv = Export(d, f);
                    // The header plus the one row left after the date filter.
                    Assert.Equal(2, csv.Length);
                    Assert.Contains("甲苯新", csv[1]);
                }
            }
            finally { AppState.Close(main); }
        });

        // the export and storage ledgers make the same query: 出口台账 stands for the two;
        // 进口台账 lists the purchase inputs with an import licence number, cancelled ones left out
        [Theory]
        [InlineData("销售台账", "O0802", "O0801")]
        [InlineData("使用台账", "O0801", "O0802")]
        [InlineData("生产台账", "I0701", "I0702")]
        [InlineData("运输台账", "I0702运,O0802运", "I0702")]
        [InlineData("进口台账", "I0702进", "I0701,I0702,I0702废")]
        [InlineData("出口台账", "I0701,I0702", "O0802")]
        public void EachLedgerListsItsMovements(string ledger, string shown, string hidden) => Ui.Run(() =>
        {
            Db.Demo();
            // Transport licence YS001 (type 8002), which the two moves below cite as their
            // carrier.
            Db.Sql("INSERT INTO BS_LICENSE (ID,EM_ID,LICENSE_NO,TYPE_CODE) VALUES ('L1','" + Statics.EM_ID + "','YS001','8002')");
            foreach (string t in new[] { "0701", "0702" }) Db.Move(true, t, "I" + t, 10, "2024-06-01 10:00:00");
            foreach (string t in new[] { "0801", "0802" }) Db.Move(false, t, "O" + t, 5, "2024-06-02 10:00:00");
            Db.Move(true, "0702", "I0702运", 7, "2024-06-03 10:00:00", tunit: "YS001");
            Db.Move(false, "0802", "O0802运", 3, "2024-06-04 10:00:00", tunit: "YS001");
            Db.Move(true, "0702", "I0702进", 6, "2024-06-05 10:00:00");
            Db.Move(true, "0702", "I0702废", 6, "2024-06-05 10:00:00", "9109");
            // Gives an import number to one row with the default status and to one 9109 row; the
            // theory expects 进口台账 to show only the first.
            Db.Sql("UPDATE BS_WAREHOUSE_INPUT SET IMPORT_NO='JK001' WHERE WII_PC_CATE_NAME IN ('I0702进','I0702废')");
            var main = AppState.Frame();
            try
            {
                var f = AppState.Menu(main, "台账", ledger);
                // shown and hidden are comma-separated lists. The wait ends once every shown value
                // appears in some row, and then no row may hold any hidden value.
                Ui.WaitFor(() => shown.Split(',').All(s => Ui.Rows(Ui.Grid(f)).Any(r => r.Values.Contains(s))));
                Assert.DoesNotContain(Ui.Rows(Ui.Grid(f)), r => hidden.Split(',').Any(h => r.Values.Contains(h)));
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void StockIsInputsLessOutputsAndDetailListsMovements() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Move(true, "0702", "丙酮", 100, "2024-01-01 10:00:00", code: "0102");
            Db.Move(true, "0702", "丙酮", 20, "2024-02-01 10:00:00", code: "0102");
            Db.Move(false, "0802", "丙酮", 30, "2024-03-01 10:00:00", code: "0102");
            // The stock is expected to be 100 + 20 − 30 = 90, so this 500 with status 9101 is not
            // counted.
            Db.Move(true, "0702", "丙酮", 500, "2024-04-01 10:00:00", "9101", code: "0102");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var f = AppState.Menu(main, "库存", "单位库存");
                    var grid = Ui.Grid(f);
                    Ui.WaitFor(() => Ui.Shows(f, "丙酮"));
                    var stock = Ui.Rows(grid).Single(r => r["PC_CATE_NAME"] == "丙酮");
                    Assert.Equal("90", stock["QTY"]);
                    Assert.Equal("一号仓库", stock["WI_NAME"]);

                    string[] moves = null;
                    // Each movement is joined as type label and quantity with unit, for example
                    // 购买入库100(千克).
                    d.When<frmStoreEdit>(e => { moves = Ui.Rows(Ui.Grid(e)).Select(r => r["TYPE"] + r["WII_QTY_AND_UNIT"]).ToArray(); e.Close(); });
                    Ui.ClickRowButton(grid, "丙酮", "edit");
                    Assert.Contains("购买入库100(千克)", moves);
                    Assert.Contains("购买入库20(千克)", moves);
                    Assert.Contains("销售出库30(千克)", moves);
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void StockChangeIsListedAndShown() => Ui.Run(() =>
        {
            Db.Demo();
            // One stock-change row for 盐酸, with old value 100 and new value 90.
            Db.Sql("INSERT INTO BS_WAREHOUSE_STORE_UP (ID,EM_ID,WI_NAME,PC_CATE_CODE,PC_CATE_NAME,UNIT,EXAMINE,OLD_VALUES,NEW_VALUES,STATUS,CREATEDATE) VALUES "
                + "('U1','" + Statics.EM_ID + "','一号仓库','0301','盐酸','千克','同意变更','100','90','9106','2024-05-01 09:00:00')");
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var f = AppState.Menu(main, "库存", "库存变更记录");
                    Ui.WaitFor(() => Ui.Shows(f, "盐酸"));
                    string seen = null;
                    d.When<frmWarehouseChangeInfo>(e =>
                    {
                        var r = Ui.Rows(Ui.Grid(e)).Single();
                        // Joins the form's warehouse, name and cause fields with the grid's old
                        // and new values, in the order the assertion expects.
                        seen = string.Join("|", Ui.Field<BCTextBox>(e, "txtWarehouse").Text, Ui.Field<BCTextBox>(e, "txtName").Text,
                            Ui.Field<BCMemoEdit>(e, "tbCause").Text, r["OLD_VALUES"], r["NEW_VALUES"]);
                        e.Close();
                    });
                    Ui.ClickRowButton(Ui.Grid(f), "盐酸", "edit");
                    Assert.Equal("一号仓库|盐酸|同意变更|100|90", seen);
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void SubmittedRecordGetsBusinessNumberFromPeriodicUpload() => Ui.Run(() =>
        {
            Db.Demo();
            // upload: true starts the frame with the periodic upload switched on.
            var main = AppState.Frame(upload: true);
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    d.When<frmStorageEdit>(e => { FillWarehouse(e, "三号仓库", "周九"); Ui.SaveBar(e, "btnSubmit"); });
                    Ui.Click(Ui.Grid(AppState.Menu(main, "库存", "仓库列表")).Buttons["add"]);
                    Assert.Contains("提交成功！", d.Messages);
                    Db.Uploaded("BS_WAREHOUSE_INFO", "WI_NAME='三号仓库' AND STATUS='9102'");
                }
            }
            finally { AppState.Close(main); }
        });
    }
}
