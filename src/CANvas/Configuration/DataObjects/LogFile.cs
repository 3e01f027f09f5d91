/*
 * Log-file options covering the logger ID, a size limit, the value separator, cyclic logging and
 * file splitting. The three int fields start at zero.
 */
namespace CANvas.Configuration.DataObjects
{
    public class LogFile
    {
        public string LoggerId { get; set; } = "id0001";
        public uint FileSizeLimit { get; set; } = 20;
        /// <summary>
        /// Holds the semicolon as its byte value 59, not as a char.
        /// </summary>
        public byte ValueSeparator { get; set; } = ((byte)';');
        public bool CyclicLogging { get; set; } = false;
        public int CyclicLoggingDataLimit { get; set; }
        public int FileSplitTimePeriod { get; set; }
        public int FileSplitTimeOffset { get; set; }
    }
}
