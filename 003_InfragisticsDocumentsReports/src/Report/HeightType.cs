/*
 * Height sizing modes, declared in the same order as WidthType, so equal names share numbers.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum HeightType
    {
        Fixed,
        Relative,
        Max,
        Auto
    }
}
