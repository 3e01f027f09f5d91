/*
 * Builds the text of a sectioned configuration file, one block per class: a bracketed header line
 * followed by "name = value" lines, each optionally padded and followed by "; description". Each
 * concrete block keeps its settings as properties and, in Initialize, turns their current values
 * into an ordered list of Element objects. ConfigBaseBlock.CreateBlock calls Initialize and then
 * renders that list, so the text reflects the property values at the moment of the call. An
 * element with a null value prints only its name, which is how section headers are written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CANvas.Utilities;

namespace CANvas.Utilities.ConfigFile.Blocks
{
    public class FTP : ConfigBaseBlock
    {
        public string ServerAddr { get; set; } = "192.168.1.1";
        public string ServerDir { get; set; } = "/";
        public string User { get; set; } = "user";
        public string Pwd { get; set; } = "12345678";
        public bool FtpEnb { get; set; }

        /// <summary>
        /// List order is output order; the header element has a null value and an empty
        /// description, so it renders as the bare line "[FTP]" with no padding or comment.
        /// </summary>
        protected override void Initialize()
        {
            Elements = new List<Element>
            {
                new Element("[FTP]", null, String.Empty),
                new Element("ftpEnb", FtpEnb, "Enable FTP upload service"),
                new Element("serverAddr", ServerAddr, "Hostname / IP of the FTP server (0-32 characters)"),
                new Element("serverDir", ServerDir, "Directory on FTP server (0-32 characters)"),
                new Element("user", User, "FTP user name (0-32 characters)"),
                new Element("pwd", Pwd, "FTP password (0-24 characters)")
            };
        }
    }

    public class WIFI : ConfigBaseBlock
    {
        public string AppName { get; set; } = "id0001";
        /// <summary>
        /// Stored as a plain int and written in decimal; the description names 4 and 5 as the
        /// meaningful values.
        /// </summary>
        public int AppMode { get; set; } = 4;
        public string AppSSID { get; set; } = "id0001";
        public string AppNetworkKey { get; set; } = "12345678";
        public int HttpdMode { get; set; } = 0;
        public string HttpdUser { get; set; } = "user";
        public string HttpdPass { get; set; } = "12345678";
        public bool RtcSyncEnb { get; set; } = false;
        public string RtcSyncAddr { get; set; } = "google.com";

        protected override void Initialize()
        {
            Elements = new List<Element>
            {
                new Element("[WIFI]", null, String.Empty),
                new Element("appName", AppName, "Application name (1-15 characters)"),
                new Element("appMode", AppMode, "WIFI mode (4 = Access Point, 5 = Station)"),
                new Element("appSSID", AppSSID, "WIFI SSID (1-32 characters)"),
                new Element("appNetworkKey", AppNetworkKey, "WIFI password (8-32 characters)"),
                new Element("httpdMode", HttpdMode, "Use access authentication (0 = no, 1 = yes)"),
                new Element("httpdUser", HttpdUser, "Access authentication user name (0-32 characters)"),
                new Element("httpdPass", HttpdPass, "Access authentication password (0-32 characters)"),
                new Element("rtcSyncEnb", RtcSyncEnb, "Enable internal clock auto sync"),
                new Element("rtcSyncAddr", RtcSyncAddr, "Internal clock auto sync server address")
            };
        }
    }

    public class RTC : ConfigBaseBlock
    {
        /// <summary>
        /// A long, so it is formatted through the long branch of ObjectToString.
        /// </summary>
        public long EpochTime { get; set; } = 0;
        public int Adjustment { get; set; } = 0;

        protected override void Initialize()
        {
            Elements = new List<Element>
            {
                new Element("[RTC]", null, "Real Time Clock"),
                new Element("epochTime", EpochTime, "Epoch time (0 to keep current time)"),
                new Element("adjustment", Adjustment, "Adjustment in sec to current time (max +-129600 sec)")
            };
        }
    }



    public class Transmit : ConfigBaseBlock
    {
        public int TransmitNumber { get; set; }
        public int Destination { get; set; }
        public int Period { get; set; } = 100;
        public int Delay { get; set; }
        public bool ExtendedID { get; set; }
        public string MsgID { get; set; } = "00000001";
        public string MsgData { get; set; } = "{0102030405060708}";

        /// <summary>
        /// The header text comes from TransmitNumber, so set the number before CreateBlock; for
        /// example, TransmitNumber 2 yields "[transmit2]" and "; Transmit message 2".
        /// </summary>
        protected override void Initialize()
        {
            Elements = new List<Element>()
            {
                new Element($"[transmit{TransmitNumber.ToString()}]", null, $"Transmit message {TransmitNumber.ToString()}"),
                new Element("destination", Destination, "0 = None, 1 = Logger, 2 = Interface, 3 = Both"),
                new Element("period ", Period, "Period in ms (DEC, 10 ms resolution)"),
                new Element("delay  ", Delay, "Delay in ms (DEC, 10 ms resolution)"),
                new Element("extendedID", ExtendedID, "Use extended 29 bit message IDs (2.0B)"),
                new Element("msgID", MsgID, "Transmit message ID (HEX)"),
                new Element("msgData", MsgData, "Message data (HEX)")
            };
        }
    }

    /// <summary>
    /// Base for every block; a subclass only has to fill Elements in Initialize, and CreateBlock
    /// does all formatting.
    /// </summary>
    public abstract class ConfigBaseBlock
    {
        /// <summary>
        /// Null until Initialize runs; it is replaced on every CreateBlock call rather than reused.
        /// </summary>
        protected List<Element> Elements { get; set; }
        /// <summary>
        /// Column where the "; description" comment starts. "bitrate = 0" is 11 characters, so 21
        /// spaces are added and "; " begins at position 33. A line already 32 characters or longer
        /// gets no padding, and "; " follows it directly.
        /// </summary>
        private const int MinimumStringLen = 32;

        protected abstract void Initialize();

        /// <summary>
        /// Each element becomes exactly one line ended by AppendLine, so the block ends with a line
        /// break and blocks can be concatenated directly.
        /// </summary>
        public string CreateBlock()
        {
            // Must come first: it rebuilds Elements from the current properties. Without it
            // Elements would be null on first use and the foreach would throw.
            Initialize();

            StringBuilder s = new StringBuilder();
            foreach (Element element in Elements)
            {
                StringBuilder sb = new StringBuilder();
                // A null value drops the " = value" part entirely; a non-null value is formatted
                // by ObjectToString.
                sb.Append(element.Name + (element.Value != null ? $" = {ObjectToString(element.Value)}" : String.Empty));

                // With a null or empty description neither padding nor "; " is written, so such
                // lines carry no trailing spaces.
                if (!String.IsNullOrEmpty(element.Description))
                {
                    while (sb.Length < MinimumStringLen) { sb.Append(" "); }
                    sb.Append("; " + element.Description);
                }

                s.AppendLine(sb.ToString());
            }

            return s.ToString();
        }

        /// <summary>
        /// Bools go through ToLower because bool.ToString gives "True"/"False" and the file uses
        /// "true"/"false". Strings and any other types fall through to their own ToString.
        /// </summary>
        private string ObjectToString(object value)
        {
            if (value is bool)  { return ((bool)value).ToString().ToLower(); }
            if (value is int)   { return           ((int)value).ToString(); }
            if (value is uint)  { return          ((uint)value).ToString(); }
            if (value is long)  { return          ((long)value).ToString(); }

            return value.ToString();
        }
    }

    public class Can : ConfigBaseBlock
    {
        /// <summary>
        /// Declared uint, so it takes the uint branch; per the description, 0 means auto-detect.
        /// </summary>
        public uint Bitrate { get; set; }
        public bool Silent { get; set; } = false;
        protected override void Initialize()
        {
            Elements = new List<Element>
            {
                new Element("[can]", null, "CAN bus configuration"),
                new Element("bitrate", Bitrate, "CAN-bus bit rate (DEC), 0 = auto-detect"),
                new Element("silent", Silent, "Listen-only mode")
            };
        }
    }

    public class Channel : ConfigBaseBlock
    {
        /// <summary>
        /// Numbers the section header, e.g. ChannelNumber 1 gives "[channel1]".
        /// </summary>
        public int ChannelNumber { get; set; }
        public bool ChannelEnb { get; set; }
        public int Destination { get; set; } = 3;
        public int DownSamplePrescaler { get; set; } = 1;
        public bool ExtendedID { get; set; }
        public bool FilteringEnb { get; set; }
        public string MsgID { get; set; } = "00000000";
        public string MsgIDMask { get; set; } = "1FFFFFFF";

        protected override void Initialize()
        {
            Elements = new List<Element>
            {
                new Element($"[channel{ChannelNumber.ToString()}]", null, $"CAN channel {ChannelNumber.ToString()} configuration"),
                new Element("channelEnb", ChannelEnb, "Enable CAN channel"),
                new Element("destination", Destination, "1 = Logger, 2 = Interface, 3 = Both"),
                new Element("extendedID", ExtendedID, "Use extended 29 bit message IDs (2.0B)"),
                new Element("downSamplePrescaler", DownSamplePrescaler, "Down-sampling prescaler (DEC, range: 1-256)"),
                new Element("filteringEnb", FilteringEnb, "Enable below message filtering"),
                new Element("msgID", MsgID, "Message ID filter (HEX)"),
                new Element("msgIDMask", MsgIDMask, "Message ID filter mask (HEX) (0 is invalid)")
            };
        }
    }

    /// <summary>
    /// Every setting here is a bool, so each line reads "name = true" or "name = false".
    /// </summary>
    public class DataFields : ConfigBaseBlock
    {
        public bool Timestamp { get; set; } = true;
        public bool Lost { get; set; } = false;
        public bool Type { get; set; } = true;
        public bool Id { get; set; } = true;
        public bool DataLength { get; set; } = false;
        public bool Data { get; set; } = true;

        protected override void Initialize()
        {
            Elements = new List<Element>
            {
                new Element("[dataFields]", null, "Data fields in log file"),
                new Element("timestamp", Timestamp, "Log message timestamp"),
                new Element("lost", Lost, "Log if a message was lost"),
                new Element("type", Type, "Log type of identifier"),
                new Element("id", Id, "Log message ID"),
                new Element("dataLength", DataLength, "Log number of message data bytes"),
                new Element("data", Data, "Log message data")
            };
        }
    }

    /// <summary>
    /// Holds one output line's parts; setters are private, so an element cannot change after
    /// construction.
    /// </summary>
    public class Element
    {
        public string Name { get; private set; }

        public object Value { get; private set; }

        public string Description { get; private set; }

        public Element(string name, object value, string description)
        {
            Name = name;
            // A null value here marks a header-style line in CreateBlock.
            Value = value;
            Description = description;
        }
    }

    public class Log : ConfigBaseBlock
    {
        public string LoggerID { get; set; } = "id0001";
        public bool LoggingEnb { get; set; } = true;
        /// <summary>
        /// A separator character given as its decimal code, written as a number.
        /// </summary>
        public int ValueSeparator { get; set; } = 59;
        public int TimestampFormat { get; set; } = 4;
        public int TimestampTimeSeparator { get; set; } = 0;
        public int TimestampTimeMsSeparator { get; set; } = 0;
        public int TimestampDateSeparator { get; set; } = 0;
        public int TimeTimeDateSeparator { get; set; } = 84;
        /// <summary>
        /// UInt32, so it takes the uint branch of ObjectToString.
        /// </summary>
        public UInt32 FileSplitSize { get; set; } = 20;
        /// <summary>
        /// FileSplitTime1 and FileSplitTime2 are not written separately; Initialize joins them into
        /// one value.
        /// </summary>
        public int FileSplitTime1 { get; set; } = 0;
        public int FileSplitTime2 { get; set; } = 0;
        public bool CyclicLogging { get; set; } = false;
        public int CyclicLoggingDataLimit { get; set; } = 0;

        protected override void Initialize()
        {
            Elements = new List<Element>
            {
                new Element("[log]", null, "Log file configuration"),
                new Element("loggerID", LoggerID, "Logger identification string (max 15 characters)"),
                new Element("loggingEnb", LoggingEnb, "Default logging state"),
                new Element("valueSeparator", ValueSeparator, "Log file separator ASCII char (DEC)"),
                new Element("timestampFormat", TimestampFormat, "Timestamp format ( 0 = kkk, 6 = YYYYMMDDhhmmsskkk)"),
                new Element("timestampTimeSeparator", TimestampTimeSeparator, "Timestamp time separator ASCII char (DEC, 0 = none)"),
                new Element("timestampTimeMsSeparator", TimestampTimeMsSeparator, "Timestamp millisecond separator ASCII char (DEC, 0 = none)"),
                new Element("timestampDateSeparator", TimestampDateSeparator, "Timestamp date separator ASCII char (DEC, 0 = none)"),
                new Element("timeTimeDateSeparator", TimeTimeDateSeparator, "Timestamp date / time separator ASCII char (DEC, 0 = none)"),
                new Element("fileSplitSize", FileSplitSize, "File split size in MB (DEC, range: 1-512)"),
                new Element("fileSplitTime", $"{FileSplitTime1}+{FileSplitTime2}", "File split time in sec (DEC, 0+0 = none, range: 60-86400)"),
                new Element("cyclicLogging", CyclicLogging, "Delete oldest stored file when full"),
                new Element("cyclicLoggingDataLimit", CyclicLoggingDataLimit, "Limit on total logged data in MB (DEC, 0 = none)")
            };
        }
    }

    public class Revision : ConfigBaseBlock
    {
        /// <summary>
        /// Left null by default. A null Number drops the " = " part, so the line is just
        /// "revision", still padded and followed by its description.
        /// </summary>
        public string Number { get; set; }

        protected override void Initialize()
        {
            Elements = new List<Element>()
            {
                new Element("[revision]", null, "Configuration file revision (do not modify)"),
                new Element("revision", Number, "Configuration revision number")
            };
        }
    }

    public class Control : ConfigBaseBlock
    {
        public bool Enabled { get; set; }
        public bool ExtendedID { get; set; } = true;
        /// <summary>
        /// Kept as a string; Initialize pads it on output only.
        /// </summary>
        public string MsgID { get; set; } = "00435353";

        protected override void Initialize()
        {
            Elements = new List<Element>()
            {
                new Element("[control]", null, String.Empty),
                new Element("controlEnb", Enabled, "Enable control signal"),
                new Element("extendedID", ExtendedID, "Use extended 29 bit message ID (2.0B)"),
                new Element("msgID", MsgID.PadLeft(8, '0'), "CAN message ID of control signal (HEX)")
            };
        }
    }

    /// <summary>
    /// Same layout and padding rule as the control block, under its own header and enable key.
    /// </summary>
    public class Heartbeat : ConfigBaseBlock
    {
        public bool Enabled { get; set; }
        public bool ExtendedID { get; set; } = true;
        public string MsgID { get; set; } = "00435353";

        protected override void Initialize()
        {
            Elements = new List<Element>()
            {
                new Element("[heartbeat]", null, String.Empty),
                new Element("heartbeatEnb", Enabled, "Enable heartbeat signal"),
                new Element("extendedID", ExtendedID, "Use extended 29 bit message ID (2.0B)"),
                new Element("msgID", MsgID.PadLeft(8, '0'), "CAN message ID of heartbeat signal (HEX)")
            };
        }
    }
}
