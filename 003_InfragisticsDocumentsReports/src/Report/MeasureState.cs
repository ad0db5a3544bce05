/*
 * Seven states numbered 0 to 6 from Start to End, so any comparison by value follows this order.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum MeasureState
    {
        Start, FreshBreak, CheckOffset, Create, Layout, Flush, End
    }
}
