/*
 * A flag paired with a DataSet that starts with no tables.
 */
using System.Data;

namespace CANvas.Configuration.DataObjects
{
    public class RangesIds
    {
        public bool UseRangesAsId { get; set; } = false;
        public DataSet Data { get; set; } = new DataSet();
    }
}
