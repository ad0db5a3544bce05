/*
 * Portrait is 0 and so the default; Landscape is 1.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum PageOrientation
    {
        Portrait, Landscape
    }
}
