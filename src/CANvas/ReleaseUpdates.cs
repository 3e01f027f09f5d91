using System.Reflection;
using Version = CANvas.Utilities.DataObjects.Version;

namespace CANvas
{
    /// <summary>
    /// Version numbers of this release: the program's own (from the assembly), the logger
    /// firmware it configures, and the revision of the conversion rule files it writes.
    /// </summary>
    public static class ReleaseUpdates
    {
        private static readonly System.Version AssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;

        public static Version GetCANvasVersion => new Version((ushort)AssemblyVersion.Major, (ushort)AssemblyVersion.Minor, (ushort)AssemblyVersion.Build);

        public static string GetReleaseVersionCANvas => GetCANvasVersion.Major + "." + GetCANvasVersion.Minor + "." + GetCANvasVersion.Patch;

        public static string GetFirmwareVersion => "5.30";

        public static string GetReleaseVersion_CANvas() => GetReleaseVersionCANvas;

        public static uint GetXMLversion_CANvert() => 2;
    }
}
