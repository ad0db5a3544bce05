/*
 * Tracks which of the meter's USB drives are attached and tells subscribers when one appears or
 * goes away. The host passes the wParam of each device-change message to ProcessDeviceChange. An
 * arrival or removal triggers a full rescan of DriveInfo.GetDrives, which is compared by drive
 * root name against the static tracked-drive list. The list is updated first, and then the static
 * OnDeviceConnectionChanged delegate is invoked with a null sender. Eject finds a USB volume by
 * its logical drive and asks it to eject.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace VibrationMeter
{
    /// <summary>
    /// Fields are readonly and set only in the constructor, so a handler cannot reassign what the
    /// next handler receives.
    /// </summary>
    public class DeviceConnectionEventArgs : EventArgs
    {
        public readonly string DeviceName;
        public readonly string DeviceSerialNumber;
        public readonly DriveInfo DeviceDriveInfo;
        public readonly DeviceConnectionEvent ConnectionEvent;
        public readonly DeviceConnectionMode ConnectionMode;

        public DeviceConnectionEventArgs(string name, string serialNumber, DriveInfo deviceDriveInfo,
                                         DeviceConnectionEvent connectionEvent, DeviceConnectionMode connectionMode)
        {
            this.DeviceName = name;
            this.DeviceSerialNumber = serialNumber;
            this.DeviceDriveInfo = deviceDriveInfo;
            this.ConnectionEvent = connectionEvent;
            this.ConnectionMode = connectionMode;
        }
    }

    public class VMDevice
    {
        /// <summary>
        /// Windows device-change codes that arrive as the wParam of WM_DEVICECHANGE.
        /// </summary>
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEQUERYREMOVE = 0x8001;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        /// <summary>
        /// This is a public static delegate field, not an event, so assigning with = replaces every
        /// subscriber. Handlers run synchronously inside ProcessDeviceChange.
        /// </summary>
        public static DeviceConnectionEventHandler OnDeviceConnectionChanged;

        /// <summary>
        /// Shared list of the drives currently recognised, matched to live drives by
        /// DeviceDriveInfo.Name, which is the root such as "E:\".
        /// </summary>
        public static List<SelmetraDriveInfo> curSelmetraDrives = new List<SelmetraDriveInfo>();

        /// <summary>
        /// The DriveInfo and serial number are kept from arrival so that a removal event can still
        /// report them once the drive is gone.
        /// </summary>
        public class SelmetraDriveInfo
        {
            public readonly string DeviceName;
            public readonly string DeviceSerialNumber;
            public readonly DriveInfo DeviceDriveInfo;

            internal SelmetraDriveInfo(string name, string serialNumber, DriveInfo deviceDriveInfo)
            {
                this.DeviceName = name;
                this.DeviceSerialNumber = serialNumber;
                this.DeviceDriveInfo = deviceDriveInfo;
            }

            /// <summary>
            /// For serial S123 on root "E:\", this gives "S123 (E:)".
            /// </summary>
            public override string ToString()
            {
                string ret = string.Format("{0} ({1})", DeviceSerialNumber, DeviceDriveInfo.Name.Substring(0, 2));
                return ret;
            }
        }   // End of class deviceInfo
        public delegate void DeviceConnectionEventHandler(object sender, DeviceConnectionEventArgs e);

        /// <summary>
        /// Uses a substring test on the whole path, so "E:\data\x.txt" matches a drive tracked as
        /// "E:\". It returns false when nothing is tracked.
        /// </summary>
        public static bool IsFileLocatedOnCurrentSelmetraDrives(string filePath)
        {
            foreach (VMDevice.SelmetraDriveInfo fdi in curSelmetraDrives)
            {
                if (filePath.Contains(fdi.DeviceDriveInfo.Name))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Every value is printed, but only arrival and remove-complete do anything. Each case
        /// rescans all drives instead of reading which device changed, so a repeated message finds
        /// nothing new and raises no event.
        /// </summary>
        public static void ProcessDeviceChange(int param)
        {
            System.Console.WriteLine("WParam = {0}", param);
            // Handle events for new and removed disks.
            switch (param)
            {
                case (DBT_DEVICEARRIVAL):
                    // DBT_DEVICEARRIVAL           
                    // A device or piece of media has been inserted and is now available.
                    // For OS 64
                    if (Environment.Is64BitOperatingSystem)
                    {
                        UpdateSelmetraDriveAddedSixtyFourBit();
                    }
                    else // For OS 32
                    {
                        UpdateSelmetraDriveAddedSixtyFourBit();
                    }
                    break;

                case (DBT_DEVICEREMOVECOMPLETE):
                    // DBT_DEVICEREMOVECOMPLETE    
                    // A device or piece of media has been removed.
                    UpdateSelmetraDriveRemoved();
                    break;
            }

        }

        /// <summary>
        /// Update the selmetra device list when a drive is added triggered by Application Window Event
        /// </summary>
        private static void UpdateSelmetraDriveAddedThirtyTwoBit()
        {
            DeviceConnectionEventHandler handler = null;
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            IEnumerable<DriveInfo> allSelmetraDrives = allDrives.Where(drv => drv.IsReady && ((drv.VolumeLabel == "F805_DEVDB") |
                                                                                           (drv.VolumeLabel == "SNB_DEVDB")));

            IEnumerable<DriveInfo> newSelmetraDrives = allSelmetraDrives.Where(d => !curSelmetraDrives.Any(fd => fd.DeviceDriveInfo.Name == d.Name));

            foreach (DriveInfo di in newSelmetraDrives)
            {
                string mainDBfile = string.Format(@"{0}{1}", di.Name, "MAIN_DB.TXT");
                string syslogFileName = string.Format(@"{0}{1}", di.Name, "SYSLOG.TXT");
                if (IsSelmetraDevice(di.Name.Substring(0, 2)) == true)
                {
                    System.Console.WriteLine("Device Arrived: {0}", di.Name);
                    DataFileHeader header = DataFile.GetDataFileHeader(mainDBfile);
                    SelmetraDriveInfo fdi = new SelmetraDriveInfo("Selmetra 805", header.DeviceSerialNumber, di);
                    curSelmetraDrives.Add(fdi);
                    handler = OnDeviceConnectionChanged;
                    if (handler != null)
                    {
                        DeviceConnectionEventArgs cea = new DeviceConnectionEventArgs(fdi.DeviceName, fdi.DeviceSerialNumber,
                                                                                       fdi.DeviceDriveInfo,
                                                                                       DeviceConnectionEvent.Connected,
                                                                                       DeviceConnectionMode.Normal);
                        VMDevice.OnDeviceConnectionChanged(null, cea);
                    }
                }
            }
        }

        /// <summary>
        /// Update the selmetra device list when a drive is removed triggered by Application Window Event
        /// </summary>
        private static void UpdateSelmetraDriveRemoved()
        {
            DeviceConnectionEventHandler handler = null;
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            // IsReady is tested first because reading VolumeLabel on a drive that is not ready
            // throws. Only drives carrying one of the two device labels count as present. The label
            // is the last segment of VolumeLabel, which on Linux is the mount path of the drive.
            IEnumerable<DriveInfo> allSelmetraDrives = allDrives.Where(drv => drv.IsReady && ((Path.GetFileName(drv.VolumeLabel) == "F805_DEVDB") |
                                                                                           (Path.GetFileName(drv.VolumeLabel) == "SNB_DEVDB")));

            // Find any device in the current device list that does not appear in the current full device list
            IEnumerable<VMDevice.SelmetraDriveInfo> removedSelmetraDrives = curSelmetraDrives.Where(fd => !allSelmetraDrives.Any(d => d.Name == fd.DeviceDriveInfo.Name));

            // Copied to an array because the lazy query enumerates the tracked list, and removing
            // from a List while enumerating it throws InvalidOperationException.
            VMDevice.SelmetraDriveInfo[] foundDrives = removedSelmetraDrives.ToArray();
            foreach (VMDevice.SelmetraDriveInfo fdi in foundDrives)
            {
                if (curSelmetraDrives.Contains(fdi))
                {
                    System.Console.WriteLine("Device Arrived: {0}", fdi.DeviceDriveInfo.Name);
                    // Removed before the event is raised, so handlers already see the drive
                    // missing from the tracked list.
                    curSelmetraDrives.Remove(fdi);
                    handler = OnDeviceConnectionChanged;
                    if (handler != null)
                    {
                        DeviceConnectionEventArgs cea = new DeviceConnectionEventArgs("Selmetra 805", fdi.DeviceSerialNumber,
                                                                                       fdi.DeviceDriveInfo,
                                                                                       DeviceConnectionEvent.Disconnected,
                                                                                       DeviceConnectionMode.Normal);
                        VMDevice.OnDeviceConnectionChanged(null, cea);
                    }
                }
            }
        }

        /// <summary>
        /// Ejects the first USB volume whose LogicalDrive equals drive exactly, so the argument
        /// must be in the same form. Nothing happens if no volume matches, and non-USB volumes are
        /// never touched.
        /// </summary>
        public static void Eject(string drive)
        {
            VolumeDeviceClass vols = new VolumeDeviceClass();
            foreach (Volume vol in vols.Devices)
            {
                if (vol.IsUsb == true)
                {
                    System.Console.WriteLine("Description: {0}", vol.Description);
                    System.Console.WriteLine("Friendly Name: {0}", vol.FriendlyName);
                    System.Console.WriteLine("Logical Drive: {0}", vol.LogicalDrive);
                    System.Console.WriteLine("Volume Name: {0}", vol.VolumeName);
                    if (vol.LogicalDrive == drive)
                    {
                        System.Console.WriteLine("Ejecting drive:{0} {1}", vol.LogicalDrive, vol.VolumeName);
                        vol.Eject(true);
                        break;
                    }
                }
            }
        }

        private static bool IsSelmetraDevice(string drive)
        {
            bool ret = false;
            VolumeDeviceClass vols = new VolumeDeviceClass();
            foreach (Volume vol in vols.Devices)
            {
                if ((vol.IsUsb) && (vol.LogicalDrive == drive))
                {
                    if (vol.Disks[0].FriendlyName.Contains("FRESCALE FSL MASS STORAGE USB") == true)
                    {
                        ret = true;
                    }
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// Update the selmetra device list when a drive is added
        /// </summary>
        private static void UpdateSelmetraDriveAddedSixtyFourBit()
        {
            DeviceConnectionEventHandler handler = null;
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            IEnumerable<DriveInfo> allSelmetraDrives = allDrives.Where(drv => drv.IsReady && ((Path.GetFileName(drv.VolumeLabel) == "F805_DEVDB") |
                                                                                           (Path.GetFileName(drv.VolumeLabel) == "SNB_DEVDB")));

            // Find any device in the current full device list that is not in the current device list
            IEnumerable<DriveInfo> newSelmetraDrives = allSelmetraDrives.Where(d => !curSelmetraDrives.Any(fd => fd.DeviceDriveInfo.Name == d.Name));

            // The query is lazy, so each drive is checked against the tracked list as the loop
            // reaches it. A root that is already tracked is skipped, which keeps repeated arrival
            // messages from adding duplicates.
            foreach (DriveInfo di in newSelmetraDrives)
            {
                string mainDBfile = Path.Combine(di.Name, "MAIN_DB.TXT");
                // A labelled drive is accepted only if MAIN_DB.TXT exists at its root, for example
                // "E:\MAIN_DB.TXT". That file's header supplies the stored serial number.
                if (File.Exists(mainDBfile) == true)
                {
                    System.Console.WriteLine("Device Arrived: {0}", di.Name);
                    DataFileHeader header = DataFile.GetDataFileHeader(mainDBfile);
                    SelmetraDriveInfo fdi = new SelmetraDriveInfo("Selmetra 805", header.DeviceSerialNumber, di);
                    // Added before notifying, so handlers that call the path check already find
                    // this drive.
                    curSelmetraDrives.Add(fdi);
                    // Copying the delegate to a local keeps the null test and the call on the same
                    // handler list.
                    handler = OnDeviceConnectionChanged;
                    if (handler != null)
                    {
                        DeviceConnectionEventArgs cea = new DeviceConnectionEventArgs(fdi.DeviceName, fdi.DeviceSerialNumber,
                                                                               fdi.DeviceDriveInfo,
                                                                               DeviceConnectionEvent.Connected,
                                                                               DeviceConnectionMode.Normal);
                        handler(null, cea);
                    }
                }
            }
        }

    }
}
