// Stand-in for the table element of the outside report library Infragistics.Documents.Reports (no
// package registry serves it): rows of cells holding text and images, with widths, heights,
// borders, backgrounds, paddings and patterns. Measure() and the published pages use the same
// layout rules, given here.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Text;
using ReportAlignment = Infragistics.Documents.Reports.Report.Alignment;

namespace Infragistics.Documents.Reports.Report.Table
{
    internal interface ITable
    {
        Width Width { get; set; }

        void ApplyPattern(TablePattern pattern);

        ITableRow AddRow();

        /// <summary>The table's width and the height of the rows it holds so far.</summary>
        Size Measure();
    }

    internal interface ITableRow
    {
        ITableCell AddCell();
    }

    internal interface ITableCell
    {
        Width Width { get; set; }

        Height Height { get; set; }

        ContentAlignment Alignment { get; set; }

        Borders Borders { get; set; }

        Paddings Paddings { get; set; }

        Background Background { get; set; }

        IText AddText();

        IImage AddImage(Image image);
    }

    internal class TablePattern
    {
        public Background Background { get; set; }

        public Borders Borders { get; set; }
    }

    /// <summary>Settings shared by many cells. Apply copies those that are set onto a cell and
    /// leaves its width and height alone.</summary>
    internal class TableCellPattern
    {
        public Borders Borders { get; set; }

        public Background Background { get; set; }

        public Paddings Paddings { get; set; }

        public ContentAlignment Alignment { get; set; }

        public void Apply(ITableCell cell)
        {
            if (Borders != null)
                cell.Borders = Borders;
            if (Background != null)
                cell.Background = Background;
            if (Paddings != null)
                cell.Paddings = Paddings;
            if (Alignment != null)
                cell.Alignment = Alignment;
        }
    }

    internal class TableElement : ITable
    {
        public Width Width { get; set; } = AutoWidth.Instance;

        public Background Background { get; set; }

        public Borders Borders { get; set; }

        public List<RowElement> Rows { get; } = new List<RowElement>();

        /// <summary>The table's frame takes its pen width on every side.</summary>
        public float Inset => Borders != null ? Borders.Pen.Width : 0;

        public void ApplyPattern(TablePattern pattern)
        {
            Background = pattern.Background;
            Borders = pattern.Borders;
        }

        public ITableRow AddRow()
        {
            RowElement row = new RowElement();
            Rows.Add(row);
            return row;
        }

        public Size Measure()
        {
            float width = BoxWidth(0);
            float height = 2 * Inset;
            foreach (RowElement row in Rows)
                height += row.HeightIn(width - 2 * Inset);
            return new Size(width, height);
        }

        /// <summary>The fixed width; without one, the room given, or at least the widest row of
        /// fixed cells.</summary>
        public float BoxWidth(float room)
        {
            FixedWidth fixedWidth = Width as FixedWidth;
            if (fixedWidth != null)
                return fixedWidth.Value;
            float widest = 0;
            foreach (RowElement row in Rows)
            {
                float sum = 0;
                foreach (CellElement cell in row.Cells)
                    sum += cell.Width is FixedWidth ? ((FixedWidth)cell.Width).Value : 0;
                widest = Math.Max(widest, sum);
            }
            return Math.Max(room, widest + 2 * Inset);
        }
    }

    internal class RowElement : ITableRow
    {
        public List<CellElement> Cells { get; } = new List<CellElement>();

        public ITableCell AddCell()
        {
            CellElement cell = new CellElement();
            Cells.Add(cell);
            return cell;
        }

        /// <summary>
        /// The cells' widths across the table's inner width: fixed cells keep their widths, the
        /// others share what is left, and the last cell takes up or gives back the difference so
        /// the row ends at the table's edge.
        /// </summary>
        public float[] Widths(float width)
        {
            float[] widths = new float[Cells.Count];
            float fixedSum = 0;
            int autoCount = 0;
            foreach (CellElement cell in Cells)
            {
                if (cell.Width is FixedWidth)
                    fixedSum += ((FixedWidth)cell.Width).Value;
                else
                    autoCount++;
            }
            float share = autoCount > 0 ? Math.Max(0, width - fixedSum) / autoCount : 0;
            float used = 0;
            for (int i = 0; i < Cells.Count; i++)
            {
                widths[i] = Cells[i].Width is FixedWidth ? ((FixedWidth)Cells[i].Width).Value : share;
                if (i < Cells.Count - 1)
                    used += widths[i];
                else if (width - used > 0)
                    widths[i] = width - used;
            }
            return widths;
        }

        public float HeightIn(float width)
        {
            float[] widths = Widths(width);
            float height = 0;
            for (int i = 0; i < Cells.Count; i++)
                height = Math.Max(height, Cells[i].HeightIn(widths[i]));
            return height;
        }
    }

    internal class CellElement : ITableCell
    {
        public Width Width { get; set; } = AutoWidth.Instance;

        public Height Height { get; set; } = AutoHeight.Instance;

        public ContentAlignment Alignment { get; set; } = new ContentAlignment(ReportAlignment.Left, ReportAlignment.Top);

        public Borders Borders { get; set; }

        public Paddings Paddings { get; set; } = new Paddings();

        public Background Background { get; set; }

        /// <summary>Texts and images, stacked from the top.</summary>
        public List<object> Items { get; } = new List<object>();

        public IText AddText()
        {
            TextElement text = new TextElement();
            Items.Add(text);
            return text;
        }

        public IImage AddImage(Image image)
        {
            ImageElement element = new ImageElement(this, image);
            Items.Add(element);
            return element;
        }

        public float InnerWidth(float width)
        {
            return Math.Max(0, width - Paddings.Left - Paddings.Right);
        }

        /// <summary>The height of the content in a cell of the given width, without paddings.</summary>
        public float ContentHeight(float width)
        {
            float inner = InnerWidth(width);
            float height = 0;
            foreach (object item in Items)
            {
                TextElement text = item as TextElement;
                height += text != null ? text.HeightOf(text.Lines(text.BoxWidth(inner))) : ((ImageElement)item).SizeIn(inner).Height;
            }
            return height;
        }

        public float HeightIn(float width)
        {
            float height = ContentHeight(width) + Paddings.Top + Paddings.Bottom;
            FixedHeight fixedHeight = Height as FixedHeight;
            return fixedHeight != null ? Math.Max(fixedHeight.Value, height) : height;
        }
    }
}
