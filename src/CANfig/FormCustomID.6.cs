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
        /// Save the user's entries in global variables.
        /// </summary>
        private void SaveToGlobals()
        {
            // dataIndex is declared outside the loop and starts at 0.
            int dataIndex = 0;

            //must be done before save is called
            //otherwise new inserted row does not get saved
            BindingSourceIndividual.EndEdit();

            //save the data in the datagridview
            int numIDs = NewDataSet_Individual.Tables[0].Rows.Count;

            // The three lists are rebuilt in step, so index n in each always refers to grid row n.
            lSavedSE.Clear();
            lSavedID.Clear();
            lSavedDS.Clear();
            for (; dataIndex < numIDs; dataIndex++)
            {
                // SE is lowercased so the stored text matches the "true"/"false" form written to
                // the XML file.
                lSavedSE.Add(NewDataSet_Individual.Tables[0].Rows[dataIndex]["SE"].ToString().ToLower());
                lSavedID.Add(NewDataSet_Individual.Tables[0].Rows[dataIndex]["ID"].ToString());
                lSavedDS.Add(NewDataSet_Individual.Tables[0].Rows[dataIndex]["DS"].ToString());
            }

            //save the rest of the options
            sSavedModel = toolStripComboBox1.SelectedItem.ToString();

            // Index 1 of the number-base combo is HEX and anything else is DEC; the loader sets
            // the combo back using the same mapping.
            if (toolStripComboBox2.SelectedIndex == 1) //if HEX
            {
                bSavedNumberBase = true;
            }
            else
            {
                bSavedNumberBase = false;
            }

            bSavedLogAll = checkBox1.Checked;
            // The combo list starts at ASCII 32, so index 12 is stored as code 44. The loader
            // reverses this by subtracting 32.
            bSavedValueSeparator = (byte)(comboBox3.SelectedIndex + 32);
            iSavedFileSizeLimit = PublicFunctions.uintString2uint(maskedTextBox3.Text);
            bSavedCyclicLogging = checkBox3.Checked;

            bSavedTimestamp = checkBox5.Checked;
            bSavedLost = checkBox6.Checked;
            bSavedType = checkBox7.Checked;
            bSavedID = checkBox8.Checked;
            bSavedDataLength = checkBox9.Checked;
            bSavedData = checkBox10.Checked;

            bSavedSilent = checkBox11.Checked;
            sSavedBitRate = comboBox1.SelectedItem.ToString();
            decSavedAdjustHours = numericUpDown1.Value;
            decSavedAdjustMin = numericUpDown2.Value;
            decSavedAdjustSec = numericUpDown3.Value;

            bSavedLoggingEnb = checkBox12.Checked;

            bSavedHeartbeatEnb = checkBox13.Checked;
            bSavedHeartbeatExtendedID = checkBox14.Checked;
            sSavedHeartbeatMsgID = maskedTextBox5.Text;

            bSavedControlEnb = checkBox15.Checked;
            bSavedControlExtendedID = checkBox16.Checked;
            sSavedControlMsgID = maskedTextBox6.Text;

            bSavedTimestampFormat = (byte)comboBox2.SelectedIndex;
            // The true argument converts a combo index to the stored separator byte; the loader
            // passes false for the reverse mapping.
            bSavedTimestampTimeSeparator = switchTimestampComboBoxIndex2Value((byte)comboBox5.SelectedIndex, true);
            bSavedTimestampDateSeparator = switchTimestampComboBoxIndex2Value((byte)comboBox6.SelectedIndex, true);
            bSavedTimestampTimeDateSeparator = switchTimestampComboBoxIndex2Value((byte)comboBox7.SelectedIndex, true);
            bSavedTimestampTimeSeparatorMs = switchTimestampComboBoxIndex2Value((byte)comboBox8.SelectedIndex, true);

            sSavedLoggerID = maskedTextBox7.Text;

            bSavedUseRangesAsID = checkBox17.Checked;

            BindingSourceRanges.EndEdit();
            // Copies are stored so later grid edits do not change the saved state.
            dsSavedUseRanges = NewDataSet_Ranges.Copy();

            BindingSourceTransmit.EndEdit();
            dsSavedTransmit = NewDataSet_Transmit.Copy();
        }

        /// <summary>
        /// Writes custom ID DataSet to XML file
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="DataSetIn"></param>
        /// <returns> error value </returns>
        private bool WriteToXmlDatabaseCustom(ref string filePath, ref DataSet DataSetIn)
        {
            // Any exception while writing is shown to the user and reported as true; true means
            // failure and false success.
            try
            {
                BindingSourceIndividual.EndEdit();
                BindingSourceRanges.EndEdit();
                BindingSourceTransmit.EndEdit();

                //set up the save parameters
                int dataIndex = 0;
                int column = 0;
                int numRows = DataSetIn.Tables[0].Rows.Count;
                int numVariables = DataSetIn.Tables[0].Columns.Count;
                DataRow thisMessage = null;
                string mainTableName = DataSetIn.Tables[0].TableName;

                XmlWriter settings = null;
                // XmlWriter.Create overwrites an existing file at this path.
                settings = XmlWriter.Create(filePath);

                // Every setting is written as an attribute of the root element, named after the
                // dataset; RunLoadDataSet reads them back by these exact names.
                settings.WriteStartElement(DataSetIn.DataSetName);

                //save the structure of the data set
                settings.WriteAttributeString("Rev", ReleaseUpdates.GetXMLversion_CANfig());
                settings.WriteAttributeString("Model", sSavedModel);
                settings.WriteAttributeString("LoggerID", sSavedLoggerID);

                if (bSavedNumberBase == false)
                {
                    settings.WriteAttributeString("NumberBase", "DEC");
                }
                else
                {
                    settings.WriteAttributeString("NumberBase", "HEX");
                }

                // Booleans are lowercased because the loader accepts only "true" and "false".
                settings.WriteAttributeString("LogAll", bSavedLogAll.ToString().ToLower());
                settings.WriteAttributeString("ValueSeparator", bSavedValueSeparator.ToString().ToLower()); //just saved the ASCII decimal value
                settings.WriteAttributeString("FileSizeLimit", iSavedFileSizeLimit.ToString());
                settings.WriteAttributeString("CyclicLogging", bSavedCyclicLogging.ToString().ToLower());

                settings.WriteAttributeString("Timestamp", bSavedTimestamp.ToString().ToLower());
                settings.WriteAttributeString("Lost", bSavedLost.ToString().ToLower());
                settings.WriteAttributeString("Type", bSavedType.ToString().ToLower());
                settings.WriteAttributeString("ID", bSavedID.ToString().ToLower());
                settings.WriteAttributeString("DataLength", bSavedDataLength.ToString().ToLower());
                settings.WriteAttributeString("Data", bSavedData.ToString().ToLower());

                settings.WriteAttributeString("BitRate", sSavedBitRate);
                settings.WriteAttributeString("Silent", bSavedSilent.ToString().ToLower());
                settings.WriteAttributeString("AdjustHour", decSavedAdjustHours.ToString());
                settings.WriteAttributeString("AdjustMin", decSavedAdjustMin.ToString());
                settings.WriteAttributeString("AdjustSec", decSavedAdjustSec.ToString());

                settings.WriteAttributeString("LoggingEnb", bSavedLoggingEnb.ToString().ToLower());

                settings.WriteAttributeString("HeartbeatEnb", bSavedHeartbeatEnb.ToString().ToLower());
                settings.WriteAttributeString("HeartbeatExtendedID", bSavedHeartbeatExtendedID.ToString().ToLower());
                settings.WriteAttributeString("HeartbeatMsgID", sSavedHeartbeatMsgID);

                settings.WriteAttributeString("ControlEnb", bSavedControlEnb.ToString().ToLower());
                settings.WriteAttributeString("ControlExtendedID", bSavedControlExtendedID.ToString().ToLower());
                settings.WriteAttributeString("ControlMsgID", sSavedControlMsgID);

                settings.WriteAttributeString("timestampFormat", bSavedTimestampFormat.ToString());
                settings.WriteAttributeString("timestampTimeSeparator", bSavedTimestampTimeSeparator.ToString());
                settings.WriteAttributeString("timestampTimeSeparatorMs", bSavedTimestampTimeSeparatorMs.ToString());
                settings.WriteAttributeString("timestampDateSeparator", bSavedTimestampDateSeparator.ToString());
                settings.WriteAttributeString("timestampTimeDateSeparator", bSavedTimestampTimeDateSeparator.ToString());

                settings.WriteAttributeString("UseIDRanges", bSavedUseRangesAsID.ToString().ToLower());


                //write the individual values
                for (; dataIndex < numRows; dataIndex++)
                {
                    thisMessage = DataSetIn.Tables[0].Rows[dataIndex];

                    settings.WriteStartElement(mainTableName);

                    // column is not reset at the top of each row; the reset after WriteEndElement
                    // is what lets the next row write its columns.
                    for (; column < numVariables; column++)
                    {
                        if (DataSetIn.Tables[0].Columns[column].DataType.ToString() == "System.Boolean")
                        {
                            settings.WriteElementString(DataSetIn.Tables[0].Columns[column].ColumnName, thisMessage[column].ToString().ToLower());
                        }
                        else
                        {
                            settings.WriteElementString(DataSetIn.Tables[0].Columns[column].ColumnName, thisMessage[column].ToString());
                        }
                    }

                    settings.WriteEndElement();
                    column = 0;
                }

                //write the transmit messages
                if (dsSavedTransmit.Tables[0].Rows.Count != 0)
                {
                    dataIndex = 0;
                    column = 0;
                    numRows = dsSavedTransmit.Tables[0].Rows.Count;
                    numVariables = dsSavedTransmit.Tables[0].Columns.Count;

                    for (; dataIndex < numRows; dataIndex++)
                    {
                        thisMessage = dsSavedTransmit.Tables[0].Rows[dataIndex];

                        // Each transmit row becomes an element named after the transmit dataset;
                        // the loader recognizes rows by the element name "Transmit".
                        settings.WriteStartElement(dsSavedTransmit.DataSetName);
                        for (; column < numVariables; column++)
                        {
                            if (dsSavedTransmit.Tables[0].Columns[column].DataType.ToString() == "System.Boolean")
                            {
                                settings.WriteElementString(dsSavedTransmit.Tables[0].Columns[column].ColumnName, thisMessage[column].ToString().ToLower());
                            }
                            else
                            {
                                settings.WriteElementString(dsSavedTransmit.Tables[0].Columns[column].ColumnName, thisMessage[column].ToString());
                            }
                        }
                        settings.WriteEndElement();
                        column = 0;
                    }
                }

                settings.WriteEndElement();
                // The root must be closed and the writer flushed before Close, or the file may be
                // left truncated.
                settings.Flush();
                settings.Close();

                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return true;
            }
        }

        /// <summary>
        /// Load and parse the XML file. This function takes the structure's format into account,
        /// and then it calls LoadDataSetFromXML() to actually store the values into the DataSet
        /// </summary>
        /// <param name="sFilePath"></param>
        private void RunLoadDataSet(string sFilePath)
        {
            //define error check flag
            bool isError = false;

            BindingSourceIndividual.EndEdit();
            BindingSourceRanges.EndEdit();
            BindingSourceTransmit.EndEdit();

            bool genSettingsDetected = false;

            //setup parameters for the message structure
            DataRow thisMessage = null;
            int column = 0;
            int messageIndex = 0;

            //clear out the old data in the Datagridview
            NewDataSet_Transmit.Tables[0].Clear();

            //open the XML file if it exists
            if (File.Exists(sFilePath) == false)
            {
                return;
            }
            XmlTextReader reader = new XmlTextReader(sFilePath); //loads the XML from file
            reader.XmlResolver = null;

            XmlReaderSettings safeSettings = new XmlReaderSettings();
            safeSettings.DtdProcessing = DtdProcessing.Prohibit;
            safeSettings.XmlResolver = null;

            try
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            //XML Attributes are name-value pairs that are included in element tags.

                            if (reader.HasAttributes)
                            {
                                while (reader.MoveToNextAttribute())
                                {
                                    string atrName = reader.Name.ToString();
                                    string atrValue = reader.Value.ToString();

                                    if (atrName == "Model")
                                    {
                                        // The Model attribute is matched on its first four
                                        // characters only, so the saved text can carry any suffix;
                                        // a value shorter than four characters throws and ends the
                                        // whole load in the outer catch.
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
                                        string temp = atrValue;
                                        if (PublicFunctions.GetBitRateIndex(ref temp) == 0)
                                        {
                                            sSavedBitRate = "Auto-detect";
                                        }
                                        else
                                        {
                                            sSavedBitRate = temp;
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
                                        // HeartbeatMsgID is checked with the extended flag read so
                                        // far, so HeartbeatExtendedID must appear before it in the
                                        // file for the check to use the saved setting; the writer
                                        // emits them in that order.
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

                                    // This test starts a new if chain rather than continuing the
                                    // else-if chain above, so every attribute is checked against
                                    // ControlMsgID and then against the timestamp and range names
                                    // as well.
                                    if (atrName == "ControlMsgID")
                                    {
                                        // Same ordering rule as the heartbeat ID:
                                        // ControlExtendedID has to be parsed before ControlMsgID
                                        // for the right ID width to be used.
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
                                        // Convert.ToByte throws on text that is not a number from
                                        // 0 to 255, which aborts the rest of the load instead of
                                        // setting isError.
                                        byte temp = Convert.ToByte(atrValue);
                                        if (temp < 7)
                                        {
                                            bSavedTimestampFormat = temp;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "timestampTimeSeparator")
                                    {
                                        byte temp = Convert.ToByte(atrValue);
                                        // A separator byte is valid when it is 0 or a printable
                                        // ASCII code from 32 to 126; the writer stores the byte
                                        // from switchTimestampComboBoxIndex2Value, not the combo
                                        // index.
                                        if (temp == 0 || (temp > 31 && temp < 127))
                                        {
                                            bSavedTimestampTimeSeparator = temp;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "timestampTimeSeparatorMs")
                                    {
                                        byte temp = Convert.ToByte(atrValue);
                                        if ((temp == 0) || (temp > 31 && temp < 127))
                                        {
                                            bSavedTimestampTimeSeparatorMs = temp;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "timestampDateSeparator")
                                    {
                                        byte temp = Convert.ToByte(atrValue);
                                        if ((temp == 0) || (temp > 31 && temp < 127))
                                        {
                                            bSavedTimestampDateSeparator = temp;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "timestampTimeDateSeparator")
                                    {
                                        byte temp = Convert.ToByte(atrValue);
                                        if ((temp == 0) || (temp > 31 && temp < 127))
                                        {
                                            bSavedTimestampTimeDateSeparator = temp;
                                        }
                                        else
                                        {
                                            isError = true;
                                        }
                                    }
                                    else if (atrName == "UseIDRanges")
                                    {
                                        // Any value other than "true", including a malformed one,
                                        // falls back to individual IDs without flagging an error.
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
                                // genSettingsDetected gates the Text case so that text of the
                                // individual ID elements is not written into a transmit row.
                                genSettingsDetected = true;
                                thisMessage = NewDataSet_Transmit.Tables[0].NewRow();
                                column = 0;
                            }
                            break;

                        case XmlNodeType.Text: //Display the text in each element.
                            {
                                if (genSettingsDetected == true)
                                {
                                    try
                                    {
                                        // Transmit columns are filled by position in the order
                                        // their text nodes appear: columns 2 and 3 are integers,
                                        // column 4 is a boolean, the rest are strings. The file
                                        // must list the child elements in table column order,
                                        // since element names are not checked here.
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
                                        // Column advances only after a successful conversion, so
                                        // one bad value shifts every following value in that row
                                        // one column to the left.
                                        column++;
                                    }
                                    catch (Exception error)
                                    {
                                        MessageBox.Show(error.ToString());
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
                                    NewDataSet_Transmit.Tables[0].Rows.Add(thisMessage);
                                    BindingSourceTransmit.EndEdit();
                                    // messageIndex is the row just added; it assumes the transmit
                                    // table was empty before loading, which the Clear near the top
                                    // of the method ensures.
                                    _dataGridView3_DataBytesChanged(messageIndex);
                                    messageIndex++; //iterate for the next rows of each packet to transmit
                                    genSettingsDetected = false;
                                    thisMessage = null;
                                }
                            }
                            break;
                    }
                }

                //then set these based on the save file data
                toolStripComboBox1.SelectedItem = sSavedModel;

                checkBox1.Checked = bSavedLogAll;

                int errorCode = validate_LoggerID(sSavedLoggerID);
                if (errorCode == -1)
                {
                    maskedTextBox7.Text = "Logger1";
                    MessageBox.Show("LoggerID must consist of characters equivalent to an ASCII value between 33 and 126");
                }
                else if (errorCode == -2)
                {
                    // This trims the text already in the box, not the loaded ID. If the box holds
                    // fewer than 10 characters, Substring throws and the load stops.
                    maskedTextBox7.Text = maskedTextBox7.Text.Substring(0, 10);
                    MessageBox.Show("LoggerID must be less than 11 characters");
                }
                else
                {
                    maskedTextBox7.Text = sSavedLoggerID;
                }

                // The separator is stored as its ASCII code and the combo list is assumed to start
                // at code 32, so code 44 selects index 12. This is the inverse of the mapping in
                // SaveToGlobals.
                comboBox3.SelectedIndex = bSavedValueSeparator - 32; //this is not the best way of always setting this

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
                comboBox5.SelectedIndex = switchTimestampComboBoxIndex2Value(bSavedTimestampTimeSeparator, false);
                comboBox6.SelectedIndex = switchTimestampComboBoxIndex2Value(bSavedTimestampDateSeparator, false);
                comboBox7.SelectedIndex = switchTimestampComboBoxIndex2Value(bSavedTimestampTimeDateSeparator, false);
                comboBox8.SelectedIndex = switchTimestampComboBoxIndex2Value(bSavedTimestampTimeSeparatorMs, false);

                checkBox17.Checked = bSavedUseRangesAsID;

                // Grid rows are reread only when every attribute passed its check; otherwise the
                // tables keep their previous contents.
                if (isError == false)
                {
                    //before reading the dataset, save to check validity against ID records

                    if (bSavedUseRangesAsID == false)
                    {
                        int i = 0;
                        DataRow myrow = null;
                        bool IDvalid = true;
                        bool IDisError = false;
                        bool DSisError = false;

                        //read into the table from the xml
                        NewDataSet_Individual.Clear();
                        // The dataset is read from the file a second time with DTD processing
                        // prohibited and no resolver; the first pass above used the XmlTextReader
                        // only for attributes and transmit rows.
                        using (XmlReader safeReader = XmlReader.Create(sFilePath, safeSettings))
                        {
                            NewDataSet_Individual.ReadXml(safeReader);
                        }

                        int len = NewDataSet_Individual.Tables[0].Rows.Count;
                        for (; i < len; i++)
                        {
                            myrow = NewDataSet_Individual.Tables[0].Rows[i];

                            // The ID is checked in the saved number base and with the row's SE
                            // flag as the extended width; SE must parse as a boolean or the whole
                            // load aborts.
                            bool valid = PublicFunctions.IsValidIDdata(myrow["ID"].ToString(), bSavedNumberBase, Convert.ToBoolean(myrow["SE"].ToString().ToLower()));
                            IDvalid = PublicFunctions.IsIntegerBetweenXandYinclusive(myrow["DS"].ToString(), 1, 256);

                            if (valid == false)
                            {
                                IDisError = true;
                            }

                            if (IDvalid == false)
                            {
                                DSisError = true;
                            }
                        }

                        // One bad ID resets every row's ID to "1", not just the bad ones.
                        if (IDisError == true)
                        {
                            //clear the IDs in the loaded data
                            i = 0;
                            for (; i < len; i++)
                            {
                                NewDataSet_Individual.Tables[0].Rows[i]["ID"] = "1";
                            }

                            this.ValidateChildren();
                            BindingSourceIndividual.EndEdit();
                            MessageBox.Show("The loaded data contained corrupt ID values.\nTherefore the ID values have all been reset.");
                        }

                        // Down-sampling must be an integer from 1 to 256. One bad value resets
                        // every row to 1.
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
                            // No more than 4 distinct down-sampling values are allowed; this is
                            // checked only when all values are in range, because a reset already
                            // leaves a single value.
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
                        // These lists are appended without clearing, so they only match the grid
                        // if they were empty before the load.
                        for (; i < len; i++)
                        {
                            myrow = NewDataSet_Individual.Tables[0].Rows[i];
                            lSavedSE.Add(myrow["SE"].ToString().ToLower());
                            lSavedID.Add(myrow["ID"].ToString());
                            lSavedDS.Add(myrow["DS"].ToString());
                        }
                    }
                    else //using IDs as ranges
                    {
                        int i = 0;
                        DataRow myrow = null;

                        //read into the table from the xml
                        NewDataSet_Ranges.Clear();
                        using (XmlReader safeReader = XmlReader.Create(sFilePath, safeSettings))
                        {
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

                            IDvalidFirst = PublicFunctions.IsValidIDdata(myrow["First"].ToString(), bSavedNumberBase, Convert.ToBoolean(myrow["Extended"].ToString().ToLower()));
                            IDvalidLast = PublicFunctions.IsValidIDdata(myrow["Last"].ToString(), bSavedNumberBase, Convert.ToBoolean(myrow["Extended"].ToString().ToLower()));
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
                                // Range IDs are reset to "0" while individual IDs reset to "1";
                                // both start and end of every range are cleared together.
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

                        // The ranges are copied so later edits to the grid do not change the saved
                        // state used for change detection.
                        dsSavedUseRanges = NewDataSet_Ranges.Copy();
                    }


                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Error loading xml:\n" + error.Message);
            }

            // The reader is closed only on this path; an early return above happens before it is
            // created.
            reader.Close();
        }
    }
}
