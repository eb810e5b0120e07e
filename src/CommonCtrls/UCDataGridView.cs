/*
 * A reusable list panel: a caption and toolbar sit above a read-only DataGridView, with an
 * optional pager below. Columns come from the owning list form's PopulateColumns (through
 * EnsureColumns) or from PopulateData. Assigning DataSource snapshots the source records into
 * items; Fill then sorts that snapshot and rewrites every grid row, storing each record in its
 * row's Tag. Toolbar buttons dispatch on their Tag key: add, edit and copy-add open EditFormType
 * modally, delete and upload go through WebAccess, and each then asks the list form to requery.
 * DataTable sources are also watched so that row changes refill the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using DevExpress.XtraGrid.Views.Base;
using PIS.Utils;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 列表：标题与按钮栏（add,edit,delete,copyAdd,upload,export,update）、表格、分页栏。
    /// 列来自 ListForm.PopulateColumns 或 PopulateData；新增/编辑/复制新增打开 EditFormType(object row)，
    /// 删除、上报经 WebAccess，之后调用 ListForm.RefreshData 重新查询。
    /// </summary>
    public class UCDataGridView : BCUserControl
    {
        /// <summary>
        /// Receives the already formatted cell text and returns the text to show in its place.
        /// </summary>
        public delegate string ChangeColumnText(string columnName);

        /// <summary>
        /// Buttons are created in this order, and ButtonList later reorders them and shows a
        /// subset. Each key also becomes the button's Tag, which Button_Click switches on.
        /// </summary>
        static readonly string[] ButtonKeys = { "add", "edit", "copyAdd", "delete", "upload", "export", "update" };

        readonly BCDataGridView grid = new BCDataGridView();
        readonly Panel header = new Panel();
        readonly Label lblCaption = new Label();
        readonly FlowLayoutPanel toolbar = new FlowLayoutPanel();
        readonly FlowLayoutPanel pager = new FlowLayoutPanel();

        /// <summary>
        /// Stays null until columns are first defined; EnsureColumns relies on null to know it may
        /// still ask the list form.
        /// </summary>
        List<DataGridColumns> columns;
        object dataSource;
        /// <summary>
        /// A snapshot of the source records in display order. Fill sorts it in place, so grid row i
        /// shows items[i].
        /// </summary>
        List<object> items = new List<object>();
        string sortField;
        bool sortDesc;
        List<string> popControls = new List<string>();
        string buttonList = "";

        public LinkLabel lnpageup = new LinkLabel { Text = "上一页", AutoSize = true, Margin = new Padding(3, 6, 3, 0) };
        public LinkLabel lnpagedown = new LinkLabel { Text = "下一页", AutoSize = true, Margin = new Padding(3, 6, 3, 0) };
        public ComboBox cmbPage = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
        public Label lb1 = new Label { AutoSize = true, Margin = new Padding(10, 6, 3, 0) };
        public Label lb2 = new Label { AutoSize = true, Margin = new Padding(3, 6, 3, 0) };

        /// <summary>按键名（add/edit/...）取按钮</summary>
        public Dictionary<string, BCButton> Buttons { get; private set; }

        public event ChangeColumnText ChangeColumnDisPlayText;
        public event RowCellCustomDrawEventHandler CustomRowCellEdit;

        public UCDataGridView()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.AutoGenerateColumns = false;
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            // Double-click ignores the header row (index -1) and opens the current row for normal
            // editing, not as a copy.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && IsEnabledDoubleClick && EditFormType != null) OpenEdit(SelectedItem, false); };
            grid.CellMouseEnter += Grid_CellMouseEnter;

            lblCaption.Dock = DockStyle.Left;
            lblCaption.AutoSize = true;
            lblCaption.Padding = new Padding(4, 7, 0, 0);
            lblCaption.Font = new Font(Font, FontStyle.Bold);
            toolbar.Dock = DockStyle.Right;
            toolbar.AutoSize = true;
            toolbar.WrapContents = false;
            header.Dock = DockStyle.Top;
            header.Height = 30;
            header.Controls.Add(toolbar);
            header.Controls.Add(lblCaption);

            Buttons = new Dictionary<string, BCButton>();
            // Buttons start hidden; only ButtonList makes any of them visible.
            foreach (string key in ButtonKeys)
            {
                BCButton b = new BCButton { Visible = false, AutoSize = true, Tag = key };
                b.Click += Button_Click;
                Buttons.Add(key, b);
                toolbar.Controls.Add(b);
            }
            ButtonAddText = "新增";
            ButtonEditText = "编辑";
            ButtonDeleteText = "删除";
            ButtonUploadText = "上报";
            Buttons["copyAdd"].Text = "复制新增";
            Buttons["export"].Text = "导出";
            Buttons["update"].Text = "刷新";

            // Index 1 makes 20 per page the default choice. No handlers are attached to the pager
            // controls in this class.
            cmbPage.Items.AddRange(new object[] { "每页显示10条", "每页显示20条", "每页显示50条" });
            cmbPage.SelectedIndex = 1;
            pager.Dock = DockStyle.Bottom;
            pager.Height = 28;
            pager.Visible = false;
            pager.Controls.AddRange(new Control[] { cmbPage, lnpageup, lnpagedown, lb1, lb2 });

            // The grid is added first so that it docks last and fills the space the header and
            // pager leave.
            Controls.Add(grid);
            Controls.Add(header);
            Controls.Add(pager);
            Size = new Size(600, 400);
        }

        #region 设计器属性
        public string Caption { get { return lblCaption.Text; } set { lblCaption.Text = value; } }
        public string ButtonAddText { get { return Buttons["add"].Text; } set { Buttons["add"].Text = value; } }
        public string ButtonEditText { get { return Buttons["edit"].Text; } set { Buttons["edit"].Text = value; } }
        public string ButtonDeleteText { get { return Buttons["delete"].Text; } set { Buttons["delete"].Text = value; } }
        public string ButtonUploadText { get { return Buttons["upload"].Text; } set { Buttons["upload"].Text = value; } }
        public bool ShowDeleteButton { get; set; }
        /// <summary>双击行时打开编辑</summary>
        public bool IsEnabledDoubleClick { get; set; } = true;
        /// <summary>鼠标停留时以提示显示全文的列</summary>
        public List<string> PopControls { get { return popControls; } set { popControls = value ?? new List<string>(); } }
        #endregion

        #region 与列表窗体的约定
        frmBase listForm;
        public frmBase ListForm
        {
            get { return listForm; }
            // Setting the list form immediately pulls its column definitions if none exist yet.
            set { listForm = value; EnsureColumns(); }
        }
        public Type EditFormType { get; set; }
        public WebAccess.WebAccessBase WebAccess { get; set; }
        public SysEnums.ListType ListType { get; set; }

        /// <summary>逗号分隔的按钮键，按此顺序只显示这些按钮</summary>
        public string ButtonList
        {
            get { return buttonList; }
            set
            {
                buttonList = value;
                // Example: "edit, add" shows edit and then add, and hides every other button;
                // unknown keys are skipped without taking a position. ShowDeleteButton is read
                // only here, so it must be set before ButtonList for delete to be appended.
                List<string> keys = (value ?? "").Split(',').Select(k => k.Trim()).ToList();
                if (ShowDeleteButton && !keys.Contains("delete")) keys.Add("delete");
                toolbar.SuspendLayout();
                int i = 0;
                foreach (string k in keys)
                {
                    BCButton b;
                    if (!Buttons.TryGetValue(k, out b)) continue;
                    b.Visible = true;
                    b.Enabled = true;
                    toolbar.Controls.SetChildIndex(b, i++);
                }
                foreach (KeyValuePair<string, BCButton> b in Buttons)
                    if (!keys.Contains(b.Key)) b.Value.Visible = false;
                toolbar.ResumeLayout();
            }
        }

        /// <summary>List&lt;object&gt;（实体）或 DataTable</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                // The old view's handler is detached before the new one is attached, so a replaced
                // table no longer triggers refills.
                dataSource = value;
                if (boundView != null) boundView.ListChanged -= BoundView_ListChanged;
                boundView = value as DataView ?? (value is DataTable ? ((DataTable)value).DefaultView : null);
                if (boundView != null) boundView.ListChanged += BoundView_ListChanged;
                // Columns are ensured before the snapshot so the first Fill already has headers. A
                // DataTable contributes its DefaultView rows as DataRowView items, so that view's
                // filter and sort decide which rows appear. Any other non-null value must be
                // IEnumerable or the cast throws.
                EnsureColumns();
                if (value == null) items = new List<object>();
                else if (value is DataTable) items = ((DataTable)value).DefaultView.Cast<object>().ToList();
                else if (value is DataView) items = ((DataView)value).Cast<object>().ToList();
                else items = ((IEnumerable)value).Cast<object>().ToList();
                Fill();
            }
        }

        // 绑定 DataTable/DataView 时随其行的增删改刷新（同一轮消息只刷新一次）
        DataView boundView;
        bool refillPending;

        void BoundView_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // The flag is cleared only inside the queued refill, so every change that arrives
            // before that refill runs is absorbed by it.
            if (refillPending) return;
            refillPending = true;
            DataView view = boundView;
            // The captured view is compared with the current one, so a refill queued for a table
            // that has since been replaced does nothing. Without a window handle BeginInvoke
            // cannot be used, so the refill runs at once.
            MethodInvoker refill = () => { refillPending = false; if (view == boundView) { items = view.Cast<object>().ToList(); Fill(); } };
            if (IsHandleCreated) BeginInvoke(refill); else refill();
        }

        /// <summary>表格（可作 UCExportBtn.GridView）</summary>
        public DataGridView GridView { get { return grid; } }

        /// <summary>列名为 ColumnName 的单元格显示 ChangeColumnDisPlayText(值)</summary>
        public string ColumnName { get; set; }

        /// <summary>用给定的列定义重建表格列</summary>
        public void PopulateData(List<DataGridColumns> cols)
        {
            // sortField is reset below, so the first column whose OrderType is not None becomes
            // the initial sort, with Desc selecting descending order.
            columns = cols ?? new List<DataGridColumns>();
            grid.Columns.Clear();
            sortField = null;
            foreach (DataGridColumns c in columns)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn
                {
                    Name = c.FieldName,
                    HeaderText = c.Caption,
                    SortMode = DataGridViewColumnSortMode.Programmatic,
                    MinimumWidth = 40,
                };
                // Example: a defined width of 30 becomes 40, the minimum. A width of 0 or less
                // lets the column size itself to its cell contents.
                if (c.Width > 0) col.Width = Math.Max(c.Width, col.MinimumWidth);
                else col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                if (c.FixedWidth) col.Resizable = DataGridViewTriState.False;
                grid.Columns.Add(col);
                if (sortField == null && c.OrderType != OrderType.None)
                {
                    sortField = c.SortField;
                    sortDesc = c.OrderType == OrderType.Desc;
                }
            }
            // Existing rows are rebuilt against the new columns only when a source has been
            // assigned.
            if (dataSource != null) Fill();
        }

        public void SetSource(DataTable table, List<DataGridColumns> cols)
        {
            PopulateData(cols);
            DataSource = table;
        }

        public void ClearColumn()
        {
            // items is emptied first so that the Fill PopulateData may run leaves no rows behind.
            items = new List<object>(); // 行随列一起清除
            PopulateData(new List<DataGridColumns>());
        }

        void EnsureColumns()
        {
            // This can succeed only once. If the list form supplies no columns, columns stays null
            // and the next ListForm or DataSource assignment asks again.
            if (columns != null || listForm == null) return;
            List<DataGridColumns> cols = new List<DataGridColumns>();
            listForm.PopulateColumns(cols);
            if (cols.Count > 0) PopulateData(cols);
        }
        #endregion

        #region 分页
        public void SetPageEnable(bool enabled)
        {
            pager.Visible = enabled;
        }

        /// <summary>总页数</summary>
        public int GetAllPage(int count, int pageSize)
        {
            // Ceiling division with a floor of one page: 45 records at 20 per page give (45 + 19)
            // / 20 = 3, and 0 records still give 1. A page size of zero or less counts as a single
            // page.
            return pageSize <= 0 ? 1 : Math.Max(1, (count + pageSize - 1) / pageSize);
        }

        /// <summary>从 skip 条起的一页是第几页</summary>
        public int GetNowPage(int skip, int pageSize)
        {
            // Example: skip 40 at 20 per page gives 40 / 20 + 1 = page 3.
            return pageSize <= 0 ? 1 : skip / pageSize + 1;
        }
        #endregion

        #region 显示
        void Fill()
        {
            // Sorting reorders items itself, so later refills start from the sorted order. OrderBy
            // is stable, so records with equal keys keep their relative order.
            if (sortField != null)
            {
                Func<object, object> key = o => GetValue(o, sortField);
                items = (sortDesc ? items.OrderByDescending(key, ValueComparer.Instance) : items.OrderBy(key, ValueComparer.Instance)).ToList();
            }
            grid.SuspendLayout();
            grid.Rows.Clear();
            List<DataGridColumns> cols = columns ?? new List<DataGridColumns>();
            for (int r = 0; r < items.Count; r++)
            {
                DataGridViewRow row = grid.Rows[grid.Rows.Add()]; // 行先入表：CustomRowCellEdit 经 GetRow(rowHandle) 取记录
                row.Tag = items[r];
                // Cell i is written from cols[i], which relies on PopulateData having added the
                // grid columns in the same order.
                for (int i = 0; i < cols.Count; i++) row.Cells[i].Value = DisplayText(r, items[r], cols[i]);
            }
            // The arrow appears on every column whose SortField equals the current sort field.
            foreach (DataGridViewColumn c in grid.Columns)
                c.HeaderCell.SortGlyphDirection = sortField != null && c.Index < cols.Count && cols[c.Index].SortField == sortField
                    ? (sortDesc ? SortOrder.Descending : SortOrder.Ascending) : SortOrder.None;
            grid.ResumeLayout();
        }

        // 库中日期文本的格式（“2024年”这类期间文字照原样显示）
        static readonly string[] DbDateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" };

        string DisplayText(int rowHandle, object item, DataGridColumns col)
        {
            object v = GetValue(item, col.FieldName);
            string text;
            DateTime d;
            // Year 1 dates (DateTime.MinValue) show as empty. A string is reformatted only when
            // the column has a Format and the text matches one of DbDateFormats exactly; any other
            // text is shown as stored.
            if (v == null || v == DBNull.Value) text = "";
            else if (v is DateTime) text = ((DateTime)v).Year == 1 ? "" : ((DateTime)v).ToString(col.Format ?? "yyyy-MM-dd HH:mm:ss");
            else if (v is string && col.Format != null && DateTime.TryParseExact((string)v, DbDateFormats, null, System.Globalization.DateTimeStyles.None, out d)) text = d.ToString(col.Format);
            else text = Convert.ToString(v);
            // The rename hook applies only to the single column named by ColumnName, compared
            // case-insensitively.
            if (ChangeColumnDisPlayText != null && string.Equals(col.FieldName, ColumnName, StringComparison.OrdinalIgnoreCase))
                text = ChangeColumnDisPlayText(text);
            if (CustomRowCellEdit != null)
            {
                // The handler receives the row index, a new GridColumn that carries only
                // FieldName, and the text. It can fetch the record with GetRow because the row
                // already exists, and whatever it leaves in DisplayText is shown.
                RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs(rowHandle, new DevExpress.XtraGrid.Columns.GridColumn { FieldName = col.FieldName }, text);
                CustomRowCellEdit(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        /// <summary>实体属性或 DataRowView 列的值（不区分大小写）；没有则为 null</summary>
        internal static object GetValue(object item, string field)
        {
            // DataRowView and DataRow are handled here; every other object is resolved by
            // WebAccessBase.GetValue.
            if (item == null || string.IsNullOrEmpty(field)) return null;
            DataRowView rv = item as DataRowView;
            if (rv != null) return rv.Row.Table.Columns.Contains(field) ? rv[field] : null;
            DataRow dr = item as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            return WebAccessBase.GetValue(item, field);
        }

        /// <summary>
        /// Null and DBNull sort before everything and equal each other. Values of the same
        /// comparable type use their own CompareTo. Mixed types fall back to an ordinal text
        /// comparison, so int 10 against string "9" compares "10" with "9" and sorts first.
        /// </summary>
        sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object x, object y)
            {
                bool nx = x == null || x == DBNull.Value, ny = y == null || y == DBNull.Value;
                if (nx || ny) return nx == ny ? 0 : nx ? -1 : 1;
                if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
                return string.CompareOrdinal(Convert.ToString(x), Convert.ToString(y));
            }
        }

        void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (columns == null || e.ColumnIndex < 0 || e.ColumnIndex >= columns.Count) return;
            string f = columns[e.ColumnIndex].SortField;
            // Clicking the current sort column flips its direction; clicking any other column
            // starts ascending.
            sortDesc = f == sortField && !sortDesc;
            sortField = f;
            Fill();
        }

        void Grid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Tooltips are set on hover, and only for columns whose Name (the FieldName) is listed
            // in PopControls. The tooltip text is the cell's stored display value.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !popControls.Contains(grid.Columns[e.ColumnIndex].Name)) return;
            grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }
        #endregion

        #region 按钮
        object SelectedItem
        {
            get { return grid.CurrentRow == null ? null : grid.CurrentRow.Tag; }
        }

        List<object> SelectedItems
        {
            get
            {
                // Selected rows come back top to bottom. When none are selected, the current row
                // alone is used, so an empty list means there is no row at all.
                List<object> l = grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => r.Tag).ToList();
                if (l.Count == 0 && SelectedItem != null) l.Add(SelectedItem);
                return l;
            }
        }

        void Button_Click(object sender, EventArgs e)
        {
            switch ((string)((Control)sender).Tag)
            {
                case "add": OpenEdit(null, false); break;
                case "edit": Edit(false); break;
                case "copyAdd": Edit(true); break;
                case "delete": Delete(); break;
                case "upload": Upload(); break;
                case "export": GridExport.Export(grid, Caption); break;
                case "update": RefreshList(); break;
            }
        }

        void Edit(bool copyAdd)
        {
            if (SelectedItem == null)
                MessageBox.Show(FindForm(), "请先选择一条记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                OpenEdit(SelectedItem, copyAdd);
        }

        /// <summary>以 EditFormType(row) 打开编辑窗体（row 为 null 即新增），关闭后刷新</summary>
        void OpenEdit(object row, bool copyAdd)
        {
            if (EditFormType == null) return;
            // A constructor taking exactly object is preferred; otherwise Activator picks a
            // constructor that matches the row argument. Add passes null as the row.
            ConstructorInfo ctor = EditFormType.GetConstructor(new[] { typeof(object) });
            Form f = (Form)(ctor != null ? ctor.Invoke(new[] { row }) : Activator.CreateInstance(EditFormType, row));
            // The form is disposed once the modal dialog closes, and the list is requeried
            // whatever the dialog result was.
            using (f)
            {
                frmBase fb = f as frmBase;
                // IsCopyAdd is set before ShowDialog so the edit form already sees it while
                // loading.
                if (fb != null) fb.IsCopyAdd = copyAdd;
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(FindForm());
            }
            RefreshList();
        }

        void Delete()
        {
            List<object> rows = SelectedItems;
            if (rows.Count == 0 || WebAccess == null) return;
            if (MessageBox.Show(FindForm(), "确定要删除选中的 " + rows.Count + " 条记录吗？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            // Every row is attempted even after a failure. Rows for which Dele1 returns false are
            // only counted, and then the list is requeried.
            int failed = rows.Count(r => !WebAccess.Dele1(r));
            if (failed > 0) MessageBox.Show(FindForm(), failed + " 条记录删除失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            RefreshList();
        }

        void Upload()
        {
            List<object> rows = SelectedItems;
            if (rows.Count == 0 || WebAccess == null) return;
            StringBuilder sb = new StringBuilder();
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (object r in rows)
                {
                    string seq = WebAccess.Upload(r);
                    // An empty or null sequence number from Upload is reported as not yet
                    // submitted, not as a failure.
                    sb.AppendLine(string.IsNullOrEmpty(seq) ? "记录尚未提交，未上报" : "上报成功，业务编号：" + seq);
                }
                MessageBox.Show(FindForm(), sb.ToString(), "上报", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so the remaining rows are not uploaded. The message
                // keeps the lines gathered so far, and the list is still requeried afterwards.
                MessageBox.Show(FindForm(), sb + "上报失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            RefreshList();
        }

        void RefreshList()
        {
            // Without a list form the buttons still change data, but the grid keeps showing the
            // old snapshot.
            if (listForm != null) listForm.RefreshData();
        }
        #endregion
    }

    /// <summary>UCDataGridView.GridView 上的 DevExpress 式操作</summary>
    public static class GridViewExtensions
    {
        /// <summary>第 rowHandle 行绑定的记录（实体或 DataRowView）</summary>
        public static object GetRow(this DataGridView view, int rowHandle)
        {
            // Returns null for handles outside the row range, such as -1 for the header.
            return rowHandle >= 0 && rowHandle < view.Rows.Count ? view.Rows[rowHandle].Tag : null;
        }

        /// <summary>允许 Ctrl+C 连同列标题复制所选行（可直接粘贴到 Excel）</summary>
        public static void InitExport(this DataGridView view)
        {
            view.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
        }
    }

    /// <summary>把表格的可见列、各行显示的文本导出为 CSV（UTF-8 带 BOM，Excel 可直接打开中文）</summary>
    internal static class GridExport
    {
        public static void Export(DataGridView grid, string name)
        {
            if (grid == null) return;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV 文件 (*.csv)|*.csv";
                // Characters that are invalid in file names are removed from the caption, so a
                // caption A/B suggests AB.csv; an empty caption uses the default name.
                dlg.FileName = string.Concat((string.IsNullOrEmpty(name) ? "导出" : name).Split(Path.GetInvalidFileNameChars())) + ".csv";
                // Cancelling returns before the success message.
                if (dlg.ShowDialog(grid.FindForm()) != DialogResult.OK) return;
                WriteCsv(grid, dlg.FileName);
            }
            MessageBox.Show(grid.FindForm(), "导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void WriteCsv(DataGridView grid, string file)
        {
            // Only visible columns are written, in the order the user sees them, and each cell
            // contributes its formatted display text.
            List<DataGridViewColumn> cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Join(",", cols.Select(c => Quote(c.HeaderText)))).Append("\r\n");
            foreach (DataGridViewRow r in grid.Rows)
            {
                if (r.IsNewRow) continue;
                sb.Append(string.Join(",", cols.Select(c => Quote(Convert.ToString(r.Cells[c.Index].FormattedValue))))).Append("\r\n");
            }
            File.WriteAllText(file, sb.ToString(), new UTF8Encoding(true));
        }

        static string Quote(string s)
        {
            s = s ?? "";
            // Quoting is applied only when needed: a,b becomes "a,b" and say "hi" becomes "say
            // ""hi""", while plain text is written unchanged.
            return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }
}
