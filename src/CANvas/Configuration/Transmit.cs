/*
 * Holds transmit entries in a DataSet that starts empty.
 */
namespace CANvas.Configuration
{
    using System.Data;

    public class Transmit
    {
        public DataSet Data { get; set; } = new DataSet();
    }
}
