/*
 * Holds a fixed catalogue of online guides, each pairing a UserGuide value with a web address and
 * a display title, and lets callers pick a subset of it. The WebsiteGuides class takes a list of
 * UserGuide values, reads the catalogue from Globals, and keeps only the entries whose Name
 * matches one of those values, in catalogue order.
 */
using System.Collections.Generic;
using System.Linq;
using CANvas.Utilities.Enumerations;

namespace CANvas.Utilities
{
    public static class Globals
    {   
        /// <summary>
        /// The expression body builds a new list of new WebsiteGuide objects on every read, so a
        /// caller that adds, removes or edits entries never changes what the next read returns. The
        /// order written here is the order any filtered subset comes out in.
        /// </summary>
        public static List<WebsiteGuide> WebsiteGuides => new List<WebsiteGuide>
        {
            new WebsiteGuide(UserGuide.ProductManual, "https://downloads.vendor.example/downloads.php?q=manual", "Product Manual", string.Empty),
            new WebsiteGuide(UserGuide.CANBUSIntro, "http://www.vendor.example/screen/page/simple-intro-to-can-bus", "CAN BUS - A Simple Intro", string.Empty),
            new WebsiteGuide(UserGuide.OBD2Intro, "http://www.vendor.example/screen/page/simple-intro-obd2-explained", "OBD2 - A Simple Intro", string.Empty),
            new WebsiteGuide(UserGuide.J1939Intro, "http://www.vendor.example/screen/page/simple-intro-j1939-explained", "J1939 - A Simple Intro", string.Empty),
            new WebsiteGuide(UserGuide.CLGetStarted, "https://www.vendor.example/screen/page/getstarted", "CLX000 - Get Started", string.Empty),
            new WebsiteGuide(UserGuide.WiFiIntro, "http://www.vendor.example/screen/page/wifi-can-bus-obd2-j1939-analyzer-canlogger3000", "WiFi CL3000 Intro", string.Empty),
            new WebsiteGuide(UserGuide.CANvasCL3000, "http://www.vendor.example/screen/page/canvas-configure-wireless-can-logger", "CANvas: CL3000", string.Empty),
            new WebsiteGuide(UserGuide.PortForward, "http://www.vendor.example/screen/page/wifi-can-logger-how-to-forward-port", "Port Forward CL3000", string.Empty),
            new WebsiteGuide(UserGuide.VehicleTelematics, "https://www.vendor.example/screen/page/j1939-data-logger-wifi-telematics-fleet-management", "Vehicle Telematics", string.Empty),
            new WebsiteGuide(UserGuide.FTPAutoPush, "https://www.vendor.example/screen/page/can-logger-data-cloud-ftp-server", "FTP Auto-Push", string.Empty),
            new WebsiteGuide(UserGuide.TransmitMessagesOBD2, "http://www.vendor.example/screen/page/obd-ii-pid-examples", "Transmit Messages: OBD2", string.Empty),
            new WebsiteGuide(UserGuide.SteamOBD2ViaWireshark, "http://www.vendor.example/screen/page/can-interface-streaming-obd2-data-with-wireshark", "Stream OBD2 via Wireshark", string.Empty),
            new WebsiteGuide(UserGuide.SniffCANDataInWireshark, "http://www.vendor.example/screen/page/reverse-engineering-can-bus-messages-with-wireshark", "Sniff CAN Data in Wireshark", string.Empty),
            new WebsiteGuide(UserGuide.DBCConverterInWireshark, "http://www.vendor.example/screen/page/dbc-database-can-bus-conversion-wireshark-j1939-example", "DBC Converter in Wireshark", string.Empty),
            new WebsiteGuide(UserGuide.ScaleMergeDownsample, "http://www.vendor.example/screen/page/can-bus-software-scale-merge-downsample", "Scale, Merge, Downsample", string.Empty),
            new WebsiteGuide(UserGuide.ReFormatToOtherFormat, "http://www.vendor.example/screen/page/can-bus-logger-canalyzer-pcan-view-reformat-alternative", "Re-Format to e.g. CANalyzer", string.Empty),
            new WebsiteGuide(UserGuide.OBD2LogAndConvert, "https://www.vendor.example/screen/page/obd2-data-logger-sd-memory-convert", "OBD2: Log && Convert", string.Empty),
            new WebsiteGuide(UserGuide.CANvasAutoConvert, "https://www.vendor.example/screen/page/can-bus-logger-schedule-auto-convert-canvas", "CANvas: Auto Convert", string.Empty)
        };
    }

    public class WebsiteGuides
    {
        /// <summary>
        /// Only the constructor sets this, and the private setter stops outside code from replacing
        /// the list, though its contents can still be changed.
        /// </summary>
        public List<WebsiteGuide> Guides { get; private set; }

        /// <summary>
        /// Keeps catalogue order rather than request order, so passing FTPAutoPush then CANBUSIntro
        /// yields CANBUSIntro first. A repeated value adds nothing extra, values with no catalogue
        /// entry are skipped, and an empty list gives an empty Guides. A null list throws
        /// NullReferenceException once ToList runs the filter.
        /// </summary>
        public WebsiteGuides(List<UserGuide> guidesToInclude) => 
            Guides = Globals.WebsiteGuides.Where(x => guidesToInclude.Contains(x.Name)).ToList();
    }
}
