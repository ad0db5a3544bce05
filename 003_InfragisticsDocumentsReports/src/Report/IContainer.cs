/*
 * Declares a named block that holds any kind of content and can be measured or filled from XML.
 * Box properties (alignment, width, height, borders, margins, paddings and background) sit beside
 * Add members that return the matching element interface. Measure reports a Size. The Load
 * overloads accept a file name, a Stream, a TextReader or an XmlTextReader, matching the System.IO
 * and System.Xml imports.
 */
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Band;
using Infragistics.Documents.Reports.Report.Flow;
using Infragistics.Documents.Reports.Report.Grid;
using Infragistics.Documents.Reports.Report.List;
using Infragistics.Documents.Reports.Report.QuickList;
using Infragistics.Documents.Reports.Report.QuickTable;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Tree;
using System.IO;
using System.Xml;
using Infragistics.Documents.Reports.Report.TOC;
using Infragistics.Documents.Reports.Report.Index;

namespace Infragistics.Documents.Reports.Report
{
    interface IContainer
    {
        /// <summary>
        /// Read-only here; this interface gives no way to change the name after creation.
        /// </summary>
        string Name { get; }

        ContentAlignment Alignment { get; set; }

        Width Width { get; set; }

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

        void AddPageBreak();

        ITOC AddTOC();

        IIndex AddIndex();

        Size Measure();

        /// <summary>
        /// Overload choice is by the argument's static type. A string picks this one, a
        /// StreamReader the TextReader overload, and an XmlTextReader its own overload, since it
        /// does not derive from TextReader. A bare null literal matches all four overloads and
        /// fails to compile without a cast.
        /// </summary>
        void Load(string fileName);

        void Load(Stream stream);

        void Load(TextReader reader);

        void Load(XmlTextReader reader);

        /// <summary>
        /// Typed as object, so callers cast it to the owner they expect.
        /// </summary>
        object Parent { get; }
    }
}
