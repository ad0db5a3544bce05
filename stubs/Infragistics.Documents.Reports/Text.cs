// Stand-in for the text element of the outside report library Infragistics.Documents.Reports (no
// package registry serves it): styled, aligned, wrapping text with margins, paddings and a heading
// level, measured with the fonts the published pages use.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Rendering;

namespace Infragistics.Documents.Reports.Report.Text
{
    internal class Style
    {
        public Style(Font font, Brush brush)
        {
            Font = font;
            Brush = brush;
        }

        public Font Font { get; }

        public Brush Brush { get; }
    }

    internal interface IText
    {
        Style Style { get; set; }

        TextAlignment Alignment { get; set; }

        Width Width { get; set; }

        Height Height { get; set; }

        /// <summary>H1 to H9 make the text an entry of the table of contents at that level.</summary>
        TextHeading Heading { get; set; }

        Margins Margins { get; }

        Paddings Paddings { get; }

        void AddContent(string text);

        /// <summary>The size the text takes: its fixed width, or else its widest line, and the
        /// height of its lines, each with the paddings and margins.</summary>
        Size Measure();
    }

    internal class TextElement : IText
    {
        private string _content = string.Empty;

        public Style Style { get; set; }

        public TextAlignment Alignment { get; set; } = TextAlignment.Left;

        public Width Width { get; set; } = AutoWidth.Instance;

        public Height Height { get; set; } = AutoHeight.Instance;

        public TextHeading Heading { get; set; }

        public Margins Margins { get; } = new Margins();

        public Paddings Paddings { get; } = new Paddings();

        public string Content => _content;

        public Font Font => Style?.Font ?? FontKit.DefaultFont;

        public Color Color => Style?.Brush?.FillColor ?? Colors.Black;

        public float HorizontalInsets => Margins.Left + Margins.Right + Paddings.Left + Paddings.Right;

        public float VerticalInsets => Margins.Top + Margins.Bottom + Paddings.Top + Paddings.Bottom;

        public void AddContent(string text)
        {
            _content += text;
        }

        public Size Measure()
        {
            FixedWidth fixedWidth = Width as FixedWidth;
            List<string> lines = Lines(fixedWidth != null ? fixedWidth.Value : float.MaxValue);
            float width = fixedWidth != null ? fixedWidth.Value : 0;
            if (fixedWidth == null)
            {
                foreach (string line in lines)
                    width = Math.Max(width, FontKit.Width(line, Font));
                width += HorizontalInsets;
            }
            return new Size(width, HeightOf(lines));
        }

        /// <summary>The width the text takes out of the room it is given: its fixed width where that
        /// fits, else all of the room.</summary>
        public float BoxWidth(float room)
        {
            FixedWidth fixedWidth = Width as FixedWidth;
            return fixedWidth != null ? Math.Min(fixedWidth.Value, room) : room;
        }

        /// <summary>The lines of the text set in a box of the given width.</summary>
        public List<string> Lines(float boxWidth)
        {
            return FontKit.Wrap(_content, Font, boxWidth - HorizontalInsets);
        }

        public float HeightOf(List<string> lines)
        {
            FixedHeight fixedHeight = Height as FixedHeight;
            return fixedHeight != null ? fixedHeight.Value : lines.Count * FontKit.LineHeight(Font) + VerticalInsets;
        }
    }
}
