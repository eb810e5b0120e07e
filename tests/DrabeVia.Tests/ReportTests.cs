using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls;
using PIS.Utils;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 11: the reports, the annual statistics and their PDFs, opened from the main frame's 报表 menu.</summary>
    [Collection("app")]
    public class ReportTests
    {
        /// <summary>Starts the main frame and clicks 报表 → item; returns the form it shows.</summary>
        static Form FromMenu(string item)
        {
            AppState.Reset();
            new SplashHelper().LoadMainForm();
            var main = Application.OpenForms.OfType<frmMain>().Last();
            Ui.Field<MenuStrip>(main, "menuStrip1").Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "报表")
                .DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == item).PerformClick();
            Application.DoEvents();
            return (Form)Ui.Field<TabControl>(main, "tabForms").SelectedTab.Tag;
        }

        static void CloseMain()
        {
            foreach (var m in Application.OpenForms.OfType<frmMain>().ToList()) m.Dispose();
            AppState.Reset();
        }

        static UCDataReportGrid Report(Form f) => Ui.Field<UCDataReportGrid>(f, "ucDataReportGrid1");

        static List<Dictionary<string, string>> Rows(Form f) => Ui.Rows(Report(f).DataGridView);

        /// <summary>Picks the report's 统计方式 and the year or month it covers, as a user does in its date bar.</summary>
        static void Period(Form f, string type, DateTime? period = null)
        {
            var select = Ui.Field<CommonCtrls.ExtendCtls.UCDateTypeSelect>(f, "ucDateTypeSelect1");
            if (period != null) select.Controls.OfType<DateTimePicker>().Single(p => p.Format == DateTimePickerFormat.Custom).Value = period.Value;
            select.Controls.OfType<ComboBox>().Single().Text = type;
        }

        static string[] Export(Dialogs d, UCDataGridView grid)
        {
            d.SaveAs = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), "report.csv");
            Ui.Click(grid.Buttons["export"]);
            Assert.Equal("导出成功！", d.Messages.Last());
            return File.ReadAllLines(d.SaveAs);
        }

        /// <summary>Filed purchases across two years, a draft, a voided one and a production input.</summary>
        static void Purchases()
        {
            Db.Move(true, "0702", "甲苯", 10, "2023-03-01 10:00:00", code: "0201");
            Db.Move(true, "0702", "甲苯", 20, "2024-06-01 10:00:00", code: "0201");
            Db.Move(true, "0702", "甲苯", 5, "2024-06-20 10:00:00", code: "0201");
            Db.Move(true, "0702", "丙酮", 7, "2024-08-01 10:00:00", code: "0204");
            Db.Move(true, "0702", "丙酮", 100, "2024-08-02 10:00:00", "9109", code: "0204");
            Db.Move(true, "0701", "丙酮", 1000, "2024-08-03 10:00:00", code: "0204");
            Db.Sql("UPDATE BS_WAREHOUSE_INPUT SET WII_FROM_NAME = CASE WHEN WII_QTY = 5 THEN '乙公司' ELSE '甲公司' END");
        }

        [Fact]
        public void PurchaseReportTotalsByYearMonthAndSellerDrawsAndExports() => Ui.Run(() =>
        {
            Db.Demo();
            Purchases();
            using (var d = new Dialogs())
            {
                var f = FromMenu("购买入库报表");
                Ui.WaitFor(() => Rows(f).Count == 4);
                Assert.Equal(new[] { "10", "20", "5", "7" }, Rows(f).Select(r => r["WII_QTY"]).OrderBy(q => q));

                Period(f, "按年度统计", new DateTime(2024, 1, 1));
                Assert.Equal(new[] { "丙酮 7 2024年", "甲苯 25 2024年" }, Rows(f).Select(r => r["WII_PC_CATE_NAME"] + " " + r["WII_QTY"] + " " + r["WII_INPUT_DATE"]).OrderBy(s => s));
                // 视图: the year's total per chemical
                var view = Ui.Field<CommonCtrls.BaseCtrls.BCRadioGroup>(f, "bcRadioGroup1");
                view.SelectedIndex = 1;
                var series = Ui.Field<List<KeyValuePair<string, double>>>(Report(f), "series");
                Assert.Equal(new[] { "2024年 丙酮=7", "2024年 甲苯=25" }, series.Select(s => s.Key + "=" + s.Value));
                view.SelectedIndex = 0;
                Period(f, "按月份统计", new DateTime(2024, 6, 1));
                Ui.Click(Ui.Field<Control>(f, "btnQuery"));
                Assert.Equal("甲苯 25 2024年06月", Rows(f).Select(r => r["WII_PC_CATE_NAME"] + " " + r["WII_QTY"] + " " + r["WII_INPUT_DATE"]).Single());

                Period(f, "按销售单位统计");
                Assert.Equal(new[] { "丙酮 甲公司 7", "甲苯 乙公司 5", "甲苯 甲公司 30" }, Rows(f).Select(r => r["WII_PC_CATE_NAME"] + " " + r["WII_FROM_NAME"] + " " + r["WII_QTY"]).OrderBy(s => s));

                var csv = Export(d, Report(f).DataGridView);
                Assert.Equal(4, csv.Length);
                Assert.Contains("第二类,甲苯,30,千克,一号仓库,甲公司", csv);
                CloseMain();
            }
        });
    }
}
