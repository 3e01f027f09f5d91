/*
 * Two property-only classes with no behavior: one holds per-filter settings as three flags, an
 * integer and two strings, the other holds a flag, two integers and ID strings.
 */
using System.Collections.Generic;

namespace CANvas.Utilities.ConfigFile
{
    public class Filter
    {
        public bool ChannelEnabled { get; set; }
        public bool IdType { get; set; }
        public bool FilterEnabled { get; set; }
        public int Downsampling { get; set; }
        public string MsgId { get; set; }
        public string MsgMask { get; set; }

        public Filter() { }
    }

    public class FilterData
    {
        public bool SE { get; set; } = false;
        public int DS { get; set; } = 0;
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public List<string> IDs { get; set; }
        public int AllocatedFilters { get; set; }

        public FilterData() { }
    }
}
