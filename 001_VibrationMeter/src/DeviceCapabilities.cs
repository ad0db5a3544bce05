/*
 * Bit flags for hardware capabilities a device may report. Values combine with bitwise OR, and
 * Unknown (zero) means no flag is set.
 */
using System;

namespace VibrationMeter
{
    // Flag to return supported hardware device capabilities.
    // Not all are supported by Vibration Meter.
    [Flags]
    public enum DeviceCapabilities
    {
        Unknown = 0,
        LockSupported = 0x00000001,
        EjectSupported = 0x00000002,
        Removable = 0x00000004,
        DockDevice = 0x00000008,
        UniqueId = 0x00000010,
        SilentInstall = 0x00000020,
        RawDeviceOk = 0x00000040,
        SurpriseRemovalOk = 0x00000080,
        HardwareDisabled = 0x00000100,
        NonDynamic = 0x00000200
    }
}
