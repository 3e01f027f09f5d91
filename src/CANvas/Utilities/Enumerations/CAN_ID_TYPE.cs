namespace CANvas.Utilities.Enumerations
{
    /// <summary>
    /// 11-bit standard or 29-bit extended CAN identifier.
    /// </summary>
    public enum CAN_ID_TYPE
    {
        Standard,
        Extended
    }
}
