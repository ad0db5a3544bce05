/*
 * Two directions; Horizontal is 0 and so the default value.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum Layout
    {
        Horizontal,
        Vertical
    }
}
