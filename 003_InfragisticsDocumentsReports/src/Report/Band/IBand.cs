/*
 * Declares a band: a sized, decorated block with its own header, footer and divider parts and the
 * full range of content members. Header, Footer and Divider are read-only, so each is configured
 * in place rather than replaced. Besides box properties, it has KeepSolid and Stretch flags, void
 * AddDummy and AddPageBreak, TOC and index creation, and Measure for a Size.
 */
using Infragistics.Documents.Reports.Report.Flow;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.List;
using Infragistics.Documents.Reports.Report.QuickList;
using Infragistics.Documents.Reports.Report.QuickTable;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Tree;
using Infragistics.Documents.Reports.Report.TOC;
using Infragistics.Documents.Reports.Report.Index;
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report.Band
{
    interface IBand
    {
        ContentAlignment Alignment { get; set; }

        IBandHeader Header { get; }

        IBandFooter Footer { get; }

        IBandDivider Divider { get; }

        Width Width { get; set; }

        Height Height { get; set; }

        Borders Borders { get; set; }

        Margins Margins { get; set; }

        Paddings Paddings { get; set; }

        Background Background { get; set; }

        bool KeepSolid { get; set; }

        bool Stretch { get; set; }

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

        IChain AddChain();

        /// <summary>
        /// AddBand returns another IBand with its own header, footer and divider, so bands can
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

        IContainer AddContainer(string name);

        ICondition AddCondition(IContainer container, bool fit);

        IStretcher AddStretcher();

        void AddDummy();

        /// <summary>
        /// Returns void, so the page break offers nothing to adjust afterwards.
        /// </summary>
        void AddPageBreak();

        ITOC AddTOC();

        IIndex AddIndex();

        Size Measure();

        /// <summary>
        /// Typed as object, so callers cast it to the owner they expect.
        /// </summary>
        object Parent { get; }
    }
}
