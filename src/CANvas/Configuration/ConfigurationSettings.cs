using CANvas.Configuration.DataObjects;
using CANvas.Utilities.Enumerations;

namespace CANvas.Configuration
{
    /// <summary>
    /// Storage class for all configuration settings
    /// </summary>
    public class ConfigurationSettings
    {
        /// <summary>
        /// Card type
        /// </summary>
        public Logger LoggerModel { get; set; }
        
        /// <summary>
        /// Number base of input values
        /// </summary>
        public INPUT_BASE InputBase { get; set; } = INPUT_BASE.Hex;

        /// <summary>
        /// Log file settings
        /// </summary>
        public LogFile LogFile { get; set; } = new LogFile();

        /// <summary>
        /// CANbus settings
        /// </summary>
        public CanBus CanBus { get; set; } = new CanBus();

        /// <summary>
        /// Datafield settings
        /// </summary>
        public DataFields DataFields { get; set; } = new DataFields();

        /// <summary>
        /// Timestamp format settings
        /// </summary>
        public TimestampFormat TimestampFormat { get; set; } = new TimestampFormat();

        /// <summary>
        /// Real Time Clock settings
        /// </summary>
        public RealTimeClock RealTimeClock { get; set; } = new RealTimeClock();

        /// <summary>
        /// Control signal configuration
        /// </summary>
        public ControlSignal Control { get; set; } = new ControlSignal();

        /// <summary>
        /// Heartbeat signal configuration
        /// </summary>
        public Heartbeat Heartbeat { get; set; } = new Heartbeat();

        /// <summary>
        /// Transmit messages
        /// </summary>
        public Transmit Transmit { get; set; } = new Transmit();

        /// <summary>
        /// WiFi configuration
        /// </summary>
        public WiFi WiFi { get; set; } = new WiFi();

        /// <summary>
        /// FTP configuration
        /// </summary>
        public DataObjects.FTP FTP { get; set; } = new DataObjects.FTP();

        /// <summary>
        /// Individual Filtering List
        /// </summary>
        public IndividualIds IndividualIds { get; set; } = new IndividualIds();

        /// <summary>
        /// Ranged Filtering List
        /// </summary>
        public RangesIds RangesIds { get; set; } = new RangesIds();
    }
}
