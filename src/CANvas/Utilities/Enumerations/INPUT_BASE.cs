namespace CANvas.Utilities.Enumerations
{
    /// <summary>
    /// Number base in which IDs and data bytes are typed and shown.
    /// </summary>
    public enum INPUT_BASE
    {
        Dec,
        Hex,
        DEC = Dec
    }
}
