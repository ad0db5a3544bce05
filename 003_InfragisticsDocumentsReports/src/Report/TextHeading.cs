/*
 * Normal is 0 and H1 to H9 take 1 to 9, so (int)TextHeading.H3 is 3, the heading level itself.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum TextHeading
    {
        Normal,
        H1,
        H2,
        H3,
        H4,
        H5,
        H6,
        H7,
        H8,
        H9
    }
}
