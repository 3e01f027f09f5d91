using System;

namespace CANvas.Utilities.DataObjects
{
    /// <summary>
    /// Data structure to hold device info.
    /// </summary>
    public class CANLoggerMSD
    {
        /// <summary>
        /// The disk name of the CANLogger.
        /// </summary>
        public String DiskName { get; set; }

        /// <summary>
        /// The firmware version of the CANLogger.
        /// </summary>
        public String FirmwareVersion { get; set; }
    }
}
