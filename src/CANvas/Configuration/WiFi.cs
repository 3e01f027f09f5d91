/*
 * Holds Wi-Fi and web page settings: the mode, access point by default, per-mode SSID and password
 * maps, the web host name and login, and switches to reuse the logger ID as the SSID and host name
 * or to require a website password.
 */
namespace CANvas.Configuration
{
    using static CANvas.Utilities.Enumerations;

    public class WiFi
    {
        public WiFiMode WiFiMode { get; set; } = WiFiMode.AccessPoint;
        public WiFiSSID WiFiSSID { get; set; } = new WiFiSSID();
        public WiFiPassword WiFiPassword { get; set; } = new WiFiPassword();
        public string WebsiteHostname { get; set; } = "id0001";
        public string WebsiteUsername { get; set; } = "user";
        public string WebsitePassword { get; set; } = "12345678";
        public bool UseLoggerIdAsWifiSSID { get; set; } = true;
        public bool UseLoggerIdAsHostname { get; set; } = true;
        public bool UseWebsitePasswordProtection { get; set; }
    }
}
