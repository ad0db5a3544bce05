/*
 * Declares a flow: content poured into columns created with AddColumn, with AddColumnBreak and
 * AddRowBreak inserting breaks. It carries the full set of content members, box properties,
 * KeepSolid and Measure. ApplyPattern takes a FlowPattern and applies it to the flow in one call.
 */
using Infragistics.Documents.Reports.Report.Band;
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

namespace Infragistics.Documents.Reports.Report.Flow
{
    interface IFlow
    {
        ContentAlignment Alignment { get; set; }

        Width Width { get; set; }

        Height Height { get; set; }

        Borders Borders { get; set; }

        Margins Margins { get; set; }

        Paddings Paddings { get; set; }

        Background Background { get; set; }

        bool KeepSolid { get; set; }

        /// <summary>
        /// Returns an IFlowColumn, so each column can be configured after it is added.
        /// </summary>
        IFlowColumn AddColumn();

        /// <summary>
        /// AddColumnBreak and AddRowBreak return void, so the breaks they add have no settings of
        /// their own. ElementType has matching FlowColumnBreak and FlowRowBreak members.
        /// </summary>
        void AddColumnBreak();

        void AddRowBreak();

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

        /// <summary>
        /// AddFlow returns another IFlow, so flows can nest, each with its own columns.
        /// </summary>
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

        void AddPageBreak();

        ITOC AddTOC();

        IIndex AddIndex();

        void ApplyPattern(FlowPattern pattern);

        Size Measure();

        /// <summary>
        /// Typed as object, so callers cast it to the owner they expect.
        /// </summary>
        object Parent { get; }
    }
}
