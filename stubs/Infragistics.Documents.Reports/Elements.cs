// Stand-in for the flow elements of the outside report library Infragistics.Documents.Reports (no
// package registry serves it): the content list that sections, bands and chains share, and gaps,
// rules, images, page breaks and the table of contents. Members of the library's own interfaces
// that the program never reaches throw NotSupportedException.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Band;
using Infragistics.Documents.Reports.Report.Flow;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.Index;
using Infragistics.Documents.Reports.Report.List;
using Infragistics.Documents.Reports.Report.QuickList;
using Infragistics.Documents.Reports.Report.QuickTable;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.TOC;
using Infragistics.Documents.Reports.Report.Tree;

namespace Infragistics.Documents.Reports.Report
{
    /// <summary>Content laid out from top to bottom, page after page.</summary>
    internal abstract class FlowContainer
    {
        protected FlowContainer(object parent)
        {
            Parent = parent;
        }

        public object Parent { get; }

        public List<object> Items { get; } = new List<object>();

        public IText AddText()
        {
            return Add(new TextElement());
        }

        public ITable AddTable()
        {
            return Add(new TableElement());
        }

        public IGap AddGap()
        {
            return Add(new GapElement());
        }

        public IChain AddChain()
        {
            return Add(new ChainElement(this));
        }

        public IBand AddBand()
        {
            return Add(new BandElement(this));
        }

        public ITOC AddTOC()
        {
            return Add(new TocElement());
        }

        public void AddPageBreak()
        {
            Add(new PageBreakElement());
        }

        private T Add<T>(T item)
        {
            Items.Add(item);
            return item;
        }

        protected static NotSupportedException Unsupported()
        {
            return new NotSupportedException("The report stand-in does not support this member.");
        }
    }

    /// <summary>A run of content kept on one page where it fits on one.</summary>
    internal class ChainElement : FlowContainer, IChain
    {
        public ChainElement(object parent) : base(parent)
        {
        }

        /// <summary>
        /// Each member from here to the end of the class throws NotSupportedException in this stub,
        /// whereas the library's chain creates and returns the requested element.
        /// </summary>
        public QuickText.IQuickText AddQuickText(string text) => throw Unsupported();
        public IQuickImage AddQuickImage(Image image) => throw Unsupported();
        public IQuickList AddQuickList() => throw Unsupported();
        public IQuickTable AddQuickTable() => throw Unsupported();
        public IImage AddImage(Image image) => throw Unsupported();
        public IMetafile AddMetafile(Metafile metafile) => throw Unsupported();
        public IRule AddRule() => throw Unsupported();
        public IGroup AddGroup() => throw Unsupported();
        public IGrid AddGrid() => throw Unsupported();
        public IFlow AddFlow() => throw Unsupported();
        public IList AddList() => throw Unsupported();
        public ITree AddTree() => throw Unsupported();
        public ISite AddSite() => throw Unsupported();
        public ICanvas AddCanvas() => throw Unsupported();
        public IContainer AddContainer(string name) => throw Unsupported();
        public ICondition AddCondition(IContainer container, bool fit) => throw Unsupported();
        public IStretcher AddStretcher() => throw Unsupported();
        public IIndex AddIndex() => throw Unsupported();
    }

    internal class GapElement : IGap
    {
        public Height Height { get; set; } = new FixedHeight(0);
    }

    internal class PageBreakElement
    {
    }

    /// <summary>A horizontal line as thick as its pen.</summary>
    internal class RuleElement : IRule
    {
        public Pen Pen { get; set; } = new Pen(Colors.Black);

        public VerticalMargins Margins
        {
            // Reading or setting the margins throws NotSupportedException in this stub, while the
            // library's rule keeps vertical margins that can be read and set.
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }
    }

    internal class ImageElement : IImage
    {
        public ImageElement(object parent, Image image)
        {
            Parent = parent;
            Image = image;
        }

        public object Parent { get; }

        public Image Image { get; }

        /// <summary>The image's own size, made smaller to fit a width with its shape kept.</summary>
        public Size SizeIn(float width)
        {
            float scale = Image.Width > width && Image.Width > 0 ? width / Image.Width : 1;
            return new Size(Image.Width * scale, Image.Height * scale);
        }

        public Size Measure()
        {
            return new Size(Image.Width, Image.Height);
        }

        /// <summary>
        /// Each property and method from here on throws NotSupportedException in this stub, unlike
        /// the library's image, where these can be read and set.
        /// </summary>
        public Color TransparentColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public float Alpha { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool KeepRatio { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public Width Width { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public Height Height { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public Borders Borders { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public Margins Margins { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public Paddings Paddings { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public Background Background { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public void SetTransparentColor(string value) => throw new NotSupportedException();
    }

    /// <summary>An element placed at a position of its own, on a fixed page, header or footer.</summary>
    internal class Placed
    {
        public Placed(float left, float top, object item)
        {
            Left = left;
            Top = top;
            Item = item;
        }

        public float Left { get; }

        public float Top { get; }

        public object Item { get; }
    }
}

namespace Infragistics.Documents.Reports.Report.Band
{
    /// <summary>A block of content laid out in the flow of its section.</summary>
    internal class BandElement : FlowContainer, IBand
    {
        public BandElement(object parent) : base(parent)
        {
        }

        /// <summary>
        /// Each member from here to the end of the class throws NotSupportedException in this stub,
        /// whereas the library's band stores these settings and builds the requested content.
        /// </summary>
        public ContentAlignment Alignment { get => throw Unsupported(); set => throw Unsupported(); }
        public IBandHeader Header => throw Unsupported();
        public IBandFooter Footer => throw Unsupported();
        public IBandDivider Divider => throw Unsupported();
        public Width Width { get => throw Unsupported(); set => throw Unsupported(); }
        public Height Height { get => throw Unsupported(); set => throw Unsupported(); }
        public Borders Borders { get => throw Unsupported(); set => throw Unsupported(); }
        public Margins Margins { get => throw Unsupported(); set => throw Unsupported(); }
        public Paddings Paddings { get => throw Unsupported(); set => throw Unsupported(); }
        public Background Background { get => throw Unsupported(); set => throw Unsupported(); }
        public bool KeepSolid { get => throw Unsupported(); set => throw Unsupported(); }
        public bool Stretch { get => throw Unsupported(); set => throw Unsupported(); }
        public QuickText.IQuickText AddQuickText(string text) => throw Unsupported();
        public IQuickImage AddQuickImage(Image image) => throw Unsupported();
        public IQuickList AddQuickList() => throw Unsupported();
        public IQuickTable AddQuickTable() => throw Unsupported();
        public IImage AddImage(Image image) => throw Unsupported();
        public IMetafile AddMetafile(Metafile metafile) => throw Unsupported();
        public IRule AddRule() => throw Unsupported();
        public IGroup AddGroup() => throw Unsupported();
        public IGrid AddGrid() => throw Unsupported();
        public IFlow AddFlow() => throw Unsupported();
        public IList AddList() => throw Unsupported();
        public ITree AddTree() => throw Unsupported();
        public ISite AddSite() => throw Unsupported();
        public ICanvas AddCanvas() => throw Unsupported();
        public IRotator AddRotator() => throw Unsupported();
        public IContainer AddContainer(string name) => throw Unsupported();
        public ICondition AddCondition(IContainer container, bool fit) => throw Unsupported();
        public IStretcher AddStretcher() => throw Unsupported();
        public void AddDummy() => throw Unsupported();
        public IIndex AddIndex() => throw Unsupported();
        public Size Measure() => throw Unsupported();
    }
}

namespace Infragistics.Documents.Reports.Report.TOC
{
    /// <summary>The table of contents: one entry for each heading text of the report, in report
    /// order, at the level of its heading (H1 the first level added, H2 the second).</summary>
    internal interface ITOC
    {
        ILevel AddLevel();
    }

    internal interface ILevel
    {
        Indents Indents { get; }

        Style Style { get; set; }

        LeaderFormat Leader { get; set; }
    }

    /// <summary>An entry's distance from the left and right of the page's text, and the space
    /// under it.</summary>
    internal class Indents
    {
        public float Left { get; set; }

        public float Right { get; set; }

        public float Bottom { get; set; }
    }

    internal class TocElement : ITOC
    {
        public List<LevelElement> Levels { get; } = new List<LevelElement>();

        public ILevel AddLevel()
        {
            LevelElement level = new LevelElement();
            Levels.Add(level);
            return level;
        }
    }

    internal class LevelElement : ILevel
    {
        public Indents Indents { get; } = new Indents();

        public Style Style { get; set; }

        public LeaderFormat Leader { get; set; }
    }
}
