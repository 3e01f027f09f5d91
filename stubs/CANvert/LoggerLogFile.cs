// Part of the stand-ins for the converter programs CANvert, Log2CANalyzer and Log2Peak: reads a
// logger's text log file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// A logger's text log file: header lines start with "#" (among them "# Session No.: " and
/// "# Split No.: "); the first other line names the columns that the data-field settings chose
/// (Timestamp, Lost, Type, ID, DataLength, Data), split by the value separator; each line after
/// it is one CAN frame, with Type 1 for an extended ID, the ID and the data bytes in hex.
/// </summary>
internal class LoggerLogFile
{
    public readonly List<CanFrame> Frames = new List<CanFrame>();
    public char Separator = ';';

    /// <summary>
    /// A converter program's run: reads the log file named first and hands it to write with the
    /// output file named second.
    /// </summary>
    public static int Convert(string[] args, Action<LoggerLogFile, StreamWriter> write)
    {
        LoggerLogFile log = new LoggerLogFile(args[0]);
        using (StreamWriter output = new StreamWriter(args[1]))
            write(log, output);
        return 0;
    }

    public LoggerLogFile(string path)
    {
        string[] columns = null;
        foreach (string line in File.ReadLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")))
        {
            if (columns == null)
            {
                Separator = line.Where(c => !char.IsLetterOrDigit(c)).DefaultIfEmpty(Separator).First();
                columns = line.Split(Separator).Select(c => c.Trim().ToUpperInvariant()).ToArray();
                continue;
            }
            string[] values = line.Split(Separator);
            Func<string, string> field = name => Array.IndexOf(columns, name) < 0 || Array.IndexOf(columns, name) >= values.Length ? null : values[Array.IndexOf(columns, name)].Trim();
            try
            {
                string data = field("DATA") ?? "";
                CanFrame frame = new CanFrame
                {
                    Timestamp = field("TIMESTAMP") ?? "",
                    Id = System.Convert.ToUInt32(field("ID"), 16),
                    Data = Enumerable.Range(0, data.Length / 2).Select(i => System.Convert.ToByte(data.Substring(2 * i, 2), 16)).ToArray()
                };
                frame.Extended = field("TYPE") == null ? frame.Id > 0x7FF : field("TYPE") == "1";
                frame.Seconds = Seconds(frame.Timestamp);
                Frames.Add(frame);
            }
            catch (Exception)
            {
                // a line that is not a frame is left out
            }
        }
        Frames.ForEach(frame => frame.Offset = frame.Seconds - Frames[0].Seconds);
    }

    /// <summary>
    /// Seconds from the timestamp's digits, read from the right as kkk, ss, mm, hh and DD (the
    /// timestamp formats with their separators left out); enough for time offsets in one file.
    /// </summary>
    private static double Seconds(string timestamp)
    {
        string digits = new string(timestamp.Where(char.IsDigit).ToArray()).PadLeft(11, '0');
        Func<int, int, int> part = (fromRight, length) => int.Parse(digits.Substring(digits.Length - fromRight, length));
        return part(3, 3) / 1000.0 + part(5, 2) + 60 * part(7, 2) + 3600 * part(9, 2) + 86400 * part(11, 2);
    }
}

internal class CanFrame
{
    public string Timestamp;
    public double Seconds;

    /// <summary>
    /// Seconds since the file's first frame.
    /// </summary>
    public double Offset;
    public bool Extended;
    public uint Id;
    public byte[] Data;
}
