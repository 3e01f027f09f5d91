namespace CANvas.Utilities.Enumerations
{
    /// <summary>
    /// Output of a conversion: the logger files as they are (Raw), Vector ASC, PEAK TRC or CANvas
    /// text by conversion rules; None until a method is chosen.
    /// </summary>
    public enum OutputFormat
    {
        None,
        Raw,
        Vector,
        Peak,
        CANvas
    }
}
