// Stand-in for the layout values of the outside report library Infragistics.Documents.Reports (no
// package registry serves it): sizes, widths, heights, borders, backgrounds, paddings, margins,
// alignments, page sizes and printing preferences, with only the members the program calls. All
// measures are in points.
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Preferences.Printing;

namespace Infragistics.Documents.Reports.Report
{
    internal struct Size
    {
        public Size(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }

        public float Height { get; }
    }

    /// <summary>The width of an element: FixedWidth, or AutoWidth for the room it is given.</summary>
    internal abstract class Width
    {
    }

    internal class FixedWidth : Width
    {
        public FixedWidth(float value)
        {
            Value = value;
        }

        public float Value { get; }
    }

    internal class AutoWidth : Width
    {
        public static readonly AutoWidth Instance = new AutoWidth();

        private AutoWidth()
        {
        }
    }

    /// <summary>The height of an element: FixedHeight, or AutoHeight for the height its content
    /// needs.</summary>
    internal abstract class Height
    {
    }

    internal class FixedHeight : Height
    {
        public FixedHeight(float value)
        {
            Value = value;
        }

        public float Value { get; }
    }

    internal class AutoHeight : Height
    {
        public static readonly AutoHeight Instance = new AutoHeight();

        private AutoHeight()
        {
        }
    }

    /// <summary>
    /// A frame drawn with one pen, its corners rounded by the given radius. A cell's frame lies on
    /// the cell's edges and takes no room from its content; a table's frame lies inside the table
    /// and takes its pen width on every side.
    /// </summary>
    internal class Borders
    {
        public Borders(Pen pen, float cornerRadius = 0)
        {
            Pen = pen;
            CornerRadius = cornerRadius;
        }

        public Pen Pen { get; }

        public float CornerRadius { get; }
    }

    internal class Background
    {
        public Background(Brush brush)
        {
            Brush = brush;
        }

        public Brush Brush { get; }
    }

    internal class Paddings
    {
        public Paddings()
        {
        }

        public Paddings(float horizontal, float vertical)
        {
            Left = Right = horizontal;
            Top = Bottom = vertical;
        }

        public float Left { get; set; }

        public float Right { get; set; }

        public float Top { get; set; }

        public float Bottom { get; set; }

        public float All
        {
            set { Left = Right = Top = Bottom = value; }
        }
    }

    internal class Margins
    {
        public float Top { get; set; }

        public float Bottom { get; set; }

        public float Left { get; set; }

        public float Right { get; set; }
    }

    /// <summary>Where content sits in its box: Horizontal is Left, Center or Right, Vertical is Top,
    /// Middle or Bottom.</summary>
    internal class ContentAlignment
    {
        public ContentAlignment(Alignment horizontal, Alignment vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        public Alignment Horizontal { get; set; }

        public Alignment Vertical { get; set; }
    }

    internal class TextAlignment
    {
        public TextAlignment(Alignment horizontal, Alignment vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        /// <summary>A new left and top alignment each time, so changing it changes one text only.</summary>
        public static TextAlignment Left => new TextAlignment(Alignment.Left, Alignment.Top);

        public Alignment Horizontal { get; set; }

        public Alignment Vertical { get; set; }
    }

    internal class PageSize
    {
        public PageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }

        public float Height { get; }
    }

    internal static class PageSizes
    {
        public static PageSize Letter => new PageSize(612, 792);
    }

    /// <summary>
    /// Preferences kept with the report for the program that prints it. The pages themselves keep
    /// their sections' sizes; PDF and XPS files as written here carry no printing preferences.
    /// </summary>
    internal class ReportPreferences
    {
        public PrintingPreferences Printing { get; } = new PrintingPreferences();
    }

    internal class PrintingPreferences
    {
        public bool FitToMargins { get; set; }

        public PaperOrientation PaperOrientation { get; set; }

        public PaperSize PaperSize { get; set; }
    }
}

namespace Infragistics.Documents.Reports.Report.Preferences.Printing
{
    internal enum PaperOrientation
    {
        Portrait,
        Landscape
    }

    internal enum PaperSize
    {
        Letter
    }
}
