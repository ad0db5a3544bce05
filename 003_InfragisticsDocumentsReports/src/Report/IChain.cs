/*
 * Declares the content a chain can hold. Each Add member takes what it needs (a string, Image or
 * Metafile, a container name, or nothing) and returns the matching element interface for further
 * settings. Compared with IGroup or IBand, it has no AddChain, AddRotator, AddDummy, AddPageBreak
 * or Measure, so those cannot be reached through this interface.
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
    interface IChain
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

        IBand AddBand();

        ITable AddTable();

        IGrid AddGrid();

        IFlow AddFlow();

        IList AddList();

        ITree AddTree();

        ISite AddSite();

        ICanvas AddCanvas();

        IContainer AddContainer(string name);

        /// <summary>
        /// Takes an existing IContainer and a bool flag, and returns an ICondition, which has its
        /// own broader set of Add members.
        /// </summary>
        ICondition AddCondition(IContainer container, bool fit);

        IStretcher AddStretcher();

        ITOC AddTOC();

        IIndex AddIndex();

        /// <summary>
        /// Typed as object; callers cast it to the owner they expect.
        /// </summary>
        object Parent { get; }
    }
}
