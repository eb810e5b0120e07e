/*
 * A report panel that shows either an exportable list or a hand-drawn chart in the same space,
 * switched by ShowCharts. The chart summarises dtCHEMICAL into series, a list of label and total
 * pairs. series is rebuilt when the chart is shown, and again on the next paint after the table
 * reports a row change or a clear. Painting draws the title and then either a pie with a legend or
 * one horizontal bar per entry, scaled to the largest total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls
{
    /// <summary>
    /// 报表：列表（UCDataGridView，可导出）或视图（图表）。
    /// 图表取 dtCHEMICAL（ALERT_DATE、QTY、CHEMICAL）：isRadio 为各化学品所占比例的饼图，
    /// 否则为按年（isYear）或按月、按化学品合计的柱状图。
    /// </summary>
    public class UCDataReportGrid : BCUserControl
    {
        readonly UCDataGridView grid = new UCDataGridView { Dock = DockStyle.Fill };
        readonly Panel chart = new Panel { Dock = DockStyle.Fill, BackColor = Color.White, Visible = false };
        List<KeyValuePair<string, double>> series = new List<KeyValuePair<string, double>>();

        /// <summary>
        /// Series entries take colours in order and wrap after the eighth, so entry 8 reuses the
        /// first colour.
        /// </summary>
        static readonly Color[] Colors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Chocolate, Color.CadetBlue, Color.OliveDrab };

        public UCDataReportGrid()
        {
            grid.ButtonList = "export";
            chart.Paint += Chart_Paint;
            chart.Resize += (s, e) => chart.Invalidate();
            // Both children fill the control, and only one is visible at a time.
            Controls.Add(chart);
            Controls.Add(grid);
            Size = new Size(800, 440);
        }

        /// <summary>列表（标题 Caption、导出按钮）</summary>
        public UCDataGridView DataGridView { get { return grid; } }

        public bool isRadio { get; set; }
        public bool isYear { get; set; }
        public string title { get; set; }

        /// <summary>图表的数据；其行变化时（查询结果稍后到达）图表随之重画</summary>
        public DataTable dtCHEMICAL
        {
            get { return dtChemical; }
            set
            {
                // Handlers move from the old table to the new one, so a replaced table no longer
                // marks the chart stale. Assigning a table does not by itself rebuild the series.
                if (dtChemical != null) { dtChemical.RowChanged -= Chemical_Changed; dtChemical.TableCleared -= Chemical_Changed; }
                dtChemical = value;
                if (value != null) { value.RowChanged += Chemical_Changed; value.TableCleared += Chemical_Changed; }
            }
        }
        DataTable dtChemical;
        bool dirty;

        void Chemical_Changed(object sender, EventArgs e)
        {
            // This only marks the series stale and defers the rebuild to the next paint, so many
            // row changes cost a single rebuild.
            dirty = true;
            chart.Invalidate();
        }

        public void PopulateData(List<DataGridColumns> columns)
        {
            grid.PopulateData(columns);
        }

        public void GridViewBindData(List<object> result)
        {
            grid.DataSource = result;
        }

        public void GridViewBindDataDT(DataTable dt)
        {
            grid.DataSource = dt;
        }

        /// <summary>true 显示图表，false 显示列表</summary>
        public void ShowCharts(bool show)
        {
            if (show) BuildSeries();
            // dirty is cleared whether the chart is being shown or hidden: showing has just
            // rebuilt the series, and the list view never uses them.
            dirty = false;
            chart.Visible = show;
            grid.Visible = !show;
            chart.Invalidate();
        }

        void BuildSeries()
        {
            series = new List<KeyValuePair<string, double>>();
            if (dtCHEMICAL == null) return;
            // Pie mode groups by chemical. Bar mode groups by period text (yyyy年 or yyyy年MM月,
            // empty for a null date), then a space and the chemical. Keys sort as text, which
            // keeps zero-padded periods in time order; a null QTY counts as 0.
            series = dtCHEMICAL.Rows.Cast<DataRow>()
                .GroupBy(r => isRadio ? Convert.ToString(r["CHEMICAL"])
                    : (r["ALERT_DATE"] == DBNull.Value ? "" : ((DateTime)r["ALERT_DATE"]).ToString(isYear ? "yyyy年" : "yyyy年MM月")) + " " + r["CHEMICAL"])
                .OrderBy(g => g.Key)
                .Select(g => new KeyValuePair<string, double>(g.Key, g.Sum(r => r["QTY"] == DBNull.Value ? 0 : Convert.ToDouble(r["QTY"]))))
                .ToList();
        }

        void Chart_Paint(object sender, PaintEventArgs e)
        {
            if (dirty) BuildSeries();
            dirty = false;
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Font bold = new Font(Font.FontFamily, 12F, FontStyle.Bold))
                g.DrawString(title ?? "", bold, Brushes.Black, 10, 8);
            if (series.Count == 0)
            {
                g.DrawString("没有数据", Font, Brushes.Gray, 10, 40);
                return;
            }
            // max is at least 1 so bar widths never divide by zero; when every total is 0, each
            // bar is drawn 1 pixel wide.
            double total = series.Sum(s => s.Value), max = Math.Max(1, series.Max(s => s.Value));
            Rectangle area = new Rectangle(10, 40, Math.Max(50, chart.Width - 20), Math.Max(50, chart.Height - 50));
            if (isRadio)
            {
                // The pie takes at most half the width, leaving room for the legend on its right.
                // Slices start at -90 degrees (the top) and run clockwise: totals 3 and 1 give
                // sweeps of 270 and 90.
                int diameter = Math.Min(area.Height, area.Width / 2);
                float start = -90;
                for (int i = 0; i < series.Count; i++)
                {
                    float sweep = total <= 0 ? 0 : (float)(series[i].Value / total * 360);
                    using (Brush b = new SolidBrush(Colors[i % Colors.Length])) g.FillPie(b, area.X, area.Y, diameter, diameter, start, sweep);
                    start += sweep;
                }
                for (int i = 0; i < series.Count; i++)
                {
                    int y = area.Y + i * 22;
                    using (Brush b = new SolidBrush(Colors[i % Colors.Length])) g.FillRectangle(b, area.X + diameter + 20, y + 3, 14, 14);
                    g.DrawString(series[i].Key + "  " + series[i].Value + (total > 0 ? "  (" + (series[i].Value / total).ToString("P1") + ")" : ""), Font, Brushes.Black, area.X + diameter + 40, y + 2);
                }
                return;
            }
            // Bar height is each entry's share of the area minus a 6-pixel gap, clamped to 12..28.
            // With 300 pixels and 5 entries, 54 becomes 28; with 40 entries, 1 becomes 12.
            int barHeight = Math.Max(12, Math.Min(28, area.Height / series.Count - 6)), labelWidth = 200;
            for (int i = 0; i < series.Count; i++)
            {
                int y = area.Y + i * (barHeight + 6);
                // With a 600-pixel area, 320 pixels remain after the 200-pixel label and the
                // 80-pixel margin, so a total of half the maximum draws 160 pixels.
                int w = (int)((area.Width - labelWidth - 80) * series[i].Value / max);
                g.DrawString(series[i].Key, Font, Brushes.Black, new RectangleF(area.X, y, labelWidth, barHeight));
                using (Brush b = new SolidBrush(Colors[i % Colors.Length])) g.FillRectangle(b, area.X + labelWidth, y, Math.Max(1, w), barHeight);
                g.DrawString(series[i].Value.ToString(), Font, Brushes.Black, area.X + labelWidth + w + 4, y);
            }
        }
    }
}
