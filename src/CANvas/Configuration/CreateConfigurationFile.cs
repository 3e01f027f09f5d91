using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CANvas.Utilities.Enumerations;
using CANvas.Utilities.PublicFunctions;

namespace CANvas.Configuration
{
    using Convert = System.Convert;

    public static class CreateConfigurationFile
    {
        /// <summary>
        /// This function creates the config.ini file
        /// </summary>
        /// <param name="savedSettings"></param>
        public static void CreateConfigIniFile(string sFileOutPath, ConfigurationSettings savedSettings, string sRevision, bool bSetIDbits = false, byte bIDfirstBit = 0, byte bIDlenBits = 0)
        {
            //  First we check the various user selection and assign it to a config.ini value. its often a case of converting bools to 0 or 1.
            string msgHeartbeatID, msgControlID;

            // The file always stores the ID as hex. Decimal input is re-based here, for example
            // "256" becomes "100"; Convert.ToString gives lowercase, and the value is not
            // upper-cased later.
            msgHeartbeatID = (Convert.ToInt32(savedSettings.InputBase) == (int)INPUT_BASE.Hex) ? savedSettings.Heartbeat.MsgId : Convert.ToString(Convert.ToInt32(savedSettings.Heartbeat.MsgId, 10), 16); //If HEX input the hex value otherwise convert
            msgControlID = (Convert.ToInt32(savedSettings.InputBase) == (int)INPUT_BASE.Hex) ? savedSettings.Control.MsgId : Convert.ToString(Convert.ToInt32(savedSettings.Control.MsgId, 10), 16); //same for control ID
            Int64 epochSeconds = 0; //dont change the set of the epoch time - it will be set only if 3000/2000 and the checkbox is enabled

            //Calculate the RTC adjustment - used for 2000 and 3000. Limited to +-129600 seconds
            Int64 iAdjust = 0;

            if ((savedSettings.LoggerModel == Logger.CL2000) || (savedSettings.LoggerModel == Logger.CL3000))
            {
                // The hours, minutes and seconds are folded into one signed second count. For
                // example, -1 h 30 min 0 s gives -3600 + 30*60 = -1800, because each part keeps
                // its own sign.
                iAdjust = Convert.ToInt32(savedSettings.RealTimeClock.AdjustHours) * 3600 + Convert.ToInt32(savedSettings.RealTimeClock.AdjustMin) * 60 + Convert.ToInt32(savedSettings.RealTimeClock.AdjustSec);
                // 129600 s is 36 hours, the same limit the [RTC] comment in the file states;
                // larger values are clamped rather than rejected.
                if (iAdjust > 129600) iAdjust = 129600;
                else if (iAdjust < -129600) iAdjust = -129600;

                if (savedSettings.RealTimeClock.ChangeBaseDateAndTime)
                {
                    if (!DateTime.TryParse(savedSettings.RealTimeClock.BaseDate, out DateTime epochdatetime))
                    {
                        epochdatetime = DateTime.Now;
                        // Any parse failure silently falls back to the current time. The dialog
                        // lets the user send the failing format text in a crash report.
                        if (MessageBox.Show("An error occured setting the real time clock - CANvas used the current date as basedate.\nPlease check the config.ini file and adjust the time if needed.\n\nDo you want to share this error with us?", "DateTime error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            try
                            {
                                // The text is parsed again only to get an exception object for the
                                // report; TryParse above does not provide one.
                                DateTime.Parse(savedSettings.RealTimeClock.BaseDate);
                            }
                            catch (Exception exc_timezone)
                            {
                                CrashReporterDotNET.ReportCrash reporter = new CrashReporterDotNET.ReportCrash("support@vendor.example", ReleaseUpdates.GetCANvasVersion.Major, ReleaseUpdates.GetCANvasVersion.Minor, ReleaseUpdates.GetCANvasVersion.Patch)
                                {
                                    DeveloperMessage = "Timeformat could not be converted when creating config.ini. Format was: " + savedSettings.RealTimeClock.BaseDate
                                };
                                reporter.Send(exc_timezone);
                            }
                        }
                    }
                    // 621355968000000000 is the tick count of 1970-01-01 00:00, so this yields
                    // whole seconds since the Unix epoch; 1970-01-02 00:00 gives 86400. The
                    // DateTime kind is not converted, so a parsed local time is counted as if it
                    // were UTC.
                    epochSeconds = (epochdatetime.Ticks - 621355968000000000L) / TimeSpan.TicksPerSecond;
                }
            }

            //Assign filtering
            List<string> lIDtype = new List<string>(), lChEnb = new List<string>(), lFilEnb = new List<string>(), lMsgID = new List<string>(), lMsgMask = new List<string>(), lDownSamp = new List<string>();

            if (!savedSettings.RangesIds.UseRangesAsId)
            {
                SetFilters(savedSettings.IndividualIds.Ids, savedSettings.IndividualIds.Downsamplings, savedSettings.IndividualIds.Types, ref lIDtype, savedSettings.InputBase, savedSettings.IndividualIds.LogAll, savedSettings.IndividualIds.LogAllDsValue, ref lChEnb, ref lFilEnb, ref lDownSamp, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
            }
            else
            {
                SetFiltersUsingRanges(savedSettings.RangesIds.Data, savedSettings.InputBase, lIDtype, lChEnb, lFilEnb, lDownSamp, lMsgID, lMsgMask);
            }

            //prepend/append spaces to the values (to present it in a beautiful manner in the generated file)
            string sValueSeparator = PublicFunctions.AppendChar2StringXTimes(savedSettings.LogFile.ValueSeparator.ToString(), ' ', 3);
            string sCyclicLogging = PublicFunctions.AppendChar2StringXTimes(savedSettings.LogFile.CyclicLogging.ToString().ToLower(), ' ', 5);
            string sTimeStamp = PublicFunctions.AppendChar2StringXTimes(savedSettings.DataFields.Timestamp.ToString().ToLower(), ' ', 5);
            string sLost = PublicFunctions.AppendChar2StringXTimes(savedSettings.DataFields.Lost.ToString().ToLower(), ' ', 5);
            string sType = PublicFunctions.AppendChar2StringXTimes(savedSettings.DataFields.Type.ToString().ToLower(), ' ', 5);
            string sID = PublicFunctions.AppendChar2StringXTimes(savedSettings.DataFields.ID.ToString().ToLower(), ' ', 5);
            string sDataLength = PublicFunctions.AppendChar2StringXTimes(savedSettings.DataFields.DataLength.ToString().ToLower(), ' ', 5);
            string sData = PublicFunctions.AppendChar2StringXTimes(savedSettings.DataFields.Data.ToString().ToLower(), ' ', 5);
            string sSilent = PublicFunctions.AppendChar2StringXTimes(savedSettings.CanBus.Silent.ToString().ToLower(), ' ', 5);
            string sLoggingEnb = PublicFunctions.AppendChar2StringXTimes(savedSettings.Control.LoggingEnabled.ToString().ToLower(), ' ', 5); //this is the default logging state on startup

            string sHeartbeatEnb = PublicFunctions.AppendChar2StringXTimes(savedSettings.Heartbeat.Enabled.ToString().ToLower(), ' ', 5);
            string sHeartbeatExtendedID = PublicFunctions.AppendChar2StringXTimes(savedSettings.Heartbeat.ExtendedId.ToString().ToLower(), ' ', 5);

            string sControlEnb = PublicFunctions.AppendChar2StringXTimes(savedSettings.Control.ControlEnabled.ToString().ToLower(), ' ', 5);
            string sControlExtendedID = PublicFunctions.AppendChar2StringXTimes(savedSettings.Control.ExtendedId.ToString().ToLower(), ' ', 5);

            // "1" means hex input. CreateConfigString checks this value to decide whether transmit
            // IDs and data still need converting.
            string sDataBase = (savedSettings.InputBase == INPUT_BASE.Hex) ? "1" : "0";

            string sBitRate = PublicFunctions.AppendChar2StringXTimes(PublicFunctions.GetBitRateValue(savedSettings.CanBus.BitRate.ToString()).ToString(), ' ', 8);
            string sFileSizeLimit = PublicFunctions.AppendChar2StringXTimes(savedSettings.LogFile.FileSizeLimit.ToString(), ' ', 7);

            //timestamp
            string sEpochTime = PublicFunctions.AppendChar2StringXTimes(epochSeconds.ToString(), ' ', 16);

            string sAdjust = PublicFunctions.AppendChar2StringXTimes(iAdjust.ToString(), ' ', 8);

            msgHeartbeatID = PublicFunctions.AppendChar2StringXTimes(msgHeartbeatID, ' ', 8);

            msgControlID = PublicFunctions.AppendChar2StringXTimes(msgControlID, ' ', 8);

            // Four entries are assumed, one per channel.
            for (int i = 0; i < 4; i++) //for all 4 channels
            {
                lIDtype[i] = PublicFunctions.AppendChar2StringXTimes(lIDtype[i], ' ', 5);
            }

            string sTimestampFormat = savedSettings.TimestampFormat.Format.ToString();
            string sTimestampTimeSeparator = PublicFunctions.AppendChar2StringXTimes(savedSettings.TimestampFormat.TimeSeparator.ToString(), ' ', 3);
            string sTimestampTimeSeparatorMs = PublicFunctions.AppendChar2StringXTimes(savedSettings.TimestampFormat.TimeSeparatorMs.ToString(), ' ', 3);
            string sTimestampDateSeparator = PublicFunctions.AppendChar2StringXTimes(savedSettings.TimestampFormat.DateSeparator.ToString(), ' ', 3);
            string sTimestampTimeDateSeparator = PublicFunctions.AppendChar2StringXTimes(savedSettings.TimestampFormat.TimeDateSeparator.ToString(), ' ', 3);

            //WIFI
                string sLoggerID = PublicFunctions.AppendChar2StringXTimes(savedSettings.LogFile.LoggerId, ' ', 10);

                string sAppMode = PublicFunctions.AppendChar2StringXTimes(((int)savedSettings.WiFi.WiFiMode).ToString(), ' ', 15);

                // The logger ID replaces the SSID only in access-point mode. Otherwise the SSID
                // stored for the current mode is used.
                string sAppSSID = savedSettings.WiFi.UseLoggerIdAsWifiSSID && savedSettings.WiFi.WiFiMode == WiFiMode.AccessPoint
                    ? savedSettings.LogFile.LoggerId
                    : savedSettings.WiFi.WiFiSSID[savedSettings.WiFi.WiFiMode];

                sAppSSID = PublicFunctions.AppendChar2StringXTimes(sAppSSID, ' ', 15);
                

                
                string sAppPassword = PublicFunctions.AppendChar2StringXTimes(savedSettings.WiFi.WiFiPassword[savedSettings.WiFi.WiFiMode], ' ', 15);

                string sAppName = savedSettings.WiFi.UseLoggerIdAsHostname
                    ? savedSettings.LogFile.LoggerId
                    : savedSettings.WiFi.WebsiteHostname;

                sAppName = PublicFunctions.AppendChar2StringXTimes(sAppName, ' ', 15);

                string sHttpMode = PublicFunctions.AppendChar2StringXTimes(savedSettings.WiFi.UseWebsitePasswordProtection ? "1" : "0", ' ', 15);

                string sHttpUsername = PublicFunctions.AppendChar2StringXTimes(savedSettings.WiFi.WebsiteUsername, ' ', 15);

                string sHttpPassword = PublicFunctions.AppendChar2StringXTimes(savedSettings.WiFi.WebsitePassword, ' ', 15); 

                //FTP
                string sFtpEnabled = PublicFunctions.AppendChar2StringXTimes(savedSettings.FTP.Enabled.ToString().ToLower(), ' ', 5);

                string sFtpHostname = PublicFunctions.AppendChar2StringXTimes(savedSettings.FTP.Hostname, ' ', 15);

                string sFtpDirectory = PublicFunctions.AppendChar2StringXTimes(savedSettings.FTP.Directory, ' ', 15);

                string sFtpUsername = PublicFunctions.AppendChar2StringXTimes(savedSettings.FTP.Username, ' ', 15);

                string sFtpPassword = PublicFunctions.AppendChar2StringXTimes(savedSettings.FTP.Password, ' ', 15);


            //Pad the down-sampling values
            List<string> lDownSampPadded = new List<string>();
            for (int i = 0; i < 4; i++) //for all 4 filters
            {
                lDownSampPadded.Add(PublicFunctions.AppendChar2StringXTimes(lDownSamp[i], ' ', 3));
            }
            // The padded copy replaces the list, so only padded values reach the file.
            lDownSamp.Clear();
            lDownSamp = lDownSampPadded;

            SaveConfigFile(
                CreateConfigString(
                    lChEnb,
                    lDownSamp,
                    lFilEnb,
                    lMsgID,
                    lMsgMask,
                    lIDtype,
                    sValueSeparator,
                    sFileSizeLimit,
                    sCyclicLogging,
                    sTimeStamp,
                    sLost,
                    sType,
                    sID,
                    sDataLength,
                    sData,
                    sBitRate,
                    sSilent,
                    LoggerToNumber(savedSettings.LoggerModel),
                    sRevision,
                    sEpochTime,
                    sAdjust,
                    sLoggingEnb,
                    sDataBase,
                    sHeartbeatEnb,
                    sHeartbeatExtendedID,
                    msgHeartbeatID,
                    sControlEnb,
                    sControlExtendedID,
                    msgControlID,
                    sTimestampFormat,
                    sTimestampTimeSeparator,
                    sTimestampTimeSeparatorMs,
                    sTimestampDateSeparator,
                    sTimestampTimeDateSeparator,
                    sLoggerID,
                    sAppMode,
                    sAppSSID,
                    sAppPassword,
                    sAppName,
                    sHttpMode,
                    sHttpUsername,
                    sHttpPassword,
                    savedSettings.Transmit.Data,
                    sFtpEnabled,
                    sFtpHostname,
                    sFtpDirectory,
                    sFtpUsername,
                    sFtpPassword),
                    sFileOutPath);
        }


        private static void SetFiltersUsingRanges(DataSet dsUseRanges, INPUT_BASE inputBase, List<string> lIDtype, List<string> lChEnb, List<string> lFilEnb, List<string> lDownSamp, List<string> lMsgID, List<string> lMsgMask)
        {
            // Whatever the row count, the later padding and output loops read indices 0-3, so this
            // table must supply four rows.
            int ilen = dsUseRanges.Tables[0].Rows.Count; //max 4
            for (int i = 0; i < ilen; i++)
            {
                if ((bool)dsUseRanges.Tables[0].Rows[i]["Enable"])
                {
                    lChEnb.Add("true ");
                    lFilEnb.Add("true ");

                    // The value is copied through as text with no range check; the file documents
                    // 1-256.
                    lDownSamp.Add(dsUseRanges.Tables[0].Rows[i]["DownSampling"].ToString()); //should give a numeric value always

                    string sID1bin = string.Empty, sID2bin = string.Empty;

                    if ((bool)dsUseRanges.Tables[0].Rows[i]["Extended"])
                    {
                        lIDtype.Add("true ");

                        if (Convert.ToInt32(inputBase) == (int)INPUT_BASE.DEC)
                        {
                            sID1bin = PublicFunctions.UintString2bin(dsUseRanges.Tables[0].Rows[i]["First"].ToString(), 29);
                            sID2bin = PublicFunctions.UintString2bin(dsUseRanges.Tables[0].Rows[i]["Last"].ToString(), 29);

                            string shex = PublicFunctions.Uint2hex(PublicFunctions.UintString2uint(dsUseRanges.Tables[0].Rows[i]["First"].ToString()));
                            while (shex.Length < 8) shex = "0" + shex; //prepend zero's to guarantee size
                            lMsgID.Add(shex);
                        }
                        else
                        {
                            string shex = dsUseRanges.Tables[0].Rows[i]["First"].ToString();
                            sID1bin = PublicFunctions.Hex2bin(shex, 29);
                            sID2bin = PublicFunctions.Hex2bin(dsUseRanges.Tables[0].Rows[i]["Last"].ToString(), 29);
                            while (shex.Length < 8) shex = "0" + shex; //prepend zero's to guarantee size
                            lMsgID.Add(shex);
                        }

                        //begin by assuming that ID 1/2 are completely opposite, add ones every time you have a match, add zeros from the first difference and onwards
                        string sIDmaskBin = string.Empty;
                        bool bStartAddZero = false;

                        for (int h = 0; h < sID1bin.Length; h++) //itterate through character array
                        {
                            // The mask keeps a 1 only for the leading bits where First and Last
                            // agree, and zero from the first difference onward. For standard
                            // 0x100..0x1FF the bits are 00100000000 and 00111111111, so the mask
                            // is 11100000000 = 0x700 with msgID 100. Because only a shared prefix
                            // is kept, the filter can pass IDs outside First..Last when the range
                            // is not aligned to a power of two.
                            if ((sID1bin.Substring(h, 1) == sID2bin.Substring(h, 1)) && !bStartAddZero)
                            {
                                sIDmaskBin += "1";
                            }
                            else
                            {
                                bStartAddZero = true;
                                sIDmaskBin += "0";
                            }
                        }

                        string sMask = PublicFunctions.Bin2hex(sIDmaskBin);
                        while (sMask.Length < 8) sMask = "0" + sMask; //prepend zero's to guarantee size
                        lMsgMask.Add(sMask);
                    }
                    else
                    {
                        lIDtype.Add("false");

                        if (Convert.ToInt32(inputBase) == (int)INPUT_BASE.DEC)
                        {
                            sID1bin = PublicFunctions.UintString2bin(dsUseRanges.Tables[0].Rows[i]["First"].ToString(), 11);
                            sID2bin = PublicFunctions.UintString2bin(dsUseRanges.Tables[0].Rows[i]["Last"].ToString(), 11);

                            string shex = PublicFunctions.Uint2hex(PublicFunctions.UintString2uint(dsUseRanges.Tables[0].Rows[i]["First"].ToString()));
                            while (shex.Length < 3) shex = "0" + shex; //prepend zero's to guarantee size

                            while (shex.Length < 8) shex = shex + " "; //append spaces to guarantee size
                            lMsgID.Add(shex);
                        }
                        else
                        {
                            string shex = dsUseRanges.Tables[0].Rows[i]["First"].ToString();
                            sID1bin = PublicFunctions.Hex2bin(shex, 11);
                            sID2bin = PublicFunctions.Hex2bin(dsUseRanges.Tables[0].Rows[i]["Last"].ToString(), 11);
                            while (shex.Length < 3) shex = "0" + shex; //prepend zero's to guarantee size
                            while (shex.Length < 8) shex = shex + " "; //append spaces to guarantee size
                            lMsgID.Add(shex);
                        }

                        //begin by assuming that ID 1/2 are completely opposite, add ones every time you have a match, add zeros from the first difference and onwards
                        string sIDmaskBin = string.Empty;
                        bool bStartAddZero = false;

                        for (int h = 0; h < sID1bin.Length; h++) //itterate through character array
                        {
                            // This is the same prefix-mask rule as the extended branch, over 11
                            // bits. For example, 0x7F0..0x7FF gives mask 0x7F0.
                            if ((sID1bin.Substring(h, 1) == sID2bin.Substring(h, 1)) && !bStartAddZero)
                            {
                                sIDmaskBin += "1";
                            }
                            else
                            {
                                bStartAddZero = true;
                                sIDmaskBin += "0";
                            }
                        }


                        string sMask = PublicFunctions.Bin2hex(sIDmaskBin);
                        while (sMask.Length < 3) sMask = "0" + sMask; //prepend zero's to guarantee size
                        while (sMask.Length < 8) sMask = sMask + " "; //append spaces to guarantee size
                        lMsgMask.Add(sMask);
                    }
                }
                else
                {

                    // A disabled range still needs a full set of values so every list keeps one
                    // entry per channel. It is written as extended with mask 1FFFFFFF and
                    // down-sampling 1.
                    lIDtype.Add("true ");
                    lChEnb.Add("false");
                    lFilEnb.Add("false");
                    lDownSamp.Add("1");
                    lMsgID.Add("00000000");
                    lMsgMask.Add("1FFFFFFF");
                }
            }
        }

        /// <summary>
        /// Sets all 4 filters
        /// </summary>
        /// <param name="lID"></param>
        /// <param name="lDS"></param>
        /// <param name="lSE"></param>
        /// <param name="lIDtype"></param>
        /// <param name="bLogAll"></param>
        /// <param name="lChEnb"></param>
        /// <param name="lFilEnb"></param>
        /// <param name="lDownSamp"></param>
        /// <param name="lMsgID"></param>
        /// <param name="lMsgMask"></param>
        private static void SetFilters(List<string> lID, List<string> lDS, List<string> lSE, ref List<string> lIDtype, INPUT_BASE inputBase, bool bLogAll, string sLogAllDS, ref List<string> lChEnb, ref List<string> lFilEnb, ref List<string> lDownSamp, ref List<string> lMsgID, ref List<string> lMsgMask, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            // Duplicate IDs are removed only in this mode. The SE flag is also lowercased there,
            // and the "false" comparison below depends on that.
            if (bSetIDbits)
            {
                //bSetIDbits is set only if we have Limited ID bits for CANcaseXL cases where known which bits are different. 
                //So set the IDs -> create a data table with IDs, and set if E or S, as primary keys. Then read again into lists lID,lDS,lSE.

                //This step is done to "preparse" the IDs sequentially (the input preciews will be done using these sequential IDs).
                //This implies that all areas will use the same consistent list until a GenerateConfig button is pushed for a 2000/3000 logger.
                //The only differences between the cases are the segmentation that will result in different mask and filter ID values. But no other change in the data/configs.

                RemoveDuplicatePGNs(ref lID, ref lDS, ref lSE);
            }

            int iLen, i;
            iLen = lID.Count; //number of IDs

            DataTable dtStandard = new DataTable("TemporaryDataTableStandard");
            DataTable dtExtended = new DataTable("TemporaryDataTableExtended");
            dtStandard.Columns.Add("DS_S");
            dtExtended.Columns.Add("DS_E");

            for (i = 0; i < iLen; i++) //itterate all IDs
            {
                // The split into standard and extended is by exact string "false", so an SE value
                // in any other case is treated as extended.
                if (lSE[i] == "false") //standard ID
                {
                    DataRow dr = dtStandard.NewRow();
                    dr[0] = lDS[i]; //add all DS values for std IDs
                    dtStandard.Rows.Add(dr);
                }
                else //extended ID
                {
                    DataRow dr = dtExtended.NewRow();
                    dr[0] = lDS[i]; //add all DS values for ext IDs
                    dtExtended.Rows.Add(dr);
                }
            }

            //create a unique datatable of standard DS and extended DS
            DataTable dtDSS = PublicFunctions.CreateDatatableWithUniqueColumn(dtStandard, "DS_S");
            DataTable dtDSE = PublicFunctions.CreateDatatableWithUniqueColumn(dtExtended, "DS_E");

            int iNumStandardDS = dtDSS.Rows.Count;
            int iNumExtendedDS = dtDSE.Rows.Count;
            // Each distinct down-sampling value per ID type needs its own filter, because one
            // channel has one prescaler. iNumDS therefore decides how the four filters are shared
            // out.
            int iNumDS = iNumStandardDS + iNumExtendedDS; //how many filters is needed

            List<string> lStandardDS = new List<string>();
            List<string> lExtendedDS = new List<string>();
            for (i = 0; i < dtDSS.Rows.Count; i++)
            {
                lStandardDS.Add(dtDSS.Rows[i]["DS_S"].ToString());
            }
            for (i = 0; i < dtDSE.Rows.Count; i++)
            {
                lExtendedDS.Add(dtDSE.Rows[i]["DS_E"].ToString());
            }

            //The generic part
            if (!bLogAll) //if not log all, set the 4 filters according to the previous mathematical knowledge
            {
                //enable all filters which are needed for the identifiers
                for (i = 0; i < 4; i++)
                {
                    // Without log-all, filters are switched on one per ID up to four; five or more
                    // IDs switch on all four.
                    if (i < iLen)
                    {
                        lChEnb.Add("true ");
                        lFilEnb.Add("true ");
                    }
                    else
                    {
                        lChEnb.Add("false");
                        lFilEnb.Add("false");
                    }
                }
            }
            else //if log all, set filters acording to specified rules
            {
                //enable channels 1 and 2 without filtering, enable filtering for channels 3 and 4
                for (i = 0; i < 4; i++)
                {
                    // With log-all, channels 1 and 2 log unfiltered and channels 3 and 4 are
                    // disabled but keep filtering on. This holds whatever the ID list contains.
                    if (i < 2)
                    {
                        lChEnb.Add("true ");
                        lFilEnb.Add("false");
                    }
                    else
                    {
                        lChEnb.Add("false");
                        lFilEnb.Add("true ");
                    }
                }
            }

            // With no IDs there is nothing to fit, so fixed filter values are written and the
            // grouping below is skipped.
            if (iLen == 0) //set the last 4 fields of configuration because there wasn't enough usable IDs to do anything else
            {
                for (i = 0; i < 4; i++)
                {
                    if (!bLogAll) //if not log all
                    {
                        lIDtype.Add("true ");
                        lMsgID.Add("00000000");
                        lMsgMask.Add("1FFFFFFF");
                        lDownSamp.Add("1");
                    }
                    else //if log all is true, return filters 0-4 each having individual values
                    {
                        // Filter 0 is standard with msgID 0 and mask 1FFFFFFF; the later filters
                        // use extended IDs 0, 1 and 2 under the same full mask. Every slot uses
                        // the log-all prescaler.
                        if (i == 0) //filter 0 should be standard IDs (only ID 0 should be logged here)
                        {
                            lIDtype.Add("false");
                            lMsgID.Add("00000000");
                            lMsgMask.Add("1FFFFFFF");
                        }
                        else if (i == 1) //filter 1 Logs all extended IDs except the only one that is 0 (because it's not filtered by filter 0)
                        {
                            lIDtype.Add("true ");
                            lMsgID.Add("00000000");
                            lMsgMask.Add("1FFFFFFF");
                        }
                        else if (i == 2) //filter 2 only logs ID 1 extended ID
                        {
                            lIDtype.Add("true ");
                            lMsgID.Add("00000001");
                            lMsgMask.Add("1FFFFFFF");
                        }
                        else //filter 3 only logs ID 2 extended ID
                        {
                            lIDtype.Add("true ");
                            lMsgID.Add("00000002");
                            lMsgMask.Add("1FFFFFFF");
                        }
                        lDownSamp.Add(sLogAllDS);
                    }
                }
                return;
            }


            //the very simple part (number of wanted IDs is 1-4)
            if ((iLen > 0) && (iLen < 5))
            {
                SetSimpleFilters(ref iLen, ref lID, ref lDS, ref lSE, ref lIDtype, inputBase, ref lDownSamp, ref lMsgID, ref lMsgMask, ref bSetIDbits, ref bIDfirstBit, ref bIDlenBits);
                return;
            }

            // lets do the 3 last parts (5 IDs or more) - 

            //Additional global variables needed for the filter ID and mask creation
            List<string> lFilter1ID = new List<string>();
            List<string> lFilter2ID = new List<string>();
            List<string> lFilter3ID = new List<string>();
            List<string> lFilter4ID = new List<string>();

            // One down-sampling group means every ID shares one prescaler and one type, so all
            // four channels get the same settings. The IDs are spread over four filters by bit
            // similarity.
            if (iNumDS == 1)
            {
                //all filters will have the same configuration
                for (i = 0; i < 4; i++)
                {
                    if (iNumStandardDS != 0)
                    {
                        lDownSamp.Add(lStandardDS[0]);
                        lIDtype.Add("false");
                    }
                    else
                    {
                        lDownSamp.Add(lExtendedDS[0]);
                        lIDtype.Add("true ");
                    }
                }
                // With a single group all IDs have the same type, so the first ID's flag stands
                // for all of them.
                bool bIDtype = Convert.ToBoolean(lSE[0]);
                DistributeIDsTo4Filters(ref lFilter1ID, ref lFilter2ID, ref lFilter3ID, ref lFilter4ID, ref lID, bIDtype, inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
            }
            else if (iNumDS == 2)
            {
                List<List<string>> lDSIDs = new List<List<string>>();
                for (i = 0; i < iNumDS; i++) //for each DS create one list of ID's in the same DS-group
                {
                    List<string> lID1 = new List<string>();
                    lDSIDs.Add(lID1);
                }

                List<bool> lDStype = new List<bool>(); //will be used to store ID type for every DS
                // Standard groups come first, then extended ones, and each is written twice
                // because each group takes two filters. This order must match the lDSIDs index z
                // used below.
                for (i = 0; i < iNumStandardDS; i++)
                {
                    lDownSamp.Add(lStandardDS[i]);
                    lDownSamp.Add(lStandardDS[i]);
                    lIDtype.Add("false");
                    lIDtype.Add("false");
                    lDStype.Add(false);
                }
                for (i = iNumStandardDS; i < iNumDS; i++)
                {
                    lDownSamp.Add(lExtendedDS[i - iNumStandardDS]);
                    lDownSamp.Add(lExtendedDS[i - iNumStandardDS]);
                    lIDtype.Add("true ");
                    lIDtype.Add("true ");
                    lDStype.Add(true);
                }


                for (i = 0; i < iLen; i++) // for each ID, add it to the list of its DS-group
                {
                    if (Convert.ToBoolean(lSE[i]) == false) //standard ID?
                    {
                        for (int z = 0; z < iNumStandardDS; z++)
                        {
                            // IDs are matched to their group by exact text of the down-sampling
                            // value, the same text the unique table was built from.
                            if (lStandardDS[z] == lDS[i])
                            {
                                lDSIDs[z].Add(lID[i]);
                            }
                        }
                    }
                    else //extended ID
                    {
                        for (int z = iNumStandardDS; z < iNumDS; z++)
                        {
                            if (lExtendedDS[z - iNumStandardDS] == lDS[i])
                            {
                                lDSIDs[z].Add(lID[i]);
                            }
                        }
                    }
                }
                //read-back datastructure
                List<string> lTemp1 = new List<string>(), lTemp2 = new List<string>();
                lTemp1 = lDSIDs[0];
                lTemp2 = lDSIDs[1];

                // Group 0 fills filters 1-2 and group 1 fills filters 3-4, in step with the
                // doubled lDownSamp and lIDtype entries above.
                DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lTemp1, lDStype[0], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                DistributeIDsTo2Filters(ref lFilter3ID, ref lFilter4ID, ref lTemp2, lDStype[1], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
            }
            else if (iNumDS == 3)
            {
                List<List<string>> lDSIDs = new List<List<string>>();
                for (i = 0; i < iNumDS; i++) //for each PGN to represent, create a list
                {
                    List<string> lDSIDi = new List<string>();
                    lDSIDs.Add(lDSIDi);
                }


                for (i = 0; i < iLen; i++) // for each ID that should be distributed
                {
                    if (Convert.ToBoolean(lSE[i]) == false) //standard ID
                    {
                        for (int z = 0; z < iNumStandardDS; z++)
                        {
                            if (lStandardDS[z] == lDS[i])
                            {
                                lDSIDs[z].Add(lID[i]);
                            }
                        }
                    }
                    else //extended ID
                    {
                        for (int z = iNumStandardDS; z < iNumDS; z++)
                        {
                            if (lExtendedDS[z - iNumStandardDS] == lDS[i])
                            {
                                lDSIDs[z].Add(lID[i]);
                            }
                        }
                    }
                }

                //read-back datastructure
                List<string> lTemp1 = new List<string>(), lTemp2 = new List<string>(), lTemp3 = new List<string>();
                lTemp1 = lDSIDs[0];
                lTemp2 = lDSIDs[1];
                lTemp3 = lDSIDs[2];

                int iCntDSt1 = lTemp1.Count;
                int iCntDSt2 = lTemp2.Count;
                int iCntDSt3 = lTemp3.Count;

                List<bool> lDStype = new List<bool>(); //will be used to store ID type for every DS
                List<string> lDStrans = new List<string>(); //used to store the DS values
                for (i = 0; i < iNumStandardDS; i++)
                {
                    lDStype.Add(false);
                    lDStrans.Add(lStandardDS[i]);
                }
                for (i = iNumStandardDS; i < iNumDS; i++)
                {
                    lDStype.Add(true);
                    lDStrans.Add(lExtendedDS[i - iNumStandardDS]);
                }

                // the ones with bigger amounts of ids will be sent to the split-into-two-filters datastructure
                if (iCntDSt1 > iCntDSt2)
                {
                    if (iCntDSt1 > iCntDSt3) //everything else will be splitt into two - the first
                    {
                        // The order of these Add calls sets which channel gets which prescaler and
                        // type. It must match the lFilterNID assignments in the same branch.
                        lDownSamp.Add(lDStrans[0]);
                        lDownSamp.Add(lDStrans[0]);
                        lIDtype.Add(lDStype[0].ToString().ToLower());
                        lIDtype.Add(lDStype[0].ToString().ToLower());

                        lDownSamp.Add(lDStrans[1]);
                        lIDtype.Add(lDStype[1].ToString().ToLower());
                        lDownSamp.Add(lDStrans[2]);
                        lIDtype.Add(lDStype[2].ToString().ToLower());
                        DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lTemp1, lDStype[0], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                        lFilter3ID = lTemp2;
                        lFilter4ID = lTemp3;
                    }
                    else //everything else will be splitt into two - the third
                    {
                        lDownSamp.Add(lDStrans[2]);
                        lDownSamp.Add(lDStrans[2]);
                        lIDtype.Add(lDStype[2].ToString().ToLower());
                        lIDtype.Add(lDStype[2].ToString().ToLower());

                        lDownSamp.Add(lDStrans[0]);
                        lIDtype.Add(lDStype[0].ToString().ToLower());
                        lDownSamp.Add(lDStrans[1]);
                        lIDtype.Add(lDStype[1].ToString().ToLower());
                        DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lTemp3, lDStype[2], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                        lFilter3ID = lTemp1;
                        lFilter4ID = lTemp2;
                    }
                }
                else if (iCntDSt2 > iCntDSt3) //everything else will be splitt into two - the second
                {
                    lDownSamp.Add(lDStrans[1]);
                    lDownSamp.Add(lDStrans[1]);
                    lIDtype.Add(lDStype[1].ToString().ToLower());
                    lIDtype.Add(lDStype[1].ToString().ToLower());

                    lDownSamp.Add(lDStrans[0]);
                    lIDtype.Add(lDStype[0].ToString().ToLower());
                    lDownSamp.Add(lDStrans[2]);
                    lIDtype.Add(lDStype[2].ToString().ToLower());
                    DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lTemp2, lDStype[1], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);

                    lFilter3ID = lTemp1;
                    lFilter4ID = lTemp3;
                }
                else //everything else will be splitt into two - the third
                {
                    lDownSamp.Add(lDStrans[2]);
                    lDownSamp.Add(lDStrans[2]);
                    lIDtype.Add(lDStype[2].ToString().ToLower());
                    lIDtype.Add(lDStype[2].ToString().ToLower());

                    lDownSamp.Add(lDStrans[0]);
                    lIDtype.Add(lDStype[0].ToString().ToLower());
                    lDownSamp.Add(lDStrans[1]);
                    lIDtype.Add(lDStype[1].ToString().ToLower());
                    DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lTemp3, lDStype[2], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                    lFilter3ID = lTemp1;
                    lFilter4ID = lTemp2;
                }
            }
            else // iNumDS == 4
            {
                List<List<string>> lDSIDs = new List<List<string>>();
                for (i = 0; i < iNumDS; i++) //for each PGN to represent, create a list
                {
                    List<string> lDSIDi = new List<string>();
                    lDSIDs.Add(lDSIDi);
                }

                for (i = 0; i < iNumStandardDS; i++)
                {
                    lDownSamp.Add(lStandardDS[i]);
                    lIDtype.Add("false");
                }
                for (i = iNumStandardDS; i < iNumDS; i++)
                {
                    lDownSamp.Add(lExtendedDS[i - iNumStandardDS]);
                    lIDtype.Add("true ");
                }

                for (i = 0; i < iLen; i++) // for each ID that should be distributed
                {
                    if (Convert.ToBoolean(lSE[i]) == false) //standard ID
                    {
                        for (int z = 0; z < iNumStandardDS; z++)
                        {
                            if (lStandardDS[z] == lDS[i])
                            {
                                lDSIDs[z].Add(lID[i]);
                            }
                        }
                    }
                    else //extended ID
                    {
                        for (int z = iNumStandardDS; z < iNumDS; z++)
                        {
                            if (lExtendedDS[z - iNumStandardDS] == lDS[i])
                            {
                                lDSIDs[z].Add(lID[i]);
                            }
                        }
                    }
                }

                // This branch handles every count not covered above, with one group per filter in
                // standard-then-extended order.
                lFilter1ID = lDSIDs[0];
                lFilter2ID = lDSIDs[1];
                lFilter3ID = lDSIDs[2];
                lFilter4ID = lDSIDs[3];
            }

            //At this point we have distributed the PGN's among 4 Filter1-4ID lists - we call SetOneFilterMultipleIDs for each one

            SetOneFilterMultipleIDs(ref lFilter1ID, Convert.ToBoolean(lIDtype[0]), inputBase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
            SetOneFilterMultipleIDs(ref lFilter2ID, Convert.ToBoolean(lIDtype[1]), inputBase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
            SetOneFilterMultipleIDs(ref lFilter3ID, Convert.ToBoolean(lIDtype[2]), inputBase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
            SetOneFilterMultipleIDs(ref lFilter4ID, Convert.ToBoolean(lIDtype[3]), inputBase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
        }

        /// <summary>
        /// This function takes lists of ID's and fitt it into one filter
        /// </summary>
        private static void SetOneFilterMultipleIDs(ref List<string> lFilterIDs, bool bIDtype, INPUT_BASE inputBase, ref List<string> lMsgID, ref List<string> lMsgMask, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            int i = 0;
            int lenFilterIDs = lFilterIDs.Count;
            // A single ID gets the plain one-ID filter with a full mask rather than the merged
            // mask below.
            if (lenFilterIDs == 1)
            {
                SetOneFilter(lFilterIDs[0], bIDtype, inputBase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
                return;
            }

            uint uID = 0;
            uint uMask1 = 0;
            uint uMask0 = 0;

            string smsgID = null, smsgMask = null;

            //setting some initial values for Msgs/filter
            if (bSetIDbits == false)
            {
                if (bIDtype == false) //standard IDs
                {
                    // With every mask bit set at the start, the AND with each ID can only clear
                    // bits. 2047 is 11 ones and 536870911 is 29 ones.
                    uMask1 = 2047;    //11 ones
                    uMask0 = 2047;    //11 ones
                }
                else        //extended IDs
                {
                    uMask1 = 536870911;   //29 ones
                    uMask0 = 536870911;   //29 ones
                }
            }
            else  //bSetIDbits == true
            {
                //Set the Default Mask properly, so that the don't-care-bits are have 1 and should-be ones have zero - otherwise the % will be quite low.
                //Can be started with: SetSimpleMaskMsgPartID(29,...), or (11,...) for Standard Msgs (if ID_number of bitess < 11)
                //Is then called with Bin2uint(...)
                if (bIDtype == false) //standard IDs
                {
                    // With ID bits limited, only the selected ID field may count as a match, so
                    // the starting mask covers that field alone instead of all 11 bits.
                    uMask1 = PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
                    uMask0 = uMask1;
                }
                else        //extended IDs
                {
                    uMask1 = PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
                    uMask0 = uMask1;
                }
            }

            for (i = 0; i < lenFilterIDs; i++)
            {
                uID = SetIDdec(lFilterIDs[i], bIDtype, inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);

                // uMask1 keeps the bits that are 1 in every ID and uMask0 the bits that are 0 in
                // every ID. For standard 0x100 and 0x101, uMask1 = 0x100 and uMask0 = 0x6FE.
                uMask1 = uMask1 & uID;
                uMask0 = uMask0 & (~uID);
            }

            //End of the dec part

            //Hex format.
            smsgID = PublicFunctions.Uint2hex(uMask1);
            // The mask is every bit on which all IDs agree, and msgID is the agreed value of those
            // bits. With 0x100 and 0x101 the mask is 0x7FE and msgID is 100, so the filter passes
            // exactly those two IDs.
            smsgMask = PublicFunctions.Uint2hex(uMask1 | uMask0);

            //append spaces
            while (smsgID.Length < 8) smsgID = smsgID + " ";
            while (smsgMask.Length < 8) smsgMask = smsgMask + " ";

            lMsgID.Add(smsgID);
            lMsgMask.Add(smsgMask);

            return;
        }

        /// <summary>
        /// This function divides IDs into 2 filters according to the need - it could be done in a more primative manner, setting IDs in any filter without regard for optimizing binary similarities, but since in this case it uses a recursive optimized method, this method has been implemented properly.
        /// </summary>
        private static void DistributeIDsTo2Filters(ref List<string> lFilter1ID, ref List<string> lFilter2ID, ref List<string> lID, bool bIDtype, INPUT_BASE inputBase, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            // Each ID is converted to its numeric form once, so the similarity and mask steps can
            // use bit operations.
            int iNumIDs = lID.Count; //Nr of IDs that must be split into two sets
            List<uint> lIDdec = new List<uint>(iNumIDs);
            for (int i = 0; i < iNumIDs; i++)
            {
                lIDdec.Add(SetIDdec(lID[i], bIDtype, inputBase, bSetIDbits, bIDfirstBit, bIDlenBits));
            }


            int iTemp1 = iNumIDs - 1;


            //Optimize the first decision - the initial choices are the two IDs with the least binary similarity
            int minSimIDidx1 = 0, minSimIDidx2 = 0;
            // 100 is larger than any possible count (at most 29), so the first pair compared
            // always becomes the starting candidate.
            uint uSimilarityMin = 100, iSimilarity = 0;

            for (int i = 0; i < iTemp1; i++) //itterate the IDs and compare with the following ID's - count number of similarities to find the least similar pair
            {
                for (int j = i + 1; j < lIDdec.Count; j++)
                {
                    iSimilarity = GetBinarySimilarity(lIDdec[i], lIDdec[j], bIDtype);
                    if (uSimilarityMin > iSimilarity)
                    {
                        uSimilarityMin = iSimilarity;
                        minSimIDidx1 = i;
                        minSimIDidx2 = j;
                    }
                }
                // The inner loop runs over all IDs; iNumIDs is reset from lID.Count before the
                // assignment loop.
                iNumIDs--;
            }

            uint smsgMask1 = 0, smsgMask0 = 0;

            //setting some initial values for the much more optimized filters
            if (bSetIDbits == false)
            {
                if (bIDtype == false) //standard IDs
                {
                    smsgMask1 = 2047;    //11 ones
                    smsgMask0 = 2047;    //11 ones
                }
                else        //extended IDs
                {
                    smsgMask1 = 536870911;   //29 ones
                    smsgMask0 = 536870911;   //29 ones
                }
            }
            else  //bSetIDbits == true
            {
                //Set the Default Mask properly, so that the don't-care-bits are have 1 and should-be ones have zero - otherwise the % will be quite low.
                //Can be started with: SetSimpleMaskMsgPartID(29,...), or (11,...) for Standard Msgs (if ID_number of bitess < 11)
                //Is then called with Bin2uint(...)
                if (bIDtype == false) //standard IDs
                {
                    smsgMask1 = PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
                    smsgMask0 = smsgMask1;
                }
                else        //extended IDs
                {
                    smsgMask1 = PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
                    smsgMask0 = smsgMask1;
                }
            }

            uint uTemp1 = smsgMask1, uTemp0 = smsgMask0; //temporary mask variables so that the Msg/Mask in the filters repr. can be updated 


            //Assign (Set one) of the least similar IDs to each of the filters
            lFilter1ID.Add(lID[minSimIDidx1]);
            lFilter2ID.Add(lID[minSimIDidx2]);

            //set the only semi-optimal selctions done so far
            smsgMask1 = smsgMask1 & lIDdec[minSimIDidx1];
            smsgMask0 = smsgMask0 & (~lIDdec[minSimIDidx1]);
            uTemp1 = uTemp1 & lIDdec[minSimIDidx2];
            uTemp0 = uTemp0 & (~lIDdec[minSimIDidx2]);

            //If the masks, after adding the seed IDs still contain ones, sum the ones
            uint iNumOnes1 = GetNumBitOnesInID(smsgMask1 | smsgMask0, bIDtype);
            uint iNumOnes2 = GetNumBitOnesInID(uTemp1 | uTemp0, bIDtype);

            // iNumIDs is reset here because the search loop above decreased it.
            iNumIDs = lID.Count; //number of groups with remaining ID's on their own
            for (int i = 0; i < iNumIDs; i++)
            {
                if ((i != minSimIDidx1) && (i != minSimIDidx2)) //dont check the IDs used for initial seperation of "Msg components"
                {
                    // This is the mask filter 1 would have if this ID joined it: bits still
                    // agreeing with the ID stay 1, and all others drop to 0.
                    uint uTempMaskbits1 = (smsgMask1 & lIDdec[i]) | (smsgMask0 & (~lIDdec[i])); //set Mask-Filter for one filter if this ID is chosen for it(first one)
                    uint uTempMaskbits2 = (uTemp1 & lIDdec[i]) | (uTemp0 & (~lIDdec[i])); //same but with second variable

                    uint iNumOnesTemp1 = GetNumBitOnesInID(uTempMaskbits1, bIDtype); //count ones in both masks
                    uint iNumOnesTemp2 = GetNumBitOnesInID(uTempMaskbits2, bIDtype);

                    // The ID goes to whichever filter leaves the poorer of the two masks with more
                    // ones, which keeps both filters as narrow as possible. On a tie the ID goes
                    // to filter 2.
                    if (Math.Min(iNumOnes2, iNumOnesTemp1) > Math.Min(iNumOnes1, iNumOnesTemp2)) //if adding the ID to the first filter keeps more mask ones, put it there. If tie, do no go in this if
                    {
                        smsgMask1 = smsgMask1 & lIDdec[i];
                        smsgMask0 = smsgMask0 & (~lIDdec[i]);
                        iNumOnes1 = iNumOnesTemp1;
                        lFilter1ID.Add(lID[i]);
                    }
                    else
                    {
                        uTemp1 = uTemp1 & lIDdec[i];
                        uTemp0 = uTemp0 & (~lIDdec[i]);
                        iNumOnes2 = iNumOnesTemp2;
                        lFilter2ID.Add(lID[i]);
                    }
                }
            }
        }


        /// <summary>
        ///  This function divides IDs into 4 filters according to the need 
        /// </summary>
        private static void DistributeIDsTo4Filters(ref List<string> lFilter1ID, ref List<string> lFilter2ID, ref List<string> lFilter3ID, ref List<string> lFilter4ID, ref List<string> lID, bool bIDtype, INPUT_BASE inputBase, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {

            int iNumIDs = lID.Count; //Nr of IDs that must be split into four sets
            List<uint> lIDdec = new List<uint>(iNumIDs);
            for (int i = 0; i < iNumIDs; i++)
            {
                lIDdec.Add(SetIDdec(lID[i], bIDtype, inputBase, bSetIDbits, bIDfirstBit, bIDlenBits));
            }


            int iTemp1 = iNumIDs - 1;


            //Optimize the first decision - the initial choices are the IDs with the least binary similarity
            int idx1 = 100, idx2 = 100, tempIdx11 = 100, tempIdx21 = 100, tempIdx12 = 100, tempIdx22 = 100;
            int idx3, idx4;
            uint uSimilarityMin = 100, uSimilarityMinLast = 100, uSimilarityMinThird = 100, iSimilarity = 0;

            for (int i = 0; i < iTemp1; i++) //itterate the IDs and compare with the following ID's - count number of similarities to find the least similar pairs
            {
                for (int j = i + 1; j < lIDdec.Count; j++)
                {
                    iSimilarity = GetBinarySimilarity(lIDdec[i], lIDdec[j], bIDtype);
                    // Three pairs are tracked here, the least-similar pair (idx1/idx2) and
                    // runners-up (tempIdx12/22, then tempIdx11/21). Indices start at 100 as "not
                    // set", and the similarity limits start at 100 as above so the first pairs
                    // always register.
                    if (uSimilarityMinLast > iSimilarity)
                    {
                        uSimilarityMinThird = uSimilarityMinLast;
                        if (uSimilarityMin > iSimilarity)
                        {
                            uSimilarityMinLast = uSimilarityMin; //the previous lowest similarity becomes the second lowest
                            uSimilarityMin = iSimilarity;

                            tempIdx11 = tempIdx12;
                            tempIdx12 = idx1; //the previously best index is considered the second best choice - must be moved to the other Mask filter part
                            idx1 = i;
                            tempIdx21 = tempIdx22;
                            tempIdx22 = idx2;
                            idx2 = j;
                        }
                        else
                        {
                            uSimilarityMinLast = iSimilarity;
                            tempIdx11 = tempIdx12;
                            tempIdx12 = i;
                            tempIdx21 = tempIdx22;
                            tempIdx22 = j;
                        }
                    }
                    else if (uSimilarityMinThird > iSimilarity)
                    {
                        uSimilarityMinThird = iSimilarity;
                        tempIdx11 = i;
                        tempIdx21 = j;
                    }
                }
                iNumIDs--;
            }

            uint smsgMask1 = 0, smsgMask0 = 0;


            //setting some initial values for the much more optimized filters
            if (bSetIDbits == false)
            {
                if (bIDtype == false) //standard IDs
                {
                    smsgMask1 = 2047;    //11 ones
                    smsgMask0 = 2047;    //11 ones
                }
                else        //extended IDs
                {
                    smsgMask1 = 536870911;   //29 ones
                    smsgMask0 = 536870911;   //29 ones
                }
            }
            else  //bSetIDbits == true
            {
                //Set the Default Mask properly, so that the don't-care-bits are have 1 and should-be ones have zero - otherwise the % will be quite low.
                //Can be started with: SetSimpleMaskMsgPartID(29,...), or (11,...) for Standard Msgs (if ID_number of bitess < 11)
                //Is then called with Bin2uint(...)
                if (bIDtype == false) //standard IDs
                {
                    smsgMask1 = PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
                    smsgMask0 = smsgMask1;
                }
                else        //extended IDs
                {
                    smsgMask1 = PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
                    smsgMask0 = smsgMask1;
                }
            }
            uint uTemp11 = smsgMask1, uTemp01 = smsgMask0, uTemp12 = smsgMask1, uTemp02 = smsgMask0, uTemp21 = smsgMask1, uTemp22 = smsgMask0; //temporary mask variables for filters 2-4 so that the Msg/Mask in the filters repr. can be updated


            //Assign (Set one) of the least similar IDs to each of the filters
            lFilter1ID.Add(lID[idx1]);
            lFilter2ID.Add(lID[idx2]);
            // Filters 3 and 4 are seeded from the runner-up pair, skipping indices already used by
            // filters 1 and 2. This keeps each seed ID in only one filter.
            if (tempIdx12 != idx1)
            {
                lFilter3ID.Add(lID[tempIdx12]);
                idx3 = tempIdx12;
                if (tempIdx22 != idx2)
                {
                    lFilter4ID.Add(lID[tempIdx22]);
                    idx4 = tempIdx22;
                }
                else if (tempIdx21 != idx2)
                {
                    lFilter4ID.Add(lID[tempIdx21]);
                    idx4 = tempIdx21;
                }
                else
                {
                    lFilter4ID.Add(lID[tempIdx11]);
                    idx4 = tempIdx11;
                }
            }
            else if (tempIdx11 != idx1)
            {
                lFilter3ID.Add(lID[tempIdx11]);
                lFilter4ID.Add(lID[tempIdx22]);
                idx3 = tempIdx11;
                idx4 = tempIdx22;
            }
            else
            {
                lFilter3ID.Add(lID[tempIdx22]);
                lFilter4ID.Add(lID[tempIdx21]);
                idx3 = tempIdx22;
                idx4 = tempIdx21;
            }

            //set the only semi-optimal selctions done so far
            smsgMask1 = smsgMask1 & lIDdec[idx1];
            smsgMask0 = smsgMask0 & (~lIDdec[idx1]);

            uTemp11 = uTemp11 & lIDdec[idx2];
            uTemp01 = uTemp01 & (~lIDdec[idx2]);

            uTemp12 = uTemp12 & lIDdec[idx3];
            uTemp02 = uTemp02 & (~lIDdec[idx3]);

            uTemp21 = uTemp21 & lIDdec[idx4];
            uTemp22 = uTemp22 & (~lIDdec[idx4]);

            //If the masks, after adding the seed IDs still contain ones, sum the ones
            uint iNumOnes1 = GetNumBitOnesInID(smsgMask1 | smsgMask0, bIDtype);
            uint iNumOnes2 = GetNumBitOnesInID(uTemp11 | uTemp01, bIDtype);
            uint iNumOnes3 = GetNumBitOnesInID(uTemp12 | uTemp02, bIDtype);
            uint iNumOnes4 = GetNumBitOnesInID(uTemp21 | uTemp22, bIDtype);

            iNumIDs = lID.Count; //number of groups with remaining ID's on their own
            for (int i = 0; i < iNumIDs; i++)
            {
                // The four seed IDs are excluded here because they are already in their filters
                // and have already narrowed the masks.
                if ((i != idx1) && (i != idx2) && (i != idx3) && (i != idx4))   //dont check the IDs used for initial separation of "Msg components"
                {
                    uint uTempMaskbits1 = (smsgMask1 & lIDdec[i]) | (smsgMask0 & (~lIDdec[i])); //set Mask-Filter for one filter if this ID is chosen for it(first one)
                    uint uTempMaskbits2 = (uTemp11 & lIDdec[i]) | (uTemp01 & (~lIDdec[i]));
                    uint uTempMaskbits3 = (uTemp12 & lIDdec[i]) | (uTemp02 & (~lIDdec[i]));
                    uint uTempMaskbits4 = (uTemp21 & lIDdec[i]) | (uTemp22 & (~lIDdec[i]));

                    uint iNumOnesTemp1 = GetNumBitOnesInID(uTempMaskbits1, bIDtype); //count ones in all masks
                    uint iNumOnesTemp2 = GetNumBitOnesInID(uTempMaskbits2, bIDtype);
                    uint iNumOnesTemp3 = GetNumBitOnesInID(uTempMaskbits3, bIDtype);
                    uint iNumOnesTemp4 = GetNumBitOnesInID(uTempMaskbits4, bIDtype);

                    // Each candidate is the smallest mask-one count over all four filters if the
                    // ID went to filter n. The ID is placed where that minimum stays highest; ties
                    // favour the higher-numbered filter, mostly filter 4.
                    uint iNumOnesMinTemp1 = Math.Min(Math.Min(iNumOnesTemp1, iNumOnes2), Math.Min(iNumOnes3, iNumOnes4));
                    uint iNumOnesMinTemp2 = Math.Min(Math.Min(iNumOnes1, iNumOnesTemp2), Math.Min(iNumOnes3, iNumOnes4));
                    uint iNumOnesMinTemp3 = Math.Min(Math.Min(iNumOnes1, iNumOnes2), Math.Min(iNumOnesTemp3, iNumOnes4));
                    uint iNumOnesMinTemp4 = Math.Min(Math.Min(iNumOnes1, iNumOnes2), Math.Min(iNumOnes3, iNumOnesTemp4));

                    if (iNumOnesMinTemp1 > iNumOnesMinTemp2)
                    {
                        if (iNumOnesMinTemp1 > iNumOnesMinTemp3)
                        {
                            if (iNumOnesMinTemp1 > iNumOnesMinTemp4) //first filter
                            {
                                smsgMask1 = smsgMask1 & lIDdec[i];
                                smsgMask0 = smsgMask0 & (~lIDdec[i]);
                                iNumOnes1 = iNumOnesTemp1;
                                lFilter1ID.Add(lID[i]);
                            }
                            else //fourth filter
                            {
                                uTemp21 = uTemp21 & lIDdec[i];
                                uTemp22 = uTemp22 & (~lIDdec[i]);
                                iNumOnes4 = iNumOnesTemp4;
                                lFilter4ID.Add(lID[i]);
                            }
                        }
                        else if (iNumOnesMinTemp3 > iNumOnesMinTemp4)
                        {
                            uTemp12 = uTemp12 & lIDdec[i];
                            uTemp02 = uTemp02 & (~lIDdec[i]);
                            iNumOnes3 = iNumOnesTemp3;
                            lFilter3ID.Add(lID[i]);
                        }
                        else //fourth filter
                        {
                            uTemp21 = uTemp21 & lIDdec[i];
                            uTemp22 = uTemp22 & (~lIDdec[i]);
                            iNumOnes4 = iNumOnesTemp4;
                            lFilter4ID.Add(lID[i]);
                        }
                    }
                    else if (iNumOnesMinTemp2 > iNumOnesMinTemp3)
                    {
                        if (iNumOnesMinTemp2 > iNumOnesMinTemp4)
                        {
                            uTemp11 = uTemp11 & lIDdec[i];
                            uTemp01 = uTemp01 & (~lIDdec[i]);
                            iNumOnes2 = iNumOnesTemp2;
                            lFilter2ID.Add(lID[i]);
                        }
                        else
                        {
                            uTemp21 = uTemp21 & lIDdec[i];
                            uTemp22 = uTemp22 & (~lIDdec[i]);
                            iNumOnes4 = iNumOnesTemp4;
                            lFilter4ID.Add(lID[i]);
                        }
                    }
                    else if (iNumOnesMinTemp3 > iNumOnesMinTemp4)
                    {
                        uTemp12 = uTemp12 & lIDdec[i];
                        uTemp02 = uTemp02 & (~lIDdec[i]);
                        iNumOnes3 = iNumOnesTemp3;
                        lFilter3ID.Add(lID[i]);
                    }
                    else
                    {
                        uTemp21 = uTemp21 & lIDdec[i];
                        uTemp22 = uTemp22 & (~lIDdec[i]);
                        iNumOnes4 = iNumOnesTemp4;
                        lFilter4ID.Add(lID[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Sets all 4 filters with a standard approach
        /// </summary>
        /// <param name="iNum"></param>
        /// <param name="lID"></param>
        /// <param name="lDS"></param>
        /// <param name="lSE"></param>
        /// <param name="lIDtype"></param>
        /// <param name="lChEnb"></param>
        /// <param name="lFilEnb"></param>
        /// <param name="lDownSamp"></param>
        /// <param name="lMsgID"></param>
        /// <param name="lMsgMask"></param>
        private static void SetSimpleFilters(ref int iNum, ref List<string> lID, ref List<string> lDS, ref List<string> lSE, ref List<string> lIDtype, INPUT_BASE inputBase, ref List<string> lDownSamp, ref List<string> lMsgID, ref List<string> lMsgMask, ref bool bSetIDbits, ref byte bIDfirstBit, ref byte bIDlenBits)
        {
            for (int i = 0; i < 4; i++)
            {
                // Slots beyond the given IDs are written as extended, ID 0, mask 1FFFFFFF and
                // prescaler 1.
                if (i < iNum)
                {
                    SetOneFilter(lID[i], Convert.ToBoolean(lSE[i]), inputBase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
                    lDownSamp.Add(lDS[i]);
                    lIDtype.Add(lSE[i]);
                }
                else
                {
                    lIDtype.Add("true ");
                    lMsgID.Add("00000000");
                    lMsgMask.Add("1FFFFFFF");
                    lDownSamp.Add("1");
                }
            }
        }

        /// <summary>
        /// This function puts one ID into a filte
        /// </summary>
        private static void SetOneFilter(string sID, bool bIDtype, INPUT_BASE inputBase, ref List<string> lMsgID, ref List<string> lMsgMask, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            //do the translation for the ID
            string smsgID = SetIDhex(sID, bIDtype, inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);

            while (smsgID.Length < 8) smsgID = smsgID + " ";
            lMsgID.Add(smsgID);

            //Do the translation for the MASK - 
            if (bSetIDbits == false)
            {
                if (bIDtype == false)
                {
                    // The mask is all ones over the ID width, 7FF for 11 bits and 1FFFFFFF for 29,
                    // so only the exact ID passes. The text is padded to eight characters for
                    // alignment.
                    lMsgMask.Add("7FF     ");
                }
                else
                {
                    lMsgMask.Add("1FFFFFFF");
                }
            }
            else  //bSetIDbits == true
            {
                //Set the Default Mask properly, so that the don't-care-bits are have 1 and should-be ones have zero - otherwise the % will be quite low.
                //Can be started with: SetSimpleMaskMsgPartID(29,...), or (11,...) for Standard Msgs (if ID_number of bitess < 11)
                //Is then called with Bin2uint(...)
                if (bIDtype == false)
                {
                    // The mask here covers only the selected ID field, built the same way as the
                    // start masks in the multi-ID paths.
                    string sDecTemp11 = PublicFunctions.Bin2hex(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
                    while (sDecTemp11.Length < 8) sDecTemp11 = sDecTemp11 + " ";
                    lMsgMask.Add(sDecTemp11);
                }
                else
                {
                    string sDecTemp29 = PublicFunctions.Bin2hex(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
                    while (sDecTemp29.Length < 8) sDecTemp29 = sDecTemp29 + " ";
                    lMsgMask.Add(sDecTemp29);
                }
            }

            return;
        }

        //Get the ID as a hex string
        private static string SetIDhex(string sID, bool bIDtype, INPUT_BASE inputBase, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            if (Convert.ToInt32(inputBase) == (int)INPUT_BASE.DEC)
            {
                if (bIDtype == false)
                {
                    // Without ID bits, hex input is passed through unchanged and decimal input is
                    // only re-based. With ID bits, the value is placed into the 11- or 29-bit
                    // frame at bIDfirstBit.
                    if (bSetIDbits == false)
                    {
                        return PublicFunctions.IntString2hex(sID);
                    }
                    else //Msgidbits is true
                    {
                        return PublicFunctions.Bin2hex(PublicFunctions.GetIDstringAsBin(PublicFunctions.UintString2bin(sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
                    }
                }
                else //extended ID
                {
                    if (bSetIDbits == false)
                    {
                        return PublicFunctions.IntString2hex(sID);
                    }
                    //Msgidbits is true
                    return PublicFunctions.Bin2hex(PublicFunctions.GetIDstringAsBin(PublicFunctions.UintString2bin(sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
                }
            }
            else
            {
                //hex input
                if (bIDtype == false)
                {
                    if (bSetIDbits == false)
                    {
                        return sID;
                    }
                    else //Msgidbits is true
                    {
                        return PublicFunctions.Bin2hex(PublicFunctions.GetIDstringAsBin(PublicFunctions.Hex2bin(sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
                    }
                }
                else //extended ID
                {
                    if (bSetIDbits == false)
                    {
                        return sID;
                    }
                    else //Msgidbits is true
                    {
                        return PublicFunctions.Bin2hex(PublicFunctions.GetIDstringAsBin(PublicFunctions.Hex2bin(sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
                    }
                }
            }
        }

        //Save ID as a uint, we need this as a start for all functions doing PGN manipulation after this point
        private static uint SetIDdec(string sID, bool bIDtype, INPUT_BASE inputBase, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            if (Convert.ToInt32(inputBase) == (int)INPUT_BASE.DEC)
            {
                if (bIDtype == false)
                {
                    // This returns the same ID as SetIDhex but as a number, for the mask
                    // arithmetic. The two methods must stay in step or the filter ID and mask
                    // would disagree.
                    if (bSetIDbits == false)
                    {
                        return PublicFunctions.UintString2uint(sID);
                    }
                    else //Msgidbits is true
                    {
                        return PublicFunctions.Bin2uint(PublicFunctions.GetIDstringAsBin(PublicFunctions.UintString2bin(sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
                    }
                }
                else //extended ID
                {
                    if (bSetIDbits == false)
                    {
                        return PublicFunctions.UintString2uint(sID);
                    }
                    //Msgidbits is true
                    return PublicFunctions.Bin2uint(PublicFunctions.GetIDstringAsBin(PublicFunctions.UintString2bin(sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
                }
            }
            else
            {
                //hex input
                if (bIDtype == false)
                {
                    if (bSetIDbits == false)
                    {
                        return PublicFunctions.Hex2uint(sID);
                    }
                    else //Msgidbits is true
                    {
                        return PublicFunctions.Bin2uint(PublicFunctions.GetIDstringAsBin(PublicFunctions.Hex2bin(sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
                    }
                }
                else //extended ID
                {
                    if (bSetIDbits == false)
                    {
                        return PublicFunctions.Hex2uint(sID);
                    }
                    //Msgidbits is true
                    return PublicFunctions.Bin2uint(PublicFunctions.GetIDstringAsBin(PublicFunctions.Hex2bin(sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
                }
            }
        }

        /// <summary>
        /// Set a simple mask just for the msg part
        /// </summary>
        /// <param name="bLenString"></param>
        /// <param name="bIDfirstBit"></param>
        /// <param name="bIDlenBits"></param>
        /// <returns></returns>
        private static string SetSimpleMaskMsgPartID(byte bLenString, ref byte bIDfirstBit, ref byte bIDlenBits)
        {
            // The ID bits are counted from 1 at the left, and the result is exactly bLenString
            // characters long only while bIDfirstBit + bIDlenBits - 1 <= bLenString; the byte
            // arithmetic otherwise wraps. For example, (29, first 5, len 8) gives 4 zeros, 8 ones
            // and 29-8-5+1 = 17 zeros.
            byte bZeroStringlen = (byte)(bLenString - bIDlenBits - bIDfirstBit + (byte)1);
            StringBuilder sBuildBinary = new StringBuilder();

            // The loop starts at 1 and stops before bIDfirstBit, so bIDfirstBit - 1 leading zeros
            // are written, one for each bit before the ID field.
            for (byte i = (byte)1; i < bIDfirstBit; i++)
            {
                sBuildBinary.Append("0");
            }
            for (byte i = (byte)1; i <= bIDlenBits; i++)
            {
                sBuildBinary.Append("1");
            }
            for (byte i = (byte)1; i <= bZeroStringlen; i++)
            {
                sBuildBinary.Append("0");
            }

            return sBuildBinary.ToString();
        }

        /// <summary>
        /// This creates the config.ini
        /// </summary>
        /// <param name="lChEnb"></param>
        /// <param name="lDownSamp"></param>
        /// <param name="lFilEnb"></param>
        /// <param name="lMsgID"></param>
        /// <param name="lMsgMask"></param>
        /// <param name="lIDtype"></param>
        /// <param name="sValueSeparator"></param>
        /// <param name="sFileSizeLimit"></param>
        /// <param name="sCyclicLogging"></param>
        /// <param name="sTimeStamp"></param>
        /// <param name="sLost"></param>
        /// <param name="sType"></param>
        /// <param name="sID"></param>
        /// <param name="sDataLength"></param>
        /// <param name="sData"></param>
        /// <param name="sBitRate"></param>
        /// <param name="sSilent"></param>
        /// <param name="sModel"></param>
        /// <param name="sRevision"></param>
        /// <param name="sEpochTime"></param>
        /// <param name="sAdjust"></param>
        /// <param name="sLoggingEnb"></param>
        /// <param name="sDataBase"></param>
        /// <param name="sHeartbeatEnb"></param>
        /// <param name="sHeartbeatExtendedID"></param>
        /// <param name="sHeartbeatMsgID"></param>
        /// <param name="sControlEnb"></param>
        /// <param name="sControlExtendedID"></param>
        /// <param name="sControlMsgID"></param>
        /// <param name="sTimestampFormat"></param>
        /// <param name="sTimestampTimeSeparator"></param>
        /// <param name="sTimestampTimeSeparatorMs"></param>
        /// <param name="sTimestampDateSeparator"></param>
        /// <param name="sTimestampTimeDateSeparator"></param>
        /// <param name="sLoggerID"></param>
        /// <param name="sAppMode"></param>
        /// <param name="dsTransmit"></param>
        /// <returns></returns>
        private static string CreateConfigString(
            List<string> lChEnb,
            List<string> lDownSamp,
            List<string> lFilEnb,
            List<string> lMsgID,
            List<string> lMsgMask,
            List<string> lIDtype,
            string sValueSeparator,
            string sFileSizeLimit,
            string sCyclicLogging,
            string sTimeStamp,
            string sLost,
            string sType,
            string sID,
            string sDataLength,
            string sData,
            string sBitRate,
            string sSilent,
            string sModel,
            string sRevision,
            string sEpochTime,
            string sAdjust,
            string sLoggingEnb,
            string sDataBase,
            string sHeartbeatEnb,
            string sHeartbeatExtendedID,
            string sHeartbeatMsgID,
            string sControlEnb,
            string sControlExtendedID,
            string sControlMsgID,
            string sTimestampFormat,
            string sTimestampTimeSeparator,
            string sTimestampTimeSeparatorMs,
            string sTimestampDateSeparator,
            string sTimestampTimeDateSeparator,
            string sLoggerID,
            string sAppMode,
            string sAppSSID,
            string sAppPassword,
            string sAppName,
            string sHttpMode,
            string sHttpUsername,
            string sHttpPassword,
            DataSet dsTransmit,
            string sFtpEnabled,
            string sFtpHostname,
            string sFtpDirectory,
            string sFtpUsername,
            string sFtpPassword)
        {
            string sConfigIni;

            //CreateConfigString
            sConfigIni = "; CANvas " + ReleaseUpdates.GetReleaseVersionCANvas +
                          "\r\n; CANLogger" + sModel + " configuration file\r\n\r\n" +
                          "[revision]                     ; Configuration file revision (do not modify)\r\n" +
                          "revision = " + sRevision + "                  ; Configuration revision number\r\n" +
                          "\r\n[log]                          ; Log file configuration\r\n" +
                          "loggerID = " + sLoggerID + "          ; Logger identification string (max 10 characters)\r\n" +
                          "loggingEnb = " + sLoggingEnb + "             ; Default logging state\r\n" +
                          "valueSeparator = " + sValueSeparator + "           ; Log file separator ASCII char (DEC)\r\n" +
                          "timestampFormat = " + sTimestampFormat + "            ; Timestamp format ( 0 = kkk, 6 = YYYYMMDDhhmmsskkk)\r\n" +
                          "timestampTimeSeparator = " + sTimestampTimeSeparator + "   ; Timestamp time separator ASCII char (DEC, 0 = none)\r\n" +
                          "timestampTimeMsSeparator = " + sTimestampTimeSeparatorMs + " ; Timestamp millisecond separator ASCII char (DEC, 0 = none)\r\n" +
                          "timestampDateSeparator = " + sTimestampDateSeparator + "   ; Timestamp date separator ASCII char (DEC, 0 = none)\r\n" +
                          "timeTimeDateSeparator = " + sTimestampTimeDateSeparator + "    ; Timestamp date / time separator ASCII char (DEC, 0 = none)\r\n" +
                          "fileSplitLimit = " + sFileSizeLimit + "       ; File split size in MB\r\n" +
                          "cyclicLogging = " + sCyclicLogging +
                          "          ; Delete oldest stored file when full\r\n\r\n" +
                          "[heartbeat]\r\n" +
                          "heartbeatEnb = " + sHeartbeatEnb +
                          "           ; Enable heartbeat signal\r\n" +
                          "extendedID = " + sHeartbeatExtendedID +
                          "             ; Use Extended 29 bit message ID (2.0B)\r\n" +
                          "msgID = " + sHeartbeatMsgID +
                          "               ; CAN message ID of heartbeat signal (HEX)\r\n" +
                          "\r\n[control]\r\n" +
                          "controlEnb = " + sControlEnb +
                          "             ; Enable control signal\r\n" +
                          "extendedID = " + sControlExtendedID +
                          "             ; Use extended 29 bit message ID (2.0B)\r\n" +
                          "msgID = " + sControlMsgID +
                          "               ; CAN message ID of control signal (HEX)\r\n" +
                          "\r\n[dataFields]                   ; Data fields in log file\r\n" +
                          "timestamp = " + sTimeStamp +
                          "              ; Log message timestamp\r\n" +
                          "lost = " + sLost +
                          "                   ; Log if a message was lost\r\n" +
                          "type = " + sType +
                          "                   ; Log type of identifier\r\n" +
                          "id = " + sID +
                          "                     ; Log message ID\r\n" +
                          "dataLength = " + sDataLength +
                          "             ; Log number of message data bytes\r\n" +
                          "data = " + sData +
                          "                   ; Log message data\r\n" +
                          "\r\n[can]                          ; CAN bus configuration\r\n" +
                          "bitrate = " + sBitRate +
                          "             ; CAN-bus bit rate (DECIMAL), 0 = auto-detect\r\n" +
                          "silent = " + sSilent + "                 ; Listen-only mode";

            //CAN Channel(s) config
            for (int i = 0; i < 4; i++)
            {
                // Exactly four channel sections are written, so each filter list must have indices
                // 0-3. msgID and mask are upper-cased only here.
                sConfigIni = sConfigIni +
                             "\r\n\r\n[channel" + (i + 1) + "]                     ; CAN channel " + (i + 1) + " configuration\r\n" +
                             "channelEnb = " + lChEnb[i] +
                             "             ; Enable CAN channel\r\n" +
                             "destination = 3                ; 1 = Logger, 2 = Interface, 3 = Both\r\n" +
                             "extendedID = " + lIDtype[i] +
                             "             ; Use extended 29 bit message IDs (2.0B)\r\n" +
                             "downSamplePrescaler = " + lDownSamp[i] +
                             "      ; Down-sampling prescaler (DEC, range: 1-256)\r\n" +
                             "filteringEnb = " + lFilEnb[i] +
                             "           ; Enable below message filtering\r\n" +
                             "msgID = " + lMsgID[i].ToUpper() +
                             "               ; Message ID filter (HEX)\r\n" +
                             "msgIDMask = " + lMsgMask[i].ToUpper() + "           ; Message ID filter mask (HEX) (0 is invalid)";
            }

            //Transmit config
            for (int i = 0; i < dsTransmit.Tables[0].Rows.Count; i++)
            {
                DataRow dr = dsTransmit.Tables[0].Rows[i];

                string sPeriod = dr["Period"].ToString();
                string sDelay = dr["Delay"].ToString();

                //add spaces to the end for better text file formatting
                while (sPeriod.Length < 18) sPeriod += " ";
                while (sDelay.Length < 18) sDelay += " ";

                string sExtendedID = dr["ExtendedID"].ToString().ToLower();
                // A lowercase "true" is padded to five characters to line up with "false",
                // matching the padding used for the channel extendedID values.
                if (sExtendedID.Length == 4)
                    sExtendedID += " ";

                string sMsgID;

                //append the correct number of zeros to the Message ID
                if (sDataBase == "0")
                {
                    sMsgID = PublicFunctions.IntString2hex(dr["MessageID"].ToString());
                }
                else
                {
                    sMsgID = dr["MessageID"].ToString();
                }
                while (sMsgID.Length < 8) sMsgID = "0" + sMsgID;

                string sMsgData = "{";

                //Message data - bytes to transmit
                for (int k = 0; k < Convert.ToInt32(dr["DataBytes"].ToString()); k++)
                {
                    if (sDataBase == "0")
                    {
                        // The data-byte columns start at column index 7 of the transmit row, so
                        // the column order of that table must not change. DataBytes sets how many
                        // of those columns are read.
                        sMsgData += PublicFunctions.IntString2hex(dr[7 + k].ToString()).PadLeft(2, '0');
                    }
                    else
                    {
                        sMsgData += dr[7 + k].ToString().PadLeft(2, '0');
                    }
                }
                sMsgData += "}";
                while (sMsgData.Length < 18) sMsgData += " "; //append spaces

                sConfigIni = sConfigIni +
                             "\r\n\r\n[transmit" + (i + 1) + "]\r\n" +
                             "destination = " + ConvertTransmitDestination(dr["Destination"].ToString()) + "                ; 0 = None, 1 = Logger, 2 = Interface, 3 = Both\r\n" +
                             "period = " + sPeriod + "    ; Period in ms (DEC, 10 ms resolution)\r\n" +
                             "delay = " + sDelay + "     ; Delay in ms (DEC, 10 ms resolution)\r\n" +
                             "extendedID = " + sExtendedID + "             ; Use extended 29 bit message IDs (2.0B)\r\n" +
                             "msgID = " + sMsgID.ToUpper() + "               ; Transmit message ID (HEX)\r\n" +
                             "msgData = " + sMsgData.ToUpper() + "   ; Message data (HEX)";
            }

            //Extended config sections used in CL2000\3000
            if (sModel.Substring(0, 4) == "2000" || sModel.Substring(0, 4) == "3000")
            {
                sConfigIni = sConfigIni +
                             "\r\n\r\n[RTC]                          ; Real Time Clock\r\n" +
                             "epochTime = " + sEpochTime + "   ; Epoch time (0 to keep current time)\r\n" +
                             "adjustment = " + sAdjust +
                             "          ; Adjustment in sec to current time (max +-129600 sec)";
            }
            // [WIFI] and [FTP] are written for the 3000 model only, and [RTC] for 2000 and 3000.
            if (sModel.Substring(0, 4) == "3000") //For 3000
            {
                sConfigIni = sConfigIni +
                             "\r\n\r\n[WIFI]\r\n" +
                             "appName = " + sAppName + "      ; Application name (1-15 characters)\r\n" +
                             "appMode = " + sAppMode + "      ; WIFI mode (4 = Access Point, 5 = Station)\r\n" +
                             "appSSID = " + sAppSSID + "      ; WIFI SSID (1-32 characters)\r\n" +
                             "appNetworkKey = " + sAppPassword + "; WIFI password (8-32 characters)\r\n" +
                             "httpdMode = " + sHttpMode + "    ; Use access authentication (0 = no, 1 = yes)\r\n" +
                             "httpdUser = " + sHttpUsername + "    ; Access authentication user name (0-32 characters)\r\n" +
                             "httpdPass = " + sHttpPassword + "    ; Access authentication password (0-32 characters)";
            }

            //Extended config sections used in CL3000
            if (sModel.Substring(0, 4) == "3000") //For 3000
            {
                sConfigIni = sConfigIni +
                             "\r\n\r\n[FTP]\r\n" +
                             "ftpEnb = " + sFtpEnabled +
                             "                 ; Enable FTP upload service\r\n" +
                             "serverAddr = " + sFtpHostname +
                             "   ; Hostname / IP of the FTP server (1-32 characters)\r\n" +
                             "serverDir = " + sFtpDirectory +
                             "    ; Directory on FTP server (1-32 characters)\r\n" +
                             "user = " + sFtpUsername +
                             "         ; FTP user name (0-32 characters)\r\n" +
                             "pwd = " + sFtpPassword +
                             "          ; FTP password (0-32 characters)";
            }

            return sConfigIni;
        }

        //This method converts the transmit destination from human readable format to the number representation needed in the configuration file
        private static string ConvertTransmitDestination(string sIn)
        {
            // Any unknown text maps to "0", the same value as "None".
            switch (sIn)
            {
                case "None":
                    return "0";

                case "Logger":
                    return "1";

                case "Interface":
                    return "2";

                case "Both":
                    return "3";

                default:
                    return "0";
            }
        }

        //Write the file to selected location
        private static void SaveConfigFile(string sFile, string sFileOutPath)
        {
            if (String.IsNullOrEmpty(sFileOutPath))
            {
                // Without a path the file is written next to the executable as config.ini.
                sFileOutPath = AppDomain.CurrentDomain.BaseDirectory + "\\config.ini";
            }

            try
            {
                File.WriteAllText(sFileOutPath, sFile);
                MessageBox.Show("The 'config.ini' and 'config.xml' files were created successfully." +
                    "\n\nOutput directory: " + Path.GetDirectoryName(sFileOutPath) +
                    "\n\nNOTE:\n" +
                    "The new configuration settings are not taking effect on the CANLoggerX000 before it has been started in Logging mode, i.e. powered by the DB9 connector.");
            }
            catch (Exception ex)
            {
                // Write failures are only reported in a dialog, so the caller cannot tell whether
                // the file was saved.
                MessageBox.Show("Error: " + ex.Message + "\n\nTry saving to the desktop or run program as adminstrator");
            }
        }


        /// <summary>
        /// This method removes Duplicated IDs from a set
        /// </summary>
        /// <param name="lID"></param>
        /// <param name="lDS"></param>
        /// <param name="lSE"></param>
        private static void RemoveDuplicatePGNs(ref List<string> lID, ref List<string> lDS, ref List<string> lSE)
        {
            int iLen, i;

            DataTable dt = new DataTable("TemporaryDataTable");
            dt.Columns.Add("ID");
            dt.Columns.Add("SE");
            dt.Columns.Add("DS");

            //create a datatable to remove duplicates
            for (i = 0; i < lID.Count; i++)
            {

                DataRow dr = dt.NewRow();
                dr[0] = lID[i];
                dr[1] = lSE[i];
                dr[2] = lDS[i];
                dt.Rows.Add(dr);
            }

            string[] str = new string[] { "SE", "DS" };
            // Uniqueness is by ID alone, so for repeated IDs only one SE/DS pair survives.
            DataTable dtDistinct = PublicFunctions.CreateDatatableWithUniqueColumnAddCols(dt, "ID", str);

            //copy the data back into the provided lists
            iLen = dtDistinct.Rows.Count;
            List<string> lidTemp = new List<string>(iLen);
            List<string> lseTemp = new List<string>(iLen);
            List<string> ldsTemp = new List<string>(iLen);
            for (i = 0; i < iLen; i++)
            {
                lidTemp.Add(dtDistinct.Rows[i]["ID"].ToString());
                // SE is lowercased so the "false" comparisons in SetFilters match.
                lseTemp.Add(dtDistinct.Rows[i]["SE"].ToString().ToLower());
                ldsTemp.Add(dtDistinct.Rows[i]["DS"].ToString());
            }

            //lID, lDS, lSE now contains sequential data without duplicates - 
            lID.Clear();
            lSE.Clear();
            lDS.Clear();
            lID.AddRange(lidTemp.ToArray());
            lSE.AddRange(lseTemp.ToArray());
            lDS.AddRange(ldsTemp.ToArray());
        }

        /// <summary>
        /// This function calculates the similarity between two different CAN-Bus IDs
        /// </summary>
        private static uint GetBinarySimilarity(uint iID1, uint iID2, bool bIDtype)
        {
            // XNOR sets a 1 wherever the two IDs have the same bit. Counting those ones within 11
            // or 29 bits gives the number of equal bit positions; for 0x100 and 0x101 (standard)
            // that is 10.
            uint uTempXOR = iID1 ^ iID2;
            uint uTempXNOR = ~uTempXOR;
            return GetNumBitOnesInID(uTempXNOR, bIDtype);
        }

        /// <summary>
        /// This function calculates number of binary ones of a CAN ID
        /// </summary>
        private static uint GetNumBitOnesInID(uint iVal, bool bIDtype)
        {
            string sID = string.Empty;

            if (!bIDtype) //standard Id - 11 bits of CAN Addr // extended ID - 29 bits of addr.
            {
                sID = PublicFunctions.UintString2bin(iVal.ToString(), 11);
            }
            else
            {
                sID = PublicFunctions.UintString2bin(iVal.ToString(), 29);
            }

            int iLen = sID.Length;
            uint iOnes = 0;
            for (int i = 0; i < iLen; i++)
            {
                if (sID[i] == '1')
                    iOnes++;
            }

            return iOnes;
        }

        /// <summary>
        /// This function is used to convert loggers enum into the model
        /// </summary>
        private static string LoggerToNumber(Logger logger)
        {
            // An unknown model throws instead of returning text, because the section checks in
            // CreateConfigString rely on a four-character model.
            switch (logger)
            {
                case Logger.CL1000:
                    return "1000";

                case Logger.CL2000:
                    return "2000";

                case Logger.CL3000:
                    return "3000";

                default:
                    throw new NotImplementedException("CANLoggerX000 model not implemented");
            }
        }
    }
}
