/*
 * Draws header and row cells with two-colour vertical gradients. Rows are grouped in blocks of
 * SecondaryLength that alternate between primary and secondary colours; selected rows and column
 * headers have their own colour pairs.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>表格：列头、主行/间隔行、选中行用两色渐变绘制（每 SecondaryLength 行一组交替）</summary>
    public class BCDataGridView : DataGridView
    {
        public Color ColumnHeaderColor1 { get; set; } = Color.White;
        public Color ColumnHeaderColor2 { get; set; } = Color.LightSteelBlue;
        public Color PrimaryRowcolor1 { get; set; } = Color.White;
        public Color PrimaryRowcolor2 { get; set; } = Color.White;
        public Color SecondaryRowColor1 { get; set; } = Color.AliceBlue;
        public Color SecondaryRowColor2 { get; set; } = Color.AliceBlue;
        public Color SelectedRowColor1 { get; set; } = Color.LightSkyBlue;
        public Color SelectedRowColor2 { get; set; } = Color.SteelBlue;
        /// <summary>主行与间隔行交替的行数</summary>
        public int SecondaryLength { get; set; } = 1;

        public BCDataGridView()
        {
            // Header visual styles are turned off so that header backgrounds painted here are not
            // replaced by the system theme.
            EnableHeadersVisualStyles = false;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // A cell already handled by a CellPainting subscriber keeps that painting. A zero-size
            // cell is skipped because LinearGradientBrush rejects an empty rectangle.
            if (e.Handled || e.CellBounds.Width <= 0 || e.CellBounds.Height <= 0) return;
            Color c1, c2;
            if (e.RowIndex < 0)
            {
                // The top-left corner cell keeps the default painting.
                if (e.ColumnIndex < 0) return;
                c1 = ColumnHeaderColor1; c2 = ColumnHeaderColor2;
            }
            else if ((e.State & DataGridViewElementStates.Selected) != 0)
            {
                c1 = SelectedRowColor1; c2 = SelectedRowColor2;
            }
            else if (e.RowIndex / System.Math.Max(1, SecondaryLength) % 2 == 1)
            {
                c1 = SecondaryRowColor1; c2 = SecondaryRowColor2;
            }
            else
            {
                c1 = PrimaryRowcolor1; c2 = PrimaryRowcolor2;
            }
            using (var b = new LinearGradientBrush(e.CellBounds, c1, c2, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, e.CellBounds);
            // Content, borders and focus are drawn over the gradient, but both background parts
            // are left out so the gradient stays visible.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Background & ~DataGridViewPaintParts.SelectionBackground);
            // Handled stops the grid from painting its default background over the gradient.
            e.Handled = true;
        }
    }
}
