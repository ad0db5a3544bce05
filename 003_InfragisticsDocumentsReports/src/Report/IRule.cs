/*
 * A rule element set by a Pen and by margins limited to the vertical axis.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface IRule
    {
        Pen Pen { get; set; }

        VerticalMargins Margins { get; set; }
    }
}
