// Stand-in for the DevExpress grid (not the maker's code): only the types and members the report
// forms call, written from their callers. The view shows its rows in a WinForms DataGridView.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>A grid control: its MainView shows DataSource in a DataGridView.</summary>
    public class GridControl : UserControl
    {
        private object dataSource;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = false,
            };
            Controls.Add(Grid);
            MainView = new BandedGridView(this);
        }

        internal DataGridView Grid { get; }

        public GridView MainView { get; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // DevExpress creates columns automatically only while a view has none. This stub
                // clears and rebuilds Columns every time DataSource is set, so captions and
                // visibility set earlier are dropped, and anything but a DataTable leaves no
                // columns.
                MainView.PopulateColumns(value as DataTable);
                OnColumnsPopulated();
                Grid.DataSource = value;
            }
        }

        /// <summary>Called when the view's columns are made for a new DataSource, before its rows bind.</summary>
        protected virtual void OnColumnsPopulated()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private readonly GridView view;
        private string caption;
        private bool visible = true;

        internal GridColumn(GridView view, string fieldName)
        {
            this.view = view;
            FieldName = fieldName;
            caption = fieldName;
        }

        public string FieldName { get; }

        public string Caption { get { return caption; } set { caption = value; Apply(); } }

        public bool Visible { get { return visible; } set { visible = value; Apply(); } }

        internal DataGridViewColumn GridColumnOf() =>
            view.GridControl.Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == FieldName);

        internal void Apply()
        {
            var column = GridColumnOf();
            if (column == null)
                return;
            column.HeaderText = caption;
            column.Visible = visible;
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }

        public int FocusedRowHandle { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        /// <summary>
        /// ShowFooter is only stored in this stub and changes nothing on screen. In DevExpress,
        /// setting it shows the view's footer panel.
        /// </summary>
        public bool ShowFooter { get; set; }
    }

    /// <summary>The view of a GridControl: its columns by field name and the focused cell.</summary>
    public class GridView
    {
        private int lastRow = -1;

        public GridView(GridControl gridControl)
        {
            GridControl = gridControl;
            var grid = gridControl.Grid;
            grid.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            grid.DataBindingComplete += (s, e) => Columns.ForEach(c => c.Apply());
            grid.CurrentCellChanged += (s, e) =>
            {
                int row = FocusedRowHandle;
                if (row == lastRow)
                    return;
                var args = new FocusedRowChangedEventArgs(lastRow, row);
                lastRow = row;
                FocusedRowChanged?.Invoke(this, args);
            };
        }

        public GridControl GridControl { get; }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event EventHandler DoubleClick;

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public int FocusedRowHandle
        {
            get { return GridControl.Grid.CurrentCell?.RowIndex ?? -1; }
            set
            {
                var grid = GridControl.Grid;
                int column = grid.CurrentCell?.ColumnIndex ?? FirstVisibleColumn();
                if (value >= 0 && value < grid.Rows.Count && column >= 0)
                    grid.CurrentCell = grid.Rows[value].Cells[column];
            }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                var cell = GridControl.Grid.CurrentCell;
                return cell == null ? null : Columns[GridControl.Grid.Columns[cell.ColumnIndex].DataPropertyName];
            }
            set
            {
                var grid = GridControl.Grid;
                var column = value?.GridColumnOf();
                if (column != null && grid.Rows.Count > 0)
                    grid.CurrentCell = grid.Rows[Math.Max(0, FocusedRowHandle)].Cells[column.Index];
            }
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var grid = GridControl.Grid;
            if (rowHandle < 0 || rowHandle >= grid.Rows.Count)
                return null;
            var row = grid.Rows[rowHandle].DataBoundItem as DataRowView;
            return row != null && row.Row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
        }

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        public void BestFitColumns() => GridControl.Grid.AutoResizeColumns();

        internal protected virtual void PopulateColumns(DataTable table)
        {
            Columns.Clear();
            lastRow = -1;
            if (table != null)
                Columns.AddRange(table.Columns.Cast<DataColumn>().Select(c => new GridColumn(this, c.ColumnName)));
        }

        private int FirstVisibleColumn() =>
            GridControl.Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index).DefaultIfEmpty(-1).First();
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A band over columns; its caption heads the columns it holds.</summary>
    public class GridBand
    {
        private string caption;

        public GridBand(string caption) { this.caption = caption; }

        public string Caption
        {
            get { return caption; }
            // Here setting a band caption also overwrites the caption of every column in the band.
            // DevExpress does not do this: band headers and column headers keep separate captions.
            set
            {
                caption = value;
                foreach (var column in Columns)
                    column.Caption = value;
            }
        }

        public GridBandCollection Children { get; } = new GridBandCollection();

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
    }

    public class GridBandCollection : List<GridBand>
    {
    }

    public class BandedGridView : GridView
    {
        public BandedGridView(GridControl gridControl) : base(gridControl) { }

        public GridBandCollection Bands { get; } = new GridBandCollection();
    }
}
