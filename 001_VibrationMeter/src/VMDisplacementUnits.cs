/*
 * Names displacement choices: calculated peak-to-peak or RMS, each in MILS or UM.
 */
namespace VibrationMeter
{
    public enum VMDisplacementUnits
    {
        CalculatedPeakToPeakMILS,
        RmsMILS,
        CalculatedPeakToPeakUM,
        RmsUM
    }
}
