/*
 * Names the amplitude scales: RMS, peak and peak-to-peak.
 */
namespace VibrationMeter
{
    public enum VMAmplitudeScale
    {
        RMS,
        Peak,
        PeakToPeak
    }
}
