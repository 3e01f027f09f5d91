/*
 * Timestamp options held as byte codes. Format starts at 4, the same default as
 * BaseSettings.TimeFormatNumber.
 */
namespace CANvas.Configuration.DataObjects
{
    public class TimestampFormat
    {
        public byte Format { get; set; } = 4;
        public byte TimeSeparator { get; set; } = 0;
        public byte TimeDateSeparator { get; set; } = 84;
        public byte DateSeparator { get; set; } = 0;
        public byte TimeSeparatorMs { get; set; } = 0;
    }
}
