/*
 * Names the two connection changes: connected and disconnected.
 */
namespace VibrationMeter
{
    public enum DeviceConnectionEvent
    {
        Connected,
        Disconnected
    }
}
