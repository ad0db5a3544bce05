/*
 * Declares what a condition can hold, mirroring the content members of IContainer. Unlike IChain,
 * it can add chains, rotators and page breaks. It has no Parent, no Measure and no box properties
 * such as Width, Borders or Background. It is the return type of AddCondition on chains,
 * containers, groups, bands, flows and rotators, and of its own AddCondition, so conditions can
 * nest.
 */
using Infragistics.Documents.Reports.Report.Band;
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

namespace Infragistics.Documents.Reports.Report
{
    interface ICondition
    {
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

        /// <summary>
        /// Returns void, unlike most Add members, so the page break offers nothing to adjust
        /// afterwards through this interface.
        /// </summary>
        void AddPageBreak();

        ITOC AddTOC();

        IIndex AddIndex();
    }
}
