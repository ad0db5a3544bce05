/*
 * Declares a group that arranges its children along a Layout direction and carries the fullest
 * content set shown. Besides the usual Add members, it offers AddChain, AddRotator, AddDummy,
 * AddPageBreak, AddTOC and AddIndex. Box properties and KeepSolid sit alongside, and Measure
 * returns a Size for the current content.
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
    interface IGroup
    {
        /// <summary>
        /// Layout has two values: Horizontal, which is 0 and the enum's default, and Vertical.
        /// </summary>
        Layout Layout { get; set; }

        ContentAlignment Alignment { get; set; }

        Width Width { get; set; }

        Height Height { get; set; }

        Borders Borders { get; set; }

        Margins Margins { get; set; }

        Paddings Paddings { get; set; }

        Background Background { get; set; }

        bool KeepSolid { get; set; }

        QuickText.IQuickText AddQuickText(string text);

        IQuickImage AddQuickImage(Image image);

        IQuickList AddQuickList();

        IQuickTable AddQuickTable();

        IText AddText();

        IImage AddImage(Image image);

        IMetafile AddMetafile(Metafile metafile);

        IRule AddRule();

        IGap AddGap();

        /// <summary>
        /// AddGroup returns another IGroup, so groups can nest, each with its own Layout.
        /// </summary>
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
        /// AddDummy and AddPageBreak return void, so the elements they add have no interface for
        /// further settings.
        /// </summary>
        void AddDummy();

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
