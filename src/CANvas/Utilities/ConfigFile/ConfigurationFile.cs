/*
 * Builds the logger's INI-style configuration text from saved GUI settings and writes it to disk.
 * CreateFile turns the ID settings into per-channel filter lists through FilterAlgorithm, using
 * either individual IDs or ranges. BuildFile then fills one block object per section and joins
 * their CreateBlock output in a fixed order. RTC, WiFi and FTP sections are written only for
 * certain logger models. SaveConfigFile writes the text and reports success or failure in a
 * message box instead of throwing. The block fields are shared state that each BuildFile call
 * overwrites before it reads them back for output.
 */
using CANvas.Configuration;
using CANvas.Utilities.ConfigFile.Blocks;
using CANvas.Utilities.Enumerations;
using CANvas.Utilities.PublicFunctions;
using CrashReporterDotNET;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CANvas.Utilities.ConfigFile
{
    using Convert = System.Convert;

    /// <summary>
    /// Represents the CANLogger's configuration file
    /// </summary>
    public class ConfigurationFile
    {
        /// <summary>
        /// Section objects are recreated by every BuildFile call and read back in the same call to
        /// produce the file text.
        /// </summary>
        private Revision revision;
        private Log log;
        private Heartbeat heartbeat;
        private Blocks.Control control;
        private DataFields dataFields;
        private Can can;
        private List<Channel> channels;
        private List<Transmit> transmits;
        private RTC rtc;
        private WIFI wifi;
        private Blocks.FTP ftp;
        /// <summary>
        /// Values from the constructor. The ID bit settings reach only the individual-ID filter
        /// path, not the range path.
        /// </summary>
        private string sFileOutPath;
        private ConfigurationSettings savedSettings;
        private string sRevision;
        private bool bSetIDbits;
        private byte bIDfirstBit;
        private byte bIDlenBits;

        /// <summary>
        /// Only stores its arguments; nothing is validated or built until CreateFile or BuildFile
        /// runs.
        /// </summary>
        public ConfigurationFile(string fileOutPath, ConfigurationSettings savedSettings, string revision, bool setIDbits = false, byte idFirstBit = 0, byte idLenBits = 0)
        {
            this.sFileOutPath = fileOutPath;
            this.savedSettings = savedSettings;
            this.sRevision = revision;
            this.bSetIDbits = setIDbits;
            this.bIDfirstBit = idFirstBit;
            this.bIDlenBits = idLenBits;
        }

        public void CreateFile()
        {
            // These six lists run in parallel, one entry per logging channel, and the filter
            // algorithm fills them. BuildFile indexes each of them by the position in the enabled
            // list.
            var m_lChannelLoggingIdType = new List<bool>();
            var m_lChannelLoggingEnabled = new List<bool>();
            var m_lChannelLoggingFiltering = new List<bool>();
            var m_lChannelLoggingPrescaler = new List<Int32>();
            var m_lChannelLoggingMsgId = new List<String>();
            var m_lChannelLoggingMsgMask = new List<String>();

            // Individual-ID mode gets the lists by ref along with the ID bit options. Range mode
            // receives the same list objects and fills them in place.
            if (savedSettings.RangesIds.UseRangesAsId == false)
            {
                FilterAlgorithm.SetFilters(savedSettings.IndividualIds.Ids, savedSettings.IndividualIds.Downsamplings, savedSettings.IndividualIds.Types,
                ref m_lChannelLoggingIdType, savedSettings.InputBase, savedSettings.IndividualIds.LogAll, savedSettings.IndividualIds.LogAllDsValue, ref m_lChannelLoggingEnabled,
                ref m_lChannelLoggingFiltering, ref m_lChannelLoggingPrescaler, ref m_lChannelLoggingMsgId, ref m_lChannelLoggingMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
                
            }
            else
            {
                FilterAlgorithm.SetFiltersUsingRanges(savedSettings.RangesIds.Data, savedSettings.InputBase, m_lChannelLoggingIdType, m_lChannelLoggingEnabled, m_lChannelLoggingFiltering, m_lChannelLoggingPrescaler, m_lChannelLoggingMsgId, m_lChannelLoggingMsgMask);
            }

            // Note the argument order: the enabled list goes to lChEnb, the prescaler list to
            // lDownSamp, and the ID type list to lIDtype.
            var currentConfig = BuildFile(m_lChannelLoggingEnabled, m_lChannelLoggingPrescaler, m_lChannelLoggingFiltering, m_lChannelLoggingMsgId, m_lChannelLoggingMsgMask, m_lChannelLoggingIdType, savedSettings); // saves settings to the ini
            // An empty output path is replaced with config.ini in the application directory inside
            // SaveConfigFile.
            SaveConfigFile(currentConfig, sFileOutPath);
        }

        /// <summary>
        /// Can be called without CreateFile. The other lists must hold at least as many entries as
        /// lChEnb, or indexing them throws.
        /// </summary>
        public string BuildFile(List<bool> lChEnb, List<Int32> lDownSamp, List<bool> lFilEnb, List<String> lMsgID, List<String> lMsgMask, List<bool> lIDtype, ConfigurationSettings savedSettings)
        {
            // Hex input is used as typed. Otherwise the text is parsed as decimal and rewritten in
            // lowercase hex, e.g. "256" becomes "100". Non-decimal text throws a FormatException
            // here.
            String strMsgIDheart = savedSettings.InputBase == INPUT_BASE.Hex ? savedSettings.Heartbeat.MsgId : Convert.ToString(Convert.ToInt32(savedSettings.Heartbeat.MsgId, 10), 16);
            String strMsgIDcontrol = savedSettings.InputBase == INPUT_BASE.Hex ? savedSettings.Control.MsgId : Convert.ToString(Convert.ToInt32(savedSettings.Control.MsgId, 10), 16);

            // Both stay 0 for models without an RTC section, and epochTime also stays 0 when the
            // base date is not being changed.
            Int64 epochTime = 0;
            int timeAdjustmentInSeconds = 0;
            if ((savedSettings.LoggerModel == Logger.CL2000) || (savedSettings.LoggerModel == Logger.CL3000))
            {
                // Example: 1 h, 30 min, 5 s gives 3600 + 1800 + 5 = 5405 seconds. The result is
                // then clamped to ±129600 (36 hours).
                timeAdjustmentInSeconds = Convert.ToInt32(savedSettings.RealTimeClock.AdjustHours) * 3600 + Convert.ToInt32(savedSettings.RealTimeClock.AdjustMin) * 60 + Convert.ToInt32(savedSettings.RealTimeClock.AdjustSec);
                //Comparing with 36 hours because if user handed in 36:00:00, then it becomes 0 and correction msg is not sent to arduino
                if (timeAdjustmentInSeconds > 129600) // 36 hours - change to maximum
                {
                    timeAdjustmentInSeconds = 129600;
                }
                else if (timeAdjustmentInSeconds < -129600) // 36 hours - change to maximum
                {
                    timeAdjustmentInSeconds = -129600;
                }

                if (savedSettings.RealTimeClock.ChangeBaseDateAndTime)
                {
                    bool formatError = false;
                    // Falls back to the current local time if parsing fails.
                    DateTime knownDate = DateTime.Now;
                    try
                    {
                        // The format must match exactly, with day first and 24-hour time, e.g.
                        // "05/03/2021 14:07:09".
                        knownDate = DateTime.ParseExact(savedSettings.RealTimeClock.BaseDate, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);  //Convert saved basedate
                    }
                    catch
                    {
                        formatError = true;
                    }

                    if (formatError)
                    {
                        knownDate = DateTime.Now;
                        if (MessageBox.Show("An error occured setting the real time clock - CANvas used the current date as basedate.\nPlease check the config.ini file and adjust the time if needed.\n\nDo you want to share this error with us?", "DateTime error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            try
                            {
                                // The parse is repeated only to obtain an exception object that
                                // the crash report can carry. If it unexpectedly succeeds, no
                                // report is sent.
                                DateTime.ParseExact(savedSettings.RealTimeClock.BaseDate, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture); //Convert saved basedate
                            }
                            catch (Exception ex)
                            {
                                ReportCrash cr = new ReportCrash("crash-reports@mail.example", ReleaseUpdates.GetCANvasVersion.Major, ReleaseUpdates.GetCANvasVersion.Minor, ReleaseUpdates.GetCANvasVersion.Patch); // Initializes rrror report with e-mail
                                cr.DeveloperMessage = "Timeformat could not be converted when creating config.ini. Format was: " + savedSettings.RealTimeClock.BaseDate; // Add error message
                                cr.Send(ex);
                            }
                        }
                    }

                    // Removes a fixed tick offset from the date's ticks and divides by
                    // TicksPerSecond, giving whole seconds that are truncated toward zero.
                    epochTime = (knownDate.Ticks - 621355968000000000) / TimeSpan.TicksPerSecond;
                }
            }

            revision = new Revision
            {
                Number = sRevision
            };

            log = new Log()
            {
                LoggerID = savedSettings.LogFile.LoggerId,
                LoggingEnb = savedSettings.Control.LoggingEnabled,
                ValueSeparator = savedSettings.LogFile.ValueSeparator,
                TimestampFormat = savedSettings.TimestampFormat.Format,
                TimestampTimeSeparator = savedSettings.TimestampFormat.TimeSeparator,
                TimestampTimeMsSeparator = savedSettings.TimestampFormat.TimeSeparatorMs,
                TimestampDateSeparator = savedSettings.TimestampFormat.DateSeparator,
                TimeTimeDateSeparator = savedSettings.TimestampFormat.TimeDateSeparator,
                FileSplitSize = savedSettings.LogFile.FileSizeLimit,
                FileSplitTime1 = savedSettings.LogFile.FileSplitTimePeriod,
                FileSplitTime2 = savedSettings.LogFile.FileSplitTimeOffset,
                CyclicLogging = savedSettings.LogFile.CyclicLogging,
                CyclicLoggingDataLimit = savedSettings.LogFile.CyclicLoggingDataLimit
            };

            heartbeat = new Heartbeat
            {
                Enabled = savedSettings.Heartbeat.Enabled,
                ExtendedID = savedSettings.Heartbeat.ExtendedId,
                MsgID = strMsgIDheart
            };

            control = new Blocks.Control
            {
                Enabled = savedSettings.Control.ControlEnabled,
                ExtendedID = savedSettings.Control.ExtendedId,
                MsgID = strMsgIDcontrol
            };

            dataFields = new DataFields
            {
                Timestamp = savedSettings.DataFields.Timestamp,
                Lost = savedSettings.DataFields.Lost,
                Type = savedSettings.DataFields.Type,
                Id = savedSettings.DataFields.ID,
                DataLength = savedSettings.DataFields.DataLength,
                Data = savedSettings.DataFields.Data
            };

            can = new Can
            {
                Bitrate = PublicFunctions.PublicFunctions.GetBitRateValue(savedSettings.CanBus.BitRate),
                Silent = savedSettings.CanBus.Silent
            };

            rtc = new RTC
            {
                Adjustment = timeAdjustmentInSeconds,
                EpochTime = epochTime
            };

            //Determine appname based on gui setting
            string appName = (savedSettings.WiFi.UseLoggerIdAsHostname) ? savedSettings.LogFile.LoggerId : savedSettings.WiFi.WebsiteHostname;
            // The logger ID replaces the SSID only in access-point mode. In every other mode, the
            // SSID stored for the current mode is used, and the password below is looked up the
            // same way.
            string appSSID = (savedSettings.WiFi.UseLoggerIdAsWifiSSID && savedSettings.WiFi.WiFiMode == WiFiMode.AccessPoint) ? savedSettings.LogFile.LoggerId : savedSettings.WiFi.WiFiSSID[savedSettings.WiFi.WiFiMode];

            // WiFi and FTP blocks are always built but only written out for the CL3000.
            wifi = new WIFI
            {
                AppName = appName,
                AppMode = (int)savedSettings.WiFi.WiFiMode,
                AppSSID = appSSID,
                AppNetworkKey = savedSettings.WiFi.WiFiPassword[savedSettings.WiFi.WiFiMode],
                HttpdMode = savedSettings.WiFi.UseWebsitePasswordProtection ? 1 : 0,
                HttpdUser = savedSettings.WiFi.WebsiteUsername,
                HttpdPass = savedSettings.WiFi.WebsitePassword,
                RtcSyncEnb = savedSettings.RealTimeClock.RtcSyncEnb,
                RtcSyncAddr = savedSettings.RealTimeClock.RtcSyncAddr
            };

            ftp = new Blocks.FTP(){
                FtpEnb = savedSettings.FTP.Enabled,
                ServerAddr = savedSettings.FTP.Hostname,
                ServerDir = savedSettings.FTP.Directory,
                User = savedSettings.FTP.Username,
                Pwd = savedSettings.FTP.Password
                };

            // Channels are numbered from 1 in list order. IDs and masks are uppercased so hex
            // digits come out in one case.
            channels = new List<Channel>();
            for (int i = 0; i < lChEnb.Count; i++)
            {
                channels.Add(new Channel { ChannelNumber = i + 1, ChannelEnb = lChEnb[i], Destination = 3, ExtendedID = lIDtype[i], DownSamplePrescaler = lDownSamp[i], FilteringEnb = lFilEnb[i], MsgID = lMsgID[i].ToUpper(), MsgIDMask = lMsgMask[i].ToUpper() });
            }
            // Pads with channels that set only ChannelNumber, so the file always lists at least
            // eight. Longer lists are kept whole.
            while (channels.Count < 8)
            {
                channels.Add(new Channel() { ChannelNumber = channels.Count + 1 });
            }

            transmits = new List<Transmit>();
            // Each row of the first table becomes one transmit block, numbered from 1 in row
            // order.
            for (int i = 0; i < savedSettings.Transmit.Data.Tables[0].Rows.Count; i++)
            {
                DataRow drTransmit = savedSettings.Transmit.Data.Tables[0].Rows[i];
                var data = new StringBuilder();
                data.Append("{");
                // DataBytes gives how many byte columns to read, starting at column index 7.
                // Example in hex mode: DataBytes 2 with "1" and "FF" gives "{01FF}" after padding
                // and uppercasing.
                for (int j = 0; j < Convert.ToInt32(drTransmit["DataBytes"].ToString()); j++)
                {
                    // Decimal input is converted with IntString2hex; any other base is written as
                    // typed.
                    if (savedSettings.InputBase == INPUT_BASE.Dec)
                    {
                        data.Append((PublicFunctions.PublicFunctions.IntString2hex(drTransmit[7 + j].ToString()).PadLeft(2, '0')));
                    }
                    else
                    {
                        data.Append((drTransmit[7 + j].ToString().PadLeft(2, '0')));
                    }
                }
                data.Append("}");

                transmits.Add(new Transmit
                {
                    TransmitNumber = i + 1,
                    Destination = ConvertTransmitDestination(drTransmit["Destination"].ToString()),
                    Period = drTransmit.Field<int>("Period"),
                    Delay = drTransmit.Field<int>("Delay"),
                    ExtendedID = drTransmit.Field<bool>("ExtendedID"),
                    MsgID = savedSettings.InputBase == INPUT_BASE.Dec ? PublicFunctions.PublicFunctions.IntString2hex(drTransmit["MessageID"].ToString()).ToUpper() : drTransmit["MessageID"].ToString().ToUpper(),
                    MsgData = data.ToString().ToUpper()
                });
            }

            // Two comment lines lead the file, then each section follows after a blank line. The
            // order is revision, log, heartbeat, control, data fields and CAN, then every channel,
            // then every transmit.
            var strBuild = new StringBuilder();
            strBuild.Append($"; CANvas {ReleaseUpdates.GetReleaseVersionCANvas}\r\n");
            strBuild.Append($"; {savedSettings.LoggerModel} configuration file\r\n");
            strBuild.AppendLine();
            strBuild.Append(revision.CreateBlock());
            strBuild.AppendLine();
            strBuild.Append(log.CreateBlock());
            strBuild.AppendLine();
            strBuild.Append(heartbeat.CreateBlock());
            strBuild.AppendLine();
            strBuild.Append(control.CreateBlock());
            strBuild.AppendLine();
            strBuild.Append(dataFields.CreateBlock());
            strBuild.AppendLine();
            strBuild.Append(can.CreateBlock());
            foreach (var channel in channels)
            {
                strBuild.AppendLine();
                strBuild.Append(channel.CreateBlock());
            }
            foreach (var transmit in transmits)
            {
                strBuild.AppendLine();
                strBuild.Append(transmit.CreateBlock());
            }

            // CL2000 and CL3000 both get the RTC section, and only the CL3000 also gets WiFi and
            // FTP.
            if ((savedSettings.LoggerModel == Logger.CL2000) || (savedSettings.LoggerModel == Logger.CL3000))
            {
                strBuild.AppendLine();
                strBuild.Append(rtc.CreateBlock());
            }

            if (savedSettings.LoggerModel == Logger.CL3000)
            {
                strBuild.AppendLine();
                strBuild.Append(wifi.CreateBlock());
                strBuild.AppendLine();
                strBuild.Append(ftp.CreateBlock());
            }

            return strBuild.ToString();
        }

        /// <summary>
        /// The first parameter is the file content and the second is the destination path. Write
        /// errors are caught and shown to the user, so callers cannot tell whether saving
        /// succeeded.
        /// </summary>
        private void SaveConfigFile(string sFile, string sFileOutPath)
        {
            if (string.IsNullOrEmpty(sFileOutPath))
            {
                // Relative to the executable's directory, which may not be writable. The error
                // message suggests the desktop or administrator rights for that case.
                sFileOutPath = AppDomain.CurrentDomain.BaseDirectory + "\\config.ini";
            }

            try
            {
                File.WriteAllText(sFileOutPath, sFile);
                MessageBox.Show("The 'config.ini' and 'config.xml' files were created successfully." +
                    "\n\nOutput directory: " + Path.GetDirectoryName(sFileOutPath) +
                    "\n\nNOTE:" +
                    "\nThe new configuration settings are not taking effect on the CANLoggerX000 before it has been started in Logging mode, i.e. powered by the DB9 connector.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message + "\n\nTry saving to the desktop or run program as adminstrator");
            }
        }

        /// <summary>
        /// Maps the destination text to its numeric code. Unknown or empty text falls back to 0,
        /// the same as "None".
        /// </summary>
        private int ConvertTransmitDestination(string sIn)
        {
            switch (sIn)
            {
                case "None":
                    return 0;
                case "Logger":
                    return 1;
                case "Interface":
                    return 2;
                case "Both":
                    return 3;
                default:
                    return 0;
            }
        }
    }
}
