// Stand-in for Infragistics.Win.UltraWinGrid (and its WordWriter component) as VMM uses them,
// written from the callers. It is not the vendor's library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowAddNew { Default, Yes, No }
    public enum CellClickAction { Default, CellSelect }
    public enum HeaderClickAction { Default, SortMulti }
    public enum SelectType { Default, None }
    public enum ScrollBounds { Default, ScrollToLastItem }
    public enum ScrollStyle { Default, Immediate }
    public enum SortIndicator { None, Ascending, Descending }

    /// <summary>
    /// A read-only grid over a DataTable (one band) or an UltraDataSource (a band per level).
    /// Setting DataSource builds the band, row and cell model at once. The rows are shown flat in
    /// a DataGridView, each parent row followed by its child rows; column formats, sorting and
    /// cell colours are read from the model when the grid paints.
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly DataGridView _view;
        private object _dataSource;
        private Font _parentRowFont;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(null);
            _view = new DataGridView();
            _view.Dock = DockStyle.Fill;
            // The view is always read-only, whatever Override.AllowUpdate, AllowDelete or
            // AllowAddNew say, whereas the Infragistics grid lets cells be edited by default.
            _view.ReadOnly = true;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.AllowUserToResizeRows = false;
            _view.RowHeadersVisible = false;
            _view.EditMode = DataGridViewEditMode.EditProgrammatically;
            _view.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _view.BackgroundColor = SystemColors.Window;
            _view.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            _view.CellFormatting += View_CellFormatting;
            _view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            Controls.Add(_view);
        }

        public UltraGridLayout DisplayLayout { get; private set; }

        /// <summary>The rows of the first band.</summary>
        public RowsCollection Rows { get; private set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Bind();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Bind()
        {
            DisplayLayout.Bands.Clear();
            Rows = new RowsCollection(null);
            DataTable table = _dataSource as DataTable;
            UltraDataSource source = _dataSource as UltraDataSource;
            if (table != null)
            {
                UltraGridBand band = new UltraGridBand(this, table.TableName, 0);
                foreach (DataColumn column in table.Columns)
                {
                    band.Columns.Add(new UltraGridColumn(band, column.ColumnName, band.Columns.Count));
                }
                DisplayLayout.Bands.Add(band);
                Rows = new RowsCollection(band);
                foreach (DataRow dataRow in table.Rows)
                {
                    if (dataRow.RowState != DataRowState.Deleted)
                    {
                        // Each row copies the DataRow's values at the moment DataSource is set, so
                        // later changes to the table show only after DataSource is set again; the
                        // Infragistics grid follows the bound table through data binding.
                        Rows.Add(new UltraGridRow(band, dataRow.ItemArray));
                    }
                }
            }
            else if (source != null)
            {
                Dictionary<UltraDataBand, UltraGridBand> bands = new Dictionary<UltraDataBand, UltraGridBand>();
                AddBands(source.Band, 0, bands);
                UltraGridBand band = bands[source.Band];
                Rows = new RowsCollection(band);
                foreach (UltraDataRow dataRow in source.Rows)
                {
                    Rows.Add(MakeRow(dataRow, band, bands));
                }
            }
            else if (_dataSource != null)
            {
                // Only a DataTable or an UltraDataSource is taken in this stub; the Infragistics
                // grid also binds other list sources, such as a DataSet or an IList.
                throw new NotSupportedException("The grid shows a DataTable or an UltraDataSource.");
            }
            RefreshView();
        }

        private void AddBands(UltraDataBand dataBand, int depth, Dictionary<UltraDataBand, UltraGridBand> bands)
        {
            UltraGridBand band = new UltraGridBand(this, dataBand.Key, depth);
            foreach (UltraDataColumn column in dataBand.Columns)
            {
                band.Columns.Add(new UltraGridColumn(band, column.Key, band.Columns.Count));
            }
            bands.Add(dataBand, band);
            DisplayLayout.Bands.Add(band);
            foreach (UltraDataBand child in dataBand.ChildBands)
            {
                AddBands(child, depth + 1, bands);
            }
        }

        private static UltraGridRow MakeRow(UltraDataRow dataRow, UltraGridBand band, Dictionary<UltraDataBand, UltraGridBand> bands)
        {
            object[] values = new object[band.Columns.Count];
            for (int index = 0; index < values.Length; index++)
            {
                values[index] = dataRow[index];
            }
            UltraGridRow row = new UltraGridRow(band, values);
            foreach (UltraDataBand childDataBand in dataRow.Band.ChildBands)
            {
                UltraGridBand childBand = bands[childDataBand];
                RowsCollection childRows = new RowsCollection(childBand);
                foreach (UltraDataRow childDataRow in dataRow.GetChildRows(childDataBand))
                {
                    childRows.Add(MakeRow(childDataRow, childBand, bands));
                }
                row.ChildBands.Add(new UltraGridChildBand(childBand, childRows));
            }
            return row;
        }

        /// <summary>Every rows collection of a band: the top rows or each parent's child rows.</summary>
        internal IEnumerable<RowsCollection> RowCollectionsOf(UltraGridBand band)
        {
            Stack<RowsCollection> pending = new Stack<RowsCollection>();
            pending.Push(Rows);
            while (pending.Count > 0)
            {
                RowsCollection rows = pending.Pop();
                if (rows.Band == band)
                {
                    yield return rows;
                }
                foreach (UltraGridRow row in rows)
                {
                    foreach (UltraGridChildBand child in row.ChildBands)
                    {
                        pending.Push(child.Rows);
                    }
                }
            }
        }

        /// <summary>Shows the rows again, as they now stand.</summary>
        internal void RefreshView()
        {
            _view.Rows.Clear();
            _view.Columns.Clear();
            if (DisplayLayout.Bands.Count == 0)
            {
                return;
            }
            UltraGridBand leaf = DisplayLayout.Bands.OrderBy(b => b.Depth).Last();
            int columnCount = DisplayLayout.Bands.Max(b => b.Columns.Count);
            for (int index = 0; index < columnCount; index++)
            {
                // One header row serves every band: each position takes the leaf band's column
                // key, or, past the leaf's columns, the key of the first band with that many
                // columns. The Infragistics grid gives each band its own headers.
                UltraGridBand named = leaf.Columns.Count > index ? leaf : DisplayLayout.Bands.First(b => b.Columns.Count > index);
                UltraGridColumn column = named.Columns[index];
                DataGridViewTextBoxColumn viewColumn = new DataGridViewTextBoxColumn();
                viewColumn.HeaderText = column.Key;
                viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                _view.Columns.Add(viewColumn);
                if (named == leaf)
                {
                    viewColumn.HeaderCell.SortGlyphDirection = column.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                        : column.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
                }
            }
            _view.DefaultCellStyle.Alignment = Alignment(DisplayLayout.Override.CellAppearance);
            List<DataGridViewRow> viewRows = new List<DataGridViewRow>();
            AddViewRows(Rows, viewRows);
            _view.Rows.AddRange(viewRows.ToArray());
        }

        private void AddViewRows(RowsCollection rows, List<DataGridViewRow> viewRows)
        {
            foreach (UltraGridRow row in rows)
            {
                DataGridViewRow viewRow = new DataGridViewRow();
                viewRow.CreateCells(_view);
                viewRow.Tag = row;
                for (int index = 0; index < row.Cells.Count; index++)
                {
                    viewRow.Cells[index].Value = row.Cells[index].Value;
                }
                // Parent rows are set apart only by this bold font and the control back colour,
                // since the flat view draws no expansion indicators as the Infragistics grid does.
                if (row.ChildBands.Count > 0)
                {
                    viewRow.DefaultCellStyle.BackColor = SystemColors.Control;
                    if (_parentRowFont == null)
                    {
                        _parentRowFont = new Font(Font, FontStyle.Bold);
                    }
                    viewRow.DefaultCellStyle.Font = _parentRowFont;
                    viewRow.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                viewRows.Add(viewRow);
                foreach (UltraGridChildBand child in row.ChildBands)
                {
                    AddViewRows(child.Rows, viewRows);
                }
            }
        }

        private static DataGridViewContentAlignment Alignment(Appearance appearance)
        {
            string align = appearance == null ? null : appearance.TextHAlignAsString;
            if (align == "Center")
            {
                return DataGridViewContentAlignment.MiddleCenter;
            }
            if (align == "Right")
            {
                return DataGridViewContentAlignment.MiddleRight;
            }
            return DataGridViewContentAlignment.MiddleLeft;
        }

        internal void InvalidateView()
        {
            _view.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _parentRowFont != null)
            {
                _parentRowFont.Dispose();
                _parentRowFont = null;
            }
            base.Dispose(disposing);
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            UltraGridRow row = _view.Rows[e.RowIndex].Tag as UltraGridRow;
            if (row == null || e.ColumnIndex >= row.Cells.Count)
            {
                return;
            }
            UltraGridCell cell = row.Cells[e.ColumnIndex];
            string format = cell.Column.Format;
            if (!string.IsNullOrEmpty(format) && e.Value is IFormattable)
            {
                e.Value = ((IFormattable)e.Value).ToString(format, CultureInfo.CurrentCulture);
                e.FormattingApplied = true;
            }
            // Only the cell appearance's BackColor and ForeColor are applied in this stub.
            if (cell.HasAppearance)
            {
                if (!cell.Appearance.BackColor.IsEmpty)
                {
                    e.CellStyle.BackColor = cell.Appearance.BackColor;
                }
                if (!cell.Appearance.ForeColor.IsEmpty)
                {
                    e.CellStyle.ForeColor = cell.Appearance.ForeColor;
                }
            }
            // Cells can still be selected in the view; only their selection colours are made to
            // match the normal ones. The Infragistics grid does not select cells at all when
            // SelectTypeCell is None.
            if (DisplayLayout.Override.SelectTypeCell == SelectType.None)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
        }

        /// <summary>With HeaderClickAction set, a header click sorts the detail band by it.</summary>
        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any value other than Default sorts, and only a column of the leaf band sorts, one
            // column at a time, because Sort clears every other indicator. With SortMulti, the
            // Infragistics grid lets a ctrl-click add further sort columns.
            if (DisplayLayout.Override.HeaderClickAction == HeaderClickAction.Default || DisplayLayout.Bands.Count == 0)
            {
                return;
            }
            UltraGridBand leaf = DisplayLayout.Bands.OrderBy(b => b.Depth).Last();
            if (e.ColumnIndex < leaf.Columns.Count)
            {
                UltraGridColumn column = leaf.Columns[e.ColumnIndex];
                column.SortIndicator = column.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
            }
        }
    }

    /// <summary>
    /// Of the layout settings, only Bands and Override are read in this stub; the appearance,
    /// border, caption, scroll and group-by box settings are stored but have no effect. No group-by
    /// box is drawn, unlike the Infragistics grid, which shows one unless GroupByBox.Hidden is set.
    /// </summary>
    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGrid grid)
        {
            Bands = new BandsCollection();
            GroupByBox = new GroupByBox();
            Override = new UltraGridOverride();
        }

        public BandsCollection Bands { get; private set; }
        public GroupByBox GroupByBox { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    /// <summary>
    /// Only CellAppearance (its horizontal alignment), HeaderClickAction and SelectTypeCell are
    /// read by the stub grid; the other overrides are stored and ignored, while the Infragistics
    /// grid applies them.
    /// </summary>
    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
    }

    public class UltraGridBand
    {
        internal UltraGridBand(UltraGrid grid, string key, int depth)
        {
            Grid = grid;
            Key = key;
            Depth = depth;
            Columns = new ColumnsCollection();
        }

        internal UltraGrid Grid { get; private set; }
        internal int Depth { get; private set; }
        public string Key { get; private set; }
        public ColumnsCollection Columns { get; private set; }

        /// <summary>Sorts every rows collection of this band by the column; stable.</summary>
        internal void Sort(UltraGridColumn column)
        {
            foreach (UltraGridColumn other in Columns)
            {
                if (other != column)
                {
                    other.ClearSortIndicator();
                }
            }
            if (column.SortIndicator != SortIndicator.None)
            {
                foreach (RowsCollection rows in Grid.RowCollectionsOf(this))
                {
                    rows.Sort(column.Index, column.SortIndicator == SortIndicator.Descending);
                }
            }
            Grid.RefreshView();
        }
    }

    public class UltraGridColumn
    {
        private string _format;
        private SortIndicator _sortIndicator;

        internal UltraGridColumn(UltraGridBand band, string key, int index)
        {
            Band = band;
            Key = key;
            Index = index;
        }

        public UltraGridBand Band { get; private set; }
        public string Key { get; private set; }
        public int Index { get; private set; }

        /// <summary>A .NET format string for the column's values.</summary>
        public string Format
        {
            get { return _format; }
            set { _format = value; Band.Grid.InvalidateView(); }
        }

        /// <summary>Setting Ascending or Descending sorts the band's rows by this column.</summary>
        public SortIndicator SortIndicator
        {
            get { return _sortIndicator; }
            set { _sortIndicator = value; Band.Sort(this); }
        }

        internal void ClearSortIndicator()
        {
            _sortIndicator = SortIndicator.None;
        }
    }

    public class UltraGridRow
    {
        internal UltraGridRow(UltraGridBand band, object[] values)
        {
            Band = band;
            Cells = new CellsCollection(this, values);
            ChildBands = new ChildBandsCollection();
        }

        public UltraGridBand Band { get; private set; }
        public CellsCollection Cells { get; private set; }
        public ChildBandsCollection ChildBands { get; private set; }
        public bool Expanded { get; set; }

        /// <summary>Expands this row and every row under it; all rows are shown anyway.</summary>
        public void ExpandAll()
        {
            // Expanded only records a flag here; the view lists every child row whether or not its
            // parent is expanded, while the Infragistics grid hides the child rows of a collapsed
            // parent.
            Expanded = true;
            foreach (UltraGridChildBand child in ChildBands)
            {
                foreach (UltraGridRow row in child.Rows)
                {
                    row.ExpandAll();
                }
            }
        }
    }

    public class UltraGridCell
    {
        private Appearance _appearance;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column, object value)
        {
            Row = row;
            Column = column;
            Value = value;
        }

        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        /// <summary>
        /// Value cannot be set from outside in this stub, unlike the Infragistics cell, whose Value
        /// is writable.
        /// </summary>
        public object Value { get; private set; }

        /// <summary>This cell's own colours; changing them repaints the grid.</summary>
        public Appearance Appearance
        {
            get
            {
                if (_appearance == null)
                {
                    _appearance = new Appearance();
                    _appearance.Changed += delegate { Column.Band.Grid.InvalidateView(); };
                }
                return _appearance;
            }
        }

        internal bool HasAppearance
        {
            get { return _appearance != null; }
        }
    }

    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridBand band, RowsCollection rows)
        {
            Band = band;
            Rows = rows;
        }

        public UltraGridBand Band { get; private set; }
        public RowsCollection Rows { get; private set; }

        public string Key
        {
            get { return Band.Key; }
        }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly List<UltraGridBand> _bands = new List<UltraGridBand>();

        internal BandsCollection()
        {
        }

        public int Count
        {
            get { return _bands.Count; }
        }

        public UltraGridBand this[int index]
        {
            get { return _bands[index]; }
        }

        public UltraGridBand this[string key]
        {
            get
            {
                UltraGridBand band = _bands.Find(b => b.Key == key);
                if (band == null)
                {
                    throw new KeyNotFoundException(string.Format("No band has the key '{0}'.", key));
                }
                return band;
            }
        }

        internal void Add(UltraGridBand band)
        {
            _bands.Add(band);
        }

        internal void Clear()
        {
            _bands.Clear();
        }

        public IEnumerator<UltraGridBand> GetEnumerator()
        {
            return _bands.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> _columns = new List<UltraGridColumn>();

        internal ColumnsCollection()
        {
        }

        public int Count
        {
            get { return _columns.Count; }
        }

        public UltraGridColumn this[int index]
        {
            get { return _columns[index]; }
        }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = _columns.Find(c => c.Key == key);
                if (column == null)
                {
                    throw new KeyNotFoundException(string.Format("No column has the key '{0}'.", key));
                }
                return column;
            }
        }

        internal void Add(UltraGridColumn column)
        {
            _columns.Add(column);
        }

        public IEnumerator<UltraGridColumn> GetEnumerator()
        {
            return _columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private List<UltraGridRow> _rows = new List<UltraGridRow>();

        internal RowsCollection(UltraGridBand band)
        {
            Band = band;
        }

        public UltraGridBand Band { get; private set; }

        public int Count
        {
            get { return _rows.Count; }
        }

        public UltraGridRow this[int index]
        {
            get { return _rows[index]; }
        }

        internal void Add(UltraGridRow row)
        {
            _rows.Add(row);
        }

        internal void Sort(int column, bool descending)
        {
            Func<UltraGridRow, object> value = row => row.Cells[column].Value;
            IComparer<object> comparer = new CellValueComparer();
            _rows = (descending ? _rows.OrderByDescending(value, comparer) : _rows.OrderBy(value, comparer)).ToList();
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Empty values first, then values of one kind by their own order.</summary>
        private sealed class CellValueComparer : IComparer<object>
        {
            public int Compare(object x, object y)
            {
                bool xEmpty = x == null || x is DBNull;
                bool yEmpty = y == null || y is DBNull;
                if (xEmpty || yEmpty)
                {
                    return xEmpty == yEmpty ? 0 : (xEmpty ? -1 : 1);
                }
                if (x.GetType() == y.GetType() && x is IComparable)
                {
                    return ((IComparable)x).CompareTo(y);
                }
                return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
            }
        }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly List<UltraGridCell> _cells = new List<UltraGridCell>();

        internal CellsCollection(UltraGridRow row, object[] values)
        {
            for (int index = 0; index < row.Band.Columns.Count; index++)
            {
                _cells.Add(new UltraGridCell(row, row.Band.Columns[index], index < values.Length ? values[index] : null));
            }
        }

        public int Count
        {
            get { return _cells.Count; }
        }

        public UltraGridCell this[int index]
        {
            get { return _cells[index]; }
        }

        public UltraGridCell this[string key]
        {
            get
            {
                UltraGridCell cell = _cells.Find(c => c.Column.Key == key);
                if (cell == null)
                {
                    throw new KeyNotFoundException(string.Format("No cell is in the column '{0}'.", key));
                }
                return cell;
            }
        }

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            return _cells.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ChildBandsCollection : IEnumerable<UltraGridChildBand>
    {
        private readonly List<UltraGridChildBand> _childBands = new List<UltraGridChildBand>();

        internal ChildBandsCollection()
        {
        }

        public int Count
        {
            get { return _childBands.Count; }
        }

        public UltraGridChildBand this[string key]
        {
            get
            {
                UltraGridChildBand child = _childBands.Find(c => c.Key == key);
                if (child == null)
                {
                    throw new KeyNotFoundException(string.Format("No child band has the key '{0}'.", key));
                }
                return child;
            }
        }

        internal void Add(UltraGridChildBand child)
        {
            _childBands.Add(child);
        }

        public IEnumerator<UltraGridChildBand> GetEnumerator()
        {
            return _childBands.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
    /// <summary>
    /// The grid's Word export component. VMM only places it on VMFileView and never exports
    /// through it, so it carries nothing beyond being a component.
    /// </summary>
    public class UltraGridWordWriter : Component
    {
        public UltraGridWordWriter()
        {
        }

        public UltraGridWordWriter(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
