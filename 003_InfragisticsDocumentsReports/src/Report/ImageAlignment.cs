/*
 * Five placement choices, three vertical and two horizontal; Top is 0 and so the default.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum ImageAlignment
    {
        Top,
        Middle,
        Bottom,
        Left,
        Right
    }
}
