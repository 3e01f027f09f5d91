/*
 * CAN bus options: a bit-rate string that starts as auto-detect, and a silent flag that starts
 * off.
 */
namespace CANvas.Configuration.DataObjects
{
    public class CanBus
    {
        public string BitRate { get; set; } = "Auto-detect";
        public bool Silent { get; set; } = false;

    }
}
