namespace CANfig
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using CANvas.Properties;

    public partial class FormCustomID : Form
    {
        private void SaveConfig(ref string sFileOutPath, bool bSaveAs)
        {
            string initialDirectory;
            if (sFileOutPath == "")
            {
                initialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                if ((this.sLastWritePath != "") && Directory.Exists(this.sLastWritePath))
                {
                    initialDirectory = this.sLastWritePath;
                }
                sFileOutPath = PublicFunctions.PromptUserForSaveFile("config.xml", initialDirectory, "xml files (*.xml)|*.xml", 2);
            }
            // The string "empty" stands for a cancelled Save As. It keeps the save target
            // unchanged and skips the write below. An empty path from the plain Save prompt also
            // skips the write.
            if (bSaveAs && (sFileOutPath != "empty"))
            {
                // A confirmed Save As path becomes the target for later plain saves.
                this.sFileSettings_Save = this.sFileSettings_SaveAs;
            }
            if ((sFileOutPath != "") && (sFileOutPath != "empty"))
            {
                base.Cursor = Cursors.WaitCursor;
                this.sLastWritePath = Path.GetDirectoryName(sFileOutPath);
                // Validate and EndEdit commit any cell still being edited, so SaveToGlobals sees
                // the latest grid values before they are written.
                base.Validate();
                this.BindingSourceIndividual.EndEdit();
                this.SaveToGlobals();
                // Only one ID table is written, chosen by the saved ranges flag. The other table's
                // contents are not part of this save.
                if (!this.bSavedUseRangesAsID)
                {
                    this.WriteToXmlDatabaseCustom(ref sFileOutPath, ref this.NewDataSet_Individual);
                }
                else
                {
                    this.WriteToXmlDatabaseCustom(ref sFileOutPath, ref this.NewDataSet_Ranges);
                }
                base.Cursor = Cursors.Default;
            }
        }

        private void SaveAsConfig()
        {
            string initialDirectory;
            initialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if ((this.sLastWritePath != "") && Directory.Exists(this.sLastWritePath))
            {
                initialDirectory = this.sLastWritePath;
            }
            this.sFileSettings_SaveAs = PublicFunctions.PromptUserForSaveFile("config.xml", initialDirectory, "xml files (*.xml)|*.xml", 2);
            // Mapping an empty (cancelled) result to "empty" stops SaveConfig from opening its own
            // prompt a second time.
            if (this.sFileSettings_SaveAs == "")
            {
                this.sFileSettings_SaveAs = "empty";
            }
            this.SaveConfig(ref this.sFileSettings_SaveAs, true);
        }

        private void CreateConfigFile()
        {
            string str2 = PublicFunctions.PromptUserForFilePath("Select output filepath for the config.ini file.", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            if (str2 != "")
            {
                base.Cursor = Cursors.WaitCursor;
                base.Validate();
                this.BindingSourceIndividual.EndEdit();
                // All three binding sources are committed because the exported file uses the
                // individual, range and transmit tables.
                this.BindingSourceRanges.EndEdit();
                this.BindingSourceTransmit.EndEdit();
                this.SaveToGlobals();
                long num = 0L;
                // Substring(0, 4) throws if sSavedModel is shorter than four characters. Only a
                // model string starting with "2000" gets the clock offset and base date.
                if (this.sSavedModel.Substring(0, 4) == "2000")
                {
                    // Combines the three adjust fields into seconds, for example 1 h 2 min 3 s
                    // gives 3600 + 120 + 3 = 3723. Each field goes through Convert.ToInt16, so a
                    // value past the short range throws before the clamp below runs.
                    this.iAdjust = ((Convert.ToInt16(this.decSavedAdjustHours) * 0xe10) + (Convert.ToInt16(this.decSavedAdjustMin) * 60)) + Convert.ToInt16(this.decSavedAdjustSec);
                    // Clamps the offset to the range -129600 to 129600 seconds, which is ±36
                    // hours. Model "2000" is the only one that reaches this branch; for every
                    // other model iAdjust keeps whatever value it already had.
                    if (this.iAdjust > 0x1fa40)
                    {
                        this.iAdjust = 0x1fa40;
                    }
                    else if (this.iAdjust < -129600)
                    {
                        this.iAdjust = -129600;
                    }
                    if (this.bChangeBaseDate)
                    {
                        // Turns the base date into whole seconds since 1970-01-01 UTC.
                        // 621355968000000000 is the tick count of that date, and 10,000,000 ticks
                        // make one second. For example, 1970-01-02 gives 86400. The text is parsed
                        // with Convert.ToDateTime, so a date the current culture cannot read
                        // throws here. Without a base-date change, num stays 0.
                        num = (Convert.ToDateTime(this.maskedTextBox4.Text).Ticks - 621355968000000000L) / 0x989680L;
                    }
                }
                string sSavedHeartbeatMsgID = this.sSavedHeartbeatMsgID;
                string sSavedControlMsgID = this.sSavedControlMsgID;
                // Heartbeat and control IDs always go into the file as hex. When the saved number
                // base is decimal they are converted here, for example "2047" becomes "7ff" in
                // lower case. Non-numeric text throws FormatException.
                if (!this.bSavedNumberBase)
                {
                    sSavedHeartbeatMsgID = Convert.ToString(Convert.ToInt32(this.sSavedHeartbeatMsgID, 10), 0x10);
                    sSavedControlMsgID = Convert.ToString(Convert.ToInt32(this.sSavedControlMsgID, 10), 0x10);
                }

                CreateConfigurationFile.CreateConfigIniFile(str2, ref this.lSavedID, ref this.lSavedDS,
                                   ref this.lSavedSE, this.bSavedNumberBase, this.sSavedModel,
                                   ReleaseUpdates.GetRevisionNumber_CANfig(), this.bSavedUseRangesAsID,
                                   ref this.dsSavedUseRanges, ref this.dsSavedTransmit, this.bSavedLogAll,
                                   this.maskedTextBox2.Text, this.bSavedValueSeparator,
                                   this.iSavedFileSizeLimit, this.bSavedCyclicLogging, this.bSavedTimestamp,
                                   this.bSavedLost, this.bSavedType, this.bSavedID, this.bSavedDataLength,
                                   this.bSavedData, PublicFunctions.GetBitRateValue(this.sSavedBitRate),
                                   this.bSavedSilent, false, 0, 0, num.ToString(), this.iAdjust.ToString(),
                                   this.bSavedLoggingEnb, this.bSavedHeartbeatEnb, this.bSavedHeartbeatExtendedID,
                                   sSavedHeartbeatMsgID, this.bSavedControlEnb, this.bSavedControlExtendedID,
                                   sSavedControlMsgID, this.bSavedTimestampFormat,
                                   this.bSavedTimestampTimeSeparator, this.bSavedTimestampTimeSeparatorMs,
                                   this.bSavedTimestampDateSeparator, this.bSavedTimestampTimeDateSeparator,
                                   this.sSavedLoggerID);
                base.Cursor = Cursors.Default;
            }
        }

        private void EjectCANLogger()
        {
            base.Cursor = Cursors.WaitCursor;
            try
            {
                string path = Path.Combine(Path.GetTempPath(), @"tempfileEject.exe");
                // Writes the embedded eject tool to the temp folder, overwriting any earlier copy,
                // and runs it against sDeviceName. Any exception, including a failed write, only
                // shows a generic message box.
                File.WriteAllBytes(path, Resources.EjectDrive);
                string arguments = "-Drive " + this.sDeviceName;
                MessageBox.Show(PublicFunctions.ExecuteProgram(path, arguments, true));
            }
            catch (Exception)
            {
                MessageBox.Show("Unknown error!");
            }
            base.Cursor = Cursors.Default;
        }

        private void AddEntry()
        {
            // When the table already has rows, new rows take their default DS from the first row,
            // and their default SE too if bDSfull is set. With no rows, the column defaults are
            // left as they were.
            if (this.NewDataSet_Individual.Tables[0].Rows.Count > 0)
            {
                if (this.bDSfull)
                {
                    DataRow row = this.NewDataSet_Individual.Tables[0].Rows[0];
                    this.NewDataSet_Individual.Tables[0].Columns["SE"].DefaultValue = row["SE"];
                    this.NewDataSet_Individual.Tables[0].Columns["DS"].DefaultValue = row["DS"];
                }
                else
                {
                    this.NewDataSet_Individual.Tables[0].Columns["DS"].DefaultValue = "1";
                }
            }
            this.ValidatingIDstring();
            this.BindingSourceIndividual.AddNew();
            // The search limit is 2^29 = 536870912 for an extended (SE true) row and 2^11 = 2048
            // for a standard one. The current cell belongs to the row just added by AddNew.
            int num = (bool)this.dataGridView1.Rows[this.dataGridView1.CurrentCell.RowIndex].Cells["SE"].Value ? 0x20000000 : 0x800;
            int count = this.dataGridView1.Rows.Count;
            int num3 = 0;
            int num4 = 0;
            bool flag = false;
            bool flag2 = false;
            // Searches upward from 0 for the smallest ID not yet used by any row and writes it
            // into the new last row. Each candidate rescans every row, so the worst case is
            // O(limit × rows). A full extended range takes very long before giving up.
            for (int i = 0; (i < num) && !flag; i++)
            {
                while ((num4 < count) && !flag2)
                {
                    string str;
                    if (this.toolStripComboBox2.SelectedIndex == 0)
                    {
                        str = this.dataGridView1.Rows[num4].Cells["ID"].Value.ToString();
                    }
                    else
                    {
                        // In hex mode the IDs are converted to decimal strings so they can be
                        // compared with the decimal counter num3.
                        str = Convert.ToUInt32(this.dataGridView1.Rows[num4].Cells["ID"].Value.ToString(), 0x10).ToString();
                    }
                    if (str == num3.ToString())
                    {
                        flag2 = true;
                    }
                    // A match in the last row is reset to "not found". That row is the new row
                    // itself, so its own placeholder ID never blocks a candidate.
                    if (num4 == (count - 1))
                    {
                        flag2 = false;
                    }
                    num4++;
                }
                if (!flag2)
                {
                    if (this.toolStripComboBox2.SelectedIndex == 0)
                    {
                        this.dataGridView1.Rows[count - 1].Cells["ID"].Value = num3.ToString();
                    }
                    else
                    {
                        this.dataGridView1.Rows[count - 1].Cells["ID"].Value = PublicFunctions.uint2hex((uint)num3);
                    }
                    flag = true;
                }
                num4 = 0;
                num3++;
                flag2 = false;
            }
            // No free ID was found within the limit, so the row just added is removed again.
            if (!flag)
            {
                this.BindingSourceIndividual.RemoveAt(count - 1);
                MessageBox.Show("Maximum numbers of IDs are: 2048 (Standard) and 536870912 (Extended)");
            }
            // Switching focus away and back forces validation and refresh of the masked box that
            // had focus before the add, and then selects its text.
            if (base.ActiveControl.Name == this.maskedTextBox1.Name)
            {
                base.ActiveControl = this.maskedTextBox1;
                base.ActiveControl = this.maskedTextBox2;
                base.ActiveControl = this.maskedTextBox1;
                this.maskedTextBox1.SelectAll();
            }
            else if (base.ActiveControl.Name == this.maskedTextBox2.Name)
            {
                base.ActiveControl = this.maskedTextBox2;
                base.ActiveControl = this.maskedTextBox1;
                base.ActiveControl = this.maskedTextBox2;
                this.maskedTextBox2.SelectAll();
            }
            else
            {
                base.ActiveControl = this.maskedTextBox1;
                this.maskedTextBox1.SelectAll();
            }
        }

        private void DeleteAllEntries(DataSet dtIN, string sMessage, string sHeader)
        {
            if ((MessageBox.Show(sMessage, sHeader, MessageBoxButtons.YesNo) == DialogResult.Yes) && (dtIN.Tables.Count > 0))
            {
                dtIN.Tables[0].Clear();
            }
        }

        private void LogAll_CheckChanged()
        {
            if (this.checkBox1.Checked)
            {
                this.bindingNavigator1.Enabled = false;
                this.maskedTextBox1.Enabled = false;
                this.label1.Enabled = false;
                this.dataGridView1.Enabled = false;
            }
            else
            {
                this.bindingNavigator1.Enabled = true;
                this.maskedTextBox1.Enabled = true;
                this.label1.Enabled = true;
                this.dataGridView1.Enabled = true;
            }
        }

        private void Heartbeat_CheckChanged()
        {
            if (this.checkBox13.Checked)
            {
                this.checkBox14.Enabled = true;
                this.maskedTextBox5.Enabled = true;
                this.label17.Enabled = true;
            }
            else
            {
                this.checkBox14.Enabled = false;
                this.maskedTextBox5.Enabled = false;
                this.label17.Enabled = false;
            }
            this.update_Control_Heartbeat_WarningLabels();
        }

        private void Control_CheckChanged()
        {
            if (this.checkBox15.Checked)
            {
                this.checkBox16.Enabled = true;
                this.maskedTextBox6.Enabled = true;
                this.label19.Enabled = true;
            }
            else
            {
                this.checkBox16.Enabled = false;
                this.maskedTextBox6.Enabled = false;
                this.label19.Enabled = false;
            }
        }

        private void SetEnableStateTimestampComboBoxes()
        {
            switch (this.comboBox2.SelectedIndex)
            {
                case 0: // Timestamp format: kkkk
                    this.comboBox8.Enabled = false;
                    this.label13.Enabled = false;
                    this.comboBox5.Enabled = false;
                    this.label10.Enabled = false;
                    this.comboBox7.Enabled = false;
                    this.label12.Enabled = false;
                    this.comboBox6.Enabled = false;
                    this.label11.Enabled = false;
                    break;

                case 1: // Timestamp format: ss.kkkk
                    this.comboBox8.Enabled = true;
                    this.label13.Enabled = true;
                    this.comboBox5.Enabled = false;
                    this.label10.Enabled = false;
                    this.comboBox7.Enabled = false;
                    this.label12.Enabled = false;
                    this.comboBox6.Enabled = false;
                    this.label11.Enabled = false;
                    break;

                case 2: // Timestamp format: mm:ss.kkkk
                    this.comboBox8.Enabled = true;
                    this.label13.Enabled = true;
                    this.comboBox5.Enabled = true;
                    this.label10.Enabled = true;
                    this.comboBox7.Enabled = false;
                    this.label12.Enabled = false;
                    this.comboBox6.Enabled = false;
                    this.label11.Enabled = false;
                    break;

                case 3: // Timestamp format: hh:mm:ss.kkkk
                    this.comboBox8.Enabled = true;
                    this.label13.Enabled = true;
                    this.comboBox5.Enabled = true;
                    this.label10.Enabled = true;
                    this.comboBox7.Enabled = false;
                    this.label12.Enabled = false;
                    this.comboBox6.Enabled = false;
                    this.label11.Enabled = false;
                    break;

                case 4: // Timestamp format: DDThh:mm:ss.kkkk
                    this.comboBox8.Enabled = true;
                    this.label13.Enabled = true;
                    this.comboBox5.Enabled = true;
                    this.label10.Enabled = true;
                    this.comboBox7.Enabled = true;
                    this.label12.Enabled = true;
                    this.comboBox6.Enabled = false;
                    this.label11.Enabled = false;
                    break;

                case 5: // Timestamp format: MM-DDThh:mm:ss.kkkk
                    this.comboBox8.Enabled = true;
                    this.label13.Enabled = true;
                    this.comboBox5.Enabled = true;
                    this.label10.Enabled = true;
                    this.comboBox7.Enabled = true;
                    this.label12.Enabled = true;
                    this.comboBox6.Enabled = true;
                    this.label11.Enabled = true;
                    break;

                default: // Timestamp format: YYYY-MM-DDThh:mm:ss.kkkk
                    this.comboBox8.Enabled = true;
                    this.label13.Enabled = true;
                    this.comboBox5.Enabled = true;
                    this.label10.Enabled = true;
                    this.comboBox7.Enabled = true;
                    this.label12.Enabled = true;
                    this.comboBox6.Enabled = true;
                    this.label11.Enabled = true;
                    break;
            }
        }

        private void update_Timestamp_Warning_Label()
        {
            string message = this.comboBox3.SelectedItem.ToString();
            if (message == this.comboBox5.SelectedItem.ToString())
            {
                this.label4.Text = "WARNING:\n   It is recommended not to use the\n   selected value separator in the timestamp.\n   Value separator and Time separator are both ' " + message + " '";
                label4.Visible = true;
            }
            else if(message == this.comboBox8.SelectedItem.ToString())
            {
                this.label4.Text = "WARNING:\n   It is recommended not to use the\n   selected value separator in the timestamp.\n   Value separator and Time Ms separator are both ' " + message + " '";
                label4.Visible = true;
            }
            else if (message == this.comboBox6.SelectedItem.ToString())
            {
                this.label4.Text = "WARNING:\n   It is recommended not to use the\n   selected value separator in the timestamp.\n   Value separator and Date separator are both ' " + message + " '";
                label4.Visible = true;
            }
            else if (message == this.comboBox7.SelectedItem.ToString())
            {
                this.label4.Text = "WARNING:\n   It is recommended not to use the\n   selected value separator in the timestamp.\n   Value separator and TimeDate separator are both ' " + message + " '";
                label4.Visible = true;
            }
            else
            {
                this.label4.Visible = false;
            }
        }

        private void update_CANbus_Notice_Label()
        {
            int selectedIndex = this.comboBox1.SelectedIndex;
            bool isSilent = this.checkBox11.Checked;
            int rowCount = this.dataGridView3.Rows.Count;
            // The branches are checked in order, so the first match decides the notice. Index 0 of
            // comboBox1 is treated as the non-specific bit-rate choice. A row count other than
            // zero means transmit entries exist.
            if (((selectedIndex == 0) & isSilent) && (rowCount == 0))
            {
                this.label6.Text = "Notice:\n   If the CAN-bus bit-rate is known,\n   it is recommended to select a specific value";
                this.label6.Visible = true;
            }
            else if ((selectedIndex != 0) && (!isSilent))
            {
                this.label6.Text = "Notice:\n   It is recommended to enable silent mode\n   in safety critical applications";
                this.label6.Visible = true;
            }
            else if (((selectedIndex == 0) && (!isSilent) && (rowCount == 0)))
            {
                this.label6.Text = "Notice:\n   If the CAN-bus bit-rate is known,\n   it is recommended to select a specific value\n   Furthermore, it is recommended to enable silent mode\n   in safety critical applications";
                this.label6.Visible = true;
            }
            else if (((selectedIndex == 0) & isSilent) && (rowCount != 0))
            {
                this.label6.Text = "Notice:\n   If the CAN-bus bit-rate is known,\n   it is recommended to select a specific value\n   The logger is silent mode so note\n   that transmit messages will NOT be sent!";
                this.label6.Visible = true;
            }
            else
            {
                this.label6.Visible = false;
            }
        }

        private void update_dataGridView_ColumnHeaderText()
        {
            if (this.toolStripComboBox2.SelectedIndex == 0)
            {
                this.dataGridView1.Columns["ID"].HeaderText = "ID (DEC)";
            }
            else
            {
                this.dataGridView1.Columns["ID"].HeaderText = "ID (HEX)";
            }
        }

        private void DataGridView_EnabledChanged(DataGridView DGV)
        {
            DGV.ClearSelection();
            if (!DGV.Enabled)
            {
                DGV.DefaultCellStyle.BackColor = SystemColors.Control;
                DGV.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                DGV.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                DGV.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.GrayText;
                DGV.CurrentCell = null;
                DGV.EnableHeadersVisualStyles = false;
            }
            else
            {
                DGV.DefaultCellStyle.BackColor = SystemColors.Window;
                DGV.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                DGV.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Window;
                DGV.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                DGV.EnableHeadersVisualStyles = true;
            }
            // dataGridView2 is always invalidated here, whichever grid was passed in.
            this.dataGridView2.InvalidateColumn(0);
            this.dataGridView2.InvalidateColumn(1);
        }

        private void UseRangesCheckedChanged()
        {
            if (this.checkBox17.Checked)
            {
                this.checkBox1.Enabled = false;
                this.maskedTextBox1.Enabled = false;
                this.label1.Enabled = false;
                this.maskedTextBox2.Enabled = false;
                this.label3.Enabled = false;
                this.bindingNavigator1.Enabled = false;
                this.dataGridView1.Enabled = false;
                this.dataGridView2.Enabled = true;
                this.SetReadOnlyStateOfDGV();
            }
            else
            {
                // With ranges turned off, the ID grid controls are re-enabled only when Log All is
                // off. With Log All on they stay disabled, matching LogAll_CheckChanged.
                if (this.checkBox1.Checked)
                {
                    this.checkBox1.Enabled = true;
                    this.maskedTextBox2.Enabled = true;
                    this.label3.Enabled = true;
                }
                else
                {
                    this.checkBox1.Enabled = true;
                    this.maskedTextBox1.Enabled = true;
                    this.label1.Enabled = true;
                    this.maskedTextBox2.Enabled = true;
                    this.label3.Enabled = true;
                    this.bindingNavigator1.Enabled = true;
                    this.dataGridView1.Enabled = true;
                }
                this.dataGridView2.Enabled = false;
            }
        }

        private void SetReadOnlyStateOfDGV()
        {
            int rowCount = this.dataGridView2.Rows.Count;
            int columnCount = this.dataGridView2.Columns.Count;
            if (rowCount > 0)
            {
                for (int i = 0; i < rowCount; i++)
                {
                    if (!((bool)this.dataGridView2.Rows[i].Cells["Enable"].Value))
                    {
                        // Column 0 is left editable so that a disabled range row can be enabled
                        // again. Every other column follows the row's Enable value, which must be
                        // a bool.
                        for (int j = 1; j < columnCount; j++)
                        {
                            this.dataGridView2.Rows[i].Cells[j].ReadOnly = true;
                        }
                    }
                    else
                    {
                        for (int k = 1; k < columnCount; k++)
                        {
                            this.dataGridView2.Rows[i].Cells[k].ReadOnly = false;
                        }
                    }
                }
            }
        }

        private void SelectedModel_IndexChanged()
        {
            if (this.toolStripComboBox1.SelectedIndex == 1)
            {
                this.label14.Enabled = true;
                this.label15.Enabled = true;
                this.maskedTextBox4.Enabled = true;
                this.numericUpDown1.Enabled = true;
                this.numericUpDown2.Enabled = true;
                this.numericUpDown3.Enabled = true;
                this.checkBox2.Enabled = true;
            }
            else
            {
                this.label14.Enabled = false;
                this.label15.Enabled = false;
                this.maskedTextBox4.Enabled = false;
                this.numericUpDown1.Enabled = false;
                this.numericUpDown2.Enabled = false;
                this.numericUpDown3.Enabled = false;
                this.checkBox2.Enabled = false;
            }
        }

        private void update_Control_Heartbeat_WarningLabels()
        {
            // The warning is shown only when both messages are enabled, both use the same ID type
            // and both have identical ID text. The texts are compared as typed, so "7FF" and
            // "07FF" count as different.
            if (((this.checkBox13.Checked && this.checkBox15.Checked) && (this.checkBox14.Checked == this.checkBox16.Checked)) && (this.maskedTextBox5.Text == this.maskedTextBox6.Text))
            {
                this.label16.Text = "WARNING:\n   It is advised to not have the same heartbeat\n   and control CAN message ID.\n   Both are " + this.maskedTextBox5.Text;
                this.label18.Text = this.label16.Text;
                this.label16.Visible = true;
                this.label18.Visible = true;
            }
            else
            {
                this.label16.Visible = false;
                this.label18.Visible = false;
            }
        }

        private void update_Logging_Control_WarningLabels()
        {
            if ((!this.checkBox12.Checked && !this.checkBox15.Checked))
            {
                this.label23.Text = "WARNING:\n   With both \"Auto logging at power-up\" and ";
                this.label23.Text += "\"Control signal\" disabled,\n it is not possible to initiate logging.";
                this.label23.Visible = true;
            }
            else
            {
                this.label23.Visible = false;
            }
        }

        private byte switchTimestampComboBoxIndex2Value(byte iIndexOrValue, bool b2Value) // Index and Value Mapping switcher
        {
            // Convert from Index to Value or convert from Value to Index
            if(iIndexOrValue == 0)
            {
                return (byte)0;
            }

            if (b2Value) // Given Index and want value
            {
                // Combo index n maps to character code n + 31, and index 0 maps to 0 in both
                // directions. For example, index 1 gives 32, a space. A value between 1 and 30
                // converted back to an index would wrap around as a byte.
                return (byte)(iIndexOrValue + 31);
            }
            else // Given Value and want index
            {
                return (byte)(iIndexOrValue - 31);
            }
        }

        private string timestampPreview(int iFormat, int iMilli, int iTime, int iDate, int iTimeDate)
        {
            string sMilli = "";
            if(iMilli != 0) // Index 0 == Skip
            {
                // '&' has to be doubled because WinForms labels treat a single '&' as a mnemonic
                // prefix.
                if (iMilli == 7) // Index 7 maps to '&', which is doubled for display
                    sMilli = "&&";
                else
                    sMilli = ((char)(switchTimestampComboBoxIndex2Value((byte)iMilli, true))).ToString();
            }

            string sTime = "";
            if (iTime != 0) // Index 0 == Skip
            {
                if (iTime == 7)
                    sTime = "&&";
                else
                    sTime = ((char)(switchTimestampComboBoxIndex2Value((byte)iTime, true))).ToString();
            }
            string sDate = "";
            if (iDate != 0) // Index 0 == Skip
            {
                if (iDate == 7)
                    sDate = "&&";
                else
                    sDate = ((char)(switchTimestampComboBoxIndex2Value((byte)iDate, true))).ToString();
            }
            string sTimeDate = "";
            if (iTimeDate != 0) // Index 0 == Skip
            {
                if (iTimeDate == 7)
                    sTimeDate = "&&";
                else
                    sTimeDate = ((char)(switchTimestampComboBoxIndex2Value((byte)iTimeDate, true))).ToString();
            }

            switch (iFormat)
            {
                case 0: // Timestamp format: kkkk
                    // The preview uses "kkk" even where the format comment says kkkk. The time
                    // separator is repeated between hh, mm and ss. An unknown format index returns
                    // an empty string.
                    return ("kkk");

                case 1: // Timestamp format: ss.kkkk
                    return ("ss" + sMilli + "kkk");

                case 2: // Timestamp format: mm:ss.kkkk
                    return ("mm" + sTime + "ss" + sMilli + "kkk");

                case 3: // Timestamp format: hh:mm:ss.kkkk
                    return ("hh" + sTime + "mm" + sTime + "ss" + sMilli + "kkk");

                case 4: // Timestamp format: DDThh:mm:ss.kkkk
                    return ("DD" + sTimeDate + "hh" + sTime + "mm" + sTime + "ss" + sMilli + "kkk");

                case 5: // Timestamp format: MM-DDThh:mm:ss.kkkk
                    return ("MM" + sDate + "DD" + sTimeDate + "hh" + sTime + "mm" + sTime + "ss" + sMilli + "kkk");

                case 6: // Timestamp format: YYYY-MM-DDThh:mm:ss.kkkk
                    return ("YYYY" + sDate + "MM" + sDate + "DD" + sTimeDate + "hh" + sTime + "mm" + sTime + "ss" + sMilli + "kkk");
            }

            return ("");
        }


        private void ShowTab(TabPage tp)
        {
            // The tab control only ever holds one page; navigation swaps that page in.
            this.tabControl1.TabPages.Clear();
            this.tabControl1.TabPages.Insert(0, tp);
            this.dataGridView1.ClearSelection();
            this.dataGridView2.ClearSelection();
            this.dataGridView3.ClearSelection();
            // Above 96 DPI, the columns are resized to fit their headers. The first range column
            // gets 4 px extra.
            if (this.fDPIX > 96f)
            {
                this.dataGridView1.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.ColumnHeader);
                this.dataGridView2.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.ColumnHeader);
                this.dataGridView2.Columns[0].Width += 4;
            }
        }

        private TabPage node2TabPage(string sNodeName)
        {
            if(sNodeName == "NodeGeneral")
            {
                return this.TabPageLogFile;
            }
            if (sNodeName == "NodeDataFields")
            {
                return this.TabPageDataFields;
            }
            if (sNodeName == "NodeTimestamp")
            {
                return this.TabPageTimestamp;
            }
            if (sNodeName == "NodeRealTimeClock")
            {
                return this.TabPageRealTimeClock;
            }
            if (sNodeName == "NodeCANbus")
            {
                return this.TabPageCANbus;
            }
            if (sNodeName == "NodeHeartbeat")
            {
                return this.TabPageHeartbeat;
            }
            if (sNodeName == "NodeControl")
            {
                return this.TabPageControl;
            }
            if (sNodeName == "NodeTransmitList")
            {
                return this.TabPageTransmitList;
            }
            // Both ID nodes open the individual IDs page. An unknown node name falls back to the
            // log file page.
            if (sNodeName == "NodeIDandSampling")
            {
                return this.TabPageIndividualIDs;
            }
            if (sNodeName == "NodeIndividualIDs")
            {
                return this.TabPageIndividualIDs;
            }
            if (sNodeName == "NodeRangeIDs")
            {
                return this.TabPageRangeIDs;
            }

            return this.TabPageLogFile;
        }

        /// <summary>
        /// At most four distinct DS values are allowed across the standard and extended groups
        /// together. A value shared by both groups counts twice. iRowNew's DS is replaced by oDSnew
        /// before counting. The method also sets bDSfull, which AddEntry reads.
        /// </summary>
        private bool ValidatingNewDSvalue(object oDSnew, int iRowNew)
        {
            int iRowsDGV = this.dataGridView1.Rows.Count;
            if (iRowsDGV > 0)
            {
                // Make a list of the possible DS values in the Standard and Extended ID range
                List<object> lDSstandard = new List<object>();
                List<object> lDSextended = new List<object>();
                for (int _i = 0; _i < iRowsDGV; _i++)
                {
                    if(!((bool)this.dataGridView1.Rows[_i].Cells["SE"].Value)) // Standard range
                    {
                        if(_i == iRowNew) // If current row is the new row
                        {
                            lDSstandard.Add(oDSnew);
                        }
                        else
                        {
                            lDSstandard.Add(this.dataGridView1.Rows[_i].Cells["DS"].Value);
                        }
                    }
                    else // Extended range
                    {
                        if (_i == iRowNew) // If current row is the new row
                        {
                            lDSextended.Add(oDSnew);
                        }
                        else
                        {
                            lDSextended.Add(this.dataGridView1.Rows[_i].Cells["DS"].Value);
                        }
                    }
                }

                // Remove duplicate values
                lDSstandard = lDSstandard.Distinct().ToList();
                lDSextended = lDSextended.Distinct().ToList();

                // Make a list of all unique DS values
                int iListSize = lDSstandard.Count + lDSextended.Count;

                // Compare the number of all unique values with four and return true/false
                if (iListSize < 4) // Array can be filled
                {
                    this.bDSfull = false;
                    return true;
                }
                else if (iListSize == 4) // Array is full -> Set bDSfull
                {
                    this.bDSfull = true;
                    return true;
                }
                else // Array was full -> ERROR
                {
                    this.bDSfull = true;
                    return false;
                }
            }
            else // No table entries
            {
                this.bDSfull = false;
                return true;
            }
        }

        private void ValidatingIDstring()
        {
            // With no rows or no current cell, the ID is validated as extended, which is the wider
            // 29-bit limit.
            bool bExtended = true;
            bool bNumberBase = false;
            if (this.dataGridView1.Rows.Count > 0 && this.dataGridView1.CurrentCell != null)
            {
                bExtended = (bool)this.dataGridView1.Rows[this.dataGridView1.CurrentCell.RowIndex].Cells["SE"].Value;
            }

            if (this.toolStripComboBox2.SelectedIndex == 1)
            {
                bNumberBase = true;
            }
            if (!PublicFunctions.IsValidIDdata(this.maskedTextBox1.Text, bNumberBase, bExtended))
            {
                // An invalid ID is reset to "1" before the error message appears.
                this.maskedTextBox1.Text = "1";
                this.ShowIDErrorMessage(bExtended, bNumberBase);
            }
            base.Validate();
            this.BindingSourceIndividual.EndEdit();
        }

        private void ValidatingIDstring_Ranges(DataGridViewCell dgvCell)
        {
            bool bExtended = (bool)this.dataGridView2.Rows[dgvCell.RowIndex].Cells["Extended"].Value;
            bool bNumberBase = false;
            if (this.toolStripComboBox2.SelectedIndex == 1)
            {
                bNumberBase = true;
            }
            if (!PublicFunctions.IsValidIDdata(dgvCell.Value.ToString(), bNumberBase, bExtended))
            {
                dgvCell.Value = "0";
                this.ShowIDErrorMessage(bExtended, bNumberBase);
            }
            base.Validate();
            // This commits BindingSourceIndividual even though the cell being edited belongs to
            // the range grid.
            this.BindingSourceIndividual.EndEdit();
        }

        private bool ValidatingIDstring_Ranges_NoMessage(DataGridViewCell dgvCell)
        {
            // false is returned if the entry is erroneous
            bool bNumberBase = false;
            if (this.toolStripComboBox2.SelectedIndex == 1)
            {
                bNumberBase = true;
            }
            // This check always uses the standard 11-bit limit, whatever the row's Extended flag
            // says. An invalid cell is reset to "0" without any message.
            if (!PublicFunctions.IsValidIDdata(dgvCell.Value.ToString(), bNumberBase, false))
            {
                dgvCell.Value = "0";
                base.Validate();
                this.BindingSourceIndividual.EndEdit();
                return false;
            }
            base.Validate();
            this.BindingSourceIndividual.EndEdit();
            return true;
        }

        private void ShowIDErrorMessage(bool bIDtype, bool bNumberBase)
        {
            string sLimitMessage = "";
            if (!bIDtype) // Standard
            {
                if (!bNumberBase) // Dec
                {
                    sLimitMessage = "ID must be an 11 bit unsigned integer.\nLargest DEC number is 2047.";
                }
                else // Hex
                {
                    sLimitMessage = "ID must be an 11 bit unsigned integer.\nLargest HEX number is 7FF.";
                }
            }
            else // Extended
            {
                if (!bNumberBase) // Dec
                {
                    sLimitMessage = "ID must be a 29 bit unsigned integer.\nLargest DEC number is 536870911.";
                }
                else // Hex
                {
                    sLimitMessage = "ID must be a 29 bit unsigned integer.\nLargest HEX number is 1FFFFFFF.";
                }
            }
            MessageBox.Show(sLimitMessage);
        }

        private string updatePreviewText()
        {
            string strModel = "CANLogger1000";
            if (this.toolStripComboBox1.SelectedIndex == 1)
            {
                strModel = "CANLogger2000";
            }
            else if (this.toolStripComboBox1.SelectedIndex == 2)
            {
                strModel = "CANLogger3000";
            }
            return PublicFunctions.CreateLogFilePreviewText(strModel, this.maskedTextBox7.Text, this.toolStripComboBox2.Text, this.comboBox3.Text, this.comboBox2.SelectedIndex, this.comboBox8.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox7.Text, this.comboBox1.Text, Convert.ToString(this.checkBox11.Checked).ToLower(), Convert.ToString(this.checkBox3.Checked).ToLower(), this.checkBox5.Checked, this.checkBox6.Checked, this.checkBox7.Checked, this.checkBox8.Checked, this.checkBox9.Checked, this.checkBox10.Checked);
        }

        private bool UnsavedChanges()
        {
            int iNumberOfIndIDs = this.NewDataSet_Individual.Tables[0].Rows.Count;
            // Value separator index n is stored as character code n + 32, so index 0 is a space.
            // This offset differs from the timestamp separators, which use n + 31.
            byte bValueSeparator = (byte)((int)(this.comboBox3.SelectedIndex + 32));
            bool bNumberBase = false;
            if (this.toolStripComboBox2.SelectedIndex == 1)
            {
                bNumberBase = true;
            }

            byte bTimestampFormat = (byte)this.comboBox2.SelectedIndex;
            byte bTimestampTimeSeparator = switchTimestampComboBoxIndex2Value((byte)this.comboBox5.SelectedIndex, true);
            byte bTimestampDateSeparator = switchTimestampComboBoxIndex2Value((byte)this.comboBox6.SelectedIndex, true);
            byte bTimestampTimeDateSeparator = switchTimestampComboBoxIndex2Value((byte)this.comboBox7.SelectedIndex, true);
            byte bTimestampTimeSeparatorMs = switchTimestampComboBoxIndex2Value((byte)this.comboBox8.SelectedIndex, true);

            bool ranges_Equal = true;
            // Tables compare equal only with the same row count and the same text in every cell,
            // in order. The break leaves only the inner loop, but the flag is already false at
            // that point.
            if (this.NewDataSet_Ranges.Tables[0].Rows.Count == this.dsSavedUseRanges.Tables[0].Rows.Count)
            {
                for (int i = 0; i < this.NewDataSet_Ranges.Tables[0].Rows.Count; i++)
                {
                    for (int j = 0; j < this.NewDataSet_Ranges.Tables[0].Columns.Count; j++)
                    {
                        if (this.NewDataSet_Ranges.Tables[0].Rows[i][j].ToString() != this.dsSavedUseRanges.Tables[0].Rows[i][j].ToString())
                        {
                            ranges_Equal = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                ranges_Equal = false;
            }

            bool transmit_Equal = true;
            if (this.NewDataSet_Transmit.Tables[0].Rows.Count == this.dsSavedTransmit.Tables[0].Rows.Count)
            {
                for (int i = 0; i < this.NewDataSet_Transmit.Tables[0].Rows.Count; i++)
                {
                    for (int j = 0; j < this.NewDataSet_Transmit.Tables[0].Columns.Count; j++)
                    {
                        if (this.NewDataSet_Transmit.Tables[0].Rows[i][j].ToString() != this.dsSavedTransmit.Tables[0].Rows[i][j].ToString())
                        {
                            transmit_Equal = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                transmit_Equal = false;
            }

            // Comparison in top-down order on CANfig, Transmit and IDs tab. Faster exit strategy if anything changed.
            if ((this.bSavedNumberBase != bNumberBase) || (this.bSavedValueSeparator != bValueSeparator) ||
                      (this.iSavedFileSizeLimit != PublicFunctions.uintString2uint(this.maskedTextBox3.Text)) ||
                      (this.bSavedCyclicLogging != this.checkBox3.Checked) || (this.bSavedTimestamp != this.checkBox5.Checked) ||
                      (this.bSavedLost != this.checkBox6.Checked) || (this.bSavedType != this.checkBox7.Checked) ||
                      (this.bSavedID != this.checkBox8.Checked) || (this.bSavedDataLength != this.checkBox9.Checked) || (this.bSavedData != this.checkBox10.Checked) ||
                      (this.bSavedSilent != this.checkBox11.Checked) || (this.sSavedBitRate != this.comboBox1.SelectedItem.ToString()) ||
                      (iNumberOfIndIDs != this.lSavedID.Count<string>()) ||
                      (iNumberOfIndIDs != this.lSavedDS.Count<string>()) || (this.sSavedModel != this.toolStripComboBox1.SelectedItem.ToString()) ||
                      (this.decSavedAdjustHours != this.numericUpDown1.Value) || (this.decSavedAdjustMin != this.numericUpDown2.Value) ||
                      (this.decSavedAdjustSec != this.numericUpDown3.Value) || (this.bSavedLoggingEnb != this.checkBox12.Checked) ||
                      (this.bSavedHeartbeatEnb != this.checkBox13.Checked) || (this.bSavedHeartbeatExtendedID != this.checkBox14.Checked) ||
                      (this.sSavedHeartbeatMsgID != this.maskedTextBox5.Text) || (this.bSavedControlEnb != this.checkBox15.Checked) ||
                      (this.bSavedControlExtendedID != this.checkBox16.Checked) || (this.sSavedControlMsgID != this.maskedTextBox6.Text) ||
                      (this.bSavedTimestampFormat != bTimestampFormat) || (this.bSavedTimestampTimeSeparator != bTimestampTimeSeparator) ||
                      (this.bSavedTimestampDateSeparator != bTimestampDateSeparator) || (this.bSavedTimestampTimeDateSeparator != bTimestampTimeDateSeparator) ||
                      (this.sSavedLoggerID != this.maskedTextBox7.Text) || (this.bSavedTimestampTimeSeparatorMs != bTimestampTimeSeparatorMs) ||
                      (this.bSavedUseRangesAsID != this.checkBox17.Checked) || (!ranges_Equal) || (!transmit_Equal))
            {
                return true;
            }

            int i2 = 0;
            DataRow row = null;
            while (i2 < iNumberOfIndIDs)
            {
                row = this.NewDataSet_Individual.Tables[0].Rows[i2];
                // The saved SE list holds lower-case text, so the bound value is lower-cased
                // before comparing, for example "True" becomes "true".
                if (row["SE"].ToString().ToLower() != this.lSavedSE[i2])
                {
                    return true;
                }
                if (row["ID"].ToString() != this.lSavedID[i2])
                {
                    return true;
                }
                if (row["DS"].ToString() != this.lSavedDS[i2])
                {
                    return true;
                }
                i2++;
            }
            return false;
        }
    }
}
