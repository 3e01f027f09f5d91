using System;
using System.Linq;
using System.Text;

namespace CANvas.Livestream
{
    /// <summary>
    /// Represents an serial (com port) device on the system.
    /// </summary>
    public class SerialDevice
    {
        /// <summary>
        /// Every string property starts as an empty string and every number as zero, so none of
        /// them is null until a query fills it in.
        /// </summary>
        internal SerialDevice(string name)
        {
            this.Name = name;
            this.SystemName = String.Empty;
            this.Caption = String.Empty;
            this.Description = String.Empty;
            this.DeviceID = String.Empty;
            this.Status = String.Empty;
            this.Availability = 0;
            this.ConfigManagerErrorCode = 0;
            this.ErrorDescription = String.Empty;
            this.LastErrorCode = 0;
            this.PNPDeviceID = String.Empty;
            this.StatusInfo = 0;
        }

        public String Status { get; internal set; }

        public String DeviceID { get; internal set; }

        public String Description { get; internal set; }

        public String Caption { get; internal set; }

        public String SystemName { get; internal set; }

        // Availability
        /* corresponds to
            * 1 Other 
            * 2 Unknown 
            * 3 Running or Full Power 
            * 4 Warning 
            * 5 In Test 
            * 6 Not Applicable 
            * 7 Power Off 
            * 8 Off Line 
            * 9 Off Duty 
            * 10 Degraded 
            * 11 Not Installed 
            * 12 Install Error
            * 13 "Power Save - Unknown." The device is known to be in a power save mode, but its exact status is unknown. 
            * 14 "Power Save - Low Power Mode." The device is in a power save state but still functioning, and may exhibit degraded performance. 
            * 15 "Power Save - Standby." The device is not functioning, but could be brought to full power 'quickly'. 
            * 16 Power Cycle 
            * 17 "Power Save - Warning." The device is in a warning state, though also in a power save mode. 
            */
        public UInt16 Availability { get; internal set; }

        public UInt32 ConfigManagerErrorCode { get; internal set; }

        public string ErrorDescription { get; internal set; }

        public UInt32 LastErrorCode { get; internal set; }

        public String PNPDeviceID { get; internal set; }

        public UInt16 StatusInfo { get; internal set; }

        public String Name { get; private set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(this.Name);
            builder.Append(" ");

            return builder.ToString();
        }

        /// <summary>
        /// KB is 1024, but MB is 1024 * 1000 = 1,024,000 and GB is 1,024,000,000, so the units mix
        /// binary and decimal steps.
        /// </summary>
        private const int KB = 1024;
        /// <summary>
        /// one mega byte (not kilo*kilo, which would be 1048576)
        /// </summary>
        private const int MB = KB * 1000; 
        private const int GB = MB * 1000;

        /// <summary>
        /// Values below 1024 are shown as whole bytes, and values below MB use integer division, so
        /// 1536 bytes shows as "1.00 KB".
        /// </summary>
        private string FormatByteCount(UInt64 bytes)
        {
            string result = null;

            if (bytes < KB)
            {
                result = string.Format("{0} Bytes", bytes);
            }
            else if (bytes < MB)
            {
                bytes /= KB;
                result = string.Format("{0} KB", bytes.ToString("N"));
            }
            else if (bytes < GB)
            {
                // Above KB the value is divided as a double and shown with one decimal, e.g.
                // 1,536,000 bytes gives "1.5 MB".
                double convertedBytes = (double)bytes / MB;
                result = string.Format("{0} MB", convertedBytes.ToString("N1"));
            }
            else
            {
                double convertedBytes = (double)bytes / GB;
                result = string.Format("{0} GB", convertedBytes.ToString("N1"));
            }

            return result;
        }
    }
}
