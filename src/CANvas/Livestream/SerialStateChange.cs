/*
 * Names the stages of a serial device being attached or detached, and the delegate signature for
 * handlers of that change.
 */
namespace CANvas.Livestream
{
    public enum SerialStateChange
    {
        Added,
        Removing,
        Removed
    }

    public delegate void SerialStateChangedEventHandler(object sender, SerialStateChangedEventArgs e);
}
