// Stand-in for DevExpress.XtraGrid: GridControl / GridView / GridColumn shown through a WinForms DataGridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) => base.AddRange(views);
    }

    // The grid: a DataGridView (Grid) showing DataSource through MainView's columns.
    public class GridControl : Control, ISupportInitialize
    {
        object dataSource;
        BaseView mainView;
        internal readonly DataGridView Grid;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, RowHeadersVisible = false, MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = System.Drawing.SystemColors.Window,
            };
            Grid.DataError += (s, e) => e.ThrowException = false;
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.Click += (s, e) => OnClick(e);
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(Grid);
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public bool UseDisabledStatePainter { get; set; } = true;

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null && !ViewCollection.Contains(value)) ViewCollection.Add(value);
                if (value != null && value.GridControl != this) value.GridControl = this;
                Bind();
            }
        }

        public object DataSource { get => dataSource; set { dataSource = value; Bind(); } }

        void Bind()
        {
            Grid.DataSource = null;
            (mainView as GridView)?.BuildColumns(dataSource);
            Grid.DataSource = dataSource;
        }

        /// <summary>
        /// Both methods are empty in this stub, whereas in DevExpress BeginInit and EndInit bracket
        /// initialization so that updates are deferred until EndInit is called.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        /// <summary>
        /// In this stub a new column starts visible, whereas in DevExpress a column created with
        /// new GridColumn() stays hidden until Visible is set to true or VisibleIndex is made
        /// non-negative.
        /// </summary>
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 75;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        internal bool AutoCreated;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        internal event EventHandler Changed;
        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, Never }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, string displayText)
        {
            RowHandle = rowHandle; Column = column; DisplayText = displayText;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public string DisplayText { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        /// <summary>
        /// Both options are only stored and nothing in this stub reads them, so no group panel or
        /// filter panel ever appears; in DevExpress, ShowGroupPanel set to true shows a group panel
        /// above the rows.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsBehavior
    {
        internal event EventHandler Changed;
        bool editable = true;
        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    // The view: which columns the grid shows, focused row, rows by handle (a handle is the displayed row index).
    public class GridView : BaseView
    {
        public const int InvalidRowHandle = -2147483648;

        public GridView()
        {
            Columns.Changed += (s, e) => { if (!building) ShowColumns(); };
            OptionsBehavior.Changed += (s, e) => { if (Grid != null && GridControl.MainView == this) Grid.ReadOnly = !OptionsBehavior.Editable; };
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        bool building;
        DataGridView Grid => GridControl?.Grid;
        bool IsShown => Grid != null && GridControl.MainView == this;

        // With no columns (or only auto-created ones), one column per field of the data source, like DX's auto-populate.
        internal void BuildColumns(object dataSource)
        {
            if (dataSource != null && Columns.All(c => c.AutoCreated))
            {
                building = true;
                Columns.Clear();
                foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(dataSource))
                    Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, AutoCreated = true });
                building = false;
            }
            ShowColumns();
        }

        void ShowColumns()
        {
            if (!IsShown) return;
            Grid.ReadOnly = !OptionsBehavior.Editable;
            Grid.Columns.Clear();
            foreach (var c in Columns)
            {
                var col = new DataGridViewTextBoxColumn
                {
                    Name = c.FieldName, DataPropertyName = c.FieldName,
                    HeaderText = c.Caption, Visible = c.Visible, Width = c.Width,
                };
                if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString)) col.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                Grid.Columns.Add(col);
            }
        }

        public int FocusedRowHandle
        {
            get => IsShown && Grid.CurrentRow != null ? Grid.CurrentRow.Index : InvalidRowHandle;
            set
            {
                if (!IsShown || value < 0 || value >= Grid.Rows.Count) return;
                var cell = Grid.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) Grid.CurrentCell = cell;
            }
        }
        public object GetRow(int rowHandle) => IsShown && rowHandle >= 0 && rowHandle < Grid.Rows.Count ? Grid.Rows[rowHandle].DataBoundItem : null;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
    }
}
