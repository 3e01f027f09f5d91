/*
 * Holds per-ID logging settings as three string lists of IDs, downsamplings and types, plus a
 * log-all switch that is on by default and carries its own downsampling value as text.
 */
namespace CANvas.Configuration
{
    using System.Collections.Generic;

    public class IndividualIds
    {
        public List<string> Ids { get; set; } = new List<string>();
        public List<string> Downsamplings { get; set; } = new List<string>();
        public List<string> Types { get; set; } = new List<string>();
        public bool LogAll { get; set; } = true;
        public string LogAllDsValue { get; set; } = "1";
    }
}
