using System;
using CANvas.Utilities.UsbManager.DataObjects;

namespace CANvas.Utilities.UsbManager
{
    public class UsbStateChangedEventArgs : EventArgs
    {
        public UsbStateChangedEventArgs(UsbStateChange state, UsbDisk disk)
        {
            this.State = state;
            this.Disk = disk;
        }

        /// <summary>
        /// USB disk affected by state change
        /// </summary>
        public UsbDisk Disk { get; private set; }

        /// <summary>
        /// Kind of state change
        /// </summary>
        public UsbStateChange State { get; private set; }
    }
}
