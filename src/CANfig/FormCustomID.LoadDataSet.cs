/*
 * Loads a saved logger configuration from an XML file into the form. A single streaming pass with
 * XmlTextReader copies each recognised attribute, from any element, into the matching
 * sSaved/bSaved/iSaved/decSaved field, and turns the text children of each Transmit element into a
 * row of the transmit table. Those fields are then pushed into the form's controls. If no
 * attribute failed its check, the file is read a second time with DataSet.ReadXml, into either the
 * individual-ID data set or the ranges data set as chosen by UseIDRanges. That table's ID and
 * down-sampling columns are validated, reset as a whole when bad, and snapshotted into the saved
 * baseline. Exceptions raised inside the try end the load with a message box, and whatever was
 * already applied stays in place.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Data;
using System.Xml; //need this to read in xml configuration files
using System.Linq;

namespace CANfig
{
    public partial class FormCustomID : Form
    {


        /// <summary>
        /// Load and parse the XML file. This function takes the structure's format into account,
        /// and then it calls LoadDataSetFromXML() to actually store the values into the DataSet
        /// </summary>
        /// <param name="sFilePath"></param>
        private void RunLoadDataSet(string sFilePath)
        {
            //define error check flag
            bool isError = false;

            // Pending edits on all three binding sources are committed before any table is cleared
            // or refilled, so an in-progress grid edit is not written into the freshly loaded rows
            // afterwards.
            BindingSourceIndividual.EndEdit();
            BindingSourceRanges.EndEdit();
            BindingSourceTransmit.EndEdit();

            // Despite its name, this flag is true only between a Transmit start tag and its end
            // tag. The Text case uses it to decide whether a text node belongs to a transmit row
            // or should be ignored.
            bool genSettingsDetected = false;

            //setup parameters for the message structure
            DataRow thisMessage = null;
            // This is the next column of thisMessage to fill. It is reset to 0 at each Transmit
            // start and advanced once per text node, so the Nth text value inside a Transmit
            // element lands in column N-1.
            int column = 0;
            // This counts the transmit rows added during this load. The table is emptied just
            // below, so the counter always equals the index of the row that was just added.
            int messageIndex = 0;

            //clear out the old data in the Datagridview
            NewDataSet_Transmit.Tables[0].Clear();

            //open the XML file if it exists
            if (File.Exists(sFilePath) == false)
            {
                // A missing file leaves every control and field as it was, except that the
                // transmit table has already been emptied on the line above.
                return;
            }
            // This first reader walks the whole file node by node. Its attributes and Transmit
            // text are handled here, while the individual or range tables are filled later by a
            // separate ReadXml pass.
            XmlTextReader reader = new XmlTextReader(sFilePath); //loads the XML from file
            // Setting the resolver to null stops the reader from fetching external resources that
            // the file refers to.
            reader.XmlResolver = null;

            // These settings are used only for the second pass (the ReadXml calls further down).
            // With Prohibit, a DTD in the file makes that pass throw an XmlException, which lands
            // in the outer catch.
            XmlReaderSettings safeSettings = new XmlReaderSettings();
            safeSettings.DtdProcessing = DtdProcessing.Prohibit;
            safeSettings.XmlResolver = null;

            // Any exception below that the inner Transmit try does not catch jumps to the outer
            // catch. The load then stops, but the fields, controls and transmit rows already set
            // keep their new values.
            try
            {
                // Attributes are matched by name alone, whatever element carries them. If the same
                // attribute name appears on two elements, the later one overwrites the field.
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            //XML Attributes are name-value pairs that are included in element tags.

                            if (reader.HasAttributes)
                            {
                                // MoveToNextAttribute walks the attributes of the current element.
                                // When it returns false the reader stays on the last attribute,
                                // not on the element.
                                while (reader.MoveToNextAttribute())
                                {
                                    string atrName = reader.Name.ToString();
                                    string atrValue = reader.Value.ToString();

                                    if (atrName == "Model")
                                    {
                                        // Only the first four characters decide the model. For
                                        // example, "2000-xyz" gives "2000 (firmware ...)". A value
                                        // shorter than four characters makes Substring throw,
                                        // which ends the whole load in the outer catch.
                                        if (atrValue.Substring(0, 4) == "1000")
                                        {
                                            sSavedModel = "1000 (firmware " + ReleaseUpdates.GetFirmwareVersion() + ")";
                                        }
                                        else if (atrValue.Substring(0, 4) == "2000")
                                        {
                                            sSavedModel = "2000 (firmware " + ReleaseUpdates.GetFirmwareVersion() + ")";
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "LoggerID")
                                    {
                                        // Up to 10 characters are accepted here, including an
                                        // empty value. The character check happens later, when
                                        // validate_LoggerID is called before the text box is
                                        // filled.
                                        if (atrValue.Length < 11)
                                        {
                                            sSavedLoggerID = atrValue;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "NumberBase")
                                    {
                                        // The number base is stored as a bool: HEX gives true and
                                        // DEC gives false. The same flag is later passed to
                                        // IsValidIDdata when the ID columns are checked.
                                        if (atrValue == "DEC")
                                        {
                                            bSavedNumberBase = false;
                                        }
                                        else if (atrValue == "HEX")
                                        {
                                            bSavedNumberBase = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "LogAll")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedLogAll = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedLogAll = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "ValueSeparator")
                                    {
                                        // The separator is stored as a byte between 32 and 126.
                                        // This range matters because comboBox3's index is later
                                        // computed by subtracting 32.
                                        if (PublicFunctions.IsIntegerBetweenXandYinclusive(atrValue, 32, 126))
                                        {
                                            bSavedValueSeparator = Convert.ToByte(atrValue);
                                        }
                                        else
                                        {
                                            isError = true;
                                        }

                                    }
                                    else if (atrName == "FileSizeLimit")
                                    {
                                        // The limit must be a whole number from 1 to 99999.
                                        // Anything outside that range only sets isError and leaves
                                        // iSavedFileSizeLimit unchanged.
                                        if (PublicFunctions.IsIntegerBetweenXandYinclusive(atrValue, 1, 99999))
                                        {
                                            iSavedFileSizeLimit = PublicFunctions.uintString2uint(atrValue);
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "CyclicLogging")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedCyclicLogging = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedCyclicLogging = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "Timestamp")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedTimestamp = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedTimestamp = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "Lost")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedLost = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedLost = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "Type")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedType = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedType = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "ID")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedID = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedID = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "DataLength")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedDataLength = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedDataLength = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "Data")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedData = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedData = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "BitRate")
                                    {
                                        string bitRate = atrValue;
                                        // The bit rate string is passed by ref, so the value kept
                                        // at the else branch is whatever GetBitRateIndex leaves in
                                        // bitRate. An index of 0 is stored as the fixed text
                                        // "Auto-detect" instead. Bit rate never sets isError.
                                        if (PublicFunctions.GetBitRateIndex(ref bitRate) == 0)
                                        {
                                            sSavedBitRate = "Auto-detect";
                                        }
                                        else
                                        {
                                            sSavedBitRate = bitRate;
                                        }
                                    }
                                    else if (atrName == "Silent")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedSilent = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedSilent = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "AdjustHour")
                                    {
                                        // Hours must be from -12 to 12, and minutes and seconds
                                        // below from -99 to 99. Each is stored as a decimal
                                        // because it is later assigned directly to a
                                        // NumericUpDown.Value.
                                        if (PublicFunctions.IsIntegerBetweenXandYinclusive(atrValue, -12, 12))
                                        {
                                            decSavedAdjustHours = Convert.ToDecimal(PublicFunctions.intString2int(atrValue));
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }

                                    else if (atrName == "AdjustMin")
                                    {
                                        if (PublicFunctions.IsIntegerBetweenXandYinclusive(atrValue, -99, 99))
                                        {
                                            decSavedAdjustMin = Convert.ToDecimal(PublicFunctions.intString2int(atrValue));
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }

                                    else if (atrName == "AdjustSec")
                                    {
                                        if (PublicFunctions.IsIntegerBetweenXandYinclusive(atrValue, -99, 99))
                                        {
                                            decSavedAdjustSec = Convert.ToDecimal(PublicFunctions.intString2int(atrValue));
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "LoggingEnb")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedLoggingEnb = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedLoggingEnb = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "HeartbeatEnb")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedHeartbeatEnb = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedHeartbeatEnb = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "HeartbeatExtendedID")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedHeartbeatExtendedID = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedHeartbeatExtendedID = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "HeartbeatMsgID")
                                    {
                                        // The ID is checked against bSavedHeartbeatExtendedID as
                                        // it stands at this moment. If HeartbeatExtendedID comes
                                        // after HeartbeatMsgID in the element, the check uses the
                                        // value from an earlier attribute or an earlier load. The
                                        // second argument is true here, the same flag value that
                                        // HEX sets.
                                        if (PublicFunctions.IsValidIDdata(atrValue, true, bSavedHeartbeatExtendedID) == true)
                                        {
                                            sSavedHeartbeatMsgID = atrValue;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "ControlEnb")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedControlEnb = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedControlEnb = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "ControlExtendedID")
                                    {
                                        if (atrValue == "false")
                                        {
                                            bSavedControlExtendedID = false;
                                        }
                                        else if (atrValue == "true")
                                        {
                                            bSavedControlExtendedID = true;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }

                                    // This starts a new if/else chain rather than continuing the
                                    // one above. Since attribute names differ, each attribute
                                    // still matches at most one branch.
                                    if (atrName == "ControlMsgID")
                                    {
                                        // As with the heartbeat ID, this check uses the
                                        // ControlExtendedID value read so far, so attribute order
                                        // in the file affects the result.
                                        if (PublicFunctions.IsValidIDdata(atrValue, true, bSavedControlExtendedID) == true)
                                        {
                                            sSavedControlMsgID = atrValue;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }

                                    }
                                    else if (atrName == "timestampFormat")
                                    {
                                        // Convert.ToByte throws on text that is not a number or is
                                        // above 255, for example "300". That ends the load in the
                                        // outer catch. Values from 7 to 255 only set isError.
                                        byte format = Convert.ToByte(atrValue);
                                        if (format < 7)
                                        {
                                            bSavedTimestampFormat = format;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "timestampTimeSeparator")
                                    {
                                        byte separator = Convert.ToByte(atrValue);
                                        // A value of 0 or anything from 32 to 126 is accepted, so
                                        // 0 and the range used for the value separator both pass.
                                        // For example, 31 and 127 fail and only set isError.
                                        if (separator == 0 || (separator > 31 && separator < 127))
                                        {
                                            bSavedTimestampTimeSeparator = separator;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "timestampTimeSeparatorMs")
                                    {
                                        byte separator = Convert.ToByte(atrValue);
                                        if ((separator == 0) || (separator > 31 && separator < 127))
                                        {
                                            bSavedTimestampTimeSeparatorMs = separator;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "timestampDateSeparator")
                                    {
                                        byte separator = Convert.ToByte(atrValue);
                                        if ((separator == 0) || (separator > 31 && separator < 127))
                                        {
                                            bSavedTimestampDateSeparator = separator;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "timestampTimeDateSeparator")
                                    {
                                        byte separator = Convert.ToByte(atrValue);
                                        if ((separator == 0) || (separator > 31 && separator < 127))
                                        {
                                            bSavedTimestampTimeDateSeparator = separator;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "UseIDRanges")
                                    {
                                        // Any value other than exactly "true" selects
                                        // individual-ID mode. This attribute never sets isError.
                                        if (atrValue == "true")
                                        {
                                            bSavedUseRangesAsID = true;
                                        }
                                        else
                                        {
                                            bSavedUseRangesAsID = false;
                                        }

                                    }
                                }
                            }
                            //these are just messages that are to be loaded into the transmit DataGridView
                            if (reader.Name == "Transmit")
                            {
                                genSettingsDetected = true;
                                // A new detached row is created from the transmit table's schema.
                                // It is filled column by column by the Text case and added to the
                                // table only when the closing Transmit tag is read.
                                thisMessage = NewDataSet_Transmit.Tables[0].NewRow();
                                column = 0;
                            }
                            break;

                        // Only Text nodes fill columns; whitespace between tags is reported as a
                        // different node type. An empty child element produces no Text node, so
                        // every later value shifts one column earlier. For example, <a/><b>5</b>
                        // puts 5 in column 0.
                        case XmlNodeType.Text: //Display the text in each element.
                            {
                                if (genSettingsDetected == true)
                                {
                                    try
                                    {
                                        // Columns 2 and 3 take integers and column 4 takes a
                                        // boolean; every other column takes the raw string. For
                                        // example, "abc" in column 2 throws a FormatException,
                                        // which the catch below reports.
                                        if ((column == 2) || (column == 3))
                                        {
                                            thisMessage[column] = Convert.ToInt32(reader.Value.ToString());
                                        }

                                        //convert strings to booleans
                                        else if (column == 4)
                                        {
                                            thisMessage[column] = Convert.ToBoolean(reader.Value.ToString());
                                        }

                                        //just save the string
                                        else
                                        {
                                            thisMessage[column] = reader.Value.ToString();
                                        }
                                    }
                                    catch (Exception error)
                                    {
                                        // A bad value only shows the exception text here. The row
                                        // keeps its default for that column, and the load carries
                                        // on without setting isError.
                                        MessageBox.Show(error.ToString());
                                    }
                                    finally
                                    {
                                        // Column advances after a bad value too, so the
                                        // following values stay in their own columns.
                                        column++;
                                    }
                                }
                            }
                            break;

                        case XmlNodeType.EndElement: //Display the end of the element.
                            {
                                //when the end of this element type is read, this indicates the row just ended
                                //so save the whole row to the dataset
                                if (reader.Name == "Transmit")
                                {
                                    // The row becomes part of the table only now, with the values
                                    // collected since the start tag. It is then committed through
                                    // the binding source before the data-bytes handler is called
                                    // with the same row index.
                                    NewDataSet_Transmit.Tables[0].Rows.Add(thisMessage);
                                    BindingSourceTransmit.EndEdit();
                                    // messageIndex matches the position of the row just added,
                                    // because the transmit table was emptied before this pass. For
                                    // example, the third Transmit element is reported as index 2.
                                    _dataGridView3_DataBytesChanged(messageIndex);
                                    messageIndex++; //iterate for the next rows of each packet to transmit
                                    genSettingsDetected = false;
                                    // Resetting these values stops any text between Transmit
                                    // elements from being written into the finished row.
                                    thisMessage = null;
                                }
                            }
                            break;
                    }
                }

                //then set these based on the save file data
                toolStripComboBox1.SelectedItem = sSavedModel;

                checkBox1.Checked = bSavedLogAll;

                // Only the return codes -1 and -2 are treated as failures. Any other code copies
                // the loaded ID into maskedTextBox7 unchanged.
                int errorCode = validate_LoggerID(sSavedLoggerID);
                if (errorCode == -1)
                {
                    // On -1 the box gets the fixed name "Logger1", whatever was loaded.
                    maskedTextBox7.Text = "Logger1";
                    MessageBox.Show("LoggerID must consist of characters equivalent to an ASCII value between 33 and 126");
                }
                else if (errorCode == -2)
                {
                    // On -2 the text already in the box is cut to its first 10 characters; the
                    // loaded sSavedLoggerID is not used.
                    maskedTextBox7.Text = maskedTextBox7.Text.Substring(0, 10);
                    MessageBox.Show("LoggerID must be less than 11 characters");
                }
                else
                {
                    maskedTextBox7.Text = sSavedLoggerID;
                }

                // The index is the stored byte minus 32. For example, 32 gives index 0, 44 gives
                // index 12 and 126 gives index 94, so the combo box items must follow that order.
                comboBox3.SelectedIndex = bSavedValueSeparator - 32; //this is not the best way of always setting this

                // HEX (true) selects item 1 and DEC (false) selects item 0.
                if (bSavedNumberBase == true)
                {
                    toolStripComboBox2.SelectedIndex = 1;
                }
                else
                {
                    toolStripComboBox2.SelectedIndex = 0;
                }

                maskedTextBox3.Text = iSavedFileSizeLimit.ToString();
                checkBox3.Checked = bSavedCyclicLogging;

                checkBox5.Checked = bSavedTimestamp;
                checkBox6.Checked = bSavedLost;
                checkBox7.Checked = bSavedType;
                checkBox8.Checked = bSavedID;
                checkBox9.Checked = bSavedDataLength;
                checkBox10.Checked = bSavedData;

                checkBox11.Checked = bSavedSilent;
                comboBox1.SelectedItem = sSavedBitRate;
                // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the
                // control's Minimum and Maximum. That would end the load in the outer catch before
                // the remaining controls are set.
                numericUpDown1.Value = decSavedAdjustHours;
                numericUpDown2.Value = decSavedAdjustMin;
                numericUpDown3.Value = decSavedAdjustSec;

                checkBox12.Checked = bSavedLoggingEnb;

                checkBox13.Checked = bSavedHeartbeatEnb;
                maskedTextBox5.Text = sSavedHeartbeatMsgID;
                checkBox14.Checked = bSavedHeartbeatExtendedID;

                checkBox15.Checked = bSavedControlEnb;
                maskedTextBox6.Text = sSavedControlMsgID;
                checkBox16.Checked = bSavedControlExtendedID;

                //timestamp info
                comboBox2.SelectedIndex = bSavedTimestampFormat;
                // Each separator byte is turned into a combo box index by
                // switchTimestampComboBoxIndex2Value, with false as the second argument in all
                // four calls.
                comboBox5.SelectedIndex = switchTimestampComboBoxIndex2Value(bSavedTimestampTimeSeparator, false);
                comboBox6.SelectedIndex = switchTimestampComboBoxIndex2Value(bSavedTimestampDateSeparator, false);
                comboBox7.SelectedIndex = switchTimestampComboBoxIndex2Value(bSavedTimestampTimeDateSeparator, false);
                comboBox8.SelectedIndex = switchTimestampComboBoxIndex2Value(bSavedTimestampTimeSeparatorMs, false);

                checkBox17.Checked = bSavedUseRangesAsID;

                // The individual and range tables are reread only when every attribute passed its
                // check. A Transmit conversion error does not set isError, so it does not block
                // this step.
                if (isError == false)
                {
                    //before reading the dataset, save to check validity against ID records

                    if (bSavedUseRangesAsID == false)
                    {
                        // In individual-ID mode the loop tracks whether any row's ID or DS is
                        // invalid. The flags only turn true, so one bad row is enough to reset
                        // that whole column.
                        int i = 0;
                        DataRow myrow = null;
                        bool DSvalid = true;
                        bool IDisError = false;
                        bool DSisError = false;

                        //read into the table from the xml
                        NewDataSet_Individual.Clear();
                        // The same file is read again from the start. This pass uses the
                        // DTD-prohibiting settings and lets DataSet.ReadXml build the individual
                        // table.
                        using (XmlReader safeReader = XmlReader.Create(sFilePath, safeSettings))
                        {
                            NewDataSet_Individual.ReadXml(safeReader);
                        }

                        // The row count is taken once. The reset loops below only change values
                        // and never add or remove rows, so len stays correct.
                        int len = NewDataSet_Individual.Tables[0].Rows.Count;
                        for (; i < len; i++)
                        {
                            myrow = NewDataSet_Individual.Tables[0].Rows[i];

                            // Convert.ToBoolean on the lowercased SE value accepts "true" or
                            // "false". Any other text throws and ends the load in the outer catch.
                            // The number-base flag decides how each ID is checked.
                            bool IDvalid = PublicFunctions.IsValidIDdata(myrow["ID"].ToString(), bSavedNumberBase, Convert.ToBoolean(myrow["SE"].ToString().ToLower()));
                            // DSvalid is overwritten for every row. DSisError keeps the result
                            // across rows, so a single bad DS (for example 0 or 257) resets all of
                            // them.
                            DSvalid = PublicFunctions.IsIntegerBetweenXandYinclusive(myrow["DS"].ToString(), 1, 256);

                            if (IDvalid == false)
                            {
                                IDisError = true;
                            }

                            if (DSvalid == false)
                            {
                                DSisError = true;
                            }
                        }

                        if (IDisError == true)
                        {
                            //clear the IDs in the loaded data
                            i = 0;
                            for (; i < len; i++)
                            {
                                // Every row's ID is reset to "1", not only the invalid ones.
                                NewDataSet_Individual.Tables[0].Rows[i]["ID"] = "1";
                            }

                            // ValidateChildren followed by EndEdit pushes the reset values through
                            // the bound controls before the message is shown.
                            this.ValidateChildren();
                            BindingSourceIndividual.EndEdit();
                            MessageBox.Show("The loaded data contained corrupt ID values.\nTherefore the ID values have all been reset.");
                        }

                        // The unique-value limit is checked only when every DS value already
                        // passed its range check. After a DS reset all values are "1", so the
                        // limit cannot be exceeded.
                        if (DSisError == true)
                        {
                            //clear the ds values
                            i = 0;
                            for (; i < len; i++)
                            {
                                NewDataSet_Individual.Tables[0].Rows[i]["DS"] = "1";
                            }

                            this.ValidateChildren();
                            BindingSourceIndividual.EndEdit();
                            MessageBox.Show("The loaded data contained corrupt down-sampling values.\nTherefore the down-sampling values have all been reset.");
                        }
                        else
                        {
                            //now check for the maximum of 4 unique values
                            DataTable table = NewDataSet_Individual.Tables[0];
                            // When the count returned for the DS column is above 4, every DS value
                            // is reset to "1". For example, a result of 5 triggers the reset and a
                            // result of 4 keeps the loaded values.
                            if (PublicFunctions.GetNumberOfUniqueValuesInDatasetColumn(ref table, "DS") > 4)
                            {
                                //clear the ds values
                                i = 0;
                                for (; i < len; i++)
                                {
                                    NewDataSet_Individual.Tables[0].Rows[i]["DS"] = "1";
                                }

                                this.ValidateChildren();
                                BindingSourceIndividual.EndEdit();
                                MessageBox.Show("The loaded data contained corrupt down-sampling values.\nTherefore the down-sampling values have all been reset.");
                            }
                        }

                        //now save that data to the globals, so it is used for checking for changes
                        i = 0;
                        // The lists are cleared first, so they hold this load's rows only.
                        lSavedSE.Clear();
                        lSavedID.Clear();
                        lSavedDS.Clear();
                        for (; i < len; i++)
                        {
                            myrow = NewDataSet_Individual.Tables[0].Rows[i];
                            // SE is stored lowercased, which matches how it is normalised before
                            // the boolean conversion above. The baseline is taken after any
                            // resets, so it reflects what the grid now shows.
                            lSavedSE.Add(myrow["SE"].ToString().ToLower());
                            lSavedID.Add(myrow["ID"].ToString());
                            lSavedDS.Add(myrow["DS"].ToString());
                        }
                    }
                    else //using IDs as ranges
                    {
                        // Range mode follows the same steps as individual mode. The differences
                        // are its column names (First, Last, Extended, DownSampling), its reset
                        // values, and that its baseline is a copy of the data set.
                        int i = 0;
                        DataRow myrow = null;

                        //read into the table from the xml
                        NewDataSet_Ranges.Clear();
                        using (XmlReader safeReader = XmlReader.Create(sFilePath, safeSettings))
                        {
                            // ReadXml fills the ranges data set from the same file. As above, a
                            // DTD makes this throw into the outer catch.
                            NewDataSet_Ranges.ReadXml(safeReader);
                        }

                        int len = NewDataSet_Ranges.Tables[0].Rows.Count;

                        //validate the ranges
                        bool IDvalidFirst = true;
                        bool IDvalidLast = true;
                        bool DSvalid = false;
                        bool IDisError = false;
                        bool DSisError = false;

                        for (; i < len; i++)
                        {
                            myrow = NewDataSet_Ranges.Tables[0].Rows[i];

                            // The row's Extended flag and the number-base flag decide how both
                            // ends of the range are checked. Either end failing marks the whole ID
                            // column for reset.
                            IDvalidFirst = PublicFunctions.IsValidIDdata(myrow["First"].ToString(), bSavedNumberBase, Convert.ToBoolean(myrow["Extended"].ToString().ToLower()));
                            IDvalidLast = PublicFunctions.IsValidIDdata(myrow["Last"].ToString(), bSavedNumberBase, Convert.ToBoolean(myrow["Extended"].ToString().ToLower()));
                            // Down-sampling must be a whole number from 1 to 256. As in individual
                            // mode, one bad row resets every row.
                            DSvalid = PublicFunctions.IsIntegerBetweenXandYinclusive(myrow["DownSampling"].ToString(), 1, 256);

                            if (IDvalidFirst == false || IDvalidLast == false)
                            {
                                IDisError = true;
                            }

                            if (DSvalid == false)
                            {
                                DSisError = true;
                            }
                        }

                        if (IDisError == true)
                        {
                            //clear the IDs in the loaded data
                            i = 0;
                            for (; i < len; i++)
                            {
                                // Both ends of every range are set to "0". This differs from
                                // individual mode, which resets IDs to "1".
                                NewDataSet_Ranges.Tables[0].Rows[i]["First"] = "0";
                                NewDataSet_Ranges.Tables[0].Rows[i]["Last"] = "0";
                            }

                            this.ValidateChildren();
                            BindingSourceIndividual.EndEdit();
                            MessageBox.Show("The loaded data contained corrupt ID ranges.\nTherefore the ID ranges have all been reset.");
                        }

                        if (DSisError == true)
                        {
                            //clear the ds values
                            i = 0;
                            for (; i < len; i++)
                            {
                                // Every range's down-sampling is reset to "1".
                                NewDataSet_Ranges.Tables[0].Rows[i]["DownSampling"] = "1";
                            }

                            this.ValidateChildren();
                            BindingSourceIndividual.EndEdit();

                            MessageBox.Show("The loaded data contained corrupt down-sampling values.\nTherefore the down-sampling values have all been reset.");
                        }
                        else
                        {
                            //now check for the maximum of 4 unique values
                            DataTable table = NewDataSet_Ranges.Tables[0];
                            // This is the same limit of 4 as in individual mode, applied to the
                            // DownSampling column and checked only when no range-check reset
                            // happened.
                            if (PublicFunctions.GetNumberOfUniqueValuesInDatasetColumn(ref table, "DownSampling") > 4)
                            {
                                //clear the ds values
                                i = 0;
                                for (; i < len; i++)
                                {
                                    NewDataSet_Ranges.Tables[0].Rows[i]["DownSampling"] = "1";
                                }

                                this.ValidateChildren();
                                BindingSourceIndividual.EndEdit();
                                MessageBox.Show("The loaded data contained corrupt down-sampling values.\nTherefore the down-sampling values have all been reset.");
                            }

                        }

                        // DataSet.Copy makes an independent copy of the schema and data, so later
                        // grid edits to NewDataSet_Ranges do not change this baseline. In this
                        // mode the lSaved lists are left as they were.
                        dsSavedUseRanges = NewDataSet_Ranges.Copy();
                    }


                }
            }
            catch (Exception error)
            {
                // Only the exception message is shown here. Unlike the Transmit catch, this ends
                // the load, and everything from the failing point onward stays unapplied.
                MessageBox.Show("Error loading xml:\n" + error.Message);
            }

            // This runs after a normal finish and after the catch as well, so the first-pass
            // reader releases the file in both cases. The early return for a missing file happens
            // before this reader is created.
            reader.Close();
        }
    }
}
