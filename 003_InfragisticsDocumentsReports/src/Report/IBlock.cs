/*
 * An element with settable margins and a resolved margins value, which can report its Bounds for a
 * given Composition and IGraphics surface.
 */
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Projection;

namespace Infragistics.Documents.Reports.Report
{
    interface IBlock
    {
        Margins Margins { get; set; }

        Bounds GetBounds(Composition composition, IGraphics graphics);

        Margins MarginsResolved { get; }
    }
}
