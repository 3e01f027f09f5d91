namespace CANvas.Utilities.DataObjects
{
    /// <summary>
    /// Required data when searching for CAN Logger Master Storage Device (MSD) info. 
    /// </summary>
    public class LoggerMSD
    {
        /// <summary>
        /// Both properties stay null until assigned; the constructor sets nothing.
        /// </summary>
        public string DiskName { get; set; }

        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Create new object
        /// </summary>
        public LoggerMSD() { }
    }
}
