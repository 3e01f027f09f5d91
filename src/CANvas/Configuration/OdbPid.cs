/*
 * Pairs a trigger string with a name; both start out null.
 */
namespace CANvas.Configuration
{
    public class OdbPid
    {
        public string Trigger { get; set; }
        public string Name { get; set; }
    }
}
