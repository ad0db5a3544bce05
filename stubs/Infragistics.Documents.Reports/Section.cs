// Stand-in for the sections of the outside report library Infragistics.Documents.Reports (no
// package registry serves it). A section starts a new page and has its page size, margins,
// header, footer and page numbering; it holds fixed pages of placed content, then flowing content.
using System.Collections.Generic;
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Text;

namespace Infragistics.Documents.Reports.Report.Section
{
    internal interface ISection
    {
        PageSize PageSize { get; set; }

        Margins PageMargins { get; }

        PageNumbering PageNumbering { get; set; }

        ISectionHeader AddHeader();

        ISectionFooter AddFooter();

        /// <summary>A page of its own, with content placed at positions from the page's top left
        /// corner.</summary>
        ISectionPage AddPage();

        IText AddText();

        Table.ITable AddTable();

        Band.IBand AddBand();

        IChain AddChain();

        IGap AddGap();

        TOC.ITOC AddTOC();

        void AddPageBreak();
    }

    internal interface ISectionPage
    {
        float Width { get; }

        Margins Margins { get; }

        IText AddText(float left, float top);

        IImage AddImage(Image image, float left, float top);
    }

    /// <summary>The band at the top of a section's pages, inside the page margins. Content is
    /// placed from its top left corner.</summary>
    internal interface ISectionHeader
    {
        float Height { get; set; }

        /// <summary>On every page of the section, not only the first.</summary>
        bool Repeat { get; set; }

        IRule AddRule(float left, float top);

        IText AddText(float left, float top);
    }

    /// <summary>The band at the bottom of a section's pages, inside the page margins.</summary>
    internal interface ISectionFooter
    {
        float Height { get; set; }

        bool Repeat { get; set; }

        IRule AddRule(float left, float top);

        IText AddText(float left, float top);
    }

    internal enum PageNumberAlignment
    {
        Right
    }

    /// <summary>
    /// The page number text of a section's pages, from Template with [Page #] and [TotalPages]
    /// filled in, right-aligned to the page's right edge plus OffsetX with its line ending at the
    /// page's bottom edge plus OffsetY. Pages are counted through the whole report; a numbering
    /// that does not Continue starts again at 1 with its section.
    /// </summary>
    internal class PageNumbering
    {
        public Style Style { get; set; }

        public bool SkipFirst { get; set; }

        public bool Continue { get; set; }

        public PageNumberAlignment Alignment { get; set; }

        public string Template { get; set; } = "[Page #]";

        public float OffsetX { get; set; }

        public float OffsetY { get; set; }
    }

    internal class SectionElement : FlowContainer, ISection
    {
        public SectionElement(object parent) : base(parent)
        {
        }

        public PageSize PageSize { get; set; } = PageSizes.Letter;

        public Margins PageMargins { get; } = new Margins();

        public PageNumbering PageNumbering { get; set; }

        public SectionBand Header { get; private set; }

        public SectionBand Footer { get; private set; }

        public List<SectionPage> Pages { get; } = new List<SectionPage>();

        public ISectionHeader AddHeader()
        {
            return Header = new SectionBand();
        }

        public ISectionFooter AddFooter()
        {
            return Footer = new SectionBand();
        }

        public ISectionPage AddPage()
        {
            SectionPage page = new SectionPage(this);
            Pages.Add(page);
            return page;
        }
    }

    internal class SectionPage : ISectionPage
    {
        private readonly SectionElement _section;

        public SectionPage(SectionElement section)
        {
            _section = section;
        }

        public float Width => _section.PageSize.Width;

        public Margins Margins => _section.PageMargins;

        public List<Placed> Items { get; } = new List<Placed>();

        public IText AddText(float left, float top)
        {
            TextElement text = new TextElement();
            Items.Add(new Placed(left, top, text));
            return text;
        }

        public IImage AddImage(Image image, float left, float top)
        {
            ImageElement element = new ImageElement(this, image);
            Items.Add(new Placed(left, top, element));
            return element;
        }
    }

    /// <summary>A section's header or footer.</summary>
    internal class SectionBand : ISectionHeader, ISectionFooter
    {
        public float Height { get; set; }

        public bool Repeat { get; set; }

        public List<Placed> Items { get; } = new List<Placed>();

        public IRule AddRule(float left, float top)
        {
            RuleElement rule = new RuleElement();
            Items.Add(new Placed(left, top, rule));
            return rule;
        }

        public IText AddText(float left, float top)
        {
            TextElement text = new TextElement();
            Items.Add(new Placed(left, top, text));
            return text;
        }
    }
}
