/*
 * Names the two connection modes: normal and firmware.
 */
namespace VibrationMeter
{
    public enum DeviceConnectionMode
    {
        Normal,
        Firmware
    }
}
