/*
 * Declares the header part of a band, reached through IBand.Header, with the same members as
 * IBandFooter. Content comes through the Add members, laid out along Layout, with alignment,
 * Height and box decoration around it; Repeat is its one setting of its own. Width, Measure and
 * Parent are not exposed, and neither are page breaks, chains, conditions, stretchers, TOCs or
 * indexes.
 */
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Flow;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.List;
using Infragistics.Documents.Reports.Report.QuickList;
using Infragistics.Documents.Reports.Report.QuickTable;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Tree;

namespace Infragistics.Documents.Reports.Report.Band
{
    interface IBandHeader
    {
        bool Repeat { get; set; }

        Layout Layout { get; set; }

        ContentAlignment Alignment { get; set; }

        Height Height { get; set; }

        Borders Borders { get; set; }

        Margins Margins { get; set; }

        Paddings Paddings { get; set; }

        Background Background { get; set; }

        QuickText.IQuickText AddQuickText(string text);

        IQuickImage AddQuickImage(Image image);

        IQuickList AddQuickList();

        IQuickTable AddQuickTable();

        IText AddText();

        IImage AddImage(Image image);

        IMetafile AddMetafile(Metafile metafile);

        IRule AddRule();

        IGap AddGap();

        IGroup AddGroup();

        /// <summary>
        /// Nested bands bring their own headers, so header content can itself contain headed bands.
        /// </summary>
        IBand AddBand();

        ITable AddTable();

        IGrid AddGrid();

        IFlow AddFlow();

        IList AddList();

        ITree AddTree();

        ISite AddSite();

        ICanvas AddCanvas();

        IRotator AddRotator();

        IContainer AddContainer(string name);
    }
}
