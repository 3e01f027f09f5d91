/*
 * Lists USB mass storage volumes by walking WMI from each USB disk drive through its partitions to
 * their logical disks, and reports volume arrival and removal through StateChanged. The first
 * subscription starts a WMI event watcher whose events reach Watcher_EventArrived, which builds a
 * UsbDisk and raises StateChanged. Dispose stops and releases that watcher.
 */
using System;
using System.Management;
using CANvas.Utilities.UsbManager.DataObjects;

namespace CANvas.Utilities.UsbManager
{
    /// <summary>
    /// Finds the USB mass storage volumes through WMI and reports volumes that arrive or leave.
    /// </summary>
    public class UsbManager : IDisposable
    {
        private ManagementEventWatcher watcher;
        private UsbStateChangedEventHandler stateChanged;

        /// <summary>
        /// The volume watcher runs while the event has subscribers.
        /// </summary>
        public event UsbStateChangedEventHandler StateChanged
        {
            add
            {
                // Only the first subscription creates the watcher; later ones just add to the
                // delegate.
                if (watcher == null)
                {
                    // EventType 2 is a volume arrival and 3 a removal; the query filters out every
                    // other volume event.
                    watcher = new ManagementEventWatcher("SELECT * FROM Win32_VolumeChangeEvent WHERE EventType = 2 OR EventType = 3");
                    watcher.EventArrived += Watcher_EventArrived;
                    watcher.Start();
                }
                stateChanged += value;
            }
            remove
            {
                stateChanged -= value;
            }
        }

        public UsbDiskCollection GetAvailableDisks()
        {
            UsbDiskCollection disks = new UsbDiskCollection();
            using (ManagementObjectSearcher drives = new ManagementObjectSearcher("SELECT DeviceID, Model, FirmwareRevision FROM Win32_DiskDrive WHERE InterfaceType = 'USB'"))
            {
                foreach (ManagementObject drive in drives.Get())
                {
                    // Gives one entry per logical disk, so a USB drive with two partitions gives
                    // two entries with the same model and firmware, and no USB drives gives an
                    // empty collection.
                    foreach (ManagementObject partition in new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskDrive.DeviceID='" + drive["DeviceID"] + "'} WHERE AssocClass = Win32_DiskDriveToDiskPartition").Get())
                    {
                        foreach (ManagementObject volume in new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskPartition.DeviceID='" + partition["DeviceID"] + "'} WHERE AssocClass = Win32_LogicalDiskToPartition").Get())
                        {
                            disks.Add(new UsbDisk { Name = (string)volume["Name"], Model = (string)drive["Model"], FirmwareRevision = (string)drive["FirmwareRevision"] });
                        }
                    }
                }
            }
            return disks;
        }

        /// <summary>
        /// An arrived volume gets the model and firmware of its disk; a removed one only its name.
        /// </summary>
        private void Watcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            UsbDisk disk = new UsbDisk { Name = (string)e.NewEvent["DriveName"] };
            // Any EventType other than 2, which here can only be 3, counts as a removal.
            UsbStateChange state = System.Convert.ToInt32(e.NewEvent["EventType"]) == 2 ? UsbStateChange.Added : UsbStateChange.Removed;
            if (state == UsbStateChange.Added)
            {
                ManagementObject partition = new ManagementObjectSearcher("ASSOCIATORS OF {Win32_LogicalDisk.DeviceID='" + disk.Name + "'} WHERE AssocClass = Win32_LogicalDiskToPartition").First();
                // The null checks let a volume whose partition or disk isn't found still be
                // reported, just without model and firmware.
                ManagementObject drive = partition == null ? null : new ManagementObjectSearcher("ASSOCIATORS OF {Win32_DiskPartition.DeviceID='" + partition["DeviceID"] + "'} WHERE AssocClass = Win32_DiskDriveToDiskPartition").First();
                if (drive != null)
                {
                    disk.Model = (string)drive["Model"];
                    disk.FirmwareRevision = (string)drive["FirmwareRevision"];
                }
            }
            // With no subscribers nothing is raised; handlers run on the thread that raised
            // EventArrived, not necessarily the subscriber's.
            stateChanged?.Invoke(this, new UsbStateChangedEventArgs(state, disk));
        }

        public void Dispose()
        {
            if (watcher != null)
            {
                watcher.Stop();
                watcher.Dispose();
                // Clearing the field lets a later subscription start a fresh watcher.
                watcher = null;
            }
        }
    }
}
