/*
 * Keeps one password per WiFiMode in a private dictionary that the constructor fills for
 * AccessPoint and Station, with the same value for both.
 */
using System.Collections.Generic;
using CANvas.Utilities.Enumerations;

namespace CANvas.Configuration.DataObjects
{
    public class WiFiPassword
    {
        private Dictionary<WiFiMode, string> Values { get; set; } = new Dictionary<WiFiMode, string>();
        public WiFiPassword()
        {
            Values.Add(WiFiMode.AccessPoint, "12345678");
            Values.Add(WiFiMode.Station, "12345678");
        }

   

        /// <summary>
        /// Reading a mode that was never added throws KeyNotFoundException. Assigning adds the mode
        /// or replaces its value.
        /// </summary>
        public string this[WiFiMode wifimode]
        {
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
