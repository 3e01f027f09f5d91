/*
 * Holds log file settings: logger ID, a one-byte value separator defaulting to a semicolon, a size
 * limit and a cyclic logging switch.
 */
namespace CANvas.Configuration
{
    public class LogFile
    {
        public string LoggerId { get; set; } = "id0001";
        public byte ValueSeparator { get; set; } = (byte)';';
        public uint FileSizeLimit { get; set; } = 100;
        public bool CyclicLogging { get; set; }
    }
}
