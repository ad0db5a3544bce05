/*
 * Four measuring outcomes numbered 0 to 3; Ok is 0 and so the default.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum MeasureResult
    {
        Ok, BreakBefore, ContentBreak, PageBreak
    }
}
