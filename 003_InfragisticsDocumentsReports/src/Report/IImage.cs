/*
 * Settings of an image element: transparency by colour or alpha, aspect-ratio keeping, box sizing
 * and decoration, with Measure giving its Size.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface IImage
    {
        Color TransparentColor { get; set; }

        float Alpha { get; set; }

        bool KeepRatio { get; set; }

        Width Width { get; set; }

        Height Height { get; set; }

        Borders Borders { get; set; }

        Margins Margins { get; set; }

        Paddings Paddings { get; set; }

        Background Background { get; set; }

        /// <summary>
        /// A string-taking companion to the Color-typed TransparentColor property.
        /// </summary>
        void SetTransparentColor(string value);

        Size Measure();

        object Parent { get; }
    }
}
