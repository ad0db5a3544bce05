/*
 * Declares a panel whose children are placed by coordinates rather than in sequence. Each Add
 * member takes left and top offsets and, in its second overload, an angle, and returns the
 * matching element interface. Content, AttachedProperties and Shapes are read-only accessors.
 * There are no quick-element members, and the Image and Metafile overloads take the content before
 * the coordinates.
 */
using System.Collections.Generic;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Shapes;
using Infragistics.Documents.Reports.Report.Band;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.Flow;
using Infragistics.Documents.Reports.Report.List;
using Infragistics.Documents.Reports.Report.Tree;
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface IPanel
    {
        AttachedProperties AttachedProperties { get; }

        /// <summary>
        /// Read-only: the collection object cannot be replaced through this interface.
        /// </summary>
        ElementCollection Content { get; }
        
        IShapes Shapes { get; }

        /// <summary>
        /// A call with two coordinates binds to this overload and one with three to the angled
        /// overload. Integer arguments convert implicitly to float, so AddText(10, 20) and
        /// AddText(10, 20, 45) both compile.
        /// </summary>
        IText AddText(float left, float top);

        IText AddText(float left, float top, float angle);

        /// <summary>
        /// Content comes first, then the coordinates: AddImage(img, 5, 8) passes 5 as left and 8 as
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
        /// AddSite returns an ISite, which has the same placement members, so placed boxes can
        /// nest.
        /// </summary>
        ISite AddSite(float left, float top);

        ISite AddSite(float left, float top, float angle);

        ICanvas AddCanvas(float left, float top);

        ICanvas AddCanvas(float left, float top, float angle);
    }
}
