/*
 * Declares the footer part of a band, reached through IBand.Footer. It holds content arranged
 * along a Layout, with alignment, Height, borders, margins, paddings and background, and Repeat as
 * its only setting of its own. Its members match IBandHeader one for one, but the two share no
 * base interface, so code cannot treat them alike without a wrapper.
 */
using Infragistics.Documents.Reports.Report.QuickList;
using Infragistics.Documents.Reports.Report.QuickTable;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.List;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Flow;
using Infragistics.Documents.Reports.Report.Tree;
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report.Band
{
    interface IBandFooter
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
        /// AddBand inside a footer returns an IBand, which has its own footer, so band parts can
        /// nest.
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

        /// <summary>
        /// The last content member; conditions and stretchers cannot be created directly here.
        /// </summary>
        IContainer AddContainer(string name);
    }
}
