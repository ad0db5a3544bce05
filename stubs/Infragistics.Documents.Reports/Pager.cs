// Stand-in for the layout engine of the outside report library Infragistics.Documents.Reports (no
// package registry serves it). It lays a report out once into pages of positioned text, boxes and
// images, which the PDF and XPS publishers then draw. Measures are in points from the page's top
// left corner.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Band;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.TOC;

namespace Infragistics.Documents.Reports.Report.Rendering
{
    internal abstract class Mark
    {
    }

    /// <summary>One line of text, placed by its left end and baseline.</summary>
    internal class TextMark : Mark
    {
        public float X, Baseline;
        public string Text;
        public Font Font;
        public Color Color;
    }

    /// <summary>A rectangle, filled or outlined (the outline centred on its edges).</summary>
    internal class BoxMark : Mark
    {
        public float X, Y, Width, Height, Radius;
        public Color? Fill;
        public Pen Stroke;
    }

    internal class ImageMark : Mark
    {
        public float X, Y, Width, Height;
        public Image Image;
    }

    internal class LaidPage
    {
        public float Width, Height;
        public SectionElement Section;
        public int IndexInSection;
        /// <summary>The number the page is shown with.</summary>
        public int Number;
        public List<Mark> Marks = new List<Mark>();
        /// <summary>The heading texts on the page, with their tops.</summary>
        public List<KeyValuePair<TextElement, float>> Headings = new List<KeyValuePair<TextElement, float>>();
    }

    internal class Pager
    {
        private readonly Report _report;
        private readonly List<TextElement> _headings;
        private Dictionary<TextElement, int> _headingNumbers;
        private List<LaidPage> _pages;
        private LaidPage _page;
        private SectionElement _section;
        private float _y, _top, _bottom, _left, _right;

        public Pager(Report report)
        {
            _report = report;
            _headings = HeadingsOf(report);
        }

        /// <summary>The texts of a report marked as headings, in report order.</summary>
        public static List<TextElement> HeadingsOf(Report report)
        {
            List<TextElement> headings = new List<TextElement>();
            foreach (SectionElement section in report.Sections)
            {
                foreach (SectionPage page in section.Pages)
                    foreach (Placed placed in page.Items)
                        CollectHeadings(placed.Item, headings);
                CollectHeadings(section, headings);
            }
            return headings;
        }

        /// <summary>
        /// The report's pages, numbered. Where there is a table of contents the layout runs twice:
        /// the first run finds the page of every heading, the second writes those numbers.
        /// </summary>
        public List<LaidPage> Layout()
        {
            List<LaidPage> pages = Pass();
            if (HasTableOfContents())
            {
                _headingNumbers = new Dictionary<TextElement, int>();
                foreach (LaidPage page in pages)
                    foreach (KeyValuePair<TextElement, float> heading in page.Headings)
                        _headingNumbers[heading.Key] = page.Number;
                pages = Pass();
            }
            foreach (LaidPage page in pages)
                AddPageNumber(page, pages.Count);
            return pages;
        }

        private static void CollectHeadings(object item, List<TextElement> headings)
        {
            TextElement text = item as TextElement;
            if (text != null && text.Heading != TextHeading.Normal)
                headings.Add(text);
            else if (item is FlowContainer)
                ((FlowContainer)item).Items.ForEach(child => CollectHeadings(child, headings));
            else if (item is TableElement)
                foreach (RowElement row in ((TableElement)item).Rows)
                    foreach (CellElement cell in row.Cells)
                        cell.Items.ForEach(child => CollectHeadings(child, headings));
        }

        private bool HasTableOfContents()
        {
            foreach (SectionElement section in _report.Sections)
                if (section.Items.Exists(item => item is TocElement))
                    return true;
            return false;
        }

        private List<LaidPage> Pass()
        {
            _pages = new List<LaidPage>();
            foreach (SectionElement section in _report.Sections)
            {
                _section = section;
                foreach (SectionPage fixedPage in section.Pages)
                {
                    NewPage();
                    float right = section.PageSize.Width - section.PageMargins.Right;
                    foreach (Placed placed in fixedPage.Items)
                        Place(placed, 0, 0, right);
                }
                if (section.Items.Count > 0 || section.Pages.Count == 0)
                {
                    NewPage();
                    section.Items.ForEach(Lay);
                }
            }
            int number = 0;
            foreach (LaidPage page in _pages)
            {
                PageNumbering numbering = page.Section.PageNumbering;
                number = page.IndexInSection == 0 && numbering != null && !numbering.Continue ? 1 : number + 1;
                page.Number = number;
            }
            return _pages;
        }

        private void NewPage()
        {
            _page = new LaidPage { Width = _section.PageSize.Width, Height = _section.PageSize.Height, Section = _section };
            _page.IndexInSection = _pages.Count > 0 && _pages[_pages.Count - 1].Section == _section ? _pages[_pages.Count - 1].IndexInSection + 1 : 0;
            _pages.Add(_page);
            Margins margins = _section.PageMargins;
            _left = margins.Left;
            _right = _page.Width - margins.Right;
            _top = margins.Top + (_section.Header != null ? _section.Header.Height : 0);
            _bottom = _page.Height - margins.Bottom - (_section.Footer != null ? _section.Footer.Height : 0);
            _y = _top;
            if (_section.Header != null && (_section.Header.Repeat || _page.IndexInSection == 0))
                foreach (Placed placed in _section.Header.Items)
                    Place(placed, _left, margins.Top, _right);
            if (_section.Footer != null && (_section.Footer.Repeat || _page.IndexInSection == 0))
                foreach (Placed placed in _section.Footer.Items)
                    Place(placed, _left, _bottom, _right);
        }

        private bool PageEmpty => _y <= _top;

        /// <summary>Draws an element placed at its own position from (left, top), up to right.</summary>
        private void Place(Placed placed, float left, float top, float right)
        {
            float x = left + placed.Left, y = top + placed.Top;
            if (placed.Item is TextElement)
            {
                TextElement text = (TextElement)placed.Item;
                DrawText(text, x, y, text.BoxWidth(right - x));
            }
            else if (placed.Item is ImageElement)
            {
                Size size = ((ImageElement)placed.Item).SizeIn(right - x);
                _page.Marks.Add(new ImageMark { X = x, Y = y, Width = size.Width, Height = size.Height, Image = ((ImageElement)placed.Item).Image });
            }
            else if (placed.Item is RuleElement)
            {
                Pen pen = ((RuleElement)placed.Item).Pen;
                _page.Marks.Add(new BoxMark { X = x, Y = y, Width = right - x, Height = pen.Width, Fill = pen.Color });
            }
        }

        /// <summary>The height an element takes in the flow at the given width.</summary>
        private float HeightOf(object item, float width)
        {
            if (item is TextElement)
            {
                TextElement text = (TextElement)item;
                return text.HeightOf(text.Lines(text.BoxWidth(width)));
            }
            if (item is TableElement)
                return ((TableElement)item).Measure().Height;
            if (item is GapElement)
                return ((GapElement)item).Height is FixedHeight ? ((FixedHeight)((GapElement)item).Height).Value : 0;
            float height = 0;
            if (item is FlowContainer)
                foreach (object child in ((FlowContainer)item).Items)
                    height += HeightOf(child, width);
            return height;
        }

        private void Lay(object item)
        {
            float width = _right - _left;
            if (item is TextElement)
            {
                TextElement text = (TextElement)item;
                // A text is never split over pages in this stub. One that does not fit starts a
                // new page if the page already holds content, and one taller than the room between
                // header and footer is drawn whole past the bottom, where the library's own layout
                // carries the rest of a text on to the next page.
                if (_y + HeightOf(text, width) > _bottom && !PageEmpty)
                    NewPage();
                _y += DrawText(text, _left, _y, text.BoxWidth(width));
            }
            else if (item is GapElement)
            {
                // A gap that does not fit ends the page and is not carried over.
                float height = HeightOf(item, width);
                if (_y + height <= _bottom)
                    _y += height;
                else if (!PageEmpty)
                    NewPage();
            }
            else if (item is PageBreakElement)
                NewPage();
            else if (item is TableElement)
                LayTable((TableElement)item);
            else if (item is TocElement)
                LayTableOfContents((TocElement)item);
            else if (item is ChainElement)
            {
                // A chain that fits on an empty page is not split over two.
                float height = HeightOf(item, width);
                if (_y + height > _bottom && !PageEmpty && height <= _bottom - _top)
                    NewPage();
                ((ChainElement)item).Items.ForEach(Lay);
            }
            else if (item is BandElement)
                ((BandElement)item).Items.ForEach(Lay);
        }

        /// <summary>Sets a text's lines from (x, y) in a box of the given width; returns its height.</summary>
        private float DrawText(TextElement text, float x, float y, float boxWidth)
        {
            List<string> lines = text.Lines(boxWidth);
            float left = x + text.Margins.Left + text.Paddings.Left;
            float width = boxWidth - text.HorizontalInsets;
            float lineHeight = FontKit.LineHeight(text.Font);
            float baseline = y + text.Margins.Top + text.Paddings.Top + FontKit.Ascent(text.Font);
            foreach (string line in lines)
            {
                if (line.Length > 0)
                    _page.Marks.Add(new TextMark { X = left + Offset(text.Alignment.Horizontal, width, FontKit.Width(line, text.Font)), Baseline = baseline, Text = line, Font = text.Font, Color = text.Color });
                baseline += lineHeight;
            }
            if (text.Heading != TextHeading.Normal)
                _page.Headings.Add(new KeyValuePair<TextElement, float>(text, y));
            return text.HeightOf(lines);
        }

        private static float Offset(Alignment alignment, float room, float width)
        {
            return alignment == Alignment.Center ? (room - width) / 2 : alignment == Alignment.Right ? room - width : 0;
        }

        /// <summary>
        /// Lays a table out row by row. A row that does not fit under the rows already on a page
        /// goes to the next page, where the table's background and frame go on.
        /// </summary>
        private void LayTable(TableElement table)
        {
            float width = table.BoxWidth(_right - _left), inset = table.Inset, inner = width - 2 * inset;
            if (table.Rows.Count > 0 && _y + 2 * inset + table.Rows[0].HeightIn(inner) > _bottom && !PageEmpty)
                NewPage();
            float segmentTop = _y;
            int firstMark = _page.Marks.Count;
            List<Mark> borders = new List<Mark>();
            _y += inset;
            foreach (RowElement row in table.Rows)
            {
                float height = row.HeightIn(inner);
                if (_y + height + inset > _bottom && _y > segmentTop + inset)
                {
                    EndTableSegment(table, segmentTop, width, firstMark, borders);
                    NewPage();
                    segmentTop = _y;
                    firstMark = _page.Marks.Count;
                    borders.Clear();
                    _y += inset;
                }
                LayRow(row, _left + inset, inner, height, borders);
                _y += height;
            }
            EndTableSegment(table, segmentTop, width, firstMark, borders);
        }

        private void EndTableSegment(TableElement table, float top, float width, int firstMark, List<Mark> borders)
        {
            _y += table.Inset;
            if (table.Background != null)
                _page.Marks.Insert(firstMark, new BoxMark { X = _left, Y = top, Width = width, Height = _y - top, Fill = table.Background.Brush.FillColor });
            _page.Marks.AddRange(borders);
            if (table.Borders != null)
            {
                float half = table.Inset / 2;
                _page.Marks.Add(new BoxMark { X = _left + half, Y = top + half, Width = width - table.Inset, Height = _y - top - table.Inset, Stroke = table.Borders.Pen, Radius = table.Borders.CornerRadius });
            }
        }

        private void LayRow(RowElement row, float x, float width, float height, List<Mark> borders)
        {
            float[] widths = row.Widths(width);
            for (int i = 0; i < row.Cells.Count; i++)
            {
                CellElement cell = row.Cells[i];
                float cellWidth = widths[i], inner = cell.InnerWidth(cellWidth);
                if (cell.Background != null)
                    _page.Marks.Add(new BoxMark { X = x, Y = _y, Width = cellWidth, Height = height, Fill = cell.Background.Brush.FillColor });
                float room = height - cell.Paddings.Top - cell.Paddings.Bottom;
                float y = _y + cell.Paddings.Top + (cell.Alignment.Vertical == Alignment.Middle ? (room - cell.ContentHeight(cellWidth)) / 2
                    : cell.Alignment.Vertical == Alignment.Bottom ? room - cell.ContentHeight(cellWidth) : 0);
                foreach (object item in cell.Items)
                {
                    TextElement text = item as TextElement;
                    if (text != null)
                    {
                        float boxWidth = text.BoxWidth(inner);
                        y += DrawText(text, x + cell.Paddings.Left + Offset(cell.Alignment.Horizontal, inner, boxWidth), y, boxWidth);
                        continue;
                    }
                    ImageElement image = (ImageElement)item;
                    Size size = image.SizeIn(inner);
                    _page.Marks.Add(new ImageMark { X = x + cell.Paddings.Left + Offset(cell.Alignment.Horizontal, inner, size.Width), Y = y, Width = size.Width, Height = size.Height, Image = image.Image });
                    y += size.Height;
                }
                if (cell.Borders != null)
                    borders.Add(new BoxMark { X = x, Y = _y, Width = cellWidth, Height = height, Stroke = cell.Borders.Pen, Radius = cell.Borders.CornerRadius });
                x += cellWidth;
            }
        }

        /// <summary>
        /// One entry for each heading whose level the table of contents has: the heading's text
        /// from the level's left indent, then the leader, then the page number ending at the right
        /// indent.
        /// </summary>
        private void LayTableOfContents(TocElement toc)
        {
            foreach (TextElement heading in _headings)
            {
                int levelIndex = (int)heading.Heading - 1;
                if (levelIndex >= toc.Levels.Count)
                    continue;
                LevelElement level = toc.Levels[levelIndex];
                Font font = level.Style?.Font ?? FontKit.DefaultFont;
                Color color = level.Style?.Brush?.FillColor ?? Colors.Black;
                int number;
                string page = _headingNumbers != null && _headingNumbers.TryGetValue(heading, out number) ? number.ToString() : string.Empty;
                float left = _left + level.Indents.Left, right = _right - level.Indents.Right;
                float space = FontKit.Width(" ", font), pageWidth = FontKit.Width(page, font);
                List<string> lines = FontKit.Wrap(heading.Content.Replace("\r\n", " ").Replace('\n', ' ').Trim(), font, right - left - pageWidth - 2 * space);
                float lineHeight = FontKit.LineHeight(font);
                float height = lines.Count * lineHeight + level.Indents.Bottom;
                if (_y + height > _bottom && !PageEmpty)
                    NewPage();
                float baseline = _y + FontKit.Ascent(font);
                foreach (string line in lines)
                {
                    _page.Marks.Add(new TextMark { X = left, Baseline = baseline, Text = line, Font = font, Color = color });
                    baseline += lineHeight;
                }
                baseline -= lineHeight;
                float leaderStart = left + FontKit.Width(lines[lines.Count - 1], font) + space, leaderEnd = right - pageWidth - space;
                char leader = level.Leader == LeaderFormat.Dots ? '.' : level.Leader == LeaderFormat.Dashes ? '-' : level.Leader == LeaderFormat.Lines ? '_' : ' ';
                int count = (int)((leaderEnd - leaderStart) / FontKit.Width(leader.ToString(), font));
                if (count > 0 && leader != ' ')
                {
                    string dots = new string(leader, count);
                    _page.Marks.Add(new TextMark { X = leaderEnd - FontKit.Width(dots, font), Baseline = baseline, Text = dots, Font = font, Color = color });
                }
                _page.Marks.Add(new TextMark { X = right - pageWidth, Baseline = baseline, Text = page, Font = font, Color = color });
                _y += height;
            }
        }

        private static void AddPageNumber(LaidPage page, int total)
        {
            PageNumbering numbering = page.Section.PageNumbering;
            if (numbering == null || (numbering.SkipFirst && page.IndexInSection == 0))
                return;
            Font font = numbering.Style?.Font ?? FontKit.DefaultFont;
            string text = numbering.Template.Replace("[Page #]", page.Number.ToString()).Replace("[TotalPages]", total.ToString());
            page.Marks.Add(new TextMark
            {
                X = page.Width + numbering.OffsetX - FontKit.Width(text, font),
                Baseline = page.Height + numbering.OffsetY - FontKit.LineHeight(font) + FontKit.Ascent(font),
                Text = text,
                Font = font,
                Color = numbering.Style?.Brush?.FillColor ?? Colors.Black
            });
        }
    }
}
