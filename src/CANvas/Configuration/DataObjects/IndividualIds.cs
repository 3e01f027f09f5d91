/*
 * Per-ID options. LogAll starts true, and its value is a string. The lists of IDs, down-sampling
 * values and types start empty, and nothing here keeps them the same length.
 */
using System.Collections.Generic;

namespace CANvas.Configuration.DataObjects
{
    public class IndividualIds
    {
        public bool LogAll { get; set; } = true;
        public string LogAllDsValue { get; set; } = "1";
        public List<string> Ids { get; set; } = new List<string>();
        public List<string> Downsamplings { get; set; } = new List<string>();
        public List<string> Types { get; set; } = new List<string>();
    }
}
