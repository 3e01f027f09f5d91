/*
 * Reads a saved logger configuration from an XML file back into the form's savedSettings object
 * and its bound data sets, then shows it in the controls. RunLoadDataSet walks the file once with
 * an XmlTextReader. Each attribute it recognises is copied into savedSettings, most of them after
 * a range or format check, and each Transmit element's text values are built into a new row of the
 * transmit table. ShowSavedSettings then pushes savedSettings into the controls. Only if no
 * attribute was rejected is the same file read a second time through DataSet.ReadXml, into either
 * the individual-ID table or the ID-range table, with a whole column reset whenever any row in it
 * is out of range.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CANvas.Properties;
using CANvas.Base;
using CANvas.Utilities.Enumerations;
using CANvas.Utilities.PublicFunctions;
using CANvas.Utilities.StaticFunctions;

namespace CANvas.Configuration
{
    using Convert = System.Convert;

    public partial class FormCustomID : CANvasForm
    {
        /// <summary>
        /// This subroutine loads the Data Set and populates the GUI objects accordingly.
        /// </summary>
        /// <param name="sFilePath">Filepath of the file to be loaded.</param>
        private void RunLoadDataSet(string sFilePath)
        {
            // Any rejected attribute sets this flag, but parsing does not stop. Every later valid
            // attribute is still applied and the transmit rows are still loaded. A true value only
            // skips the second pass over the individual-ID or range table and shows one summary
            // message at the end.
            bool bInvalidAttr = false;
            // Commits any pending grid edits on the three binding sources before their underlying
            // tables are cleared or replaced below.
            bindingSourceIndividual.EndEdit();
            bindingSourceRanges.EndEdit();
            bindingSourceTransmit.EndEdit();

            // Load XML
            bool bTransmitDataLoading = false;
            // The transmit row being built between a Transmit start tag and its end tag. It stays
            // null outside one.
            DataRow rowTransmitNew = null;
            // The column of rowTransmitNew that the next text node fills. It is reset to 0 at each
            // Transmit start.
            int iCellColumn = 0;
            // Counts the transmit rows added during this load. Each added row passes its
            // zero-based index to DataGridView3_DataBytesChanged.
            int rowIndex = 0;

            // The transmit table is cleared before the existence check. A missing path therefore
            // returns with an empty transmit table, while every other setting is left as it was.
            configurationDatasetTransmit.Tables[0].Clear();
            if (!File.Exists(sFilePath)) return;
            // Reads the file node by node, in document order, without building a tree in memory.
            XmlTextReader r = new XmlTextReader(sFilePath);
            // With no resolver, the reader does not fetch external resources such as DTDs or
            // entities named in the file.
            r.XmlResolver = null;
            try
            {

                // Attributes are applied in the order the reader meets them. If the same attribute
                // name appears on two elements, the later one overwrites the earlier one.
                while (r.Read())
                {

                    switch (r.NodeType)
                    {

                        // Every element, whatever its name, has its attributes checked against the
                        // same list of names below. Attribute names that are not in the list are
                        // ignored without setting bInvalidAttr.
                        case XmlNodeType.Element:
                            if (r.HasAttributes)
                            {

                                // Steps through the current element's attributes one at a time,
                                // leaving r.Name and r.Value on the attribute just reached.
                                while (r.MoveToNextAttribute())
                                {

                                    string attrName = r.Name.ToString();
                                    string attrValue = r.Value.ToString();

                                    // Only the first four characters decide the model, so "2000
                                    // (firmware x)" selects CL2000. Any other prefix is rejected
                                    // and leaves LoggerModel unchanged.
                                    if (attrName == "Model")
                                    {
                                        if (attrValue.Substring(0, 4) == "1000")
                                        {
                                            savedSettings.LoggerModel = Logger.CL1000;
                                        }
                                        else if (attrValue.Substring(0, 4) == "2000")
                                        {
                                            savedSettings.LoggerModel = Logger.CL2000;
                                        }
                                        else if (attrValue.Substring(0, 4) == "3000")
                                        {
                                            savedSettings.LoggerModel = Logger.CL3000;
                                        }
                                        else
                                        {
                                            // The previous model is kept, and the file is marked
                                            // as having a corrupt attribute.
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "LoggerID")
                                    {
                                        // The ID is accepted only if it has at most 10 characters.
                                        // "Logger1" (7) is stored, and an 11-character ID is
                                        // rejected, keeping the previous value.
                                        if (attrValue.Length < 11)
                                            savedSettings.LogFile.LoggerId = attrValue;
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "NumberBase")
                                    {
                                        // The comparison is case-sensitive and exact, so "dec" or
                                        // "Hex" is rejected and the base stays as before.
                                        if (attrValue == "DEC")
                                        {
                                            savedSettings.InputBase = INPUT_BASE.Dec;
                                        }
                                        else if (attrValue == "HEX")
                                        {
                                            savedSettings.InputBase = INPUT_BASE.Hex;
                                        }
                                        else
                                        {
                                            // The combo box below is still set after a rejection,
                                            // from the unchanged base.
                                            bInvalidAttr = true;
                                        }
                                        // The form switches now, before the transmit rows arrive
                                        // in the file's base, so they are not converted again.
                                        toolStripComboBox2.SelectedIndex = savedSettings.InputBase == INPUT_BASE.Hex ? 1 : 0;
                                    }
                                    else if (attrName == "LogAll")
                                    {
                                        // Like every true/false attribute in this loop, only the
                                        // exact lower-case strings "true" and "false" are
                                        // accepted. "True", "1" or an empty value marks the file
                                        // invalid and leaves the earlier setting in place.
                                        if (attrValue == "false")
                                        {
                                            savedSettings.IndividualIds.LogAll = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.IndividualIds.LogAll = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "LogAllDsValue")
                                    {
                                        // The value is kept as the string read from the file. It
                                        // is checked as a decimal number with the bounds 1 and 256
                                        // passed to IsBetween.
                                        if (attrValue.IsBetween(INPUT_BASE.Dec, 1, 256))
                                            savedSettings.IndividualIds.LogAllDsValue = attrValue;
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }                                                                        
                                    else if (attrName == "ValueSeparator")
                                    {
                                        // The separator is stored as a byte holding a character
                                        // code. ShowSavedSettings later subtracts 32 from it to
                                        // get the combo box index.
                                        if (attrValue.IsBetween(INPUT_BASE.Dec, 32, 126))
                                            savedSettings.LogFile.ValueSeparator = Convert.ToByte(attrValue);
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "FileSizeLimit")
                                    {
                                        // The number is checked as decimal text, then stored as an
                                        // unsigned integer. "500" is accepted, while "0" and
                                        // "100000" fall outside the bounds and are rejected.
                                        if (attrValue.IsBetween(INPUT_BASE.Dec, 1, 99999))
                                            savedSettings.LogFile.FileSizeLimit = attrValue.UintString2uint();
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "FileSplitTimePeriod")
                                    {
                                        // Zero is accepted as a literal "0" outside the 60 to
                                        // 86400 check. "0" and "3600" are stored, but "30" is
                                        // rejected. A zero written as "00" fails the equality test
                                        // and then depends on the range check.
                                        if (attrValue == "0" || attrValue.IsBetween(INPUT_BASE.Dec, 60, 86400))
                                            savedSettings.LogFile.FileSplitTimePeriod = attrValue.IntString2int();
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "FileSplitTimeOffset")
                                    {
                                        // Uses the same rule as the split period: a literal "0",
                                        // or a decimal value checked against 60 and 86400.
                                        if (attrValue == "0" || attrValue.IsBetween(INPUT_BASE.Dec, 60, 86400))
                                            savedSettings.LogFile.FileSplitTimeOffset = attrValue.IntString2int();
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "CyclicLogging")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.LogFile.CyclicLogging = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.LogFile.CyclicLogging = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "CyclicLoggingDataLimit")
                                    {
                                        // Unlike the split settings, zero falls inside the bounds
                                        // given to IsBetween here, so no separate "0" test is
                                        // needed.
                                        if (attrValue.IsBetween(INPUT_BASE.Dec, 0, 16384))
                                            savedSettings.LogFile.CyclicLoggingDataLimit = attrValue.IntString2int();
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "Timestamp")
                                    {
                                        // The six data-field flags that follow (Timestamp, Lost,
                                        // Type, ID, DataLength, Data) all use the same exact
                                        // "true"/"false" rule.
                                        if (attrValue == "false")
                                        {
                                            savedSettings.DataFields.Timestamp = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.DataFields.Timestamp = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "Lost")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.DataFields.Lost = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.DataFields.Lost = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "Type")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.DataFields.Type = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.DataFields.Type = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "ID")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.DataFields.ID = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.DataFields.ID = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "DataLength")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.DataFields.DataLength = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.DataFields.DataLength = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "Data")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.DataFields.Data = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.DataFields.Data = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "BitRate")
                                    {
                                        // A bit rate is never treated as a corrupt attribute. Any
                                        // value whose GetBitRateIndex result is nonzero is stored
                                        // as written, and any other value is replaced with the
                                        // string "Auto-detect".
                                        string sBitRate = attrValue;
                                        if (attrValue.GetBitRateIndex() != 0)
                                        {
                                            savedSettings.CanBus.BitRate = sBitRate;
                                        }
                                        else
                                        {
                                            savedSettings.CanBus.BitRate = "Auto-detect";
                                        }
                                    }
                                    else if (attrName == "Silent")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.CanBus.Silent = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.CanBus.Silent = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "AdjustHour")
                                    {
                                        // The text is parsed as an integer and then widened to
                                        // decimal, because the value ends up in a NumericUpDown,
                                        // whose Value is decimal. "-5" is stored as -5m.
                                        if (attrValue.IsBetween(INPUT_BASE.Dec, -12, 12))
                                            savedSettings.RealTimeClock.AdjustHours = Convert.ToDecimal(attrValue.IntString2int());
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "AdjustMin")
                                    {
                                        // Minutes and seconds share the same bounds, -99 and 99,
                                        // passed to IsBetween as decimal.
                                        if (attrValue.IsBetween(INPUT_BASE.Dec, -99, 99))
                                            savedSettings.RealTimeClock.AdjustMin = Convert.ToDecimal(attrValue.IntString2int());
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "AdjustSec")
                                    {
                                        if (attrValue.IsBetween(INPUT_BASE.Dec, -99, 99))
                                            savedSettings.RealTimeClock.AdjustSec = Convert.ToDecimal(attrValue.IntString2int());
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "RtcAutoSync")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.RealTimeClock.RtcSyncEnb = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.RealTimeClock.RtcSyncEnb = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "RtcSyncAddress")
                                    {
                                        // The sync address is stored exactly as read, with no
                                        // check and no way to set bInvalidAttr.
                                        savedSettings.RealTimeClock.RtcSyncAddr = attrValue;
                                    }
                                    else if (attrName == "LoggingEnb")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.Control.LoggingEnabled = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.Control.LoggingEnabled = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "HeartbeatEnb")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.Heartbeat.Enabled = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.Heartbeat.Enabled = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "HeartbeatExtendedID")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.Heartbeat.ExtendedId = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.Heartbeat.ExtendedId = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "HeartbeatMsgID")
                                    {
                                        // The ID is checked against the number base and heartbeat
                                        // ID type as they stand when this attribute is reached.
                                        // NumberBase and HeartbeatExtendedID must therefore come
                                        // earlier in the file, or the check uses the values from
                                        // before this load.
                                        if (attrValue.IsValidID(savedSettings.InputBase, savedSettings.Heartbeat.ExtendedId.Bool2IdType()))
                                            savedSettings.Heartbeat.MsgId = attrValue;
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "ControlEnb")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.Control.ControlEnabled = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.Control.ControlEnabled = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "ControlExtendedID")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.Control.ExtendedId = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.Control.ExtendedId = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "ControlMsgID")
                                    {
                                        // Has the same ordering dependency as HeartbeatMsgID:
                                        // NumberBase and ControlExtendedID must already have been
                                        // read for this check to use them.
                                        if (attrValue.IsValidID(savedSettings.InputBase, savedSettings.Control.ExtendedId.Bool2IdType()))
                                            savedSettings.Control.MsgId = attrValue;
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "timestampFormat")
                                    {
                                        // Convert.ToByte throws on non-numeric text or on a value
                                        // above 255. That exception leaves the reading loop and is
                                        // reported by the outer catch, so later attributes and
                                        // transmit rows are not loaded.
                                        byte byteValue_TSFormat = Convert.ToByte(attrValue);

                                        //value in XML must be between 0 and 6
                                        if (byteValue_TSFormat < 7)
                                        {
                                            savedSettings.TimestampFormat.Format = byteValue_TSFormat;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "timestampTimeSeparator")
                                    {
                                        // "0" and "58" are stored, while "10" is rejected because
                                        // it is neither 0 nor inside 32 to 126. The three
                                        // separator attributes below use the same rule and the
                                        // same Convert.ToByte exception path.
                                        byte byteValue_TSForTime = Convert.ToByte(attrValue);

                                        //value in XML must be 0 (no Time character inserted) OR must be between 32 and 126 (ASCII character)
                                        if (byteValue_TSForTime == 0 || (byteValue_TSForTime > 31 && byteValue_TSForTime < 127))
                                        {
                                            savedSettings.TimestampFormat.TimeSeparator = byteValue_TSForTime;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "timestampTimeSeparatorMs")
                                    {
                                        byte byteValue_TSForTimeMs = Convert.ToByte(attrValue);

                                        //value in XML must be 0 (no TimeMs character inserted) OR must be between 32 and 126 (ASCII character)
                                        if (byteValue_TSForTimeMs == 0 || (byteValue_TSForTimeMs > 31 && byteValue_TSForTimeMs < 127))
                                        {
                                            savedSettings.TimestampFormat.TimeSeparatorMs = byteValue_TSForTimeMs;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "timestampDateSeparator")
                                    {
                                        byte byteValue_TSForDate = Convert.ToByte(attrValue);

                                        //value in XML must be 0 (no Date character inserted) OR must be between 32 and 126 (ASCII character)
                                        if (byteValue_TSForDate == 0 || (byteValue_TSForDate > 31 && byteValue_TSForDate < 127))
                                        {
                                            savedSettings.TimestampFormat.DateSeparator = byteValue_TSForDate;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "timestampTimeDateSeparator")
                                    {
                                        byte byteValue_TSForTimeDate = Convert.ToByte(attrValue);

                                        //value in XML must be 0 (no TimeDate character inserted) OR must be between 32 and 126 (ASCII character)
                                        if (byteValue_TSForTimeDate == 0 || (byteValue_TSForTimeDate > 31 && byteValue_TSForTimeDate < 127))
                                        {
                                            savedSettings.TimestampFormat.TimeDateSeparator = byteValue_TSForTimeDate;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "UseIDRanges")
                                    {
                                        // This flag is read only after the loop, to choose which
                                        // table the second pass loads, so its position in the file
                                        // does not matter.
                                        if (attrValue == "true")
                                        {
                                            savedSettings.RangesIds.UseRangesAsId = true;
                                        }
                                        else if (attrValue == "false")
                                        {
                                            savedSettings.RangesIds.UseRangesAsId = false;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }

                                    /*
                                     * Restore WiFi settings
                                     */
                                    else if (attrName == "WiFiMode")
                                    {
                                        try
                                        {
                                            // If XmlToWifiMode throws on a value it does not map,
                                            // the catch turns that into a corrupt-attribute flag
                                            // instead of ending the whole load.
                                            savedSettings.WiFi.WiFiMode = XmlToWifiMode(attrValue);
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "WiFiSSID1")
                                    {
                                        try
                                        {
                                            // The attribute name suffix 1 maps to the access-point
                                            // slot and 2 to the station slot. The two password
                                            // attributes below use the same mapping.
                                            savedSettings.WiFi.WiFiSSID[WiFiMode.AccessPoint] = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "WiFiSSID2")
                                    {
                                        try
                                        {
                                            savedSettings.WiFi.WiFiSSID[WiFiMode.Station] = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "WiFiPassword1")
                                    {
                                        try
                                        {
                                            savedSettings.WiFi.WiFiPassword[WiFiMode.AccessPoint] = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "WiFiPassword2")
                                    {
                                        try
                                        {
                                            savedSettings.WiFi.WiFiPassword[WiFiMode.Station] = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "Hostname")
                                    {
                                        try
                                        {
                                            // Each WiFi and FTP string below is stored without any
                                            // content check. Only an exception thrown by the
                                            // assignment itself marks the file invalid.
                                            savedSettings.WiFi.WebsiteHostname = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "WebsiteUsername")
                                    {
                                        try
                                        {
                                            savedSettings.WiFi.WebsiteUsername = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "WebsitePassword")
                                    {
                                        try
                                        {
                                            savedSettings.WiFi.WebsitePassword = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "UseLoggerIdAsWiFiSSID")
                                    {
                                        // The three WiFi flags below use the same exact
                                        // "true"/"false" rule as the other boolean attributes.
                                        if (attrValue == "false")
                                        {
                                            savedSettings.WiFi.UseLoggerIdAsWifiSSID = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.WiFi.UseLoggerIdAsWifiSSID = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "UseLoggerIdAsHostname")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.WiFi.UseLoggerIdAsHostname = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.WiFi.UseLoggerIdAsHostname = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "UseWebsitePasswordProtection")
                                    {
                                        if (attrValue == "false")
                                        {
                                            savedSettings.WiFi.UseWebsitePasswordProtection = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.WiFi.UseWebsitePasswordProtection = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "UseFtpUploadService")
                                    {
                                        // A "true" value only enables FTP upload. The host,
                                        // directory and credential attributes that follow are
                                        // stored independently, whatever this flag is.
                                        if (attrValue == "false")
                                        {
                                            savedSettings.FTP.Enabled = false;
                                        }
                                        else if (attrValue == "true")
                                        {
                                            savedSettings.FTP.Enabled = true;
                                        }
                                        else
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "FtpHostname")
                                    {
                                        try
                                        {
                                            savedSettings.FTP.Hostname = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "FtpDirectory")
                                    {
                                        try
                                        {
                                            savedSettings.FTP.Directory = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "FtpUsername")
                                    {
                                        try
                                        {
                                            savedSettings.FTP.Username = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                    else if (attrName == "FtpPassword")
                                    {
                                        try
                                        {
                                            savedSettings.FTP.Password = attrValue;
                                        }
                                        catch
                                        {
                                            bInvalidAttr = true;
                                        }
                                    }
                                } // while
                            } // r.HasAttributes

                            // Special case
                            if (r.Name == "Transmit")
                            {
                                bTransmitDataLoading = true;
                                // NewRow gives a detached row with the transmit table's schema and
                                // column defaults. It joins the table only at the matching end
                                // tag. Any column not filled by a text node keeps its default.
                                rowTransmitNew = configurationDatasetTransmit.Tables[0].NewRow();
                                // Starts filling from the first column. Each following text node
                                // moves one column to the right.
                                iCellColumn = 0;
                            }
                            break;

                        // Indentation between child elements arrives as Whitespace nodes, not
                        // Text, so it does not advance the column. An empty child element gives no
                        // text node at all, so every later value lands one column earlier.
                        case XmlNodeType.Text:
                            // Text outside a Transmit element is skipped here. The individual-ID
                            // and range values are read later by ReadXml.
                            if (bTransmitDataLoading)
                                try
                                {
                                    // different type for cell
                                    if (iCellColumn == 2 || iCellColumn == 3)
                                    {
                                        // Columns 2 and 3 are parsed as Int32, so text such as "8"
                                        // is stored as the number 8. Non-numeric text throws
                                        // FormatException, which the catch reports before moving
                                        // on.
                                        rowTransmitNew[iCellColumn] = (Convert.ToInt32(r.Value));
                                    }
                                    else if (iCellColumn == 4)
                                    {
                                        // Convert.ToBoolean accepts "true" or "false" regardless
                                        // of case. Any other text throws and leaves the column at
                                        // its default.
                                        rowTransmitNew[iCellColumn] = (Convert.ToBoolean(r.Value));
                                    }
                                    else
                                    {
                                        // Every other column keeps the raw text.
                                        rowTransmitNew[iCellColumn] = r.Value;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A bad cell shows the full exception but does not stop the
                                    // load. The row is still added at the end tag, with the
                                    // column's default in that cell.
                                    MessageBox.Show(ex.ToString());
                                }
                                finally
                                {
                                    // The column index advances for a failed conversion too, so
                                    // the next text node goes into the next column.
                                    iCellColumn++;
                                }
                            break;

                        case XmlNodeType.EndElement:
                            // Reached when the Transmit element closes. The row is added to the
                            // table only here, after all its cell text has been read.
                            if (r.Name == "Transmit")
                            {
                                configurationDatasetTransmit.Tables[0].Rows.Add(rowTransmitNew);
                                // Commits the binding source so the grid sees the new row before
                                // the data-bytes handler runs for it.
                                bindingSourceTransmit.EndEdit();

                                // The post-increment passes the index of the row just added, then
                                // counts it. The first Transmit row passes 0, the second 1, and so
                                // on, matching the row positions in the table cleared at the
                                // start.
                                DataGridView3_DataBytesChanged(rowIndex++);
                                // Clears the flag so text after this element is no longer written
                                // into a transmit row.
                                bTransmitDataLoading = false;
                                rowTransmitNew = null;
                            }
                            break;
                    }
                }

                // The controls are filled after the single pass over the file, so the order of
                // attributes in the file does not change what is shown. This call sits inside the
                // try, so an exception thrown by a control during display is reported by the outer
                // catch.
                ShowSavedSettings();
                // DataSet.Copy takes both structure and rows, so later edits in the transmit grid
                // do not change the saved settings.
                savedSettings.Transmit.Data = configurationDatasetTransmit.Copy();

                // The ID tables are loaded only when every recognised attribute passed its check.
                // Otherwise the earlier individual-ID or range data stays in place and one warning
                // is shown.
                if (!bInvalidAttr)
                {
                    // Exactly one of the two tables is read from the file, chosen by UseIDRanges,
                    // or by the earlier setting if the file has no such attribute.
                    if (!savedSettings.RangesIds.UseRangesAsId)
                    {
                        // Load individual Ids and their down samplings into savedSettings
                        int iRow = 0;
                        DataRow currentRow = null;
                        bool validDownSampling = true;
                        bool identifiersInvalid = false;
                        bool downSamplingInvalid = false;

                        // Clearing first makes ReadXml replace the rows instead of appending them
                        // to rows from a previous load.
                        configurationDatasetIndividual.Clear();
                        // Reads the whole file again, this time into the data set. The ID, SE and
                        // DS columns read below come from this pass.
                        configurationDatasetIndividual.ReadXml(sFilePath);

                        // Check if any data is invalid
                        int iSizeRow = configurationDatasetIndividual.Tables[0].Rows.Count;
                        // Every row is checked rather than stopping at the first failure, so both
                        // flags end up describing the whole table.
                        for (; iRow < iSizeRow; iRow++)
                        {
                            currentRow = configurationDatasetIndividual.Tables[0].Rows[iRow];
                            // Each ID is checked in the current number base and as standard or
                            // extended according to its SE column. An SE value other than true or
                            // false makes Convert.ToBoolean throw, which the outer catch reports.
                            bool valid_id = currentRow["ID"].ToString().IsValidID(
                                savedSettings.InputBase,
                                Convert.ToBoolean(currentRow["SE"].ToString().ToLower()).Bool2IdType());
                                
                            // The down-sampling factor is checked as decimal against the bounds 1
                            // and 256 passed to IsBetween.
                            validDownSampling = currentRow["DS"].ToString().IsBetween(
                                    INPUT_BASE.Dec,
                                    1,
                                    256);

                            // identifiersInvalid and downSamplingInvalid become
                            // true when at least one row fails. After the loop, each stays true if
                            // any row failed.
                            if (!valid_id)
                                identifiersInvalid = true;

                            // IDs and down-sampling are tracked separately, so one bad factor
                            // resets only the DS column, not the IDs.
                            if (!validDownSampling)
                                downSamplingInvalid = true;
                        }

                        // Reset Identifiers if any invalid
                        if (identifiersInvalid)
                        {
                            // All rows are reset, not only the failing ones. With three rows and
                            // one bad ID, all three IDs become "1".
                            for (iRow = 0; iRow < iSizeRow; iRow++)
                            {
                                configurationDatasetIndividual.Tables[0].Rows[iRow]["ID"] = "1";
                            }

                            // Runs validation on the form's child controls before the binding
                            // source commits the reset values.
                            ValidateChildren();
                            bindingSourceIndividual.EndEdit();

                            MessageBox.Show("The loaded data contained corrupt ID values.\nTherefore the ID values have all been reset.");

                        }

                        // Reset DownSampling if any invalid
                        if (downSamplingInvalid)
                        {
                            // The same all-rows reset, applied to the DS column. When this branch
                            // runs, the group-count check in the else branch is skipped.
                            for (iRow = 0; iRow < iSizeRow; iRow++)
                            {
                                configurationDatasetIndividual.Tables[0].Rows[iRow]["DS"] = "1";
                            }

                            ValidateChildren();
                            bindingSourceIndividual.EndEdit();

                            MessageBox.Show("The loaded data contained corrupt down-sampling values.\nTherefore the down-sampling values have all been reset.");
                        }
                        else
                        {
                            // This branch runs only when every factor is in range. At most 4
                            // down-sampling groups, distinct factors of standard and of extended
                            // IDs, are allowed, one a filter: 20 rows using 4 values are kept, but 5
                            // rows with factors 1 to 5 are all reset to "1".
                            if (!ValidatingNewDSvalue(null, -1))
                            {
                                // Resets every factor to "1" because the set of distinct values,
                                // not any single value, was rejected.
                                for (iRow = 0; iRow < iSizeRow; iRow++)
                                {
                                    configurationDatasetIndividual.Tables[0].Rows[iRow]["DS"] = "1";
                                }

                                ValidateChildren();
                                bindingSourceIndividual.EndEdit();

                                MessageBox.Show("The loaded data contained corrupt down-sampling values.\nTherefore the down-sampling values have all been reset.");
                            }
                        }

                        // Save these data, replacing those of an earlier load
                        savedSettings.IndividualIds.Types.Clear(); savedSettings.IndividualIds.Ids.Clear(); savedSettings.IndividualIds.Downsamplings.Clear();
                        // Rebuilds the three parallel lists in row order, so index i in Types, Ids
                        // and Downsamplings always describes the same row. SE is stored
                        // lower-cased.
                        for (iRow = 0; iRow < iSizeRow; iRow++)
                        {
                            // Reads the table after any resets, so the saved lists hold the reset
                            // values, not the values in the file.
                            currentRow = configurationDatasetIndividual.Tables[0].Rows[iRow];
                            savedSettings.IndividualIds.Types.Add(currentRow["SE"].ToString().ToLower());
                            savedSettings.IndividualIds.Ids.Add(currentRow["ID"].ToString());
                            savedSettings.IndividualIds.Downsamplings.Add(currentRow["DS"].ToString());
                        }

                    }
                    else
                    {
                        int iRow = 0;
                        DataRow currentRow = null;
                        
                        // Clears the ranges data set so ReadXml does not append these rows to
                        // those of an earlier load.
                        configurationDatasetRanges.Clear();
                        // Reads the same file into the ranges data set, whose First, Last,
                        // Extended and DownSampling columns are checked below.
                        configurationDatasetRanges.ReadXml(sFilePath);

                        int iSizeRow = configurationDatasetRanges.Tables[0].Rows.Count;
                        bool validBeginning = true;
                        bool validEnd = true;
                        bool identifiersInvalid = false;
                        bool downSamplingInvalid = false;

                        // Check if any data is invalid
                        for (iRow = 0; iRow < iSizeRow; iRow++)
                        {
                            currentRow = configurationDatasetRanges.Tables[0].Rows[iRow];
                            // Both ends of a range are checked in the current base, with the ID
                            // type taken from that row's Extended column. A non-boolean Extended
                            // value makes Convert.ToBoolean throw into the outer catch.
                            validBeginning = currentRow["First"].ToString().IsValidID(
                                savedSettings.InputBase,
                                Convert.ToBoolean(currentRow["Extended"].ToString().ToLower()).Bool2IdType());

                            validEnd = currentRow["Last"].ToString().IsValidID(
                                savedSettings.InputBase,
                                Convert.ToBoolean(currentRow["Extended"].ToString().ToLower()).Bool2IdType());

                            // Range factors use the same decimal bounds, 1 and 256, as the
                            // individual-ID factors.
                            bool validDownSampling = currentRow["DownSampling"].ToString().IsBetween(
                                    INPUT_BASE.Dec,
                                    1,
                                    256);
                            
                            // A range counts as invalid if either end fails. One bad First or Last
                            // resets every range in the table.
                            if (!validBeginning || !validEnd)
                                identifiersInvalid = true;

                            if (!validDownSampling)
                                downSamplingInvalid = true;

                        }

                        // Reset Identifiers if any invalid
                        if (identifiersInvalid)
                        {
                            for (iRow = 0; iRow < iSizeRow; iRow++)
                            {
                                // Both ends of every range are set to "0", unlike the individual
                                // IDs, which are reset to "1".
                                configurationDatasetRanges.Tables[0].Rows[iRow]["First"]="0";
                                configurationDatasetRanges.Tables[0].Rows[iRow]["Last"]="0";
                            }

                            ValidateChildren();
                            bindingSourceIndividual.EndEdit();

                            MessageBox.Show("The loaded data contained corrupt ID ranges.\nTherefore the ID ranges have all been reset.");

                        }

                        // Reset DownSampling if any invalid
                        if (downSamplingInvalid)
                        {
                            for (iRow = 0; iRow < iSizeRow; iRow++)
                            {
                                // Every range's factor becomes "1", and the distinct-value check
                                // in the else branch is then skipped.
                                configurationDatasetRanges.Tables[0].Rows[iRow]["DownSampling"]="1";
                            }

                            ValidateChildren();
                            bindingSourceIndividual.EndEdit();

                            MessageBox.Show("The loaded data contained corrupt down-sampling values.\nTherefore the down-sampling values have all been reset.");
                        }
                        else
                        {
                            // Copied into a local because the helper below takes the table by ref.
                            DataTable currentDataTable = configurationDatasetRanges.Tables[0];

                            // More than 8 distinct factors across the ranges, one a channel,
                            // resets all of them to "1".
                            if (Utilities.PublicFunctions.PublicFunctions.GetNumberOfUniqueValuesInDatasetColumn(ref currentDataTable, "DownSampling") > 8)
                            {
                                for (iRow = 0; iRow < iSizeRow; iRow++)
                                {
                                    // Resets all range factors when the distinct-value count
                                    // exceeds 8. Nine ranges with factors 1 to 9 all become "1".
                                    configurationDatasetRanges.Tables[0].Rows[iRow]["DownSampling"] = "1";
                                }

                                ValidateChildren();
                                bindingSourceIndividual.EndEdit();

                                MessageBox.Show("The loaded data contained corrupt down-sampling values.\nTherefore the down-sampling values have all been reset.");
                            }
                        }

                        // Save these data
                        savedSettings.RangesIds.Data = configurationDatasetRanges.Copy();
                    }
                    
                }
                else
                {
                    // Attributes that passed their checks and the transmit rows are already
                    // applied at this point. Only the ID tables were left as before.
                    MessageBox.Show("Corrupt attribute present - all information not loaded correctly!");
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown in the try ends up here: from the XML reader,
                // Convert.ToByte, Convert.ToBoolean on SE or Extended, ReadXml or the controls.
                // Settings applied before the throw stay applied.
                MessageBox.Show("Error loading xml:\n" + ex.Message);
            }

            // Close is reached both after a normal finish and after the catch has shown the error,
            // releasing the file. The early return for a missing file never opens a reader.
            r.Close();
        }

        /// <summary>
        /// Shows the saved configuration in the form.
        /// </summary>
        private void ShowSavedSettings()
        {
            // Uses the Logger enum's integer value as the combo index, so the enum order and the
            // order of the combo items must agree.
            toolStripComboBox1.SelectedIndex = (int)savedSettings.LoggerModel;
            // Called for any model other than CL3000.
            if (CurrentSelectedLogger() != Logger.CL3000)
                ReduceTransmitTable();

            // LogAll comes first because, while it is checked, the down-sampling box shows the
            // log-all value instead of a per-ID one.
            checkBox1.Checked = savedSettings.IndividualIds.LogAll;
            // While log all is on, the down-sampling box holds the log-all value.
            if (checkBox1.Checked)
                maskedTextBox2.Text = savedSettings.IndividualIds.LogAllDsValue;

            // A result of -1 or -2 changes only what the text box shows.
            // savedSettings.LogFile.LoggerId keeps the value read from the file.
            int iResult = Validate_LoggerID(savedSettings.LogFile.LoggerId);
            if (iResult == -1)
            {
                // "Logger1" is shown in place of the rejected ID, and the user is told why.
                maskedTextBox7.Text = "Logger1";
                MessageBox.Show("LoggerID must consist of characters equivalent to an ASCII value between 33 and 126");
            }
            else if (iResult == -2)
            {
                //Difference in XML generation of LoggerID - older XML files have LoggerID tags with more than 10 characters
                maskedTextBox7.Text = maskedTextBox7.Text.Substring(0, 10);
                MessageBox.Show("LoggerID must be less than 11 characters");
            }
            else
            {
                maskedTextBox7.Text = savedSettings.LogFile.LoggerId;
            }


            // Turns the stored character code back into a combo index. A stored 59 selects index
            // 27, and 32 selects index 0.
            comboBox3.SelectedIndex = savedSettings.LogFile.ValueSeparator - 32;
            // Sets the base combo again, so the display also matches when the file had no
            // NumberBase attribute.
            toolStripComboBox2.SelectedIndex = savedSettings.InputBase == INPUT_BASE.Hex ? 1 : 0;
            // The numeric log-file limits are shown as plain decimal text.
            maskedTextBox3.Text = savedSettings.LogFile.FileSizeLimit.ToString();
            maskedTextBox15.Text = savedSettings.LogFile.FileSplitTimePeriod.ToString();
            maskedTextBox18.Text = savedSettings.LogFile.FileSplitTimeOffset.ToString();
            maskedTextBox19.Text = savedSettings.LogFile.CyclicLoggingDataLimit.ToString();
            checkBox3.Checked = savedSettings.LogFile.CyclicLogging;
            checkBox5.Checked = savedSettings.DataFields.Timestamp;
            checkBox6.Checked = savedSettings.DataFields.Lost;
            checkBox7.Checked = savedSettings.DataFields.Type;
            checkBox8.Checked = savedSettings.DataFields.ID;
            checkBox9.Checked = savedSettings.DataFields.DataLength;
            checkBox10.Checked = savedSettings.DataFields.Data;
            checkBox11.Checked = savedSettings.CanBus.Silent;
            // Selects the bit-rate item by its string, which is either the file's value or
            // "Auto-detect".
            comboBox1.SelectedItem = savedSettings.CanBus.BitRate;
            // NumericUpDown.Value throws if the decimal lies outside the control's Minimum and
            // Maximum. This method runs inside the load's try, so that would be reported as a load
            // error.
            numericUpDown1.Value = savedSettings.RealTimeClock.AdjustHours;
            numericUpDown2.Value = savedSettings.RealTimeClock.AdjustMin;
            numericUpDown3.Value = savedSettings.RealTimeClock.AdjustSec;
            checkBox21.Checked = savedSettings.RealTimeClock.RtcSyncEnb;
            maskedTextBox20.Text = savedSettings.RealTimeClock.RtcSyncAddr;
            checkBox12.Checked = savedSettings.Control.LoggingEnabled;
            checkBox13.Checked = savedSettings.Heartbeat.Enabled;
            // The message IDs are shown as stored. They were checked in the loaded number base,
            // and the base combo above already matches it.
            maskedTextBox5.Text = savedSettings.Heartbeat.MsgId;
            checkBox14.Checked = savedSettings.Heartbeat.ExtendedId;
            checkBox15.Checked = savedSettings.Control.ControlEnabled;
            maskedTextBox6.Text = savedSettings.Control.MsgId;
            checkBox16.Checked = savedSettings.Control.ExtendedId;
            // Format was limited to 0 through 6 during loading and is used directly as the combo
            // index.
            comboBox2.SelectedIndex = savedSettings.TimestampFormat.Format;
            // Each separator byte, 0 or a value from 32 to 126, is passed through
            // SwitchTimestampComboBoxIndex2Value with false to obtain its combo index.
            comboBox5.SelectedIndex = SwitchTimestampComboBoxIndex2Value(savedSettings.TimestampFormat.TimeSeparator, false);
            comboBox6.SelectedIndex = SwitchTimestampComboBoxIndex2Value(savedSettings.TimestampFormat.DateSeparator, false);
            comboBox7.SelectedIndex = SwitchTimestampComboBoxIndex2Value(savedSettings.TimestampFormat.TimeDateSeparator, false);
            comboBox8.SelectedIndex = SwitchTimestampComboBoxIndex2Value(savedSettings.TimestampFormat.TimeSeparatorMs, false);
            checkBox17.Checked = savedSettings.RangesIds.UseRangesAsId;

            /*
             * Display WiFi settings
             */

            comboBox4.SelectedIndex = WifiModeToComboBoxIndex(savedSettings.WiFi.WiFiMode);
            // In access-point mode with UseLoggerIdAsWifiSSID set, the box shows the logger ID.
            // Otherwise it shows the stored SSID for the current mode, so a station-mode load
            // always shows the station SSID.
            maskedTextBox9.Text = ((savedSettings.WiFi.WiFiMode == WiFiMode.AccessPoint) && (savedSettings.WiFi.UseLoggerIdAsWifiSSID))
                ? savedSettings.LogFile.LoggerId : savedSettings.WiFi.WiFiSSID[savedSettings.WiFi.WiFiMode];
            maskedTextBox10.Text = savedSettings.WiFi.WiFiPassword[savedSettings.WiFi.WiFiMode];
            // With UseLoggerIdAsHostname set, the box shows the logger ID, but currentHostname
            // below still receives the stored hostname.
            maskedTextBox8.Text = savedSettings.WiFi.UseLoggerIdAsHostname
                ? savedSettings.LogFile.LoggerId : savedSettings.WiFi.WebsiteHostname;
            // Holds a separate string instance equal to the stored website hostname, whatever the
            // text box shows.
            currentHostname = string.Copy(savedSettings.WiFi.WebsiteHostname);
            maskedTextBox12.Text = savedSettings.WiFi.WebsiteUsername;
            maskedTextBox11.Text = savedSettings.WiFi.WebsitePassword;
            checkBox19.Checked = savedSettings.WiFi.UseLoggerIdAsWifiSSID;
            checkBox4.Checked = savedSettings.WiFi.UseLoggerIdAsHostname;
            checkBox18.Checked = savedSettings.WiFi.UseWebsitePasswordProtection;

            checkBox20.Checked = savedSettings.FTP.Enabled;
            maskedTextBox13.Text = savedSettings.FTP.Hostname;
            maskedTextBox14.Text = savedSettings.FTP.Directory;
            maskedTextBox16.Text = savedSettings.FTP.Username;
            maskedTextBox17.Text = savedSettings.FTP.Password;

            // Fills the form's per-mode SSID and password copies for both modes from this load
            // before WifiModeChanged is called at the end.
            currentWifiSSID[WiFiMode.AccessPoint] = savedSettings.WiFi.WiFiSSID[WiFiMode.AccessPoint];
            currentWifiSSID[WiFiMode.Station]  = savedSettings.WiFi.WiFiSSID[WiFiMode.Station];
            currentWifiPassword[WiFiMode.AccessPoint]  = savedSettings.WiFi.WiFiPassword[WiFiMode.AccessPoint];
            currentWifiPassword[WiFiMode.Station]  = savedSettings.WiFi.WiFiPassword[WiFiMode.Station];
            // Called last, after every WiFi field and per-mode copy has been set from
            // savedSettings.
            WifiModeChanged();
        }

        /// <summary>
        /// Builds the model text: the four digits of the model, followed by the firmware version in
        /// parentheses. Its first four characters are exactly what RunLoadDataSet compares for a
        /// Model attribute, so such a string reads back as the same model. Any Logger value other
        /// than the three handled throws NotImplementedException.
        /// </summary>
        private string LoggerToFirmwareString(Logger logger)
        {
            switch (logger)
            {
                case Logger.CL1000:
                    // All three models use the same firmware version from ReleaseUpdates. Only the
                    // leading digits differ.
                    return "1000 (firmware " + ReleaseUpdates.GetFirmwareVersion + ")";
                case Logger.CL2000:
                    return "2000 (firmware " + ReleaseUpdates.GetFirmwareVersion + ")";
                case Logger.CL3000:
                    return "3000 (firmware " + ReleaseUpdates.GetFirmwareVersion + ")";
                default:
                    // Reached for any enum value outside CL1000, CL2000 and CL3000, including a
                    // value cast from an unlisted integer.
                    throw new NotImplementedException("CLX000 model version not implemented!");
            }
        }
    }
}
