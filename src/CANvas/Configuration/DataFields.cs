/*
 * Flags choosing which fields a logged record carries; timestamp, type, ID and data are on by
 * default, while lost and data length are off.
 */
namespace CANvas.Configuration
{
    public class DataFields
    {
        public bool Timestamp { get; set; } = true;
        public bool Type { get; set; } = true;
        public bool ID { get; set; } = true;
        public bool Lost { get; set; }
        public bool DataLength { get; set; }
        public bool Data { get; set; } = true;
    }
}
