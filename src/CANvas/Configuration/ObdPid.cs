/*
 * Pairs a trigger string with a name; both stay null until set.
 */
using CANvas.Utilities.PublicFunctions;

namespace CANvas.Configuration
{
    public class ObdPid
    {
        public string Trigger { get; set; }
        public string Name { get; set; }
    }
}
