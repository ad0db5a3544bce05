/*
 * Declares a site: a sized, decorated box whose children are placed by coordinates. Every Add
 * member takes left and top offsets, with a second overload that adds an angle, and returns the
 * matching element interface. Shapes gives access to its drawing shapes. It repeats IPanel's
 * placement members but adds box properties and Parent, and drops Content and AttachedProperties.
 */
using Infragistics.Documents.Reports.Report.Shapes;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Band;
using Infragistics.Documents.Reports.Report.Flow;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.List;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Tree;
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface ISite
    {
        Width Width { get; set; }

        Height Height { get; set; }

        Borders Borders { get; set; }

        Margins Margins { get; set; }

        Paddings Paddings { get; set; }

        Background Background { get; set; } 

        /// <summary>
        /// Read-only: the shapes object cannot be replaced through this interface.
        /// </summary>
        IShapes Shapes { get; }
        
        /// <summary>
        /// Two-coordinate calls bind here and three-coordinate calls to the angled overload.
        /// Integer literals convert to float, so AddText(10, 20) is valid.
        /// </summary>
        IText AddText(float left, float top);

        IText AddText(float left, float top, float angle);

        /// <summary>
        /// The image comes first, then the offsets: AddImage(img, 5, 8) passes 5 as left and 8 as
        /// top.
        /// </summary>
        IImage AddImage(Image image, float left, float top);

        IImage AddImage(Image image, float left, float top, float angle);

        IMetafile AddMetafile(Metafile metafile, float left, float top);

        IMetafile AddMetafile(Metafile metafile, float left, float top, float angle);

        IRule AddRule(float left, float top);

        IRule AddRule(float left, float top, float angle);

        IGroup AddGroup(float left, float top);

        IGroup AddGroup(float left, float top, float angle);

        IBand AddBand(float left, float top);

        IBand AddBand(float left, float top, float angle);

        ITable AddTable(float left, float top);

        ITable AddTable(float left, float top, float angle);

        IGrid AddGrid(float left, float top);

        IGrid AddGrid(float left, float top, float angle);

        IFlow AddFlow(float left, float top);

        IFlow AddFlow(float left, float top, float angle);

        IList AddList(float left, float top);

        IList AddList(float left, float top, float angle);

        ITree AddTree(float left, float top);

        ITree AddTree(float left, float top, float angle);

        /// <summary>
        /// A site can add further sites, so placed boxes can nest.
        /// </summary>
        ISite AddSite(float left, float top);

        ISite AddSite(float left, float top, float angle);

        ICanvas AddCanvas(float left, float top);

        ICanvas AddCanvas(float left, float top, float angle);

        /// <summary>
        /// Typed as object, so callers cast it to the owner they expect.
        /// </summary>
        object Parent { get; }
    }
}
