/*
 * Ranks vibration severity from no measurement up to unacceptable, and names the English or metric
 * unit system.
 */
namespace VibrationMeter
{
    public enum SeverityLevel
    {
        NoMeasurement = 0,
        Good = 1,
        Satisfactory = 2,
        Unsatisfactory = 3,
        Unacceptable = 4
    }

    // Unit System to use for Measurement reports and conversion.
    public enum UnitSystem
    {
        English,
        Metric
    }
}
