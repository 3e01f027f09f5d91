namespace CANvas.Utilities.Enumerations
{
    /// <summary>
    /// The 3 supported CANlogger releases
    /// </summary>
    public enum Logger
    {
        /// <summary>
        /// Values follow declaration order (0, 1, 2); reordering changes them.
        /// </summary>
        CL1000,
        CL2000,
        CL3000
    }
}
