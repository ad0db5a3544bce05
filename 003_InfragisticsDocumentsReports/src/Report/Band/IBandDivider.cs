/*
 * Declares the divider part of a band, reached through IBand.Divider. It holds content arranged
 * along a Layout, with alignment, Height and box decoration. It mirrors IBandHeader and
 * IBandFooter except that Inner replaces Repeat. None of the three offers Width, Parent, AddChain,
 * AddCondition, AddStretcher, AddPageBreak, AddTOC or AddIndex.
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
    interface IBandDivider
    {
        bool Inner { get; set; }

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
        /// AddBand returns a full IBand, so a divider can contain a band with its own divider.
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
