// Stand-in for the outside library Infragistics.Documents.Word, which no package registry serves:
// sections with their page settings, headers and footers, with only the members the application
// calls. Measures are in points.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Documents.Word
{
    public enum PageOrientation
    {
        Portrait
    }

    /// <summary>Four distances in points.</summary>
    public struct Padding
    {
        public Padding(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; private set; }
        public float Top { get; private set; }
        public float Right { get; private set; }
        public float Bottom { get; private set; }
    }

    /// <summary>
    /// The sections of a document. A section runs from the block after the previous section's
    /// last block up to the block passed to Add, whatever order the sections are added in; the
    /// blocks after the last section form a final section with the default page settings.
    /// </summary>
    public class SectionCollection
    {
        private readonly Document _document;
        private readonly List<Section> _sections = new List<Section>();

        internal SectionCollection(Document document)
        {
            _document = document;
        }

        /// <summary>
        /// Closes a section at a block of the document's body. Given null, the section ends at the
        /// body's last block at the time of the call.
        /// </summary>
        public Section Add(ContentBlock lastBlock)
        {
            if (lastBlock == null && _document.ContentBlocks.Items.Count > 0)
            {
                IList<ContentBlock> blocks = _document.ContentBlocks.Items;
                lastBlock = blocks[blocks.Count - 1];
            }
            Section section = new Section(lastBlock);
            _sections.Add(section);
            return section;
        }

        internal IList<Section> Items { get { return _sections; } }
    }

    public class Section
    {
        internal Section(ContentBlock lastBlock)
        {
            LastBlock = lastBlock;
            Properties = new SectionProperties();
            HeaderAllPages = new SectionHeaderFooter();
            FooterAllPages = new SectionHeaderFooter();
        }

        internal ContentBlock LastBlock { get; private set; }

        public SectionProperties Properties { get; private set; }

        /// <summary>The header of every page of the section.</summary>
        public SectionHeaderFooter HeaderAllPages { get; private set; }

        /// <summary>The footer of every page of the section.</summary>
        public SectionHeaderFooter FooterAllPages { get; private set; }
    }

    /// <summary>Page settings; a new section is Letter portrait with one-inch margins.</summary>
    public class SectionProperties
    {
        public SectionProperties()
        {
            PageSize = new SizeF(612f, 792f);
            PageOrientation = PageOrientation.Portrait;
            PageMargins = new Padding(72f, 72f, 72f, 72f);
        }

        public SizeF PageSize { get; set; }

        public PageOrientation PageOrientation { get; set; }

        public Padding PageMargins { get; set; }
    }

    /// <summary>A header or footer: blocks printed in the page's top or bottom margin.</summary>
    public class SectionHeaderFooter
    {
        public SectionHeaderFooter()
        {
            ContentBlocks = new ContentBlockCollection();
        }

        public ContentBlockCollection ContentBlocks { get; private set; }
    }
}
