/*
 * Three measuring modes; Normal is 0 and so the default value.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum MeasureMode
    {
        Normal,
        Flush,
        MasterFlush
    }
}
