/*
 * Holds CAN bus options: a bit rate kept as text, auto-detect by default, and a silent flag.
 */
namespace CANvas.Configuration
{
    public class CanBus
    {
        public string BitRate { get; set; } = "Auto-detect";
        public bool Silent { get; set; }
    }
}
