/*
 * Backs the logger configuration form: event handlers check the text boxes and grids that edit
 * three tables (individual IDs, ID ranges and transmit messages) and many single settings, and
 * helpers enable, disable and relabel controls to match the selected model, number base and
 * options. Edits reach the tables through binding sources, so many paths end with Validate or
 * EndEdit to commit the pending row edit. The fields currentInputBase and isDSfull are shared
 * state: the first says whether every ID text in the tables is DEC or HEX, the second is refreshed
 * by ValidatingNewDSvalue and read by AddEntry. SaveToGlobals gathers the form into a
 * ConfigurationSettings snapshot, which WriteToXmlDatabaseCustom serializes. Comparing two such
 * serializations detects unsaved changes, and the export writes the snapshot to config.xml and
 * config.ini.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CANvas.Base;
using CANvas.Properties;
using CANvas.Utilities.ConfigFile;
using CANvas.Utilities.DataObjects;
using CANvas.Utilities.Enumerations;
using CANvas.Utilities.PublicFunctions;
using CANvas.Utilities.StaticFunctions;

namespace CANvas.Configuration
{
    using Convert = System.Convert;

    public partial class FormCustomID : CANvasForm
    {
        /// <summary>
        /// Checks the down-sampling box after it loses focus. Text outside 1 to 256 becomes "1"
        /// with a message. A valid value that would make a fifth distinct down-sampling rate is
        /// refused, and the current row's SE and DS are copied back from another row. With an empty
        /// table nothing is checked or written.
        /// </summary>
        private void MaskedTextBox2_Validated(object sender, EventArgs e)
        {
            int NumberOfRows = configurationDatasetIndividual.Tables[0].Rows.Count;

            if (NumberOfRows > 0) /* Only if the grid is filled... */
            {
                // Field must contain a number between 1 and 256. If not, replace by 1.
                string value = maskedTextBox2.Text;
                if (value.IsBetween(INPUT_BASE.Dec, 1, 256))
                {
                    int iRow = bindingSourceIndividual.Position;

                    // Make sure there are max 4 different ds values
                    if (!ValidatingNewDSvalue(value, iRow))
                    {
                        MessageBox.Show("There can only be 4 different down-sampling rates.\n\n" +
                            "If using both standard and extended IDs the sum of the down-sampling rates between them" +
                            " must also be equal to or less than 4:\n" +
                            "Example:\n" +
                            "         Standard IDs uses down-sampling rate 1\n" +
                            "         Extended IDs uses down-sampling rates 1, 10, and 100\n" +
                            "         The total number of down-sampling rates used is 4.");

                        // Restore values in current row
                        bool storedSE = (bool)configurationDatasetIndividual.Tables[0].Rows[iRow]["SE"];
                        bool foundSameType = false;

                        // Look for a row with the same SE as current that has valid value and take the DS from there.
                        int r = 0;
                        // The loop stops at the first row other than iRow whose SE equals
                        // storedSE, and r advances only past rows that do not qualify, so on exit
                        // r is that row's index or NumberOfRows. Example: SE values [false, true,
                        // false] with iRow 0 and storedSE false go r 0 to 1 to 2 and stop at 2.
                        while (r < NumberOfRows && foundSameType == false)
                        {
                            if ((bool)configurationDatasetIndividual.Tables[0].Rows[r]["SE"] == storedSE) // Same SE
                            {
                                if (r != iRow)
                                {
                                    foundSameType = true;
                                }
                                else
                                {
                                    r++;
                                }
                            }
                            else
                            {
                                r++;
                            }
                        }
                        // When no other row has the same type, row 0 is the source. It may be the
                        // current row itself, or a row of the other type, and in that case the
                        // current row's SE changes as well.
                        if (foundSameType == false)
                            r = 0;

                        // SE and DS are copied as a pair from one existing row, so the restored
                        // row adds no new distinct rate to either group.
                        DataRow sourceRow = configurationDatasetIndividual.Tables[0].Rows[r];
                        configurationDatasetIndividual.Tables[0].Rows[iRow]["SE"] = sourceRow["SE"];
                        configurationDatasetIndividual.Tables[0].Rows[iRow]["DS"] = sourceRow["DS"];
                    }
                }
                else
                {
                    // The text is replaced before the message, so the binding write below stores
                    // "1" in the row.
                    maskedTextBox2.Text = "1";
                    MessageBox.Show("Down-sampling prescaler must be between 1 and 256.\nThere can be up to 4 different down-sampling rates.");
                }

                // WriteValue and then EndEdit push the restored or accepted values through the
                // binding into configurationDatasetIndividual. Without EndEdit the pending row edit could
                // stay uncommitted.
                maskedTextBox2.DataBindings["Text"].WriteValue();
                bindingSourceIndividual.EndEdit();
            }
        }

        private void MaskedTextBox3_Validated(object sender, EventArgs e)
        {
            // Any text that is not an integer from 1 to 99999 falls back to the default 20, and no
            // message is shown.
            if (!maskedTextBox3.Text.IsBetween(INPUT_BASE.Dec, 1, 99999))
            {
                maskedTextBox3.Text = "20";
            }
        }

        /// <summary>
        /// Heartbeat ID box: the allowed range follows checkBox14 and the current number base, and
        /// the message names the limit for that combination.
        /// </summary>
        private void MaskedTextBox5_Validated(object sender, EventArgs e)
        {
            // Field must contain an unsigned integer (11 bits unless checkbox checked where it is 29 bits). If not, replace by 1.
            if (!PublicFunctions.IsValidID(maskedTextBox5.Text, currentInputBase, PublicFunctions.Bool2IdType(checkBox14.Checked)))
            {
                maskedTextBox5.Text = "1";
                IncorrectIdInputMessage("Heartbeat message value ", currentInputBase, PublicFunctions.Bool2IdType(checkBox14.Checked));
            }
            // The text is uppercased after the check, so HEX digits typed as "7ff" are kept as
            // "7FF" and compare equal to the control ID text in the duplicate warning.
            maskedTextBox5.Text = maskedTextBox5.Text.ToUpper();


            // Runs after the uppercase step, so the duplicate-ID warning compares the final texts.
            Update_Control_Heartbeat_WarningLabels();
        }

        /// <summary>
        /// Control ID box: same rule as the heartbeat box, with the extended flag taken from
        /// checkBox16.
        /// </summary>
        private void MaskedTextBox6_Validated(object sender, EventArgs e)
        {
            // Field must contain an unsigned integer (11 bits unless checkbox checked where it is 29 bits). If not, replace by 1.
            if (!PublicFunctions.IsValidID(maskedTextBox6.Text, currentInputBase, PublicFunctions.Bool2IdType(checkBox16.Checked)))
            {
                maskedTextBox6.Text = "1";
                IncorrectIdInputMessage("Control message value ", currentInputBase, PublicFunctions.Bool2IdType(checkBox16.Checked));
            }
            // Uppercased for the same reason as the heartbeat box, so the two texts can be
            // compared directly.
            maskedTextBox6.Text = maskedTextBox6.Text.ToUpper();

            Update_Control_Heartbeat_WarningLabels();
        }

        /// <summary>
        /// Shared by the heartbeat and control enable boxes.
        /// </summary>
        private void CheckBoxControlAndHeartbeat_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking validates every child control, so the Validated handlers of the ID boxes
            // run on their current text at this point.
            if (!((CheckBox)sender).Checked)
            {
                /* Triggers validation of maskedTextBoxes */
                this.ValidateChildren();
            }

            Update_Control_Heartbeat_WarningLabels();
        }

        /// <summary>
        /// Switches every ID text in the form between DEC and HEX: the heartbeat and control boxes,
        /// the ID column of the individual table, the First and Last columns of the range table,
        /// and the message ID and eight data bytes of the transmit table. Headers and labels are
        /// renamed to match. Choosing the base already in use does nothing.
        /// </summary>
        private void ToolStripComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex 1 means HEX and any other index means DEC.
            INPUT_BASE newInputBase = toolStripComboBox2.SelectedIndex == 1 ? INPUT_BASE.Hex : INPUT_BASE.Dec;

            // Check if transitioning from DEC to HEX or the other way or not at all!
            // Do the conversion from HEX <-> DEC in all relevant cells
            if (newInputBase != currentInputBase)
            {
                /* ------------------- Set custom ID tab header labels ------------------ */
                if (newInputBase == INPUT_BASE.Hex)
                {
                    label17.Text = "CAN message ID (HEX)";
                    label19.Text = "CAN message ID (HEX)";

                    // Example: "2047" becomes "7FF". Convert.ToInt32 with base 10 throws on text
                    // that is not a decimal number, so both boxes must hold valid text when the
                    // base changes.
                    maskedTextBox5.Text = Convert.ToString(Convert.ToInt32(maskedTextBox5.Text, 10), 16).ToUpper(); // DEC -> HEX
                    maskedTextBox6.Text = Convert.ToString(Convert.ToInt32(maskedTextBox6.Text, 10), 16).ToUpper(); // DEC -> HEX
                }
                else
                {
                    label17.Text = "CAN message ID (DEC)";
                    label19.Text = "CAN message ID (DEC)";

                    // Hex to decimal, for example "1FFFFFFF" becomes "536870911". This relies on
                    // the boxes having been validated in the old 
                    maskedTextBox5.Text = Convert.ToString(Convert.ToInt32(maskedTextBox5.Text, 16), 10); // HEX -> DEC
                    maskedTextBox6.Text = Convert.ToString(Convert.ToInt32(maskedTextBox6.Text, 16), 10); // HEX -> DEC
                }
                // Reads toolStripComboBox2.SelectedIndex, which already holds the new base, so the
                // ID column is renamed before its values change.
                Update_dataGridView_ColumnHeaderText();

                /* ------------------- Update the custom ID list (dataGridView1) ------------------ */
                int rows = configurationDatasetIndividual.Tables[0].Rows.Count;

                if (newInputBase == INPUT_BASE.Hex)
                {
                    label1.Text = "ID value (HEX):"; /* Label above input, dataGridView1*/
                    // Example: ID "255" becomes "FF", and in the other direction "FF" becomes
                    // "255".
                    for (int i = 0; i < rows; i++)
                    {
                        configurationDatasetIndividual.Tables[0].Rows[i]["ID"] = PublicFunctions.IntString2hex(configurationDatasetIndividual.Tables[0].Rows[i]["ID"].ToString()); // DEC -> HEX
                    }
                }
                else
                {
                    label1.Text = "ID value (DEC):"; /* Label above input, dataGridView1 */
                    for (int i = 0; i < rows; i++)
                    {
                        configurationDatasetIndividual.Tables[0].Rows[i]["ID"] = PublicFunctions.Hex2uint(configurationDatasetIndividual.Tables[0].Rows[i]["ID"].ToString()).ToString(); // HEX -> DEC
                    }
                }

                // currentInputBase still holds the old base here, because it changes only after
                // all three tables are converted. Validate runs the focused control's validation
                // and EndEdit commits the individual table's current row edit.
                this.Validate();
                bindingSourceIndividual.EndEdit();

                /* -------------- Update the ID range list (dataGridView2) -------------------------------------- */
                int rows2 = configurationDatasetRanges.Tables[0].Rows.Count;
                int rowIndex = 0;

                if (newInputBase == INPUT_BASE.Hex)
                {
                    dataGridView2.Columns["First"].HeaderText = "First ID (HEX)";
                    dataGridView2.Columns["Last"].HeaderText = "Last ID (HEX)";

                    // The rowIndex counter starts at 0 before this loop and is reset before the transmit
                    // loop, because it is shared between the two grids.
                    for (; rowIndex < rows2; rowIndex++)
                    {
                        // DEC -> HEX
                        configurationDatasetRanges.Tables[0].Rows[rowIndex]["First"] = PublicFunctions.IntString2hex(configurationDatasetRanges.Tables[0].Rows[rowIndex]["First"].ToString());
                        configurationDatasetRanges.Tables[0].Rows[rowIndex]["Last"] = PublicFunctions.IntString2hex(configurationDatasetRanges.Tables[0].Rows[rowIndex]["Last"].ToString());
                    }
                }
                else
                {
                    dataGridView2.Columns["First"].HeaderText = "First ID (DEC)";
                    dataGridView2.Columns["Last"].HeaderText = "Last ID (DEC)";
                    for (; rowIndex < rows2; rowIndex++)
                    {
                        // HEX -> DEC
                        configurationDatasetRanges.Tables[0].Rows[rowIndex]["First"] = PublicFunctions.Hex2uint(configurationDatasetRanges.Tables[0].Rows[rowIndex]["First"].ToString()).ToString();
                        configurationDatasetRanges.Tables[0].Rows[rowIndex]["Last"] = PublicFunctions.Hex2uint(configurationDatasetRanges.Tables[0].Rows[rowIndex]["Last"].ToString()).ToString();
                    }
                }

                /* ------------------- Update the transmit grid (dataGridView3) ------------------ */
                int rows3 = configurationDatasetTransmit.Tables[0].Rows.Count;
                rowIndex = 0;

                if (newInputBase == INPUT_BASE.Hex)
                {
                    // Headers are set by position, so this array must list dataGridView3's columns
                    // in their display order. Only the message ID and byte headers change their
                    // base label, while period and delay stay DEC.
                    string[] gridcolumns = { "Destination", "Mode", "Period (DEC)", "Delay (DEC)", "Extended ID", "Message ID (HEX)", "Data Bytes", "Byte 1 (HEX)",
                                             "Byte 2 (HEX)", "Byte 3 (HEX)", "Byte 4 (HEX)", "Byte 5 (HEX)", "Byte 6 (HEX)", "Byte 7 (HEX)", "Byte 8 (HEX)"};
                    for (int i = 0; i < gridcolumns.Length; i++)
                    {
                        dataGridView3.Columns[i].HeaderText = gridcolumns[i];
                    }

                    // Period and Delay values are left as they are, and only MessageID and Byte1
                    // to Byte8 are converted. Example: byte "200" becomes "C8".
                    for (; rowIndex < rows3; rowIndex++)
                    {
                        // DEC -> HEX
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["MessageID"] = PublicFunctions.IntString2hex(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["MessageID"].ToString());
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte1"] = PublicFunctions.IntString2hex(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte1"].ToString());
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte2"] = PublicFunctions.IntString2hex(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte2"].ToString());
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte3"] = PublicFunctions.IntString2hex(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte3"].ToString());
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte4"] = PublicFunctions.IntString2hex(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte4"].ToString());
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte5"] = PublicFunctions.IntString2hex(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte5"].ToString());
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte6"] = PublicFunctions.IntString2hex(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte6"].ToString());
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte7"] = PublicFunctions.IntString2hex(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte7"].ToString());
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte8"] = PublicFunctions.IntString2hex(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte8"].ToString());
                    }
                }
                else
                {
                    string[] gridcolumns = { "Destination", "Mode", "Period (DEC)", "Delay (DEC)", "Extended ID", "Message ID (DEC)", "Data Bytes", "Byte 1 (DEC)",
                                             "Byte 2 (DEC)", "Byte 3 (DEC)", "Byte 4 (DEC)", "Byte 5 (DEC)", "Byte 6 (DEC)", "Byte 7 (DEC)", "Byte 8 (DEC)"};
                    for (int i = 0; i < gridcolumns.Length; i++)
                    {
                        dataGridView3.Columns[i].HeaderText = gridcolumns[i];
                    }

                    for (; rowIndex < rows3; rowIndex++)
                    {
                        // HEX -> DEC
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["MessageID"] = PublicFunctions.Hex2uint(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["MessageID"].ToString()).ToString();
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte1"] = PublicFunctions.Hex2uint(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte1"].ToString()).ToString();
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte2"] = PublicFunctions.Hex2uint(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte2"].ToString()).ToString();
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte3"] = PublicFunctions.Hex2uint(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte3"].ToString()).ToString();
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte4"] = PublicFunctions.Hex2uint(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte4"].ToString()).ToString();
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte5"] = PublicFunctions.Hex2uint(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte5"].ToString()).ToString();
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte6"] = PublicFunctions.Hex2uint(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte6"].ToString()).ToString();
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte7"] = PublicFunctions.Hex2uint(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte7"].ToString()).ToString();
                        configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte8"] = PublicFunctions.Hex2uint(configurationDatasetTransmit.Tables[0].Rows[rowIndex]["Byte8"].ToString()).ToString();
                    }
                }

                /* ------------------------- Also, update the preview window ----------------------*/
                formPreview.UpdatePreview = UpdatePreviewText();

                // At the end, update the CurrentNumberSystem flag
                currentInputBase = newInputBase;
            }
        }

        private void CheckBoxLogAll_CheckedChanged(object sender, EventArgs e)
        {
            LogAll_CheckChanged();
        }

       /// <summary>
       /// Click is raised after the box has toggled, so Checked true means log all was just
       /// switched on. If IDs exist, the user is asked: Yes clears the table, and No unticks the
       /// box again, which raises CheckedChanged and re-enables the ID controls.
       /// </summary>
       private void CheckBoxLogAll_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true) // Was not selected before click, but is now, se check if custom IDs already selected!
            {
                if (configurationDatasetIndividual.Tables[0].Rows.Count > 0) // if rows already entered, warn the user and revert to maskedTextBox (and tick box again)
                {
                    if (MessageBox.Show("This will delete the entered IDs.\nDo you want to Continue?", "Log all IDs", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        configurationDatasetIndividual.Tables[0].Clear();

                        // Reset maskedTextBox2 to 1
                        maskedTextBox2.Text = "1";
                        // Focus goes to the down-sampling box, whose text SaveToGlobals stores as
                        // the log-all rate while log all is on.
                        maskedTextBox2.Select();
                    }
                    else
                    {
                        checkBox1.Checked = false;
                    }
                }
                else
                {
                    maskedTextBox2.Select();
                }
            }
        }

        /// <summary>
        /// Order matters: the model-dependent controls are enabled first, then the tab control is
        /// resized to them, then the preview is rebuilt with the new model name.
        /// </summary>
        private void Model_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedModel_IndexChanged();

            /* After updating the window for the correct model, the tab control
             * adapts to the number of controls on the tab */
            PublicFunctions.SetTabControlSize(tabControl1);

            // Also, update the preview text
            formPreview.UpdatePreview = UpdatePreviewText();
        }

        /// <summary>
        /// Asks for confirmation when the base-date box is ticked. Yes shows the date box and its
        /// panel and sets changeBaseDate, which SaveToGlobals stores. No unticks the box, which
        /// raises this handler again, and the unchecked branch then hides the controls and restores
        /// the box text.
        /// </summary>
        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            // If it is checked, ask the user if it is ok before checking and reveling the derivative controls.
            if (checkBox2.Checked)
            {
                if (MessageBox.Show("Warning! You are about to change the base date and time.\nIt is recommended to use the time adjustment option if " +
                    "possible.\n\nPlease refer to the device manual.\n\nDo you want to continue?", "Change base date and time", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // The box text is cleared while the date controls are shown, and the unchecked
                    // branch puts it back.
                    checkBox2.Text = "";
                    label15.Enabled = true;
                    label15.Visible = true;
                    maskedTextBox4.Enabled = true;
                    maskedTextBox4.Visible = true;
                    tableLayoutPanel13.Visible = true;
                    changeBaseDate = true;
                }
                else
                {
                    checkBox2.Checked = false;
                    changeBaseDate = false;
                }
            }
            else
            {
                checkBox2.Text = "Change base date";
                // changeBaseDate always ends up false when the box is unchecked, whatever its
                // earlier value.
                if (changeBaseDate == true) // If true, previous state was changed and validation complete, so restore to false
                {
                    changeBaseDate = false;
                }

                // Disable controls
                label15.Enabled = false;
                label15.Visible = false;
                maskedTextBox4.Enabled = false;
                maskedTextBox4.Visible = false;
                tableLayoutPanel13.Visible = false;
                
            }
        }

        private void HomeButton_Click(object sender, EventArgs e)
        {
            // GoBack is set before closing so the owner can tell a return to the start window apart
            // from an abort when the form closes.
            GoBack = true;
            formPreview.Close();
            this.Close();
        }

        /// <summary>
        /// Hides the tooltip shown by the last hover or enter handler, as controlToolTip is the
        /// control it was anchored to and stays null until such a handler sets it. The title is
        /// cleared because it stays on the shared toolTip, and several handlers set no title of
        /// their own.
        /// </summary>
        private void ControlToolTip_Hide(object sender, EventArgs e)
        {
            if (controlToolTip != null)
                toolTip.Hide(controlToolTip);

            toolTip.ToolTipTitle = "";
        }

        private void MouseLeave_Title(object sender, EventArgs e)
        {
            ControlToolTip_Hide(sender, e);
        }

        // Check for ENTER key in maskedTextBox, then trigger Validated() event
        private void MaskedTextBox1And2_KeyDown(object sender, KeyEventArgs e)
        {
             // ValidateChildren runs the Validating and Validated handlers of the form's controls,
             // which check the ID and down-sampling boxes and write them to the row. EndEdit then
             // commits that row.
             if (e.KeyCode == Keys.Return)
             {
                 this.ValidateChildren();

                 bindingSourceIndividual.EndEdit();

                 e.SuppressKeyPress = true;  // Stops the beep
             }
        }

        private void MaskedTextBox3_KeyDown(object sender, KeyEventArgs e)
        {
             if (e.KeyCode == Keys.Return)
             {
                 // Validate checks the focused control, here the file size box, so
                 // MaskedTextBox3_Validated runs on Return.
                 this.Validate();
                 e.SuppressKeyPress = true;  // Stops the beep
             }
        }

        /// <summary>
        /// Selecting all text on entry lets a typed value replace the old one.
        /// </summary>
        private void MaskedTextBox1and2_Enter(object sender, EventArgs e)
        {
             ((MaskedTextBox)sender).SelectAll();
        }

        private void CheckBox1_MouseHover(object sender, EventArgs e)
        {
            // Each hover handler stores its anchor control in controlToolTip, so
            // ControlToolTip_Hide can hide the tooltip later. The text is placed just below the
            // anchor, at y equal to its height.
            controlToolTip = checkBox1;
            toolTip.Show("Log all IDs - standard and extended", controlToolTip, 0, controlToolTip.Height);
        }

        private void MaskedTextBox2_MouseHover(object sender, EventArgs e)
        {
             // Anchored to label3, like Label3_MouseHover, so hovering the box or its label shows
             // the tooltip at the same place.
             controlToolTip = label3;
             toolTip.ToolTipTitle = "Down-sampling";
             toolTip.Show("Datatype is always DEC and range is 1-256.\n1 (default) includes all messages, 2 every second message, and so forth.\nThere can be up to 4 different down-sampling rates.", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label3_MouseHover(object sender, EventArgs e)
        {
             controlToolTip = label3;
             toolTip.ToolTipTitle = "Down-sampling";
             toolTip.Show("Datatype is always DEC and range is 1-256.\n1 (default) includes all messages, 2 every second message, and so forth.\nThere can be up to 4 different down-sampling rates.", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label1_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label1;
            toolTip.ToolTipTitle = "ID value";
            // The base name comes from the base selector's text, "DEC" or "HEX", so the hint
            // follows the current base.
            toolTip.Show("Specify an ID as a " + toolStripComboBox2.Text + " value", controlToolTip, 0, controlToolTip.Height);
        }

        private void MaskedTextBox1_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label1;
            toolTip.ToolTipTitle = "ID value";
            toolTip.Show("Specify an ID as a " + toolStripComboBox2.Text + " value", controlToolTip, 0, controlToolTip.Height);
        }

        private void MaskedTextBox3_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox3;
            toolTip.Show("File split size in MB\nWhen size is reached a new log file is created", controlToolTip, 0, controlToolTip.Height);
        }

        private void ComboBox1_Click(object sender, EventArgs e)
        {
            // toolTipTimed is a separate tooltip from toolTip. Clicking the combo box hides it if it was
            // ever created.
            if (toolTipTimed != null) // If the timed tooltip is still active, remove it!
                toolTipTimed.Hide(controlTimed);
        }

        private void ComboBox1_MouseHover(object sender, EventArgs e)
        {
            // Anchored to label8 from both the combo box and its label.
            controlToolTip = label8;
            toolTip.ToolTipTitle = "CAN-bus bit-rate";
            toolTip.Show("Select the bit-rate used by the CAN-bus if you know it\nIf not, the CANLogger uses " +
                "time during start up to detect the bit-rate", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label8_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label8;
            toolTip.ToolTipTitle = "CAN-bus bit-rate";
            toolTip.Show("Select the bit-rate used by the CAN-bus if you know it\nIf not, the CANLogger uses " +
                "time during start up to detect the bit-rate", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox3_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox3;
            toolTip.Show("Delete oldest stored log file when SD card is full", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox5_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox5;
            // For a model index other than 0 or 1 no tooltip is shown, though controlToolTip is
            // still set.
            if (toolStripComboBox1.SelectedIndex == 0) // Select between time or WallTime based on the top dropdown box
            {
                toolTip.Show("Log message timestamp (time since power on)", controlToolTip, 0, controlToolTip.Height);
            }
            else if (toolStripComboBox1.SelectedIndex == 1) // if wall time selected
            {
                toolTip.Show("Log message timestamp", controlToolTip, 0, controlToolTip.Height);
            }
        }

        private void CheckBox6_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox6;
            toolTip.Show("Log if a message was lost", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox7_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox7;
            toolTip.Show("Log message type (standard/extended and received/transmitted)", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox8_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox8;
            toolTip.Show("Log message ID", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox9_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox9;
            toolTip.Show("Log number of message data bytes", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox10_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox10;
            toolTip.Show("Log message data", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox11_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox11;
            toolTip.ToolTipTitle = "";
            toolTip.Show("The CANLogger only listen to the CAN-bus while it logs data\nIt does not acknowledge messages placed " +
                "on the CAN-bus by other devices", controlToolTip, 0, controlToolTip.Height);
        }

        private void NumericUpDown1_Enter(object sender, EventArgs e)
        {
            // These three handlers run on Enter, when the spin box gains focus, rather than on
            // hover.
            controlToolTip = numericUpDown1;
            toolTip.Show("Number of hours to adjust time\nDefault is GMT +0", controlToolTip, 0, controlToolTip.Height);
        }

        private void NumericUpDown2_Enter(object sender, EventArgs e)
        {
            controlToolTip = numericUpDown2;
            toolTip.Show("Number of minutes to adjust time", controlToolTip, 0, controlToolTip.Height);
        }

        private void NumericUpDown3_Enter(object sender, EventArgs e)
        {
            controlToolTip = numericUpDown3;
            toolTip.Show("Number of seconds to adjust time", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label14_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label14;
            toolTip.Show("Adjustment in hh:mm:ss to current time\nDefault is GMT +0", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox2_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox2;
            toolTip.Show("Change the base date used by the logger", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label15_MouseHover(object sender, EventArgs e)
        {
            // Hovering the label anchors the tooltip to the date box, the same as
            // MaskedTextBox4_MouseHover.
            controlToolTip = maskedTextBox4;
            toolTip.Show("Set the date and time (GMT +0) used by the logger to calculate real time.", controlToolTip, 0, controlToolTip.Height);
        }

        private void MaskedTextBox4_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox4;
            toolTip.Show("Set the date and time (GMT +0) used by the logger to calculate real time.", controlToolTip, 0, controlToolTip.Height);
        }

        private void ComboBox3_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = comboBox3;
            toolTip.Show("Value separator used in output file", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label20_MouseHover(object sender, EventArgs e)
        {
            // Hovering the label anchors the tooltip to comboBox3, the same as
            // ComboBox3_MouseHover.
            controlToolTip = comboBox3;
            toolTip.Show("Value separator used in output file", controlToolTip, 0, controlToolTip.Height);
        }

        private void ComboBox2_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label9;
            toolTip.Show("Format of timestamp in output file, see preview below", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label9_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label9;
            toolTip.Show("Format of timestamp in output file, see preview below", controlToolTip, 0, controlToolTip.Height);
        }

        private void EjectLogger()
        {
            // The cursor is reset after the catch, so it returns to the default both on success
            // and after a caught error.
            Cursor = Cursors.WaitCursor;
            try
            {
                string path = Path.Combine(Path.GetTempPath(), @"tempfileEject.exe");
                // Writes the embedded eject tool to the temp folder, overwriting any earlier copy,
                // and runs it against each logger drive. Any exception, including a failed write, only
                // shows a generic message box.
                File.WriteAllBytes(path, Resources.EjectDrive);
                // The tool runs once per logger in msdLoggers and each run's returned text is
                // shown. With no loggers only the file is written.
                foreach (LoggerMSD logger in msdLoggers)
                {
                    string arguments = "-Drive " + logger.DiskName;
                    MessageBox.Show(PublicFunctions.ExecuteProgram(path, arguments, true));
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unknown error!");
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds a row to the individual ID table and gives it the lowest free ID in the current
        /// base. Before adding, the ID box text is checked and committed to the current row, so its
        /// ID counts as used. If every ID below the type's limit is taken, the new row is removed
        /// and a message is shown. Finally focus returns to the ID or down-sampling box that had
        /// it, or else to the ID box, with its text selected.
        /// </summary>
        private void AddEntry()
        {
            // When the table already has rows, new rows take their default DS from the first row,
            // and their default SE too if isDSfull is set. With no rows, the column defaults are
            // left as they were.
            if (this.configurationDatasetIndividual.Tables[0].Rows.Count > 0)
            {
                // When four rates are in use, copying row 0's SE and DS pair makes the new row
                // reuse a rate that group already has, so no fifth rate appears. Otherwise the
                // default DS is "1".
                if (this.isDSfull)
                {
                    DataRow row = this.configurationDatasetIndividual.Tables[0].Rows[0];
                    this.configurationDatasetIndividual.Tables[0].Columns["SE"].DefaultValue = row["SE"];
                    this.configurationDatasetIndividual.Tables[0].Columns["DS"].DefaultValue = row["DS"];
                }
                else
                {
                    this.configurationDatasetIndividual.Tables[0].Columns["DS"].DefaultValue = "1";
                }
                // Commits the ID box value to the current row before the new row takes the
                // position.
                this.ValidatingIDstring();
            }
            // EndEdit commits the new row at once, so it is in the table when the used IDs are
            // collected below.
            DataRowView newRow = (DataRowView)this.bindingSourceIndividual.AddNew();
            newRow.EndEdit();
            // The search limit is 2^29 = 536870912 for an extended (SE true) row and 2^11 = 2048
            // for a standard one.
            uint idLimit = (bool)newRow["SE"] ? 0x20000000u : 0x800u;
            // The smallest ID not yet used by any other row becomes the new row's ID, written in
            // the current number base.
            HashSet<uint> usedIds = new HashSet<uint>(this.configurationDatasetIndividual.Tables[0].Rows.Cast<DataRow>()
                .Where(row => row != newRow.Row)
                .Select(row => Convert.ToUInt32(row["ID"].ToString(), this.currentInputBase == INPUT_BASE.Hex ? 16 : 10)));
            // IDs are parsed in the current base, so every ID text in the table must be valid in
            // that base. Example in DEC: used IDs 0, 1 and 3 give freeId 0, then 1, then 2, which
            // is free.
            uint freeId = 0;
            while (freeId < idLimit && usedIds.Contains(freeId))
            {
                freeId++;
            }
            if (freeId < idLimit)
            {
                // The ID is written in the same base as the other rows of the table.
                newRow["ID"] = this.currentInputBase == INPUT_BASE.Hex ? PublicFunctions.Uint2hex(freeId) : freeId.ToString();
                // The grid is rebuilt, as Mono's grid shows an added row twice, and the new row
                // becomes the selected one.
                this.bindingSourceIndividual.ResetBindings(false);
                this.bindingSourceIndividual.Position = this.bindingSourceIndividual.IndexOf(newRow);
            }
            else
            {
                // Removing through the binding source takes the row just added back out of the
                // table.
                this.bindingSourceIndividual.Remove(newRow);
                MessageBox.Show("Maximum numbers of IDs are: 2048 (Standard) and 536870912 (Extended)");
            }
            // Focus moves to the other box and back before SelectAll, so the box that had focus is
            // left and entered again.
            if (ActiveControl?.Name == this.maskedTextBox1.Name)
            {
                ActiveControl = this.maskedTextBox1;
                ActiveControl = this.maskedTextBox2;
                ActiveControl = this.maskedTextBox1;
                this.maskedTextBox1.SelectAll();
            }
            else if (ActiveControl?.Name == this.maskedTextBox2.Name)
            {
                ActiveControl = this.maskedTextBox2;
                ActiveControl = this.maskedTextBox1;
                ActiveControl = this.maskedTextBox2;
                this.maskedTextBox2.SelectAll();
            }
            else
            {
                ActiveControl = this.maskedTextBox1;
                this.maskedTextBox1.SelectAll();
            }
        }

        /// <summary>
        /// Clears only the first table of the data set, and only after Yes; a data set without
        /// tables is left as it is.
        /// </summary>
        private void DeleteAllEntries(DataSet dtIN, string sMessage, string sHeader)
        {
            if ((MessageBox.Show(sMessage, sHeader, MessageBoxButtons.YesNo) == DialogResult.Yes) && (dtIN.Tables.Count > 0))
            {
                dtIN.Tables[0].Clear();
            }
        }

        private void LogAll_CheckChanged()
        {
            // Log all disables the ID list controls; the down-sampling box keeps its state, as it
            // then holds the log-all rate.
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

        /// <summary>
        /// Unlike Control_CheckChanged, this also refreshes the duplicate-ID warning.
        /// </summary>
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
            this.Update_Control_Heartbeat_WarningLabels();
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

        /// <summary>
        /// comboBox8 is the millisecond separator, comboBox5 the time separator, comboBox7 the
        /// date-time separator and comboBox6 the date separator, matching the order
        /// TimestampPreview uses them. Each format enables the separators its pattern contains, and
        /// their labels.
        /// </summary>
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

                // hh:mm:ss uses the same time separator as mm:ss, so it enables the same boxes as
                // format 2.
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

                // Index 6 and any other index enable every separator.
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

        /// <summary>
        /// Warns when the value separator equals one of the timestamp separators, checked in the
        /// order time, millisecond, date, date-time; only the first match is named. Disabled
        /// separator boxes are compared too. The empty "no separator" entry exists only in the
        /// timestamp boxes, so it never matches the value separator.
        /// </summary>
        private void Update_Timestamp_Warning_Label()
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

        /// <summary>
        /// Picks one notice from the bit-rate index, silent mode and the transmit row count. Index
        /// 0 with silent and no transmit rows suggests a fixed bit-rate. Any other index without
        /// silent suggests silent mode. Index 0 without silent and no rows gives both. Index 0 with
        /// silent and rows adds that transmits are not sent. Index 0 without silent but with rows,
        /// and any other index with silent, hide the label.
        /// </summary>
        private void Update_CANbus_Notice_Label()
        {
            int selectedIndex = this.comboBox1.SelectedIndex;
            bool isSilent = this.checkBox11.Checked;
            int rowCount = this.dataGridView3.Rows.Count;
            // & on two bools evaluates both sides but gives the same result as && here.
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

        private void Update_dataGridView_ColumnHeaderText()
        {
            // Index 0 is DEC and any other index gets the HEX header.
            if (this.toolStripComboBox2.SelectedIndex == 0)
            {
                this.dataGridView1.Columns["ID"].HeaderText = "ID (DEC)";
            }
            else
            {
                this.dataGridView1.Columns["ID"].HeaderText = "ID (HEX)";
            }
        }

        /// <summary>
        /// Greys a disabled grid by setting its cell and header colors to control colors and
        /// clearing its current cell. An enabled grid gets window colors back and header visual
        /// styles on again. Header visual styles are turned off while disabled because, when on,
        /// they override the header colors set here.
        /// </summary>
        private void DataGridView_EnabledChanged(DataGridView DGV)
        {
            // Mono disables the whole form while a message box shows; the grid keeps its state.
            if (!this.Enabled)
                return;
            // Selection is cleared whenever the form is enabled, whether the grid was turned on or
            // off.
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
            // The first two columns of dataGridView2 are repainted whichever grid was passed in.
            this.dataGridView2.InvalidateColumn(0);
            this.dataGridView2.InvalidateColumn(1);
        }

        /// <summary>
        /// Using ranges disables every individual-ID control, log all included, enables the range
        /// grid and refreshes its per-row read-only state. Turning ranges off re-enables the
        /// individual controls. With log all ticked, the ID box, navigator and ID grid stay
        /// disabled, as LogAll_CheckChanged leaves them.
        /// </summary>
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

        /// <summary>
        /// Column 0 is the Enable cell, and every other cell in a row is read-only while Enable is
        /// false. The Enable cell itself is never locked, so a row can always be switched back on.
        /// The cast needs a bool in every Enable cell.
        /// </summary>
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

        /// <summary>
        /// The CL2000 and CL3000 have a real-time clock; only the CL3000 has WiFi, FTP push and the
        /// clock's auto sync.
        /// </summary>
        private void SelectedModel_IndexChanged()
        {
            bool hasRealTimeClock = this.toolStripComboBox1.SelectedIndex == 1 || this.toolStripComboBox1.SelectedIndex == 2;
            this.label14.Enabled = hasRealTimeClock;
            this.label15.Enabled = hasRealTimeClock;
            // maskedTextBox4 is enabled here whatever the base-date box says;
            // CheckBox2_CheckedChanged decides whether it is visible.
            this.maskedTextBox4.Enabled = hasRealTimeClock;
            this.numericUpDown1.Enabled = hasRealTimeClock;
            this.numericUpDown2.Enabled = hasRealTimeClock;
            this.numericUpDown3.Enabled = hasRealTimeClock;
            this.checkBox2.Enabled = hasRealTimeClock;

            bool isCL3000 = this.toolStripComboBox1.SelectedIndex == 2;
            this.checkBox21.Enabled = isCL3000;
            this.TabPageWifi.Enabled = isCL3000;
            this.TabPageFTP.Enabled = isCL3000;
        }

        private void Update_Control_Heartbeat_WarningLabels()
        {
            // The warning needs both messages enabled, the same extended flag and identical ID
            // texts. Example: both standard and both "100" shows it, while the same text with one
            // extended and one standard does not.
            if (((this.checkBox13.Checked && this.checkBox15.Checked) && (this.checkBox14.Checked == this.checkBox16.Checked)) && (this.maskedTextBox5.Text == this.maskedTextBox6.Text))
            {
                this.label16.Text = "WARNING:\n   It is advised to not have the same heartbeat\n   and control CAN message ID.\n   Both are " + this.maskedTextBox5.Text;
                // Both labels carry the same warning text.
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

        private void Update_Logging_Control_WarningLabels()
        {
            // Shown only when auto logging at power-up (checkBox12) and the control signal
            // (checkBox15) are both off.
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

        /// <summary>
        /// The timestamp separator boxes hold an empty entry at index 0 and then the characters 32
        /// to 126, so index i holds character code i + 31. Index 0, no separator, maps to 0 in both
        /// directions. Example: index 1 gives 32, a space, and value 44, a comma, gives index 13.
        /// </summary>
        private byte SwitchTimestampComboBoxIndex2Value(byte iIndexOrValue, bool b2Value) // Index and Value Mapping switcher
        {
            // Convert from Index to Value or convert from Value to Index
            if(iIndexOrValue == 0)
            {
                return 0;
            }

            if (b2Value) // Given Index and want value
            {
                return (byte)(iIndexOrValue + 31);
            }
            else // Given Value and want index
            {
                return (byte)(iIndexOrValue - 31);
            }
        }

        /// <summary>
        /// Builds the preview pattern for label22 from a format index and four separator indices. A
        /// skipped separator is an empty string, so the parts on either side join directly.
        /// Example: format 3 with time index 27 (':') and millisecond index 15 ('.') gives
        /// "hh:mm:ss.kkk".
        /// </summary>
        private string TimestampPreview(int iFormat, int iMilli, int iTime, int iDate, int iTimeDate)
        {
            string sMilli = "";
            if(iMilli != 0) // Index 0 == Skip
            {
                if (iMilli == 7) // Index 7 maps to '&', which is doubled for display
                    sMilli = "&&";
                else
                    sMilli = ((char)(SwitchTimestampComboBoxIndex2Value((byte)iMilli, true))).ToString();
            }

            string sTime = "";
            if (iTime != 0) // Index 0 == Skip
            {
                // A label shows a single & as a mnemonic marker, which is why the character is
                // doubled for every separator.
                if (iTime == 7)
                    sTime = "&&";
                else
                    sTime = ((char)(SwitchTimestampComboBoxIndex2Value((byte)iTime, true))).ToString();
            }
            string sDate = "";
            if (iDate != 0) // Index 0 == Skip
            {
                if (iDate == 7)
                    sDate = "&&";
                else
                    sDate = ((char)(SwitchTimestampComboBoxIndex2Value((byte)iDate, true))).ToString();
            }
            string sTimeDate = "";
            if (iTimeDate != 0) // Index 0 == Skip
            {
                if (iTimeDate == 7)
                    sTimeDate = "&&";
                else
                    sTimeDate = ((char)(SwitchTimestampComboBoxIndex2Value((byte)iTimeDate, true))).ToString();
            }

            switch (iFormat)
            {
                case 0: // Timestamp format: kkkk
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

            // Any format index outside 0 to 6 gives an empty preview.
            return ("");
        }

        /// <summary>
        /// Leaves only the given page in the tab control, so it is the only page shown. Above 96
        /// DPI the ID and range grids size their columns to the header text, and the range grid's
        /// first column gets 4 more pixels.
        /// </summary>
        private void ShowTab(TabPage tp)
        {
            this.tabControl1.TabPages.Clear();
            this.tabControl1.TabPages.Insert(0, tp);
            this.dataGridView1.ClearSelection();
            this.dataGridView2.ClearSelection();
            this.dataGridView3.ClearSelection();
            if (this.screenDpix > 96f)
            {
                this.dataGridView1.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.ColumnHeader);
                this.dataGridView2.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.ColumnHeader);
                this.dataGridView2.Columns[0].Width += 4;
            }
        }

        /// <summary>
        /// Maps a navigation node name to its page. Two names lead to the individual ID page, and
        /// any unknown name gives the log file page.
        /// </summary>
        private TabPage Node2TabPage(string sNodeName)
        {
            if(sNodeName == "NodeLogFile")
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
            if (sNodeName == "NodeWifi")
            {
                return this.TabPageWifi;
            }
            if (sNodeName == "NodeFTP")
            {
                return this.TabPageFTP;
            }

            return this.TabPageLogFile;
        }

        /// <summary>
        /// At most four distinct DS values are allowed across the standard and extended groups
        /// together. A value shared by both groups counts twice. iRowNew's DS is replaced by oDSnew
        /// before counting. The method also sets isDSfull, which AddEntry reads.
        /// </summary>
        private bool ValidatingNewDSvalue(object oDSnew, int iRowNew)
        {
            DataRowCollection rows = this.configurationDatasetIndividual.Tables[0].Rows;
            int iRowsDGV = rows.Count;
            if (iRowsDGV > 0)
            {
                // Make a list of the possible DS values in the Standard and Extended ID range
                List<object> lDSstandard = new List<object>();
                List<object> lDSextended = new List<object>();
                // Called with iRowNew -1 and a null value, no row is replaced, so the method only
                // recounts the table and refreshes isDSfull. The row grid events and
                // DataGridView1_CellValueChanged use it this way.
                for (int _i = 0; _i < iRowsDGV; _i++)
                {
                    if(!((bool)rows[_i]["SE"])) // Standard range
                    {
                        if(_i == iRowNew) // If current row is the new row
                        {
                            lDSstandard.Add(oDSnew);
                        }
                        else
                        {
                            lDSstandard.Add(rows[_i]["DS"]);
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
                            lDSextended.Add(rows[_i]["DS"]);
                        }
                    }
                }

                // Remove duplicate values
                lDSstandard = lDSstandard.Distinct().ToList();
                // Example: standard DS values 1, 1 and extended values 1, 10, 100 count as 1 + 3 =
                // 4, so isDSfull becomes true and the value is accepted. A new extended value of
                // 1000 would make 5 and be refused.
                lDSextended = lDSextended.Distinct().ToList();

                // Make a list of all unique DS values
                int iListSize = lDSstandard.Count + lDSextended.Count;

                // Compare the number of all unique values with four and return true/false
                if (iListSize < 4) // Array can be filled
                {
                    this.isDSfull = false;
                    return true;
                }
                else if (iListSize == 4) // Array is full -> Set isDSfull
                {
                    this.isDSfull = true;
                    return true;
                }
                else // Array was full -> ERROR
                {
                    this.isDSfull = true;
                    return false;
                }
            }
            else // No table entries
            {
                // An empty table resets isDSfull.
                this.isDSfull = false;
                return true;
            }
        }

        /// <summary>
        /// Checks the ID box against the current row's type in the current base. With no current
        /// row the extended 29-bit limit applies. Invalid text becomes "1" with a message, and in
        /// every case the text is written to the row and the edit committed.
        /// </summary>
        private void ValidatingIDstring()
        {
            bool bExtended = true;
            if (this.bindingSourceIndividual.Current != null)
            {
                bExtended = (bool)((DataRowView)this.bindingSourceIndividual.Current)["SE"];
            }

            if (!PublicFunctions.IsValidID(this.maskedTextBox1.Text, currentInputBase, PublicFunctions.Bool2IdType(bExtended)))
            {
                this.maskedTextBox1.Text = "1";
                this.IncorrectIdInputMessage("ID ", currentInputBase, PublicFunctions.Bool2IdType(bExtended));
            }
            this.maskedTextBox1.DataBindings["Text"].WriteValue();
            this.bindingSourceIndividual.EndEdit();
        }

        private void ValidatingIDstring_Ranges(DataGridViewCell dgvCell)
        {
            // A range cell is checked against the Extended flag of its own row. Invalid text
            // becomes "0" with a message, and the edit is committed either way.
            CAN_ID_TYPE idType = PublicFunctions.Bool2IdType((bool)this.dataGridView2.Rows[dgvCell.RowIndex].Cells["Extended"].Value);
            if (!PublicFunctions.IsValidID(dgvCell.Value.ToString(), currentInputBase, idType))
            {
                dgvCell.Value = "0";
                this.IncorrectIdInputMessage("ID ", currentInputBase, idType);
            }
            Validate();
            this.bindingSourceRanges.EndEdit();
        }

        private bool ValidatingIDstring_Ranges_NoMessage(DataGridViewCell dgvCell)
        {
            // false is returned if the entry is erroneous
            // This check always uses the standard 11-bit limit, whatever the row's Extended flag
            // says. An invalid cell is reset to "0" without any message.
            if (!PublicFunctions.IsValidID(dgvCell.Value.ToString(), currentInputBase, CAN_ID_TYPE.Standard))
            {
                dgvCell.Value = "0";
                Validate();
                this.bindingSourceRanges.EndEdit();
                return false;
            }
            Validate();
            this.bindingSourceRanges.EndEdit();
            return true;
        }

        /// <summary>
        /// The limits are 2^11 − 1 = 2047 = 7FF and 2^29 − 1 = 536870911 = 1FFFFFFF, and the
        /// message is picked by ID type and base.
        /// </summary>
        private void IncorrectIdInputMessage(string prefix, INPUT_BASE inputBase, CAN_ID_TYPE idType)
        {
            string sLimitMessage = "";
            if (idType == CAN_ID_TYPE.Standard)
            {
                if (inputBase == INPUT_BASE.Dec)
                {
                    sLimitMessage = prefix + "must be an 11 bit unsigned integer.\nLargest DEC number is 2047.";
                }
                else // Hex
                {
                    sLimitMessage = prefix + "must be an 11 bit unsigned integer.\nLargest HEX number is 7FF.";
                }
            }
            else // Extended
            {
                if (inputBase == INPUT_BASE.Dec)
                {
                    sLimitMessage = prefix + "must be a 29 bit unsigned integer.\nLargest DEC number is 536870911.";
                }
                else // Hex
                {
                    sLimitMessage = prefix + "must be a 29 bit unsigned integer.\nLargest HEX number is 1FFFFFFF.";
                }
            }
            MessageBox.Show(sLimitMessage);
        }

        private string UpdatePreviewText()
        {
            // Model index 1 and 2 pick the second and third name, and any other index keeps the
            // first. The silent and cyclic flags reach the preview as lowercase "true" or "false".
            string strModel = "CANLogger1000";
            if (this.toolStripComboBox1.SelectedIndex == 1)
            {
                strModel = "CANLogger2000";
            }
            else if (this.toolStripComboBox1.SelectedIndex == 2)
            {
                strModel = "CANLogger3000";
            }
            return PublicFunctions.CreateLogFilePreviewText(strModel, this.maskedTextBox7.Text, this.comboBox3.Text, this.comboBox2.SelectedIndex, this.comboBox8.Text, this.comboBox5.Text, this.comboBox6.Text, this.comboBox7.Text, this.comboBox1.Text, Convert.ToString(this.checkBox11.Checked).ToLower(), Convert.ToString(this.checkBox3.Checked).ToLower(), this.checkBox5.Checked, this.checkBox6.Checked, this.checkBox7.Checked, this.checkBox8.Checked, this.checkBox9.Checked, this.checkBox10.Checked);
        }

        /// <summary>
        /// The form differs from the saved configuration when their config.xml texts differ.
        /// </summary>
        private bool UnsavedChanges()
        {
            // SaveToGlobals commits pending edits before the form is read. Both sides go through
            // the same writer, so a difference in any written attribute or row counts as a change.
            return ConfigurationXml(SaveToGlobals()) != ConfigurationXml(savedSettings);
        }

        private string ConfigurationXml(ConfigurationSettings settings)
        {
            StringBuilder xml = new StringBuilder();
            // The writer is disposed before ToString, which flushes its buffered output into the
            // StringBuilder; reading it earlier could miss the end of the text.
            using (XmlWriter writer = XmlWriter.Create(xml))
            {
                WriteToXmlDatabaseCustom(writer, settings);
            }
            return xml.ToString();
        }

        /// <summary>
        /// Export: the configuration shown in the form becomes the saved one and is written to
        /// config.xml, which LoadConfigFile reads back, and to config.ini for the logger.
        /// </summary>
        private void CreateConfigAndXmlSettingsFiles()
        {
            string outputFolder = PublicFunctions.PromptUserForFilePath("Select output folder for the config.ini and config.xml files.", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // An empty path is taken as a cancelled prompt, and nothing is written.
            if (outputFolder != "")
            {
                Cursor = Cursors.WaitCursor;
                // savedSettings is replaced before writing, so UnsavedChanges reports no changes
                // afterwards.
                savedSettings = SaveToGlobals();
                using (XmlWriter writer = XmlWriter.Create(Path.Combine(outputFolder, "config.xml")))
                {
                    WriteToXmlDatabaseCustom(writer, savedSettings);
                }
                new ConfigurationFile(Path.Combine(outputFolder, "config.ini"), savedSettings, ReleaseUpdates.GetFirmwareVersion).CreateFile();
                // Records that an export has been made.
                hasExportedConfig = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The configuration shown in the form, after pending edits are committed.
        /// </summary>
        private ConfigurationSettings SaveToGlobals()
        {
            // Validate runs the focused control's Validated handler first, so its corrected text
            // reaches the table before the three binding sources commit.
            Validate();
            bindingSourceIndividual.EndEdit();
            bindingSourceRanges.EndEdit();
            bindingSourceTransmit.EndEdit();

            ConfigurationSettings settings = new ConfigurationSettings();
            foreach (DataRow row in configurationDatasetIndividual.Tables[0].Rows)
            {
                // SE is stored as lowercase "true" or "false"; ID stays in the current number
                // base, which is stored in InputBase.
                settings.IndividualIds.Types.Add(row["SE"].ToString().ToLower());
                settings.IndividualIds.Ids.Add(row["ID"].ToString());
                settings.IndividualIds.Downsamplings.Add(row["DS"].ToString());
            }

            settings.LoggerModel = CurrentSelectedLogger();
            settings.InputBase = currentInputBase;
            settings.IndividualIds.LogAll = checkBox1.Checked;
            // The down-sampling box holds the log-all value only while log all is on.
            settings.IndividualIds.LogAllDsValue = checkBox1.Checked ? maskedTextBox2.Text : savedSettings.IndividualIds.LogAllDsValue;
            settings.LogFile.LoggerId = maskedTextBox7.Text;
            // Index 0 of comboBox3 is character 32, so the index plus 32 is the character code;
            // for example index 12 stores 44, a comma.
            settings.LogFile.ValueSeparator = (byte)(comboBox3.SelectedIndex + 32);
            settings.LogFile.FileSizeLimit = maskedTextBox3.Text.UintString2uint();
            settings.LogFile.FileSplitTimePeriod = maskedTextBox15.Text.IntString2int();
            settings.LogFile.FileSplitTimeOffset = maskedTextBox18.Text.IntString2int();
            settings.LogFile.CyclicLogging = checkBox3.Checked;
            settings.LogFile.CyclicLoggingDataLimit = maskedTextBox19.Text.IntString2int();

            settings.DataFields.Timestamp = checkBox5.Checked;
            settings.DataFields.Lost = checkBox6.Checked;
            settings.DataFields.Type = checkBox7.Checked;
            settings.DataFields.ID = checkBox8.Checked;
            settings.DataFields.DataLength = checkBox9.Checked;
            settings.DataFields.Data = checkBox10.Checked;

            settings.CanBus.Silent = checkBox11.Checked;
            settings.CanBus.BitRate = comboBox1.SelectedItem.ToString();
            settings.RealTimeClock.AdjustHours = numericUpDown1.Value;
            settings.RealTimeClock.AdjustMin = numericUpDown2.Value;
            settings.RealTimeClock.AdjustSec = numericUpDown3.Value;
            settings.RealTimeClock.ChangeBaseDateAndTime = changeBaseDate;
            settings.RealTimeClock.BaseDate = maskedTextBox4.Text;
            settings.RealTimeClock.RtcSyncEnb = checkBox21.Checked;
            settings.RealTimeClock.RtcSyncAddr = maskedTextBox20.Text;

            settings.Control.LoggingEnabled = checkBox12.Checked;
            settings.Heartbeat.Enabled = checkBox13.Checked;
            settings.Heartbeat.ExtendedId = checkBox14.Checked;
            settings.Heartbeat.MsgId = maskedTextBox5.Text;
            settings.Control.ControlEnabled = checkBox15.Checked;
            settings.Control.ExtendedId = checkBox16.Checked;
            settings.Control.MsgId = maskedTextBox6.Text;

            settings.TimestampFormat.Format = (byte)comboBox2.SelectedIndex;
            // Separator indices are stored as character codes through
            // SwitchTimestampComboBoxIndex2Value, and no separator is stored as 0.
            settings.TimestampFormat.TimeSeparator = SwitchTimestampComboBoxIndex2Value((byte)comboBox5.SelectedIndex, true);
            settings.TimestampFormat.DateSeparator = SwitchTimestampComboBoxIndex2Value((byte)comboBox6.SelectedIndex, true);
            settings.TimestampFormat.TimeDateSeparator = SwitchTimestampComboBoxIndex2Value((byte)comboBox7.SelectedIndex, true);
            settings.TimestampFormat.TimeSeparatorMs = SwitchTimestampComboBoxIndex2Value((byte)comboBox8.SelectedIndex, true);

            settings.RangesIds.UseRangesAsId = checkBox17.Checked;
            // DataSet.Copy copies structure and rows, so later grid edits do not change this
            // snapshot.
            settings.RangesIds.Data = configurationDatasetRanges.Copy();
            settings.Transmit.Data = configurationDatasetTransmit.Copy();

            settings.WiFi.WiFiMode = currentWifiMode;
            // SSID and password are kept per WiFi mode, so both modes are copied, not only the
            // current one.
            foreach (WiFiMode mode in new[] { WiFiMode.AccessPoint, WiFiMode.Station })
            {
                settings.WiFi.WiFiSSID[mode] = currentWifiSSID[mode];
                settings.WiFi.WiFiPassword[mode] = currentWifiPassword[mode];
            }
            settings.WiFi.WebsiteHostname = currentHostname;
            settings.WiFi.WebsiteUsername = maskedTextBox12.Text;
            settings.WiFi.WebsitePassword = maskedTextBox11.Text;
            settings.WiFi.UseLoggerIdAsWifiSSID = checkBox19.Checked;
            settings.WiFi.UseLoggerIdAsHostname = checkBox4.Checked;
            settings.WiFi.UseWebsitePasswordProtection = checkBox18.Checked;

            settings.FTP.Enabled = checkBox20.Checked;
            settings.FTP.Hostname = maskedTextBox13.Text;
            settings.FTP.Directory = maskedTextBox14.Text;
            settings.FTP.Username = maskedTextBox16.Text;
            settings.FTP.Password = maskedTextBox17.Text;
            return settings;
        }

        /// <summary>
        /// Writes a configuration as config.xml: every setting is an attribute of the root element,
        /// named as RunLoadDataSet reads it, followed by the rows of the ID table in use and one
        /// Transmit element per transmit message. Booleans are lowercased because the loader
        /// accepts only "true" and "false".
        /// </summary>
        private void WriteToXmlDatabaseCustom(XmlWriter settings, ConfigurationSettings saved)
        {
            // The root element takes its name from the range data set when ranges are used, else
            // from the individual ID data set. Individual rows are written from the snapshot's
            // lists, not read from the live table.
            DataSet dataSetIn = saved.RangesIds.UseRangesAsId ? saved.RangesIds.Data : configurationDatasetIndividual;
            settings.WriteStartElement(dataSetIn.DataSetName);

            settings.WriteAttributeString("Model", LoggerToFirmwareString(saved.LoggerModel));
            settings.WriteAttributeString("LoggerID", saved.LogFile.LoggerId);
            settings.WriteAttributeString("NumberBase", saved.InputBase == INPUT_BASE.Hex ? "HEX" : "DEC");
            settings.WriteAttributeString("LogAll", saved.IndividualIds.LogAll.ToString().ToLower());
            settings.WriteAttributeString("LogAllDsValue", saved.IndividualIds.LogAllDsValue);
            settings.WriteAttributeString("ValueSeparator", saved.LogFile.ValueSeparator.ToString()); //just saved the ASCII decimal value
            settings.WriteAttributeString("FileSizeLimit", saved.LogFile.FileSizeLimit.ToString());
            settings.WriteAttributeString("FileSplitTimePeriod", saved.LogFile.FileSplitTimePeriod.ToString());
            settings.WriteAttributeString("FileSplitTimeOffset", saved.LogFile.FileSplitTimeOffset.ToString());
            settings.WriteAttributeString("CyclicLogging", saved.LogFile.CyclicLogging.ToString().ToLower());
            settings.WriteAttributeString("CyclicLoggingDataLimit", saved.LogFile.CyclicLoggingDataLimit.ToString());

            settings.WriteAttributeString("Timestamp", saved.DataFields.Timestamp.ToString().ToLower());
            settings.WriteAttributeString("Lost", saved.DataFields.Lost.ToString().ToLower());
            settings.WriteAttributeString("Type", saved.DataFields.Type.ToString().ToLower());
            settings.WriteAttributeString("ID", saved.DataFields.ID.ToString().ToLower());
            settings.WriteAttributeString("DataLength", saved.DataFields.DataLength.ToString().ToLower());
            settings.WriteAttributeString("Data", saved.DataFields.Data.ToString().ToLower());

            settings.WriteAttributeString("BitRate", saved.CanBus.BitRate);
            settings.WriteAttributeString("Silent", saved.CanBus.Silent.ToString().ToLower());
            settings.WriteAttributeString("AdjustHour", saved.RealTimeClock.AdjustHours.ToString());
            settings.WriteAttributeString("AdjustMin", saved.RealTimeClock.AdjustMin.ToString());
            settings.WriteAttributeString("AdjustSec", saved.RealTimeClock.AdjustSec.ToString());
            settings.WriteAttributeString("RtcAutoSync", saved.RealTimeClock.RtcSyncEnb.ToString().ToLower());
            settings.WriteAttributeString("RtcSyncAddress", saved.RealTimeClock.RtcSyncAddr);

            settings.WriteAttributeString("LoggingEnb", saved.Control.LoggingEnabled.ToString().ToLower());

            // The extended flags come before the IDs, because the loader validates an ID with the
            // flag read before it.
            settings.WriteAttributeString("HeartbeatEnb", saved.Heartbeat.Enabled.ToString().ToLower());
            settings.WriteAttributeString("HeartbeatExtendedID", saved.Heartbeat.ExtendedId.ToString().ToLower());
            settings.WriteAttributeString("HeartbeatMsgID", saved.Heartbeat.MsgId);

            settings.WriteAttributeString("ControlEnb", saved.Control.ControlEnabled.ToString().ToLower());
            settings.WriteAttributeString("ControlExtendedID", saved.Control.ExtendedId.ToString().ToLower());
            settings.WriteAttributeString("ControlMsgID", saved.Control.MsgId);

            settings.WriteAttributeString("timestampFormat", saved.TimestampFormat.Format.ToString());
            settings.WriteAttributeString("timestampTimeSeparator", saved.TimestampFormat.TimeSeparator.ToString());
            settings.WriteAttributeString("timestampTimeSeparatorMs", saved.TimestampFormat.TimeSeparatorMs.ToString());
            settings.WriteAttributeString("timestampDateSeparator", saved.TimestampFormat.DateSeparator.ToString());
            settings.WriteAttributeString("timestampTimeDateSeparator", saved.TimestampFormat.TimeDateSeparator.ToString());

            settings.WriteAttributeString("UseIDRanges", saved.RangesIds.UseRangesAsId.ToString().ToLower());

            // 1 stands for access point mode and 2 for station mode.
            settings.WriteAttributeString("WiFiMode", saved.WiFi.WiFiMode.ToString());
            settings.WriteAttributeString("WiFiSSID1", saved.WiFi.WiFiSSID[WiFiMode.AccessPoint]);
            settings.WriteAttributeString("WiFiSSID2", saved.WiFi.WiFiSSID[WiFiMode.Station]);
            settings.WriteAttributeString("WiFiPassword1", saved.WiFi.WiFiPassword[WiFiMode.AccessPoint]);
            settings.WriteAttributeString("WiFiPassword2", saved.WiFi.WiFiPassword[WiFiMode.Station]);
            settings.WriteAttributeString("Hostname", saved.WiFi.WebsiteHostname);
            settings.WriteAttributeString("WebsiteUsername", saved.WiFi.WebsiteUsername);
            settings.WriteAttributeString("WebsitePassword", saved.WiFi.WebsitePassword);
            settings.WriteAttributeString("UseLoggerIdAsWiFiSSID", saved.WiFi.UseLoggerIdAsWifiSSID.ToString().ToLower());
            settings.WriteAttributeString("UseLoggerIdAsHostname", saved.WiFi.UseLoggerIdAsHostname.ToString().ToLower());
            settings.WriteAttributeString("UseWebsitePasswordProtection", saved.WiFi.UseWebsitePasswordProtection.ToString().ToLower());

            settings.WriteAttributeString("UseFtpUploadService", saved.FTP.Enabled.ToString().ToLower());
            settings.WriteAttributeString("FtpHostname", saved.FTP.Hostname);
            settings.WriteAttributeString("FtpDirectory", saved.FTP.Directory);
            settings.WriteAttributeString("FtpUsername", saved.FTP.Username);
            settings.WriteAttributeString("FtpPassword", saved.FTP.Password);

            //write the individual values
            if (saved.RangesIds.UseRangesAsId)
            {
                // Range rows are written column by column through WriteRows, each element named
                // after the range table.
                WriteRows(settings, dataSetIn.Tables[0], dataSetIn.Tables[0].TableName);
            }
            else
            {
                // Each individual row becomes one element named after the individual table, with
                // SE, ID and DS children in that order.
                for (int dataIndex = 0; dataIndex < saved.IndividualIds.Ids.Count; dataIndex++)
                {
                    settings.WriteStartElement(dataSetIn.Tables[0].TableName);
                    settings.WriteElementString("SE", saved.IndividualIds.Types[dataIndex]);
                    settings.WriteElementString("ID", saved.IndividualIds.Ids[dataIndex]);
                    settings.WriteElementString("DS", saved.IndividualIds.Downsamplings[dataIndex]);
                    settings.WriteEndElement();
                }
            }

            //write the transmit messages
            WriteRows(settings, saved.Transmit.Data.Tables[0], saved.Transmit.Data.DataSetName);
            // Closes the root element opened at the start, after the ID and transmit rows.
            settings.WriteEndElement();
        }

        /// <summary>
        /// One element per row, with one child element per column.
        /// </summary>
        private static void WriteRows(XmlWriter settings, DataTable table, string elementName)
        {
            // Bool columns are lowercased like the attributes; other values are written as their
            // ToString text, which is an empty string for DBNull.
            foreach (DataRow thisMessage in table.Rows)
            {
                settings.WriteStartElement(elementName);
                foreach (DataColumn column in table.Columns)
                {
                    string value = thisMessage[column].ToString();
                    settings.WriteElementString(column.ColumnName, column.DataType == typeof(bool) ? value.ToLower() : value);
                }
                settings.WriteEndElement();
            }
        }

        /// <summary>
        /// Fills the combo boxes and shows the saved configuration, at first the defaults.
        /// </summary>
        private void RunFormatForm()
        {
            // The order of this list gives the model indices 0, 1 and 2 that the other handlers
            // test.
            toolStripComboBox1.Items.AddRange(new object[] { LoggerToFirmwareString(Logger.CL1000), LoggerToFirmwareString(Logger.CL2000), LoggerToFirmwareString(Logger.CL3000) });
            toolStripComboBox2.Items.AddRange(new object[] { "DEC", "HEX" });
            comboBox1.Items.AddRange(PublicFunctions.BitRates);
            comboBox2.Items.AddRange(new object[] { "kkk", "ss.kkk", "mm:ss.kkk", "hh:mm:ss.kkk", "DDThh:mm:ss.kkk", "MM-DDThh:mm:ss.kkk", "YYYY-MM-DDThh:mm:ss.kkk" });
            // The value separator lists the characters 32 to 126; a timestamp separator list starts
            // with an empty entry (no separator) before the same characters.
            for (int character = 32; character < 127; character++)
            {
                // Characters 32 to 126 are the printable ASCII characters.
                comboBox3.Items.Add(((char)character).ToString());
            }
            foreach (ComboBox separator in new[] { comboBox5, comboBox6, comboBox7, comboBox8 })
            {
                separator.Items.Add(string.Empty);
                // The same entries follow the empty one, so each timestamp box index is the value
                // separator index plus one.
                separator.Items.AddRange(comboBox3.Items.Cast<object>().ToArray());
            }
            comboBox4.Items.AddRange(new object[] { WifiModeToComboBoxString(WiFiMode.AccessPoint), WifiModeToComboBoxString(WiFiMode.Station) });
            // The invariant culture keeps the "/" and ":" separators fixed whatever the regional
            // settings are.
            maskedTextBox4.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            // The combo boxes must be filled before the saved settings select entries in them.
            ShowSavedSettings();
            // The preview is computed from the selections that ShowSavedSettings has just made.
            label22.Text = TimestampPreview(comboBox2.SelectedIndex, comboBox8.SelectedIndex, comboBox5.SelectedIndex, comboBox6.SelectedIndex, comboBox7.SelectedIndex);
        }

        /// <summary>
        /// The ID and down-sampling boxes edit the selected row; the grid shows the list, where
        /// only the type can be changed.
        /// </summary>
        private void RunFormatDataGridIndividual()
        {
            maskedTextBox1.DataBindings.Add("Text", bindingSourceIndividual, "ID");
            maskedTextBox2.DataBindings.Add("Text", bindingSourceIndividual, "DS");
            dataGridView1.Columns["SE"].HeaderText = "Extended";
            // ID and DS cells are read-only in the grid, so the user changes them only through the
            // two bound boxes and their checks.
            dataGridView1.Columns["ID"].ReadOnly = true;
            dataGridView1.Columns["DS"].HeaderText = "Down-sampling";
            dataGridView1.Columns["DS"].ReadOnly = true;
        }

        private void RunFormatDataGrid_Ranges()
        {
            dataGridView2.Columns["DownSampling"].HeaderText = "Down-sampling";
            foreach (DataGridViewColumn column in dataGridView2.Columns)
            {
                // Sorting is turned off, so the grid rows stay in table order.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// The transmit grid shows its own columns, bound by name to the transmit table.
        /// </summary>
        private void RunFormatDataGrid_Transmit()
        {
            // With AutoGenerateColumns off, the grid keeps only its designed columns.
            dataGridView3.AutoGenerateColumns = false;
            // The navigator's new row is committed at once and the grid rebuilt, as Mono keeps the
            // row pending and its grid shows it twice.
            bindingNavigatorAddNewItem1.Click += (sender, e) =>
            {
                // ToList collects the new rows before EndEdit, which changes the view the query
                // reads.
                foreach (DataRowView row in ((DataView)bindingSourceTransmit.List).Cast<DataRowView>().Where(row => row.IsNew).ToList())
                {
                    row.EndEdit();
                }
                bindingSourceTransmit.ResetBindings(false);
                // The last position is the row just added.
                bindingSourceTransmit.Position = bindingSourceTransmit.Count - 1;
            };
        }

        /// <summary>
        /// Keeps the transmit list within the number of messages the logger sends.
        /// </summary>
        private void ReduceTransmitTable()
        {
            DataRowCollection rows = configurationDatasetTransmit.Tables[0].Rows;
            // Extra rows are removed from the end. Example: with a limit of 3 and 5 rows, rows 4
            // and 5 are removed and the add button is disabled.
            while (rows.Count > maxTransmitMessages)
            {
                rows.RemoveAt(rows.Count - 1);
            }
            bindingNavigatorAddNewItem1.Enabled = rows.Count < maxTransmitMessages;
        }

        /// <summary>
        /// Shows the stored SSID and password of the selected WiFi mode; the logger ID can stand
        /// for the SSID of the logger's own hotspot only.
        /// </summary>
        private void WifiModeChanged()
        {
            currentWifiMode = CurrentSelectedWifiMode();
            checkBox19.Enabled = currentWifiMode == WiFiMode.AccessPoint;
            // The handler is called directly, so the controls it drives follow the box once its
            // enabled state has changed. In station mode maskedTextBox9 and label25 are then
            // enabled, whatever that handler set.
            CheckBox19_CheckedChanged(checkBox19, EventArgs.Empty);
            if (currentWifiMode == WiFiMode.Station)
            {
                maskedTextBox9.Enabled = true;
                label25.Enabled = true;
            }
            // The password box shows the value stored for the new mode.
            maskedTextBox10.Text = currentWifiPassword[currentWifiMode];
        }

        private void Load_Click(object sender, EventArgs e)
        {
            LoadConfigFile();
        }

        private void CreateConfigFile_Click(object sender, EventArgs e)
        {
            CreateConfigAndXmlSettingsFiles();
        }

        private void Eject_Click(object sender, EventArgs e)
        {
            EjectLogger();
        }

        private void BindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            AddEntry();
        }

        private void BindingNavigator_DeleteAll_Click(object sender, EventArgs e)
        {
            DeleteAllEntries(configurationDatasetIndividual, "You are about to delete all IDs.\nDo you want to continue this process?", "Delete all IDs?");
        }

        private void BindingNavigatorDeleteItem_EnabledChanged(object sender, EventArgs e)
        {
            // Delete all and the move buttons follow the single-delete button's enabled state.
            toolStripButton1.Enabled = bindingNavigatorDeleteItem.Enabled;
            toolStripButton2.Enabled = bindingNavigatorDeleteItem.Enabled;
            toolStripButton3.Enabled = bindingNavigatorDeleteItem.Enabled;
        }

        private void BindingNavigator_RowUp_Click(object sender, EventArgs e)
        {
            MoveIndividualRow(-1);
        }

        private void BindingNavigator_RowDown_Click(object sender, EventArgs e)
        {
            MoveIndividualRow(1);
        }

        /// <summary>
        /// Swaps the selected ID row with its neighbour; the selection follows the row.
        /// </summary>
        private void MoveIndividualRow(int offset)
        {
            // EndEdit commits pending edits first, so the swapped values include them. A move past
            // either end, or with no current row, does nothing. Example: position 2 with offset -1
            // swaps rows 2 and 1 and selects row 1.
            bindingSourceIndividual.EndEdit();
            DataTable table = configurationDatasetIndividual.Tables[0];
            int row = bindingSourceIndividual.Position;
            if (row < 0 || row + offset < 0 || row + offset >= table.Rows.Count)
            {
                return;
            }
            object[] values = table.Rows[row].ItemArray;
            // Whole value arrays are swapped, so the rows keep their places in the table and only
            // their contents move.
            table.Rows[row].ItemArray = table.Rows[row + offset].ItemArray;
            table.Rows[row + offset].ItemArray = values;
            bindingSourceIndividual.Position = row + offset;
        }

        private void DataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // tips is indexed by column index, so the grid's three columns must be SE, ID and DS
            // in that order.
            if (tabControl1.SelectedTab.Name == "TabPageIndividualIDs" && dataGridView1.Enabled)
            {
                string[] tips = { "Use extended ID", "ID to log, edited in the ID value box", "Down-sampling of the ID, edited in the down-sampling box" };
                Rectangle cellRectangle = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                toolTip.Show(tips[e.ColumnIndex], dataGridView1, cellRectangle.X, cellRectangle.Y + cellRectangle.Height);
            }
        }

        /// <summary>
        /// A changed ID type is checked against the ID's new range. A change that makes a fifth
        /// down-sampling group, for which no filter is left, is taken back.
        /// </summary>
        private void DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && dataGridView1.Columns[e.ColumnIndex].Name == "SE")
            {
                // The table already holds the changed type, so a recount without a replacement row
                // is enough.
                if (!ValidatingNewDSvalue(null, -1))
                {
                    MessageBox.Show("There can only be 4 different down-sampling rates, counted for standard and extended IDs apart.");
                    // Writing the flipped value raises this handler again; with the old type back
                    // the recount passes and the ID is checked there.
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !(bool)dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    return;
                }
                ValidatingIDstring();
            }
        }

        private void DataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Keeps isDSfull current for AddEntry when rows are added or removed.
            ValidatingNewDSvalue(null, -1);
        }

        private void DataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            ValidatingNewDSvalue(null, -1);
        }

        private void DataGridView1_EnabledChanged(object sender, EventArgs e)
        {
            DataGridView_EnabledChanged(dataGridView1);
        }

        private void DataGridView2_EnabledChanged(object sender, EventArgs e)
        {
            DataGridView_EnabledChanged(dataGridView2);
        }

        /// <summary>
        /// Enabling or disabling a channel locks or unlocks the rest of its row.
        /// </summary>
        private void DataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the Enable check box.
            if (e.RowIndex > -1 && e.ColumnIndex == 0)
            {
                SetReadOnlyStateOfDGV();
            }
        }

        private void DataGridView3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && dataGridView3.Columns[e.ColumnIndex].Name == "DataBytes")
            {
                DataGridView3_DataBytesChanged(e.RowIndex);
            }
        }

        /// <summary>
        /// The data bytes beyond the row's byte count are not sent, so they cannot be edited.
        /// </summary>
        private void DataGridView3_DataBytesChanged(int rowIndex)
        {
            // Returns at once for a row index past the grid's rows.
            if (rowIndex >= dataGridView3.Rows.Count)
            {
                return;
            }
            // Example: 3 data bytes leave Byte1 to Byte3 editable and lock Byte4 to Byte8, while 0
            // locks all eight.
            int dataBytes = Convert.ToInt32(dataGridView3.Rows[rowIndex].Cells["DataBytes"].Value);
            for (int dataByte = 1; dataByte <= 8; dataByte++)
            {
                dataGridView3.Rows[rowIndex].Cells["Byte" + dataByte].ReadOnly = dataByte > dataBytes;
            }
            // Repaints the row so the locked cells show their new state.
            dataGridView3.InvalidateRow(rowIndex);
        }

        private void MaskedTextBox_Validating(object sender, CancelEventArgs e)
        {
            MaskedTextBox maskedTextBox = (MaskedTextBox)sender;
            // Trimming in Validating runs before the Validated handlers check the text.
            maskedTextBox.Text = maskedTextBox.Text.Trim();
        }

        private void MaskedTextBox1_Validated(object sender, EventArgs e)
        {
            // With an empty table there is no row to write the ID to, so nothing is checked.
            if (configurationDatasetIndividual.Tables[0].Rows.Count > 0)
            {
                ValidatingIDstring();
            }
        }

        /// <summary>
        /// The time split is off (0) or 60 to 86400 seconds; other text becomes 0.
        /// </summary>
        private void MaskedTextBox15_Validated(object sender, EventArgs e)
        {
            MaskedTextBox maskedTextBox = (MaskedTextBox)sender;
            // Example: "30" and "90000" become "0", while "0", "60" and "86400" are kept.
            if (maskedTextBox.Text != "0" && !maskedTextBox.Text.IsBetween(INPUT_BASE.Dec, 60, 86400))
            {
                maskedTextBox.Text = "0";
            }
        }

        private void MaskedTextBox18_Validated(object sender, EventArgs e)
        {
            // The offset box uses the same rule as the period box.
            MaskedTextBox15_Validated(sender, e);
        }

        private void MaskedTextBox19_Validated(object sender, EventArgs e)
        {
            // Example: "20000" becomes "0"; the range includes 0.
            if (!maskedTextBox19.Text.IsBetween(INPUT_BASE.Dec, 0, 16384))
            {
                maskedTextBox19.Text = "0";
            }
        }

        private void CheckBox21_CheckedChanged(object sender, EventArgs e)
        {
            // The sync server box and its label are usable only while auto sync is ticked.
            maskedTextBox20.Enabled = checkBox21.Checked;
            label45.Enabled = checkBox21.Checked;
        }

        private void MaskedTextBox15_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox15;
            toolTip.Show("File split time period in seconds (0 = off, or 60-86400)\nWhen the period has passed a new log file is created", controlToolTip, 0, controlToolTip.Height);
        }

        private void MaskedTextBox18_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox18;
            toolTip.Show("File split time offset in seconds (0 = off, or 60-86400)\nShifts the split times within the period", controlToolTip, 0, controlToolTip.Height);
        }

        private void MaskedTextBox19_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox19;
            toolTip.Show("Data limit in MB for cyclic logging (0-16384)\nThe oldest log files are deleted when it is reached", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox21_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox21;
            toolTip.Show("Synchronize the real-time clock with a time server when the logger is online via WiFi", controlToolTip, 0, controlToolTip.Height);
        }

        private void MaskedTextBox20_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox20;
            toolTip.Show("Server used to synchronize the real-time clock", controlToolTip, 0, controlToolTip.Height);
        }
    }
}
