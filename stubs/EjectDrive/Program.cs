// Stand-in for the eject program behind Resources.EjectDrive, which safely removes the logger's USB
// drive on Windows (a device, not rebuilt here). Called as "EjectDrive -Drive E", it reports that
// the drive was not ejected and ends with exit code 1.
using System;

namespace EjectDrive
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int drive = Array.IndexOf(args, "-Drive") + 1;
            if (drive == 0 || drive >= args.Length)
            {
                Console.WriteLine("Usage: EjectDrive -Drive <letter>");
                return 2;
            }
            Console.WriteLine("Drive " + args[drive] + ": was not ejected: this build cannot eject drives. Use the system's safe removal.");
            return 1;
        }
    }
}
