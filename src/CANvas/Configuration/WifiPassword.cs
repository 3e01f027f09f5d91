/*
 * Maps each Wi-Fi mode to its password, with the access point and station entries filled in by the
 * constructor.
 */
namespace CANvas.Configuration
{
    using static CANvas.Utilities.Enumerations;
    using System.Collections.Generic;

    public class WiFiPassword
    {
        private Dictionary<WiFiMode, string> Values { get; set; } = new Dictionary<WiFiMode, string>();

        public WiFiPassword()
        {
            this.Values.Add(WiFiMode.AccessPoint, "12345678");
            this.Values.Add(WiFiMode.Station, "12345678");
        }

        /// <summary>
        /// Reading a mode with no entry throws KeyNotFoundException, while setting one adds or
        /// replaces it, so only the two seeded modes can be read before being set.
        /// </summary>
        public string this[WiFiMode wifimode]
        {
            get
            {
                return this.Values[wifimode];
            }

            set
            {
                this.Values[wifimode] = value;
            }
        }
    }
}
