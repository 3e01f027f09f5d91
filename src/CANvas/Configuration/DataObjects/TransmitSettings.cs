/*
 * Three option classes: Transmit holds a DataSet, while Heartbeat and ControlSignal each hold
 * flags and a message ID stored as a string of decimal digits.
 */
using System.Data;

namespace CANvas.Configuration.DataObjects
{
    public class Transmit
    {
        public DataSet Data { get; set; } = new DataSet();
    }

    public class Heartbeat
    {
        public bool Enabled { get; set; } = false;
        public bool ExtendedId { get; set; } = true;
        /// <summary>
        /// This ID and the ControlSignal default are consecutive numbers, and both default to
        /// extended IDs.
        /// </summary>
        public string MsgId { get; set; } = "4412243";
    }

    public class ControlSignal
    {
        public bool ControlEnabled { get; set; } = false;
        public bool LoggingEnabled { get; set; } = true;
        public bool ExtendedId { get; set; } = true;
        public string MsgId { get; set; } = "4412244";
    }
}
