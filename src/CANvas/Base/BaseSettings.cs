/*
 * Holds the conversion options as XML-serializable properties: merging and concatenating files,
 * name suffixes, timestamp formatting, down-sampling with extra statistic columns, a row limit,
 * and local or FTP input and output locations. Each property has a public getter and setter, and
 * the implicit parameterless constructor is what XmlSerializer uses to rebuild an instance from a
 * file. Elements missing from a saved file keep the initializer values below, so older files still
 * load after a property with a default is added. DeepCopy gives an independent instance to edit
 * without changing the original.
 */
using System;
using System.Xml.Serialization;

namespace CANvas.Base
{
    [Serializable]
    public class BaseSettings
    {
        /// <summary>
        /// The XmlElement string fixes the tag used in saved files, so renaming only the property
        /// keeps files compatible. Changing the string means older files no longer set that
        /// property, and it falls back to its default on load.
        /// </summary>
        [XmlElement("ConcatFile")]
        public string ConcatFile { get; set; }

        [XmlElement("MergeLogFiles")]
        public bool MergeLogFiles { get; set; }

        [XmlElement("ConcatOutputFiles")]
        public bool ConcatOutputFiles { get; set; }

        [XmlElement("MergeLogsAcrossId")]
        public bool MergeLogsAcrossId { get; set; }

        [XmlElement("AddLoggerId")]
        public bool AddLoggerId { get; set; }

        [XmlElement("AddSessionNo")]
        public bool AddSessionNo { get; set; }

        [XmlElement("AddSplitNo")]
        public bool AddSplitNo { get; set; }

        [XmlElement("DynamicfileSplitting")]
        public bool DynamicfileSplitting { get; set; }
        [XmlElement("AdjustTimestampSeparators")]
        public bool AdjustTimestampSeparators { get; set; }

        [XmlElement("UseExcelTimestampFormat")]
        public bool UseExcelTimestampFormat { get; set; }

        /// <summary>
        /// The tag is SplitTimestampColumns, not the property name, so saved files must use that
        /// tag for SplitTimestampIntoColumns.
        /// </summary>
        [XmlElement("SplitTimestampColumns")]
        public bool SplitTimestampIntoColumns { get; set; }

        [XmlElement("ApplyDownSampling")]
        public bool ApplyDownSampling { get; set; }

        [XmlElement("AddColumnMin")]
        public bool AddColumnMin { get; set; }

        [XmlElement("AddColumnMax")]
        public bool AddColumnMax { get; set; }

        [XmlElement("AddColumnStd")]
        public bool AddColumnStd { get; set; }

        [XmlElement("AddColumnCount")]
        public bool AddColumnCount { get; set; }

        /// <summary>
        /// Unlike the other flags, both header options start true, so a new instance or a file
        /// without these tags includes headers.
        /// </summary>
        [XmlElement("IncludeColumnHeaders")]
        public bool IncludeColumnHeaders { get; set; } = true;

        [XmlElement("IncludeLogFileHeaders")]
        public bool IncludeLogFileHeaders { get; set; } = true;

        /// <summary>
        /// This is evaluated as each instance is constructed, so the default output folder is the
        /// application's base directory.
        /// </summary>
        [XmlElement("CustomOutputPath")]
        public string CustomOutputPath { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        [XmlElement("RowLimit")]
        public decimal RowLimit { get; set; } = 200000;

        /// <summary>
        /// TimeFormat and the four separator properties default to descriptive text rather than a
        /// pattern or a single character.
        /// </summary>
        [XmlElement("TimeFormat")]
        public string TimeFormat { get; set; } = "Keep log file format";

        /// <summary>
        /// Defaults to 4, the same number TimestampFormat.Format starts with.
        /// </summary>
        [XmlElement("TimeFormatNumber")]
        public int TimeFormatNumber { get; set; } = 4;

        [XmlElement("MsSeparator")]
        public string MsSeparator { get; set; } = "Keep log file separator";

        [XmlElement("TimeSeparator")]
        public string TimeSeparator { get; set; }  = "Keep log file separator";

        [XmlElement("TimeDateSeparator")]
        public string TimeDateSeparator { get; set; } = "Keep log file separator";

        [XmlElement("DateSeparator")]
        public string DateSeparator { get; set; } = "Keep log file separator";

        [XmlElement("SamplingFrequency")]
        public decimal SamplingFrequency { get; set; } = 300000;

        [XmlElement("NumberDecimalPlaces")]
        public int NumberDecimalPlaces { get; set; } = 2;

        /// <summary>
        /// "LOCAL" or "FTP"; the FTP fields below are empty until an FTP method is chosen.
        /// </summary>
        [XmlElement("InputMethod")]
        public string InputMethod { get; set; } = "LOCAL";

        /// <summary>
        /// The FTP fields start as string.Empty, not null as ConcatFile does, so they serialize as
        /// empty elements and can be read without null checks.
        /// </summary>
        [XmlElement("InputFtpServer")]
        public string InputFtpServer { get; set; } = string.Empty;

        [XmlElement("InputFtpDir")]
        public string InputFtpDir { get; set; } = string.Empty;

        [XmlElement("InputFtpUsername")]
        public string InputFtpUsername { get; set; } = string.Empty;

        [XmlElement("InputFtpPassword")]
        public string InputFtpPassword { get; set; } = string.Empty;

        [XmlElement("OutputMethod")]
        public string OutputMethod { get; set; } = "LOCAL";

        [XmlElement("OutputFtpServer")]
        public string OutputFtpServer { get; set; } = string.Empty;

        [XmlElement("OutputFtpDir")]
        public string OutputFtpDir { get; set; } = string.Empty;

        [XmlElement("OutputFtpUsername")]
        public string OutputFtpUsername { get; set; } = string.Empty;

        [XmlElement("OutputFtpPassword")]
        public string OutputFtpPassword { get; set; } = string.Empty;




        /// <summary>
        /// Assigns each of the 38 properties into a new object. Strings are immutable, so sharing
        /// them still leaves the two instances independent. The result is always a plain
        /// BaseSettings, so calling this on a MonitorModeSettings drops ConversionMethod and
        /// CustomInputPath. A property added to this class has to be added here too, or the copy
        /// silently gets that property's default.
        /// </summary>
        public BaseSettings DeepCopy()
        {
            return new BaseSettings()
            {
                AddColumnCount = this.AddColumnCount,
                AddColumnMax = this.AddColumnMax,
                AddColumnMin = this.AddColumnMin,
                AddColumnStd = this.AddColumnStd,
                AddLoggerId = this.AddLoggerId,
                AddSessionNo = this.AddSessionNo,
                AddSplitNo = this.AddSplitNo,
                AdjustTimestampSeparators = this.AdjustTimestampSeparators,
                ApplyDownSampling = this.ApplyDownSampling,
                ConcatFile = this.ConcatFile,
                ConcatOutputFiles = this.ConcatOutputFiles,
                CustomOutputPath = this.CustomOutputPath,
                DateSeparator = this.DateSeparator,
                DynamicfileSplitting = this.DynamicfileSplitting,
                IncludeColumnHeaders= this.IncludeColumnHeaders,
                IncludeLogFileHeaders = this.IncludeLogFileHeaders,
                InputFtpDir = this.InputFtpDir,
                InputFtpPassword = this.InputFtpPassword,
                InputFtpServer = this.InputFtpServer,
                InputFtpUsername = this.InputFtpUsername,
                InputMethod = this.InputMethod,
                MergeLogFiles = this.MergeLogFiles,
                MergeLogsAcrossId = this.MergeLogsAcrossId,
                MsSeparator = this.MsSeparator,
                NumberDecimalPlaces = this.NumberDecimalPlaces,
                OutputFtpDir = this.OutputFtpDir,
                OutputFtpPassword = this.OutputFtpPassword,
                OutputFtpServer = this.OutputFtpServer,
                OutputFtpUsername = this.OutputFtpUsername,
                OutputMethod = this.OutputMethod,
                RowLimit = this.RowLimit,
                SamplingFrequency = this.SamplingFrequency,
                SplitTimestampIntoColumns = this.SplitTimestampIntoColumns,
                TimeDateSeparator = this.TimeDateSeparator,
                TimeFormat = this.TimeFormat,
                TimeFormatNumber = this.TimeFormatNumber,
                TimeSeparator = this.TimeSeparator,
                UseExcelTimestampFormat = this.UseExcelTimestampFormat
            };
        }
    }
}
