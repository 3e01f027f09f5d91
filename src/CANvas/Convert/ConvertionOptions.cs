using System;
using System.IO;
using System.Xml.Serialization;

namespace CANvas.Convert
{
    /// <summary>
    /// Class with options for log file conversion.
    /// </summary>
    [Serializable()]
    public class ConvertionOptions
    {
        // Bool
        /// <summary>
        /// Add Log File Merging
        /// </summary>
        [XmlElement("MergeLogFiles")]
        public bool MergeLogFiles { get; set; }

        /// <summary>
        /// Stored under its own element name, so it round-trips independently of MergeLogFiles.
        /// </summary>
        [XmlElement("MergeLogsAcrossId")]
        public bool MergeLogsAcrossId { get; set; }
        /// <summary>
        /// Add logger ID to output file
        /// </summary>
        [XmlElement("AddLoggerId")]
        public bool AddLoggerId { get; set; }
        /// <summary>
        /// Add DAQLog session index to output file
        /// </summary>
        [XmlElement("AddSessionNo")]
        public bool AddSessionNo { get; set; }

        /// <summary>
        /// Add Split Session Indicator
        /// </summary>
        [XmlElement("AddSplitNo")]
        public bool AddSplitNo { get; set; }

        /// <summary>
        /// Defaults to true, so column headers are written unless a saved option file turns them
        /// off.
        /// </summary>
        [XmlElement("IncludeColumnHeaders")]
        public bool IncludeColumnHeaders { get; set; } = true;
        /// <summary>
        /// Defaults to true, like the column header option, and is kept separate so each header
        /// kind can be switched on its own.
        /// </summary>
        [XmlElement("IncludeLogFileHeaders")]
        public bool IncludeLogFileHeaders { get; set; } = true;

        /// <summary>
        /// Option to set output to the same folder
        /// </summary>
        [XmlElement("OutputAndLogsInSameFolder")]
        public bool OutputAndLogsInSameFolder { get; set; } = true;
        /// <summary>
        /// Option to set a custom path
        /// </summary>
        [XmlElement("CustomOutputPath")]
        public String CustomOutputPath { get; set; } = AppDomain.CurrentDomain.BaseDirectory; //Default output path is to execution folder

        /// <summary>
        /// Add Dynamic File Splitting
        /// </summary>
        [XmlElement("DynamicfileSplitting")]
        public bool DynamicfileSplitting { get; set; }

        /// <summary>
        /// Apply Down-Sampling
        /// </summary>
        [XmlElement("ApplyDownSampling")]
        public bool ApplyDownSampling { get; set; }

        /// <summary>
        /// Row Limit
        /// </summary>
        [XmlElement("RowLimit")]
        public decimal RowLimit { get; set; } = 200000; //Default for SPSS convertion
        /// <summary>
        /// Add column with the minumum value (DOWNSAMPLING)
        /// </summary>
        [XmlElement("AddColumnMin")]
        public bool AddColumnMin { get; set; }
        /// <summary>
        /// Add column with the maximum value (DOWNSAMPLING)
        /// </summary>
        [XmlElement("AddColumnMax")]
        public bool AddColumnMax { get; set; }

        /// <summary>
        /// Add column with the standard deviation (DOWNSAMPLING)
        /// </summary>
        [XmlElement("AddColumnStd")]
        public bool AddColumnStd { get; set; }

        /// <summary>
        /// Add column with the number of original samples used in computation. (DOWNSAMPLING)
        /// </summary>
        [XmlElement("AddColumnCount")]
        public bool AddColumnCount { get; set; }

        // Strings
        /// <summary>
        /// Custom format for time
        /// </summary>
        [XmlElement("TimeFormat")]
        public string TimeFormat { get; set; } = "Keep log file format";
        /// <summary>
        /// Decimal point number, these will be replace by 0's and added as last characters.
        /// </summary>
        [XmlElement("TimeFormatNumber")]
        public int TimeFormatNumber { get; set; } = 4;

        ///
        /// The following are default conventions for time. Consistent for completness.
        ///
        [XmlElement("MsSeperator")]
        public string MsSeperator { get; set; } = "Keep log file separator"; //The default is "."
        /// <summary>
        /// Each separator holds either the literal text "Keep log file separator" or a replacement
        /// string, so that exact text marks the keep-as-is choice.
        /// </summary>
        [XmlElement("TimeSeperator")]
        public string TimeSeperator { get; set; } = "Keep log file separator"; // The default is ":"
        [XmlElement("TimeDateSeperator")]
        public string TimeDateSeperator { get; set; } = "Keep log file separator";
        [XmlElement("DateSeperator")]
        public string DateSeperator { get; set; } = "Keep log file separator"; // only one option .

        // Subsampling
        /// <summary>
        /// Specify semplingFrequency option for Down-sampling
        /// </summary>
        [XmlElement("SemplingFrequency")]
        public decimal SemplingFrequency { get; set; } = 300000;//5 Minutes if sample in ms
        /// <summary>
        /// Add an AVG Column
        /// </summary>
        [XmlElement("AddColumnAVG")]
        public bool AddColumnAVG { get; set; } = true;
        /// <summary>
        /// Number of decimal places to use .XX is 2 default
        /// </summary>
        [XmlElement("NumberDecimalPlaces")]
        public int NumberDecimalPlaces { get; set; } = 2;

        /// <summary>
        /// Retrieves the list of options
        /// </summary>
        /// <returns>The stored options, or null when no option file exists</returns>
        internal static ConvertionOptions GetOptions()
        {
            // The option file path comes from the application settings, not from a fixed location.
            string file = Properties.Settings.Default.ConvertOptionFile;
            // Callers must handle null; the defaults below are only applied to instances that the
            // serializer or a constructor actually creates.
            ConvertionOptions options = null; // Stays null when no option file exists

            // File.Exists returns false for a null or empty path and for a path that cannot be
            // accessed, so these cases also give null rather than an exception.
            if (File.Exists(file))
            {
                // XmlSerializer fills a new instance, so any element missing from the file keeps
                // the initializer default declared above rather than being reset to false, zero or
                // null.
                XmlSerializer deserializer = new XmlSerializer(typeof(ConvertionOptions));

                // A file that is not valid XML for this type makes Deserialize throw, and the
                // exception reaches the caller instead of a null result.
                using (StreamReader optionsFile = new StreamReader(file))
                    options = (ConvertionOptions)deserializer.Deserialize(optionsFile);
            }

            return options;
        }
    }
}
