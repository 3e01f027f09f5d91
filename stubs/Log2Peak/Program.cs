// Stand-in for the converter program embedded as Resources.Log2Peak: writes a logger's text log
// file as a PEAK TRC file (version 1.1), time offsets counted from the first frame. Arguments:
// input file, output file.
using System.Globalization;
using System.IO;
using System.Linq;

internal static class Program
{
    private static int Main(string[] args)
    {
        return LoggerLogFile.Convert(args, (log, trc) =>
        {
            trc.WriteLine(";$FILEVERSION=1.1");
            trc.WriteLine(";$STARTTIME=" + File.GetLastWriteTime(args[0]).ToOADate().ToString("F10", CultureInfo.InvariantCulture));
            trc.WriteLine(";   Message Number");
            trc.WriteLine(";   |         Time Offset (ms)");
            trc.WriteLine(";   |         |        Type");
            trc.WriteLine(";   |         |        |        ID (hex)");
            trc.WriteLine(";   |         |        |        |     Data Length");
            trc.WriteLine(";   |         |        |        |     |   Data Bytes (hex) ...");
            trc.WriteLine(";   |         |        |        |     |   |");
            trc.WriteLine(";---+--   ----+----  --+--  ----+---  +  -+ -- -- -- -- -- -- --");
            for (int i = 0; i < log.Frames.Count; i++)
            {
                CanFrame frame = log.Frames[i];
                trc.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,6}) {1,11:F1}  Rx   {2,11}  {3}  {4}", i + 1, frame.Offset * 1000,
                    frame.Id.ToString(frame.Extended ? "X8" : "X4"), frame.Data.Length, string.Join(" ", frame.Data.Select(b => b.ToString("X2")))));
            }
        });
    }
}
