/*
 * Signature for handlers that receive a sender and a UsbStateChangedEventArgs.
 */
namespace UsbDeviceManager
{
    public delegate void UsbStateChangedEventHandler(object sender, UsbStateChangedEventArgs e);
}
