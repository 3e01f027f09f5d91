// Stand-in for the converter program embedded as Resources.Log2CANalyzer: writes a logger's text
// log file as a Vector ASC file, times counted from the first frame. Arguments: input file,
// output file.
using System.Globalization;
using System.IO;
using System.Linq;

internal static class Program
{
    private static int Main(string[] args)
    {
        return LoggerLogFile.Convert(args, (log, asc) =>
        {
            asc.WriteLine("date " + File.GetLastWriteTime(args[0]).ToString("ddd MMM dd hh:mm:ss.fff tt yyyy", CultureInfo.InvariantCulture));
            asc.WriteLine("base hex  timestamps absolute");
            asc.WriteLine("no internal events logged");
            asc.WriteLine("Begin Triggerblock");
            foreach (CanFrame frame in log.Frames)
                asc.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,11:F6} 1  {1,-15} Rx   d {2} {3}", frame.Offset,
                    frame.Id.ToString("X") + (frame.Extended ? "x" : ""), frame.Data.Length, string.Join(" ", frame.Data.Select(b => b.ToString("X2")))));
            asc.WriteLine("End TriggerBlock");
        });
    }
}
