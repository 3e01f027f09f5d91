/*
 * Flags selecting record fields. Timestamp, type, ID and data start on; data length and lost start
 * off.
 */
using CANvas.Utilities.Enumerations;
using System;

namespace CANvas.Configuration.DataObjects
{
    public class DataFields
    {
        public bool Timestamp { get; set; } = true;
        public bool Type { get; set; } = true;
        public bool ID { get; set; } = true;
        public bool DataLength { get; set; } = false;
        public bool Data { get; set; } = true;
        public bool Lost { get; set; } = false;
    }
}
