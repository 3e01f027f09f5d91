/*
 * Adds a First helper to WMI searchers that runs the query and returns its first result, or null
 * when the query finds nothing.
 */
using System.Management;

namespace CANvas.Utilities.UsbManager
{
    public static class WmiExtensions
    {
        public static ManagementObject First(this ManagementObjectSearcher searcher)
        {
            // Break at first result
            ManagementObject result = null;
            // The result collection is disposed when the block ends, including after the early
            // break.
            using (ManagementObjectCollection devices = searcher.Get())
                foreach (ManagementObject device in devices)
                {
                    result = device;
                    break;
                }

            return result;
        }
    }
}
