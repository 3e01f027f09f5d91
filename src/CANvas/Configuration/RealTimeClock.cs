/*
 * Holds clock settings: a base date as text, empty by default, hour, minute and second
 * adjustments, and a switch that enables changing the base date and time.
 */
namespace CANvas.Configuration
{
    public class RealTimeClock
    {
        public string BaseDate { get; set; } = "";
        public decimal AdjustHours { get; set; }
        public decimal AdjustMin { get; set; }
        public decimal AdjustSec { get; set; }
        public bool ChangeBaseDateAndTime { get; set; }
    }
}
