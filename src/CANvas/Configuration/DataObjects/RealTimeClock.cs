/*
 * Clock options: an empty base-date string, hour, minute and second adjustments at zero, a sync
 * host name, and two flags that start off.
 */
namespace CANvas.Configuration.DataObjects
{
    public class RealTimeClock
    {
        public string BaseDate { get; set; } = "";
        public decimal AdjustHours { get; set; } = 0;
        public decimal AdjustMin { get; set; } = 0;
        public decimal AdjustSec { get; set; } = 0;
        public string RtcSyncAddr { get; set; } = "google.com";
        public bool ChangeBaseDateAndTime { get; set; } = false;
        public bool RtcSyncEnb { get; set; } = false;
    }
}
