/*
 * Adds monitor-mode options to the base settings and loads them from an XML file in the
 * application directory.
 */
using System.Xml.Serialization;
using System.IO;
using System;

namespace CANvas.Base
{
    [Serializable]
    public class MonitorModeSettings : BaseSettings
    {
        [XmlElement("ConversionMethod")]
        public string ConversionMethod { get; set; } = "Raw";

        [XmlElement("CustomInputPath")]
        public string CustomInputPath { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        internal static MonitorModeSettings GetSettings()
        {
            // BaseDirectory ends with a separator, so plain concatenation yields the file path.
            string path = AppDomain.CurrentDomain.BaseDirectory + Properties.Settings.Default.MonitorModeSettingsFile;
            MonitorModeSettings monitorModeSettings = null;
            if (File.Exists(path))
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(MonitorModeSettings));
                // Bad XML raises InvalidOperationException.
                using (StreamReader reader = new StreamReader(path))
                    monitorModeSettings = (MonitorModeSettings)deserializer.Deserialize(reader);
            }
            // Returns null when the file is absent, so callers must handle null; tags missing from
            // the file keep their defaults.
            return monitorModeSettings;
        }
    }
}
