/*
 * Settings of a metafile element: width, borders, margins, paddings and background, with Measure
 * giving its Size. Unlike IImage, it exposes no Height.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface IMetafile
    {
        Width Width { get; set; }

        Borders Borders { get; set; }

        Margins Margins { get; set; }

        Paddings Paddings { get; set; }

        Background Background { get; set; }

        Size Measure();
    }
}
