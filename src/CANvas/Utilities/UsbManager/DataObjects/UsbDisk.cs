namespace CANvas.Utilities.UsbManager.DataObjects
{
    /// <summary>
    /// A USB mass storage volume: its drive name (e.g. "E:") and the model and firmware of the
    /// disk it lies on.
    /// </summary>
    public class UsbDisk
    {
        public string Name { get; internal set; }

        public string Model { get; internal set; }

        public string FirmwareRevision { get; internal set; }
    }
}
