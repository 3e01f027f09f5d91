/*
 * Keeps one SSID per WiFiMode in a private dictionary that the constructor fills for AccessPoint
 * and Station.
 */
using System.Collections.Generic;
using CANvas.Utilities.Enumerations;

namespace CANvas.Configuration.DataObjects
{
    public class WiFiSSID
    {
        private Dictionary<WiFiMode, string> Values { get; set; } = new Dictionary<WiFiMode, string>();

        public WiFiSSID()
        {
            Values.Add(WiFiMode.AccessPoint,"id0001");
            Values.Add(WiFiMode.Station, "id0001");
        }


        /// <summary>
        /// Reading a mode that was never added throws KeyNotFoundException. Assigning adds the mode
        /// or overwrites it.
        /// </summary>
        public string this[WiFiMode wifimode] {
            get
            {
                return Values[wifimode];
            }

            set
            {
                Values[wifimode] = value;
            }
        }
    }
}
