namespace CANvas.Utilities.Enumerations
{
    /// <summary>
    /// The CL3000 either opens its own network or joins an existing one.
    /// </summary>
    public enum WiFiMode
    {
        AccessPoint,
        Station
    }
}
