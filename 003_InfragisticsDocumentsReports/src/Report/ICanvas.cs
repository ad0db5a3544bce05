/*
 * A drawable element that extends IGraphics with box sizing, borders, margins, paddings and
 * background, plus access to a System.Drawing.Graphics object and an untyped parent.
 */
using Infragistics.Documents.Reports.Graphics;
using System.Drawing;

namespace Infragistics.Documents.Reports.Report
{
    interface ICanvas : IGraphics
    {
        Width Width { get; set; }

        Height Height { get; set; }

        Borders Borders { get; set; }

        Margins Margins { get; set; }

        Paddings Paddings { get; set; }

        Background Background { get; set; }

        System.Drawing.Graphics CreateGraphics();

        /// <summary>
        /// Typed as object, so callers must cast it to the parent kind they expect.
        /// </summary>
        object Parent { get; }
    }
}
