namespace CANvas.Utilities.Enumerations
{
    /// <summary>
    /// Where monitor mode takes its input files from and puts its output files to.
    /// </summary>
    public enum AutoConvertIOMethod
    {
        Local,
        Ftp
    }
}
