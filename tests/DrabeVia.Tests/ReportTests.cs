/*
 * Checks the report forms opened from the 报表 menu against movements seeded with Db.Move. Each test
 * seeds filed inputs and outputs, including some that must be left out: another type, another
 * status, or another year or month. It then compares the grid rows, chart series, CSV export or
 * PDF text with totals worked out by hand. Helpers read the report grid, set the date bar, export
 * through the recorded save dialog and turn PDF bytes into text. The annual statistics tests also
 * depend on the per-year ReportYear.xml files in the start-up folder and on Statics.ReportYear,
 * which TwoYears resets.
 */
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
    /// <summary>The reports, the annual statistics and their PDFs, opened from the main frame's 报表 menu.</summary>
    [Collection("app")]
    public class ReportTests
    {
        static UCDataReportGrid Report(Form f) => Ui.Field<UCDataReportGrid>(f, "ucDataReportGrid1");

        static List<Dictionary<string, string>> Rows(Form f) => Ui.Rows(Report(f).DataGridView);

        /// <summary>Picks the report's 统计方式 and the year or month it covers, as a user does in its date bar.</summary>
        static void Period(Form f, string type, DateTime? period = null)
        {
            var select = Ui.Field<CommonCtrls.ExtendCtls.UCDateTypeSelect>(f, "ucDateTypeSelect1");
            // When a period is given, it goes into the custom-format picker before the type is
            // chosen. Several checks follow Period without a query click and rely on that choice
            // refreshing the report.
            if (period != null) select.Controls.OfType<DateTimePicker>().Single(p => p.Format == DateTimePickerFormat.Custom).Value = period.Value;
            select.Controls.OfType<ComboBox>().Single().Text = type;
        }

        static string[] Export(Dialogs d, UCDataGridView grid)
        {
            // The export's save dialog is answered with a file next to the local database, which
            // is read back after the success message.
            d.SaveAs = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), "report.csv");
            Ui.Click(grid.Buttons["export"]);
            Assert.Equal("导出成功！", d.Messages.Last());
            return File.ReadAllLines(d.SaveAs);
        }

        /// <summary>Filed purchases across two years, a voided one and a production input.</summary>
        static void Purchases()
        {
            // Of these six inputs the purchase report counts four: the 9109 row and the 0701 input
            // are left out.
            Db.Move(true, "0702", "甲苯", 10, "2023-03-01 10:00:00", code: "0301");
            Db.Move(true, "0702", "甲苯", 20, "2024-06-01 10:00:00", code: "0301");
            Db.Move(true, "0702", "甲苯", 5, "2024-06-20 10:00:00", code: "0301");
            Db.Move(true, "0702", "丙酮", 7, "2024-08-01 10:00:00", code: "0302");
            Db.Move(true, "0702", "丙酮", 100, "2024-08-02 10:00:00", "9109", code: "0302");
            Db.Move(true, "0701", "丙酮", 1000, "2024-08-03 10:00:00", code: "0302");
            // The UPDATE gives quantity 5 one seller and every other row another.
            Db.Sql("UPDATE BS_WAREHOUSE_INPUT SET WII_FROM_NAME = CASE WHEN WII_QTY = 5 THEN '乙公司' ELSE '甲公司' END");
        }

        [Fact]
        public void PurchaseReportTotalsByYearMonthAndSellerDrawsAndExports() => Ui.Run(() =>
        {
            Db.Demo();
            Purchases();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var f = AppState.Menu(main, "报表", "购买入库报表");
                    Ui.WaitFor(() => Rows(f).Count == 4);
                    // The report shows 10, 20, 5 and 7.
                    Assert.Equal(new[] { "10", "20", "5", "7" }, Rows(f).Select(r => r["WII_QTY"]).OrderBy(q => q));

                    // 视图: each chemical's share, then the year's total per chemical
                    var view = Ui.Field<CommonCtrls.BaseCtrls.BCRadioGroup>(f, "bcRadioGroup1");
                    Func<string[]> chart = () => Ui.Field<List<KeyValuePair<string, double>>>(Report(f), "series").Select(s => s.Key + "=" + s.Value).ToArray();
                    view.SelectedIndex = 1;
                    // 甲苯 totals 35 = 10 + 20 + 5 across both years.
                    Assert.Equal(new[] { "丙酮=7", "甲苯=35" }, chart());
                    Period(f, "按年度统计", new DateTime(2024, 1, 1));
                    // For 2024 alone, 甲苯 is 20 + 5 = 25.
                    Assert.Equal(new[] { "2024年 丙酮=7", "2024年 甲苯=25" }, chart());
                    view.SelectedIndex = 0;
                    Assert.Equal(new[] { "丙酮 7 2024年", "甲苯 25 2024年" }, Rows(f).Select(r => r["WII_PC_CATE_NAME"] + " " + r["WII_QTY"] + " " + r["WII_INPUT_DATE"]).OrderBy(s => s));
                    Period(f, "按月份统计", new DateTime(2024, 6, 1));
                    Ui.Click(Ui.Field<Control>(f, "btnQuery"));
                    // June 2024 holds both of those 甲苯 purchases, 20 + 5.
                    Assert.Equal("甲苯 25 2024年06月", Rows(f).Select(r => r["WII_PC_CATE_NAME"] + " " + r["WII_QTY"] + " " + r["WII_INPUT_DATE"]).Single());

                    Period(f, "按销售单位统计");
                    // The 30 line is 10 + 20 from the same seller across two years, and the 5 line
                    // is the other seller's.
                    Assert.Equal(new[] { "丙酮 甲公司 7", "甲苯 乙公司 5", "甲苯 甲公司 30" }, Rows(f).Select(r => r["WII_PC_CATE_NAME"] + " " + r["WII_FROM_NAME"] + " " + r["WII_QTY"]).OrderBy(s => s));

                    var csv = Export(d, Report(f).DataGridView);
                    Assert.Equal(4, csv.Length);
                    // The export follows the grouping on screen, so it contains the seller-grouped
                    // 30 line.
                    Assert.Contains("第三类,甲苯,30,千克,一号仓库,甲公司", csv);
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void SaleReportTotalsByYearAndBuyer() => Ui.Run(() =>
        {
            Db.Demo();
            // Only the three 0802 rows with the default status count (8, 3, 4); the 0801 use and
            // the 9109 row are left out.
            Db.Move(false, "0802", "甲苯", 8, "2023-05-01 10:00:00", code: "0301");
            Db.Move(false, "0802", "甲苯", 3, "2024-02-01 10:00:00", code: "0301");
            Db.Move(false, "0802", "甲苯", 4, "2024-09-01 10:00:00", code: "0301");
            Db.Move(false, "0801", "甲苯", 50, "2024-09-02 10:00:00", code: "0301");
            Db.Move(false, "0802", "甲苯", 60, "2024-09-03 10:00:00", "9109", code: "0301");
            Db.Sql("UPDATE BS_WAREHOUSE_OUTPUT SET WO_TO_NAME = CASE WHEN WO_QTY = 4 THEN '丁公司' ELSE '丙公司' END");
            var main = AppState.Frame();
            try
            {
                var f = AppState.Menu(main, "报表", "销售出库报表");
                Ui.WaitFor(() => Rows(f).Count == 3);
                Period(f, "按年度统计", new DateTime(2024, 1, 1));
                // 2024 gives 3 + 4 = 7.
                Assert.Equal("甲苯 7 2024年", Rows(f).Select(r => r["WO_PC_CATE_NAME"] + " " + r["WO_QTY"] + " " + r["WO_OUTPUT_DATE"]).Single());
                Period(f, "按购买单位统计");
                // The buyer set for quantity 4 has 4, and the other has 8 + 3 = 11.
                Assert.Equal(new[] { "丁公司 4", "丙公司 11" }, Rows(f).Select(r => r["WO_TO_NAME"] + " " + r["WO_QTY"]).OrderBy(x => x));
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void ProductionReportTotalsByMonth() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Move(true, "0701", "盐酸", 100, "2023-12-31 10:00:00", code: "0306");
            Db.Move(true, "0701", "盐酸", 40, "2024-01-15 10:00:00", code: "0306");
            Db.Move(true, "0701", "盐酸", 60, "2024-01-20 10:00:00", code: "0306");
            Db.Move(true, "0702", "盐酸", 999, "2024-01-21 10:00:00", code: "0306");
            // The report groups by WII_DATE, which the UPDATE copies from the input date.
            Db.Sql("UPDATE BS_WAREHOUSE_INPUT SET WII_DATE = WII_INPUT_DATE");
            var main = AppState.Frame();
            try
            {
                var f = AppState.Menu(main, "报表", "生产报备报表");
                Ui.WaitFor(() => Rows(f).Count == 3);
                Period(f, "按月份统计", new DateTime(2024, 1, 1));
                // January 2024 gives 40 + 60; the December row and the 0702 row fall outside it.
                Assert.Equal("第三类 盐酸 100 2024年01月", Rows(f).Select(r => r["CHEMICAL_TYPE"] + " " + r["WII_PC_CATE_NAME"] + " " + r["WII_QTY"] + " " + r["WII_DATE"]).Single());
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void StockReportOpeningInOutClosingForPeriodAndPerWarehouse() => Ui.Run(() =>
        {
            Db.Demo();
            Db.Sql("INSERT INTO BS_WAREHOUSE_INFO (ID,EM_ID,WI_NAME,STATUS) VALUES ('W2','" + Statics.EM_ID + "','二号仓库','9106')");
            Db.Move(true, "0702", "丙酮", 100, "2023-11-01 10:00:00", code: "0302");
            Db.Move(false, "0802", "丙酮", 30, "2023-12-01 10:00:00", code: "0302");
            Db.Move(true, "0702", "丙酮", 50, "2024-01-10 10:00:00", code: "0302");
            Db.Move(true, "0702", "丙酮", 12, "2024-01-15 10:00:00", code: "0302", wh: "二号仓库");
            Db.Move(false, "0801", "丙酮", 20, "2024-01-20 10:00:00", code: "0302");
            Db.Move(true, "0702", "丙酮", 500, "2024-01-25 10:00:00", "9101", code: "0302");
            Db.Move(true, "0702", "丙酮", 9, "2024-03-01 10:00:00", code: "0302");
            var main = AppState.Frame();
            try
            {
                var f = AppState.Menu(main, "报表", "库存报表");
                // The first picker holds the start of the period and the second its end.
                var pickers = Ui.Descendants(Ui.Field<Control>(f, "ucSenQueryStoreRep1")).OfType<DateTimePicker>().ToList();
                pickers[0].Value = new DateTime(2024, 1, 1);
                pickers[1].Value = new DateTime(2024, 1, 31);
                Ui.Click(Ui.Field<Control>(f, "btnQuery"));
                Func<Dictionary<string, string>, string> line = r => string.Join(" ", r["CC_NAME"], r["QICHUSHULIANG"], r["RUKUSHULIANG"], r["CHUKUSHULIANG"], r["QIMOSHULIANG"], r["CHEMICAL_UNIT"]);
                // The opening 70 is 100 in − 30 out before the period. Inputs are 50 + 12; the
                // 9101 row and the March row are outside. Closing is 70 + 62 − 20 = 112.
                Assert.Equal("丙酮 70 62 20 112 千克", line(Ui.Rows(Ui.Grid(f)).Single()));

                Ui.Click(Ui.Field<Control>(f, "bcWarehouse"));
                // Split by warehouse, 二号仓库 has only its 12 in; 一号仓库 keeps the opening 70, 50 in
                // and 20 out, closing at 100.
                Assert.Equal(new[] { "丙酮 0 12 0 12 千克 二号仓库", "丙酮 70 50 20 100 千克 一号仓库" },
                    Ui.Rows(Ui.Grid(f)).Select(r => line(r) + " " + r["WI_NAME"]).OrderBy(x => x));
            }
            finally { AppState.Close(main); }
        });

        /// <summary>
        /// The current year is read once, when the class is initialised.
        /// </summary>
        static readonly int Y = DateTime.Now.Year;

        /// <summary>Filed 丙酮 movements in the last and this year, and this year's purchase and transport licences.</summary>
        static void TwoYears()
        {
            Statics.ReportYear = 0;
            // The statistics files of both years are deleted so the annual form builds them
            // afresh.
            foreach (int y in new[] { Y, Y - 1 }) File.Delete(Path.Combine(Application.StartupPath, y + "ReportYear.xml"));
            Db.Move(true, "0702", "丙酮", 100, (Y - 1) + "-03-01 10:00:00", code: "0302");
            Db.Move(false, "0802", "丙酮", 30, (Y - 1) + "-06-01 10:00:00", code: "0302");
            Db.Move(true, "0701", "丙酮", 40, Y + "-01-05 10:00:00", code: "0302");
            Db.Move(true, "0702", "丙酮", 50, Y + "-01-06 10:00:00", code: "0302");
            Db.Move(false, "0801", "丙酮", 20, Y + "-01-07 10:00:00", code: "0302");
            Db.Move(false, "0802", "丙酮", 10, Y + "-01-08 10:00:00", code: "0302");
            // Only the 50 input gets an import number.
            Db.Sql("UPDATE BS_WAREHOUSE_INPUT SET WII_DATE = WII_INPUT_DATE, IMPORT_NO = CASE WHEN WII_QTY = 50 THEN 'JK001' END");
            // Two licences for this year, with quantities 60 and 25, each given a fresh GUID as
            // ID.
            foreach (var l in new[] { "8001,60", "8002,25" })
                Db.Sql("INSERT INTO BS_LICENSE (ID,EM_ID,LICENSE_NO,TYPE_CODE,PC_CATE_CODE,PC_CATE_NAME,PC_QTY,PC_UNIT,ADATE) VALUES ('" + Guid.NewGuid() + "','"
                    + Statics.EM_ID + "','L" + l.Split(',')[0] + "','" + l.Split(',')[0] + "','0302','丙酮'," + l.Split(',')[1] + ",'千克','" + Y + "-02-01 10:00:00')");
        }

        /// <summary>
        /// A row's cells are joined with spaces, so the asserted strings read like one line of the
        /// table.
        /// </summary>
        static string Row(System.Data.DataRow r) => string.Join(" ", r.ItemArray);

        /// <summary>The PDF's text, as pdftotext lays it out, spaces collapsed.</summary>
        static string PdfText(byte[] pdf)
        {
            string f = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), "shown.pdf");
            File.WriteAllBytes(f, pdf);
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout " + f + " -") { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before WaitForExit, so a full pipe cannot stall
            // the process. Runs of spaces and tabs are then collapsed so asserted strings can use
            // single spaces.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return System.Text.RegularExpressions.Regex.Replace(text, @"[ \t]+", " ");
        }

        static Control Button(Control bar, string text) => Ui.Descendants(bar).OfType<Button>().Single(b => b.Text == text);

        [Fact]
        public void AnnualStatisticsBuildEditPrintAndPickAnotherYear() => Ui.Run(() =>
        {
            Db.Demo();
            TwoYears();
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var f = AppState.Menu(main, "报表", "年度统计");
                    var table = (System.Data.DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource;
                    // opening = last year's 100 - 30; closing = opening + this year's 90 in - 30 out
                    Assert.Equal("丙酮(千克) 70 40 60 20 10 130 25 50 0", Row(table.Rows.Cast<System.Data.DataRow>().Single()));
                    Assert.True(File.Exists(Path.Combine(Application.StartupPath, Y + "ReportYear.xml")));

                    // The first row is focused so that 修改 edits it.
                    Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView2").FocusedRowHandle = 0;
                    Ui.Click(Button(Ui.Field<Control>(f, "userAddForReport1"), "修改"));
                    var edit = Application.OpenForms.OfType<frmReportYearEdit>().Single();
                    Assert.Equal("10", Ui.Field<Control>(edit, "btxSale").Text);
                    Ui.Field<Control>(edit, "btxSale").Text = "12";
                    Ui.Field<Control>(edit, "btxNianMo").Text = "128";
                    Ui.Click(Ui.Field<Control>(edit, "btnSave"));
                    // Only the save message has been recorded so far.
                    Assert.Equal("保存成功！", d.Messages.Single());
                    table = (System.Data.DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource;
                    Assert.Equal("丙酮(千克) 70 40 60 20 12 128 25 50 0", Row(table.Rows.Cast<System.Data.DataRow>().Single()));

                    Ui.Click(Button(Ui.Field<Control>(f, "userYearQuery1"), "打印"));
                    var print = Application.OpenForms.OfType<FrmReportYearPrint>().Single();
                    // Opening the print form adds no message.
                    Assert.Equal(new[] { "保存成功！" }, d.Messages);
                    string pdf = PdfText(Ui.Field<CommonCtrls.ExtendCtls.UC_PDFControl_Adobe>(print, "uC_PDFControl_Adobe1").Data);
                    Assert.Contains("易制毒化学品企业 " + Y + "年度情况上报表", pdf);
                    Assert.Contains("示范化工有限公司", pdf);
                    Assert.Contains("丙酮(千克) 70 40 60 20 12 128 25 50 0", pdf);

                    // without the year's statistics file: asked to build it again, and no PDF is left behind
                    File.Delete(Path.Combine(Application.StartupPath, Y + "ReportYear.xml"));
                    Ui.Click(Button(Ui.Field<Control>(f, "userYearQuery1"), "打印"));
                    Assert.Equal(new[] { "保存成功！", "文件不存在，请重新生成！" }, d.Messages);
                    // The print attempt without the file leaves no PDF in the base directory.
                    Assert.False(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MyTest.pdf")));

                    // last year: nothing before it, its 100 in and 30 sold
                    ((CommonCtrls.UserCtrls.BaseControl.UserYearQuery)Ui.Field<Control>(f, "userYearQuery1")).YearText = (Y - 1) + "年";
                    Ui.Click(Button(Ui.Field<Control>(f, "userYearQuery1"), "查询"));
                    table = (System.Data.DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource;
                    // For last year, closing 70 = 0 + 100 − 30, with 30 sold and the other figures
                    // 0.
                    Assert.Equal("丙酮(千克) 0 0 0 0 30 70 0 0 0", Row(table.Rows.Cast<System.Data.DataRow>().Single()));
                    // The year is reset so later tests start without a picked report year.
                    Statics.ReportYear = 0;
                }
            }
            finally
            {
                // The edit and print forms are disposed even after a failure, before the frame
                // closes.
                foreach (var w in Application.OpenForms.Cast<Form>().Where(w => w is frmReportYearEdit || w is FrmReportYearPrint).ToList()) w.Dispose();
                AppState.Close(main);
            }
        });

        /// <summary>
        /// The PDF from 企业年度情况上报 carries this year's figures, the same as the statistics table
        /// before any edit.
        /// </summary>
        [Fact]
        public void AnnualReportPdfShowsEnterpriseAndThisYearsFigures() => Ui.Run(() =>
        {
            Db.Demo();
            TwoYears();
            var main = AppState.Frame();
            try
            {
                var f = AppState.Menu(main, "报表", "企业年度情况上报");
                string pdf = PdfText(Ui.Field<CommonCtrls.ExtendCtls.UC_PDFControl_Adobe>(f, "uC_PDFControl_Adobe1").Data);
                Assert.Contains("示范化工有限公司", pdf);
                Assert.Contains("91440104MA5X000001", pdf);
                Assert.Contains("丙酮(千克) 70 40 60 20 10 130 25 50 0", pdf);
            }
            finally { AppState.Close(main); }
        });
    }
}
