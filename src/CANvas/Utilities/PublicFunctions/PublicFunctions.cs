using System.IO;
using System.Xml.Serialization;
using CANvas.Base;

namespace CANvas.Utilities.PublicFunctions
{
    /// <summary>
    /// Helpers shared by the program's windows.
    /// </summary>
    public static class PublicFunctions
    {
        public static void SaveCANvasSettings(CANvasSettings canvasSettings, string path)
        {
            using (StreamWriter writer = new StreamWriter(path))
            {
                new XmlSerializer(typeof(CANvasSettings)).Serialize(writer, canvasSettings);
            }
        }
    }
}
