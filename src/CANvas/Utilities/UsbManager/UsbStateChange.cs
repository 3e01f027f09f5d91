/*
 * Names the stages of a USB device being attached or detached, and the delegate signature for
 * handlers of that change.
 */
namespace CANvas.Utilities.UsbManager
{
    public enum UsbStateChange
    {
        Added,
        Removing,
        Removed
    }

    public delegate void UsbStateChangedEventHandler(object sender, UsbStateChangedEventArgs e);
}
