/*
 * Width sizing modes in the same order as HeightType, so (HeightType)WidthType.Max yields
 * HeightType.Max.
 */
namespace Infragistics.Documents.Reports.Report
{
    enum WidthType
    {
        Fixed,
        Relative,
        Max,
        Auto
    }
}
