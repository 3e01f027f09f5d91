/*
 * Holds timestamp layout bytes: a format code and the separators for time, date, milliseconds and
 * between date and time.
 */
namespace CANvas.Configuration
{
    public class TimestampFormat
    {
        public byte Format { get; set; } = 0x04;
        public byte TimeSeparator { get; set; }
        public byte DateSeparator { get; set; }
        public byte TimeSeparatorMs { get; set; }
        public byte TimeDateSeparator { get; set; } = (byte)'T';
    }
}
