/*
 * Plain data holder with no logic of its own: an integer id, four unsigned 32-bit values and a
 * list of ID strings.
 */
using System;
using System.Collections.Generic;

namespace CANvas.Utilities.ConfigFile
{
    public class DistributionHelper
    {
        public int HelperId { get; set; }
        public UInt32 And { get; set; }
        public UInt32 NotAnd { get; set; }
        public UInt32 NumOnesInMask { get; set; }
        /// <summary>
        /// Starts as an empty list, so it is not null after construction.
        /// </summary>
        public List<string> IDs { get; set; } = new List<string>();
        public UInt32 TemporaryNumOnesInMask { get; set; }

        public DistributionHelper() { }
    }
}
