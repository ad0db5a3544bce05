/*
 * Declares a rotator: a box with alignment, sizing and decoration plus a Backward flag, holding
 * content created through its Add members. It has no AddRotator, AddChain, AddDummy, AddPageBreak,
 * AddTOC, AddIndex or Measure, and its usings likewise omit the TOC and Index namespaces.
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
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface IRotator
    {
        ContentAlignment Alignment { get; set; }

        Width Width { get; set; }

        Height Height { get; set; }

        Borders Borders { get; set; }

        Margins Margins { get; set; }

        Paddings Paddings { get; set; }

        Background Background { get; set; }

        /// <summary>
        /// A plain bool, so it can select only between two states.
        /// </summary>
        bool Backward { get; set; }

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

        /// <summary>
        /// Containers and conditions may still be added, and those can hold content a rotator
        /// cannot add directly.
        /// </summary>
        IContainer AddContainer(string name);

        ICondition AddCondition(IContainer container, bool fit);

        IStretcher AddStretcher();

        /// <summary>
        /// Typed as object, so callers cast it to the owner they expect.
        /// </summary>
        object Parent { get; }
    }
}
