/*
 * Holds control-signal settings: control and logging switches, with a message ID kept as text that
 * is extended by default.
 */
namespace CANvas.Configuration
{
    public class ControlSignal
    {
        public bool ControlEnabled { get; set; }
        public bool LoggingEnabled { get; set; } = true;
        public bool ExtendedId { get; set; } = true;
        public string MsgId { get; set; } = "4412244";
    }
}
