namespace CANvas.Utilities.Enumerations
{
    /// <summary>
    /// How the conversion engine is driven: Console is the unattended monitor mode.
    /// </summary>
    public enum ProgramMode
    {
        Console
    }
}
