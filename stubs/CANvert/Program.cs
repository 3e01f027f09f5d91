// Stand-in for the converter program embedded as Resources.CANvert: writes a logger's text log
// file as CANvas text output. Arguments: input file, output file and, optionally, the conversion
// rules file as CANvert_GeneralFunctions.WriteToXml_CPP writes it. With rules, each frame that
// meets an enabled rule's trigger gives one line: timestamp, value and the rule's info fields;
// without, each frame gives one line: timestamp, type, ID, data length and data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

internal static class Program
{
    private static int Main(string[] args)
    {
        return LoggerLogFile.Convert(args, (log, output) =>
        {
            if (args.Length < 3)
            {
                output.WriteLine("Timestamp;Type;ID;DataLength;Data");
                foreach (CanFrame frame in log.Frames)
                    output.WriteLine(string.Join(";", frame.Timestamp, frame.Extended ? 1 : 0, frame.Id.ToString("X"), frame.Data.Length, string.Concat(frame.Data.Select(b => b.ToString("X2")))));
                return;
            }

            XElement rules = XDocument.Load(args[2]).Root;
            string infoTitles = (string)rules.Attribute("InfoTitles") ?? "";
            output.WriteLine("Timestamp;Value" + (infoTitles.Length > 0 ? ";" + infoTitles : ""));
            foreach (CanFrame frame in log.Frames)
                foreach (XElement rule in rules.Elements("ConversionRule"))
                {
                    string value = Apply(rule, frame);
                    if (value != null)
                        output.WriteLine(frame.Timestamp + ";" + value + (rule.Element("Info") != null ? ";" + rule.Element("Info").Value : ""));
                }
        });
    }

    /// <summary>
    /// The rule's elements in the order WriteToXml_CPP writes them: enable, trigger value,
    /// BigEndian, ExtendedID, StartBitTrigger, trigger length, StartBitMsg, message length, data
    /// type (0 bool, 1 unsigned, 2 signed, 3 single, 4 double, 5 visible string of 7-bit
    /// characters), scale, offset.
    /// Gives null when the rule is off, is for the other ID type or its trigger is not met.
    /// </summary>
    private static string Apply(XElement rule, CanFrame frame)
    {
        string[] fields = rule.Elements().Select(e => e.Value.Trim()).ToArray();
        bool bigEndian = fields[2] == "true";
        if (fields[0] != "true" || (fields[3] == "true") != frame.Extended)
            return null;
        bool[] bits = Bits(frame, bigEndian);
        ulong? trigger = Extract(bits, int.Parse(fields[4]), int.Parse(fields[5]));
        ulong? raw = Extract(bits, int.Parse(fields[6]), int.Parse(fields[7]));
        if (trigger != ulong.Parse(fields[1]) || raw == null)
            return null;

        int length = int.Parse(fields[7]);
        double number;
        switch (fields[8])
        {
            case "2":
                number = length < 64 && (raw >> (length - 1) & 1) == 1 ? (long)raw.Value - (1L << length) : (long)raw.Value;
                break;
            case "3":
                number = BitConverter.ToSingle(BitConverter.GetBytes((uint)raw.Value), 0);
                break;
            case "4":
                number = BitConverter.Int64BitsToDouble((long)raw.Value);
                break;
            case "5":
                return Encoding.ASCII.GetString(Enumerable.Range(0, length / 7).Select(i => (byte)(raw.Value >> (length - 7 - 7 * i) & 0x7F)).ToArray());
            default:
                number = raw.Value;
                break;
        }
        return (number * Number(fields[9]) + Number(fields[10])).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The frame's bits as the start bits of find_StartBit_cpp count them (from 0): big endian the
    /// ID, then data bytes 1 to 8; little endian data bytes 8 to 1, then the ID; each most
    /// significant bit first. Missing data bytes count as 0.
    /// </summary>
    private static bool[] Bits(CanFrame frame, bool bigEndian)
    {
        int idLength = frame.Extended ? 29 : 11;
        IEnumerable<bool> id = Enumerable.Range(0, idLength).Select(i => (frame.Id >> (idLength - 1 - i) & 1) == 1);
        byte[] data = frame.Data.Concat(new byte[8]).Take(8).ToArray();
        IEnumerable<bool> dataBits = (bigEndian ? data : data.Reverse()).SelectMany(b => Enumerable.Range(0, 8).Select(i => (b >> (7 - i) & 1) == 1));
        return (bigEndian ? id.Concat(dataBits) : dataBits.Concat(id)).ToArray();
    }

    private static ulong? Extract(bool[] bits, int start, int length)
    {
        if (start < 0 || length < 1 || length > 64 || start + length > bits.Length)
            return null;
        return bits.Skip(start).Take(length).Aggregate(0UL, (value, bit) => value << 1 | (bit ? 1UL : 0UL));
    }

    /// <summary>
    /// Scale and offset are written in the writer's culture, so a decimal comma is read as well.
    /// </summary>
    private static double Number(string text)
    {
        return double.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture);
    }
}
