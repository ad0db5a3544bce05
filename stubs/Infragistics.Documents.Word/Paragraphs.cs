// Stand-in for the outside library Infragistics.Documents.Word, which no package registry serves:
// content blocks, paragraphs and the runs inside them, with only the members the application calls.
using System.Collections.Generic;

namespace Infragistics.Documents.Word
{
    public enum ParagraphAlignment
    {
        Left,
        Center,
        Right
    }

    public enum PageNumberFieldFormat
    {
        Arabic
    }

    /// <summary>A paragraph or a table: what a body, header, footer or table cell holds.</summary>
    public abstract class ContentBlock
    {
    }

    /// <summary>The blocks of a body, header, footer or table cell, in order.</summary>
    public class ContentBlockCollection
    {
        private readonly List<ContentBlock> _blocks = new List<ContentBlock>();

        public Paragraph AddParagraph()
        {
            Paragraph paragraph = new Paragraph();
            _blocks.Add(paragraph);
            return paragraph;
        }

        public Table AddTable()
        {
            Table table = new Table();
            _blocks.Add(table);
            return table;
        }

        internal IList<ContentBlock> Items { get { return _blocks; } }
    }

    public class Paragraph : ContentBlock
    {
        public Paragraph()
        {
            Properties = new ParagraphProperties();
            ContentRuns = new ContentRunCollection();
            Anchors = new AnchorCollection();
        }

        public ParagraphProperties Properties { get; private set; }

        public ContentRunCollection ContentRuns { get; private set; }

        /// <summary>Pictures placed on the page, attached to this paragraph.</summary>
        public AnchorCollection Anchors { get; private set; }
    }

    /// <summary>Paragraph formatting; measures in points. A value left unset is not written.</summary>
    public class ParagraphProperties
    {
        private ParagraphAlignment? _alignment;
        private float? _leftIndent;
        private float? _lineSpacingExact;

        public ParagraphAlignment Alignment
        {
            get { return _alignment.GetValueOrDefault(); }
            set { _alignment = value; }
        }

        public float LeftIndent
        {
            get { return _leftIndent.GetValueOrDefault(); }
            set { _leftIndent = value; }
        }

        /// <summary>Every line of the paragraph is exactly this tall.</summary>
        public float LineSpacingExact
        {
            get { return _lineSpacingExact.GetValueOrDefault(); }
            set { _lineSpacingExact = value; }
        }

        public bool PageBreakBefore { get; set; }

        internal ParagraphAlignment? AlignmentIfSet { get { return _alignment; } }
        internal float? LeftIndentIfSet { get { return _leftIndent; } }
        internal float? LineSpacingExactIfSet { get { return _lineSpacingExact; } }
    }

    /// <summary>The runs of a paragraph, in order: text, line breaks, fields and inline pictures.</summary>
    public class ContentRunCollection
    {
        private readonly List<object> _runs = new List<object>();

        /// <summary>A run in the document's default font.</summary>
        public TextRun AddTextRun(string text)
        {
            TextRun run = new TextRun(text);
            _runs.Add(run);
            return run;
        }

        /// <summary>A run in a copy of the font as it is now.</summary>
        public TextRun AddTextRun(string text, Font font)
        {
            TextRun run = AddTextRun(text);
            run.Font = font;
            return run;
        }

        public void AddNewLine()
        {
            _runs.Add(NewLine.Instance);
        }

        /// <summary>A field that shows the number of the page it is printed on.</summary>
        public void AddPageNumberField(PageNumberFieldFormat format)
        {
            _runs.Add(format);
        }

        public void AddInlinePicture(InlinePicture picture)
        {
            _runs.Add(picture);
        }

        /// <summary>TextRun, NewLine, PageNumberFieldFormat or InlinePicture items.</summary>
        internal IList<object> Items { get { return _runs; } }
    }

    /// <summary>Marks a line break in a paragraph's runs.</summary>
    internal sealed class NewLine
    {
        internal static readonly NewLine Instance = new NewLine();
    }

    public class TextRun
    {
        private Font _font;

        internal TextRun(string text)
        {
            Text = text ?? string.Empty;
        }

        internal string Text { get; private set; }

        /// <summary>Setting it keeps a copy, so later changes to the font do not reach this run.</summary>
        public Font Font
        {
            get { return _font; }
            set { _font = value == null ? null : value.Clone(); }
        }
    }

    /// <summary>The page-anchored pictures of a paragraph.</summary>
    public class AnchorCollection
    {
        private readonly List<AnchoredPicture> _pictures = new List<AnchoredPicture>();

        public void AddAnchoredPicture(AnchoredPicture picture)
        {
            _pictures.Add(picture);
        }

        internal List<AnchoredPicture> Items { get { return _pictures; } }
    }
}
