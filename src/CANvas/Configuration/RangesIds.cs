/*
 * Holds ID ranges in a DataSet, plus a flag to use the ranges as IDs.
 */
namespace CANvas.Configuration
{
    using System.Data;

    public class RangesIds
    {
        public DataSet Data { get; set; } = new DataSet();
        public bool UseRangesAsId { get; set; }
    }
}
