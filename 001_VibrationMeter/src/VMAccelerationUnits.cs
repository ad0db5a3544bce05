/*
 * Names acceleration choices: peak, calculated peak or RMS, each in G or MPS.
 */
namespace VibrationMeter
{
    public enum VMAccelerationUnits
    {
        PeakG,
        CalculatedPeakG,
        RmsG,
        PeakMPS,
        CalculatedPeakMPS,
        RmsMPS
    }
}
