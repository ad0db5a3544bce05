/*
 * Holds the unit factors that DataFileRecord uses to turn raw readings into English and metric
 * values.
 */
namespace VibrationMeter
{
    /// <summary>
    /// The length factors scale any metre-based quantity: 1 m = 39.37008 in = 39370.08 mils.
    /// RMS_TO_PEAK is about √2, and G is in m/s².
    /// </summary>
    static class Constants
    {
        #region Properties and Constants

        // Conversion from meters per second squared to inches per second squared
        internal const float METER_TO_INCH = 39.37008f;
        // Conversion from meters per second squared to millimeters per second squared
        internal const float METER_TO_MM = 1000.0f;
        // Conversion from meters per second squared to mils per second squared
        internal const float METER_TO_MILS = 39370.08f;
        // Conversion from meters per second squared to microns per second squared
        internal const float METER_TO_MICRON = 1000000.0f;

        // Multiplier for RMS value that converts it to its peak equivalent
        internal const float RMS_TO_PEAK = 1.414213f;

        // Acceleration of gravity
        internal const float G = 9.8067f;

        #endregion
    }
}
