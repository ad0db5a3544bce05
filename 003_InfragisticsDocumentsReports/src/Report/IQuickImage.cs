/*
 * Lean image settings: transparency by colour or alpha, a Stretch flag and margins, with none of
 * IImage's width, height or Measure.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface IQuickImage
    {
        Color TransparentColor { get; set; }

        float Alpha { get; set; }

        bool Stretch { get; set; }

        Margins Margins { get; set; }

        void SetTransparentColor(string value);

        object Parent { get; }
    }
}
