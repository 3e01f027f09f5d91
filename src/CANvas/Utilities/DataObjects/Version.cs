/*
 * Holds a three-part version number whose parts are set once by the constructor and are only
 * readable afterwards.
 */
namespace CANvas.Utilities.DataObjects
{
    public class Version
    {
        public ushort Major { get; private set; }

        public ushort Minor { get; private set; }

        public ushort Patch { get; private set; }

        public Version(ushort major, ushort minor, ushort patch)
        {
            Major = major;
            Minor = minor;
            Patch = patch;
        }
    }
}
