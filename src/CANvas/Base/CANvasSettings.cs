using System;
using System.IO;
using System.Xml.Serialization;

namespace CANvas.Base
{
    /// <summary>
    /// What the program remembers between runs, kept in the XML file named by
    /// Settings.CANvasSettingsFile.
    /// </summary>
    [Serializable]
    public class CANvasSettings
    {
        /// <summary>
        /// The folder a configuration was last loaded from; empty until one is loaded.
        /// </summary>
        [XmlElement("ConfigurationInputDirectory")]
        public string ConfigurationInputDirectory { get; set; } = string.Empty;

        /// <summary>
        /// Reads the settings file; a missing file gives the defaults.
        /// </summary>
        internal static CANvasSettings GetSettings()
        {
            string path = Properties.Settings.Default.CANvasSettingsFile;
            if (!File.Exists(path))
            {
                return new CANvasSettings();
            }
            using (StreamReader reader = new StreamReader(path))
            {
                return (CANvasSettings)new XmlSerializer(typeof(CANvasSettings)).Deserialize(reader);
            }
        }
    }
}
