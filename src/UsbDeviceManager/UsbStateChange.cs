using System.Management;

namespace UsbDeviceManager
{
    /// <summary>
    /// Kind of USB device change passed to subscribers.
    /// </summary>
    public enum UsbStateChange
    {
        /// <summary>
        /// Occurs when a device is connected.
        /// </summary>
        Added = 0,

        /// <summary>
        /// Occurs when a device is about to be removed.
        /// </summary>
        Removing,

        /// <summary>
        /// Occurs when a device has been removed.
        /// </summary>
        Removed,
    }
}
