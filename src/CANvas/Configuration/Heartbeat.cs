/*
 * Holds heartbeat settings: off by default, with a message ID kept as text that is extended by
 * default.
 */
namespace CANvas.Configuration
{
    public class Heartbeat
    {
        public bool Enabled { get; set; }
        public bool ExtendedId { get; set; } = true;
        public string MsgId { get; set; } = "4412243";
    }
}
