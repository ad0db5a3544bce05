// Stand-in for the outside library Infragistics.Documents.Word, which no package registry serves:
// tables, rows and cells, with only the members the application calls. Measures are in points.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Documents.Word
{
    public enum TableLayout
    {
        /// <summary>Columns keep the widths given to the cells, whatever they hold.</summary>
        Fixed
    }

    public enum TableBorderStyle
    {
        None,
        Single
    }

    [System.Flags]
    public enum TableBorderSides
    {
        None = 0,
        Top = 1,
        Bottom = 2
    }

    public enum TableCellVerticalAlignment
    {
        Top,
        Center
    }

    public enum RowHeightRule
    {
        Exact
    }

    /// <summary>
    /// Border settings of a table or a cell. A value left unset is taken from the cell's table,
    /// then from the document's table defaults; sides left unset mean every side.
    /// </summary>
    public class TableBorderProperties
    {
        private Color? _color;
        private TableBorderStyle? _style;
        private TableBorderSides? _sides;

        public Color Color
        {
            get { return _color.GetValueOrDefault(); }
            set { _color = value; }
        }

        public TableBorderStyle Style
        {
            get { return _style.GetValueOrDefault(); }
            set { _style = value; }
        }

        public TableBorderSides Sides
        {
            get { return _sides.GetValueOrDefault(); }
            set { _sides = value; }
        }

        internal Color? ColorIfSet { get { return _color; } }
        internal TableBorderStyle? StyleIfSet { get { return _style; } }
        internal TableBorderSides? SidesIfSet { get { return _sides; } }
    }

    /// <summary>
    /// A table. The columns are worked out on saving from the widths of the cells of every row;
    /// a cell with no width takes its share of what the row leaves of the table's width.
    /// </summary>
    public class Table : ContentBlock
    {
        public Table()
        {
            Properties = new TableProperties();
            Columns = new TableColumnCollection();
            Rows = new TableRowCollection();
        }

        public TableProperties Properties { get; private set; }

        public TableColumnCollection Columns { get; private set; }

        public TableRowCollection Rows { get; private set; }
    }

    public class TableProperties
    {
        private TableLayout? _layout;
        private float? _preferredWidth;

        public TableProperties()
        {
            BorderProperties = new TableBorderProperties();
        }

        public TableLayout Layout
        {
            get { return _layout.GetValueOrDefault(); }
            set { _layout = value; }
        }

        public float PreferredWidth
        {
            get { return _preferredWidth.GetValueOrDefault(); }
            set { _preferredWidth = value; }
        }

        public TableBorderProperties BorderProperties { get; private set; }

        internal TableLayout? LayoutIfSet { get { return _layout; } }
        internal float? PreferredWidthIfSet { get { return _preferredWidth; } }
    }

    /// <summary>A column of a table. Its width comes from the cells' widths when the table is saved.</summary>
    public class TableColumn
    {
    }

    public class TableColumnCollection
    {
        private readonly List<TableColumn> _columns = new List<TableColumn>();

        public TableColumn Add()
        {
            TableColumn column = new TableColumn();
            _columns.Add(column);
            return column;
        }
    }

    public class TableRowCollection
    {
        private readonly List<TableRow> _rows = new List<TableRow>();

        public TableRow Add()
        {
            TableRow row = new TableRow();
            _rows.Add(row);
            return row;
        }

        internal IList<TableRow> Items { get { return _rows; } }
    }

    public class TableRow
    {
        public TableRow()
        {
            Properties = new TableRowProperties();
            Cells = new TableCellCollection();
        }

        public TableRowProperties Properties { get; private set; }

        public TableCellCollection Cells { get; private set; }
    }

    public class TableRowProperties
    {
        private RowHeightRule? _heightRule;
        private float? _height;

        /// <summary>Left unset, the row is at least Height tall.</summary>
        public RowHeightRule HeightRule
        {
            get { return _heightRule.GetValueOrDefault(); }
            set { _heightRule = value; }
        }

        public float Height
        {
            get { return _height.GetValueOrDefault(); }
            set { _height = value; }
        }

        internal RowHeightRule? HeightRuleIfSet { get { return _heightRule; } }
        internal float? HeightIfSet { get { return _height; } }
    }

    public class TableCellCollection
    {
        private readonly List<TableCell> _cells = new List<TableCell>();

        public TableCell Add()
        {
            TableCell cell = new TableCell();
            _cells.Add(cell);
            return cell;
        }

        internal IList<TableCell> Items { get { return _cells; } }
    }

    public class TableCell
    {
        public TableCell()
        {
            Properties = new TableCellProperties();
            ContentBlocks = new ContentBlockCollection();
        }

        public TableCellProperties Properties { get; private set; }

        public ContentBlockCollection ContentBlocks { get; private set; }
    }

    /// <summary>Cell settings. A value left unset is taken from the document's table defaults.</summary>
    public class TableCellProperties
    {
        private float? _preferredWidth;
        private TableCellVerticalAlignment? _verticalAlignment;
        private Color? _backColor;
        private Padding? _margins;

        public TableCellProperties()
        {
            BorderProperties = new TableBorderProperties();
        }

        public float PreferredWidth
        {
            get { return _preferredWidth.GetValueOrDefault(); }
            set { _preferredWidth = value; }
        }

        /// <summary>How many of the table's columns the cell covers, at least.</summary>
        public int ColumnSpan { get; set; }

        public TableCellVerticalAlignment VerticalAlignment
        {
            get { return _verticalAlignment.GetValueOrDefault(); }
            set { _verticalAlignment = value; }
        }

        public Color BackColor
        {
            get { return _backColor.GetValueOrDefault(); }
            set { _backColor = value; }
        }

        public Padding Margins
        {
            get { return _margins.GetValueOrDefault(); }
            set { _margins = value; }
        }

        public TableBorderProperties BorderProperties { get; private set; }

        internal float? PreferredWidthIfSet { get { return _preferredWidth; } }
        internal TableCellVerticalAlignment? VerticalAlignmentIfSet { get { return _verticalAlignment; } }
        internal Color? BackColorIfSet { get { return _backColor; } }
        internal Padding? MarginsIfSet { get { return _margins; } }
    }
}
