namespace CANvas.Utilities.Enumerations
{
    /// <summary>
    /// The CL3000 either opens its own network or joins an existing one; the values are the
    /// appMode numbers of config.ini.
    /// </summary>
    public enum WiFiMode
    {
        AccessPoint = 4,
        Station = 5
    }
}
