using System.Management;

namespace CANvas.Utilities.UsbManager
{
    public static class WmiExtensions
    {
        /// <summary>
        /// Returns the first object the query yields, or null when it yields none; a query that
        /// fails throws instead.
        /// </summary>
        public static ManagementObject First(this ManagementObjectSearcher searcher)
        {
            // Break at first result
            ManagementObject result = null;
            foreach (ManagementObject device in searcher.Get())
            {
                result = device;
                break;
            }

            return result;
        }
    }
}
