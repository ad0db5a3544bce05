// Stand-in for the outside library Infragistics.Documents.Word, which no package registry serves.
// It holds a Word document as an object model (properties, defaults, fonts, content blocks and
// sections) with only the members the application calls, and Save writes it as a .docx through
// the DocumentFormat.OpenXml package (see DocxWriter).
using System.Drawing;

namespace Infragistics.Documents.Word
{
    /// <summary>The unit every measure of the document is given in.</summary>
    public enum UnitOfMeasurement
    {
        Point
    }

    /// <summary>
    /// A Word document built in memory: blocks are appended to ContentBlocks in body order, and a
    /// section is closed by passing its last block to Sections.Add.
    /// </summary>
    public class Document
    {
        public Document()
        {
            DocumentProperties = new DocumentProperties();
            DefaultTableProperties = new DefaultTableProperties();
            DefaultParagraphProperties = new ParagraphProperties();
            DefaultFont = new Font();
            ContentBlocks = new ContentBlockCollection();
            Sections = new SectionCollection(this);
        }

        public DocumentProperties DocumentProperties { get; private set; }

        /// <summary>Only points are supported; every measure is read as points.</summary>
        public UnitOfMeasurement Unit { get; set; }

        /// <summary>Borders and cell settings every table takes unless it or its cell overrides them.</summary>
        public DefaultTableProperties DefaultTableProperties { get; private set; }

        public ParagraphProperties DefaultParagraphProperties { get; private set; }

        /// <summary>The font of every run that is given none.</summary>
        public Font DefaultFont { get; private set; }

        /// <summary>The body of the document, in order.</summary>
        public ContentBlockCollection ContentBlocks { get; private set; }

        public SectionCollection Sections { get; private set; }

        /// <summary>Returns a new font with nothing set, to be filled in and given to runs.</summary>
        public Font CreateFont()
        {
            return new Font();
        }

        /// <summary>Takes a copy of the image now, drawn at its own size unless Size is set.</summary>
        public AnchoredPicture CreateAnchoredPicture(Image image)
        {
            return new AnchoredPicture(image);
        }

        /// <summary>Takes a copy of the image now, drawn at its own size.</summary>
        public InlinePicture CreateInlinePicture(Image image)
        {
            return new InlinePicture(image);
        }

        /// <summary>Writes the document to a .docx file, replacing any file of that name.</summary>
        public void Save(string fileName)
        {
            DocxWriter.Write(this, fileName);
        }
    }

    /// <summary>The document's summary information.</summary>
    public class DocumentProperties
    {
        public string Author { get; set; }
        public string Company { get; set; }
        public string Subject { get; set; }
        public string Title { get; set; }
    }

    /// <summary>Settings every table and table cell of the document starts from.</summary>
    public class DefaultTableProperties
    {
        public DefaultTableProperties()
        {
            BorderProperties = new TableBorderProperties();
            CellProperties = new TableCellProperties();
        }

        public TableBorderProperties BorderProperties { get; private set; }

        public TableCellProperties CellProperties { get; private set; }
    }

    /// <summary>
    /// Character formatting. A value left unset is taken from the document's default font. A run
    /// keeps the font as it was when the font was given to it.
    /// </summary>
    public class Font
    {
        private string _name;
        private float? _size;
        private bool? _bold;
        private Color? _foreColor;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>Size in points.</summary>
        public float Size
        {
            get { return _size.GetValueOrDefault(); }
            set { _size = value; }
        }

        public bool Bold
        {
            get { return _bold.GetValueOrDefault(); }
            set { _bold = value; }
        }

        public Color ForeColor
        {
            get { return _foreColor.GetValueOrDefault(); }
            set { _foreColor = value; }
        }

        internal float? SizeIfSet { get { return _size; } }
        internal bool? BoldIfSet { get { return _bold; } }
        internal Color? ForeColorIfSet { get { return _foreColor; } }

        internal Font Clone()
        {
            return (Font)MemberwiseClone();
        }
    }
}
