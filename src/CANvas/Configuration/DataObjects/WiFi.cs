/*
 * Wi-Fi options: the mode, per-mode SSID and password objects, website login settings, and two
 * flags that start true. Each instance gets its own SSID and password objects. The default
 * hostname equals LogFile's default logger ID.
 */
using CANvas.Utilities.Enumerations;
namespace CANvas.Configuration.DataObjects
{
    public class WiFi
    {
        public WiFiMode WiFiMode { get; set; } = WiFiMode.AccessPoint;
        public WiFiSSID WiFiSSID { get; set; } = new WiFiSSID();
        public WiFiPassword WiFiPassword { get; set; } = new WiFiPassword();
        public bool UseWebsitePasswordProtection { get; set; } = false;
        public string WebsiteHostname { get; set; } = "id0001";
        public string WebsiteUsername { get; set; } = "user";
        public string WebsitePassword { get; set; } = "12345678";
        public bool UseLoggerIdAsWifiSSID { get; set; } = true;
        public bool UseLoggerIdAsHostname { get; set; } = true;
    }
}
