/*
 * Stand-in for the UsbEject helper (VolumeDeviceClass, Volume, Disk), which lists the USB volumes
 * of a Windows machine through SetupAPI and ejects them. It is a plain device stand-in: it finds
 * no USB volume, so VMDevice's eject and friendly-name checks never match anything. It holds only
 * the members VMDevice calls, in the namespace VMDevice uses them from.
 */
using System.Collections.Generic;

namespace VibrationMeter
{
    /// <summary>
    /// The volumes of the machine. The stand-in finds none.
    /// </summary>
    public class VolumeDeviceClass
    {
        private readonly List<Volume> devices = new List<Volume>();

        public List<Volume> Devices
        {
            get { return devices; }
        }
    }

    /// <summary>
    /// A volume as VMDevice reads it. No instance is ever made, because the stand-in finds no
    /// volume.
    /// </summary>
    public class Volume
    {
        private Volume()
        {
        }

        public bool IsUsb { get; private set; }
        public string Description { get; private set; }
        public string FriendlyName { get; private set; }
        public string LogicalDrive { get; private set; }
        public string VolumeName { get; private set; }
        public List<Disk> Disks { get; private set; }

        public void Eject(bool allowUI)
        {
        }
    }

    /// <summary>
    /// A disk of a volume.
    /// </summary>
    public class Disk
    {
        private Disk()
        {
        }

        public string FriendlyName { get; private set; }
    }
}
