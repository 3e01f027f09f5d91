using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Management; /* Needed to get the LogicalDisk... */
using System.Threading; /* Needed for Threads used when updating progressbar during save process */

namespace CANfig
{
    public partial class FormCustomID : Form
    {
        /* Called on Validated or KeyDown (return) in maskedTextBox2.
         * Check if value is between 1 and 256 and does not create more than 4 unique ds values.
         * If it does, an error is raised and the value reset to last valid value*/
        private void maskedTextBox2_Validated(object sender, System.EventArgs e)
        {
            int NumberOfRows = dataGridView1.Rows.Count;

            // The value is bound to the selected grid row, so with no rows there is nothing to
            // validate or restore, and the text box keeps whatever was typed.
            if (NumberOfRows > 0) /* Only if the grid is filled... */
            {
                // Field must contain a number between 1 and 256. If not, replace by 1.
                string value = maskedTextBox2.Text;
                // The range 1 to 256 is inclusive and parsed as decimal in either number base,
                // which matches the down-sampling tooltip text.
                if (PublicFunctions.IsIntegerBetweenXandYinclusive(value, 1, 256))
                {
                    // CurrentRow is read only after the grid is known to hold at least one row;
                    // with zero rows the whole handler does nothing, so an empty grid never
                    // reaches this line.
                    int iRow = dataGridView1.CurrentRow.Index;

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
                        bool storedSE = (bool)NewDataSet_Individual.Tables[0].Rows[iRow]["SE"];
                        bool temp_bool = false;

                        // Look for a row with the same SE as current that has valid value and take the DS from there.
                        int r = 0;
                        // The search stops at the first row with the same SE flag that is not the
                        // row being edited. The edited row is skipped because its DS already holds
                        // the rejected value and would copy it straight back.
                        while (r < NumberOfRows && temp_bool == false)
                        {
                            if ((bool)NewDataSet_Individual.Tables[0].Rows[r]["SE"] == storedSE) // Same SE
                            {
                                if (r != iRow)
                                {
                                    temp_bool = true;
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
                        // When no other row shares the SE flag, the fallback is row 0, whatever
                        // its SE. Both SE and DS of the edited row are then overwritten from row
                        // 0, so the row can change from standard to extended or back.
                        if (temp_bool == false)
                            r = 0;

                        // SE is copied as well as DS because the fallback row may differ in SE
                        // from the edited row. SE and DS must come from the same source row so
                        // they stay consistent with each other.
                        DataRow Row_temp = NewDataSet_Individual.Tables[0].Rows[r];
                        NewDataSet_Individual.Tables[0].Rows[iRow]["SE"] = Row_temp["SE"];
                        NewDataSet_Individual.Tables[0].Rows[iRow]["DS"] = Row_temp["DS"];
                    }
                }
                else
                {
                    // An out-of-range entry falls back to 1, the default that keeps every message,
                    // rather than to the last valid value. This differs from the four-rate case
                    // above.
                    maskedTextBox2.Text = "1";
                    MessageBox.Show("Down-sampling prescaler must be between 1 and 256.\nThere can be up to 4 different down-sampling rates.");
                }

                // Validate and then EndEdit push the restored or accepted values through the
                // binding into NewDataSet_Individual. Without EndEdit the pending row edit could
                // stay uncommitted.
                this.Validate();
                BindingSourceIndividual.EndEdit();
            }
        }

        /* Called on Validated in maskedTextBox3.
         * Check if value is between 1 and 4096, if not value is set to 100. */
        private void maskedTextBox3_Validated(object sender, System.EventArgs e)
        {
            // Any text that is not an integer from 1 to 4096 falls back to 100, and no message is
            // shown.
            if (!PublicFunctions.IsIntegerBetweenXandYinclusive(maskedTextBox3.Text, 1, 4096))
            {
                maskedTextBox3.Text = "100";
            }
        }

        /// <summary>
        /// The heartbeat ID is checked against 11 bits, or 29 bits when checkBox14 is set, in the
        /// current number base. An invalid value becomes 1, which is valid in both bases and both
        /// widths.
        /// </summary>
        private void maskedTextBox5_Validated(object sender, System.EventArgs e)
        {
            // Field must contain an unsigned integer (11 bits unless checkbox checked where it is 29 bits). If not, replace by 1.
            if (!PublicFunctions.IsValidIDdata(maskedTextBox5.Text, bCurNumberBase, checkBox14.Checked))
            {
                string message = "";
                maskedTextBox5.Text = "1";
                if (!checkBox14.Checked)
                {
                    if (bCurNumberBase == true) // HEX
                    {
                        message = "Heartbeat message value must be an 11 bit unsigned integer.\nLargest HEX number is 7FF.";
                    }
                    else // DEC
                    {
                        message = "Heartbeat message value must be an 11 bit unsigned integer.\nLargest DEC number is 2047.";
                    }
                }
                else
                {
                    if (bCurNumberBase == true) // HEX
                    {
                        message = "Heartbeat message value must be an 29 bit unsigned integer.\nLargest HEX number is 1FFFFFFF.";
                    }
                    else // DEC
                    {
                        message = "Heartbeat message value must be an 29 bit unsigned integer.\nLargest DEC number is 536870911.";
                    }
                }


                MessageBox.Show(message);
            }
            // The text is upper-cased even when it is valid, so hex digits are always shown in
            // upper case whichever case was typed.
            maskedTextBox5.Text = maskedTextBox5.Text.ToUpper();


            // The warning labels are refreshed after every validation, because both the heartbeat
            // and control IDs feed into them.
            update_Control_Heartbeat_WarningLabels();
        }

        /// <summary>
        /// This is the same rule as the heartbeat box: 11 or 29 bits depending on checkBox16, reset
        /// to 1 when invalid.
        /// </summary>
        private void maskedTextBox6_Validated(object sender, System.EventArgs e)
        {
            // Field must contain an unsigned integer (11 bits unless checkbox checked where it is 29 bits). If not, replace by 1.
            if (!PublicFunctions.IsValidIDdata(maskedTextBox6.Text, bCurNumberBase, checkBox16.Checked))
            {
                string message = "";
                maskedTextBox6.Text = "1";
                if (!checkBox16.Checked)
                {
                    if (bCurNumberBase == true) // HEX
                    {
                        message = "Control message value must be an 11 bit unsigned integer.\nLargest HEX number is 7FF.";
                    }
                    else // DEC
                    {
                        message = "Control message value must be an 11 bit unsigned integer.\nLargest DEC number is 2047.";
                    }
                }
                else
                {
                    if (bCurNumberBase == true) // HEX
                    {
                        message = "Control message value must be an 29 bit unsigned integer.\nLargest HEX number is 1FFFFFFF.";
                    }
                    else // DEC
                    {
                        message = "Control message value must be an 29 bit unsigned integer.\nLargest DEC number is 536870911.";
                    }
                }

                MessageBox.Show(message);
            }
            maskedTextBox6.Text = maskedTextBox6.Text.ToUpper();

            update_Control_Heartbeat_WarningLabels();
        }

        private void checkBox14_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only unchecking is revalidated, because narrowing to 11 bits can make the current
            // 29-bit ID invalid. Widening to 29 bits never does, so checking the box skips
            // validation.
            if (checkBox14.Checked == false)
            {
                /* Triggers validation of maskedTextBoxes */
                this.ValidateChildren();
            }

            update_Control_Heartbeat_WarningLabels();
        }

        private void checkBox16_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only unchecking needs revalidation, since a 29-bit ID may no longer fit in 11 bits.
            if (checkBox16.Checked == false)
            {
                /* Triggers validation of maskedTextBoxes */
                this.ValidateChildren();
            }

            update_Control_Heartbeat_WarningLabels();
        }

        private void toolStripComboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool bNewNumType = false;

            // SelectedIndex 1 means HEX and any other index means DEC, so bNewNumType true stands
            // for hex, the same convention as bCurNumberBase.
            if (toolStripComboBox2.SelectedIndex == 1) // HEX
                bNewNumType = true;

            // Check if transitioning from DEC to HEX or the other way or not at all!
            // Do the conversion from HEX <-> DEC in all relevant cells
            if (bNewNumType != bCurNumberBase)
            {
                /* ------------------- Set custom ID tab header labels ------------------ */
                if (bNewNumType == true)
                {
                    label17.Text = "CAN message ID (HEX)";
                    label19.Text = "CAN message ID (HEX)";

                    // The conversion assumes the box holds a plain decimal that fits in Int32. A
                    // 29-bit ID does fit; for example, 2047 becomes "7FF". Text that does not
                    // parse makes Convert throw.
                    maskedTextBox5.Text = Convert.ToString(Convert.ToInt32(maskedTextBox5.Text, 10), 16).ToUpper(); // DEC -> HEX
                    maskedTextBox6.Text = Convert.ToString(Convert.ToInt32(maskedTextBox6.Text, 10), 16).ToUpper(); // DEC -> HEX
                }
                else
                {
                    label17.Text = "CAN message ID (DEC)";
                    label19.Text = "CAN message ID (DEC)";

                    // Hex to decimal, for example "1FFFFFFF" becomes "536870911". This relies on
                    // the boxes having been validated in the old base.
                    maskedTextBox5.Text = Convert.ToString(Convert.ToInt32(maskedTextBox5.Text, 16), 10); // HEX -> DEC
                    maskedTextBox6.Text = Convert.ToString(Convert.ToInt32(maskedTextBox6.Text, 16), 10); // HEX -> DEC
                }
                // Header text is updated before the data so that labels and values switch together
                // in one handler call.
                update_dataGridView_ColumnHeaderText();

                /* ------------------- Update the custom ID list (dataGridView1) ------------------ */
                int rows = NewDataSet_Individual.Tables[0].Rows.Count;

                if (bNewNumType == true)
                {
                    label1.Text = "ID value (HEX):"; /* Label above input, dataGridView1*/
                    for (int i = 0; i < rows; i++)
                    {
                        // Every stored ID is rewritten in place. The table therefore always holds
                        // strings in the current base and must be converted exactly once per
                        // switch; converting twice would misread the values.
                        NewDataSet_Individual.Tables[0].Rows[i]["ID"] = PublicFunctions.intString2hex(NewDataSet_Individual.Tables[0].Rows[i]["ID"].ToString()); // DEC -> HEX
                    }
                }
                else
                {
                    label1.Text = "ID value (DEC):"; /* Label above input, dataGridView1 */
                    for (int i = 0; i < rows; i++)
                    {
                        NewDataSet_Individual.Tables[0].Rows[i]["ID"] = PublicFunctions.hex2uintString(NewDataSet_Individual.Tables[0].Rows[i]["ID"].ToString()); // HEX -> DEC
                    }
                }

                // The converted cells are committed through the binding before the range and
                // transmit tables are touched.
                this.Validate();
                BindingSourceIndividual.EndEdit();

                /* -------------- Update the ID range list (dataGridView2) -------------------------------------- */
                int rows2 = NewDataSet_Ranges.Tables[0].Rows.Count;
                int i2 = 0;

                if (bNewNumType == true)
                {
                    dataGridView2.Columns["First"].HeaderText = "First ID (HEX)";
                    dataGridView2.Columns["Last"].HeaderText = "Last ID (HEX)";

                    // The i2 counter starts at 0 before this loop and is reset before the transmit
                    // loop, because it is shared between the two grids.
                    for (; i2 < rows2; i2++)
                    {
                        // DEC -> HEX
                        NewDataSet_Ranges.Tables[0].Rows[i2]["First"] = PublicFunctions.intString2hex(NewDataSet_Ranges.Tables[0].Rows[i2]["First"].ToString());
                        NewDataSet_Ranges.Tables[0].Rows[i2]["Last"] = PublicFunctions.intString2hex(NewDataSet_Ranges.Tables[0].Rows[i2]["Last"].ToString());
                    }
                }
                else
                {
                    dataGridView2.Columns["First"].HeaderText = "First ID (DEC)";
                    dataGridView2.Columns["Last"].HeaderText = "Last ID (DEC)";
                    for (; i2 < rows2; i2++)
                    {
                        // HEX -> DEC
                        NewDataSet_Ranges.Tables[0].Rows[i2]["First"] = PublicFunctions.hex2uintString(NewDataSet_Ranges.Tables[0].Rows[i2]["First"].ToString());
                        NewDataSet_Ranges.Tables[0].Rows[i2]["Last"] = PublicFunctions.hex2uintString(NewDataSet_Ranges.Tables[0].Rows[i2]["Last"].ToString());
                    }
                }

                /* ------------------- Update the transmit grid (dataGridView3) ------------------ */
                int rows3 = NewDataSet_Transmit.Tables[0].Rows.Count;
                i2 = 0;

                if (bNewNumType == true)
                {
                    // Headers are assigned by column position, so this array must follow the
                    // column order of dataGridView3. Period and Delay stay decimal in both bases
                    // and are not converted below.
                    string[] gridcolumns = { "Destination", "Mode", "Period (DEC)", "Delay (DEC)", "Extended ID", "Message ID (HEX)", "Data Bytes", "Byte 1 (HEX)",
                                             "Byte 2 (HEX)", "Byte 3 (HEX)", "Byte 4 (HEX)", "Byte 5 (HEX)", "Byte 6 (HEX)", "Byte 7 (HEX)", "Byte 8 (HEX)"};
                    for (int i = 0; i < gridcolumns.Length; i++)
                    {
                        dataGridView3.Columns[i].HeaderText = gridcolumns[i];
                    }

                    // MessageID and the eight data bytes are converted. Period, Delay, Mode and
                    // the other columns are left as they are.
                    for (; i2 < rows3; i2++)
                    {
                        // DEC -> HEX
                        NewDataSet_Transmit.Tables[0].Rows[i2]["MessageID"] = PublicFunctions.intString2hex(NewDataSet_Transmit.Tables[0].Rows[i2]["MessageID"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte1"] = PublicFunctions.intString2hex(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte1"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte2"] = PublicFunctions.intString2hex(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte2"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte3"] = PublicFunctions.intString2hex(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte3"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte4"] = PublicFunctions.intString2hex(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte4"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte5"] = PublicFunctions.intString2hex(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte5"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte6"] = PublicFunctions.intString2hex(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte6"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte7"] = PublicFunctions.intString2hex(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte7"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte8"] = PublicFunctions.intString2hex(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte8"].ToString());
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

                    for (; i2 < rows3; i2++)
                    {
                        // HEX -> DEC
                        NewDataSet_Transmit.Tables[0].Rows[i2]["MessageID"] = PublicFunctions.hex2uintString(NewDataSet_Transmit.Tables[0].Rows[i2]["MessageID"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte1"] = PublicFunctions.hex2uintString(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte1"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte2"] = PublicFunctions.hex2uintString(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte2"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte3"] = PublicFunctions.hex2uintString(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte3"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte4"] = PublicFunctions.hex2uintString(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte4"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte5"] = PublicFunctions.hex2uintString(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte5"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte6"] = PublicFunctions.hex2uintString(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte6"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte7"] = PublicFunctions.hex2uintString(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte7"].ToString());
                        NewDataSet_Transmit.Tables[0].Rows[i2]["Byte8"] = PublicFunctions.hex2uintString(NewDataSet_Transmit.Tables[0].Rows[i2]["Byte8"].ToString());
                    }
                }

                /* ------------------------- Also, update the preview window ----------------------*/
                formPreview.updatePreview = updatePreviewText();

                // At the end, update the CurrentNumberSystem flag
                bCurNumberBase = bNewNumType;
            }
        }

        private void CheckBoxLogAll_CheckedChanged(object sender, System.EventArgs e)
        {
            LogAll_CheckChanged();
        }

       private void CheckBoxLogAll_Click(object sender, System.EventArgs e)
        {
            // The Click handler runs after the check state has changed, so Checked being true here
            // means the user has just ticked the box.
            if (checkBox1.Checked == true) // Was not selected before click, but is now, se check if custom IDs already selected!
            {
                if (dataGridView1.Rows.Count > 0) // if rows already entered, warn the user and revert to maskedTextBox (and tick box again)
                {
                    if (MessageBox.Show("This will delete the entered IDs.\nDo you want to Continue?", "Log all IDs", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Logging all IDs discards every custom ID row, so the user must confirm
                        // first.
                        NewDataSet_Individual.Tables[0].Clear();

                        // Reset maskedTextBox2 to 1
                        maskedTextBox2.Text = "1";
                        maskedTextBox2.Select();
                    }
                    else
                    {
                        // If the user declines, the tick is undone so the custom ID list stays in
                        // effect.
                        checkBox1.Checked = false;
                    }
                }
                else
                {
                    maskedTextBox2.Select();
                }
            }
        }

        private void Model_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SelectedModel_IndexChanged();

            /* After updating the window for the correct model, the tab control
             * adapts to the number of controls on the tab */
            PublicFunctions.SetTabControlSize(tabControl1);

            // Also, update the preview text
            formPreview.updatePreview = updatePreviewText();
        }

        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            // If it is checked, ask the user if it is ok before checking and reveling the derivative controls.
            if (checkBox2.Checked)
            {
                // The base-date controls are shown only after the user confirms. Declining
                // unchecks the box, which re-enters this handler through the else branch and hides
                // the controls again.
                if (MessageBox.Show("Warning! You are about to change the base date and time.\nIt is recommended to use the time adjustment option if " +
                    "possible.\n\nPlease refer to the device manual.\n\nDo you want to continue?", "Change base date and time", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    checkBox2.Text = "";
                    label15.Enabled = true;
                    label15.Visible = true;
                    maskedTextBox4.Enabled = true;
                    maskedTextBox4.Visible = true;
                    tableLayoutPanel13.Visible = true;
                    bChangeBaseDate = true;
                }
                else
                {
                    checkBox2.Checked = false;
                    bChangeBaseDate = false;
                }
            }
            else
            {
                checkBox2.Text = "Change base date";
                // bChangeBaseDate always ends up false when the box is unchecked, whatever its
                // earlier value.
                if (bChangeBaseDate == true) // If true, previous state was changed and validation complete, so restore to false
                {
                    bChangeBaseDate = false;
                }

                // Disable controls
                label15.Enabled = false;
                label15.Visible = false;
                maskedTextBox4.Enabled = false;
                maskedTextBox4.Visible = false;
                tableLayoutPanel13.Visible = false;
                
            }
        }


        /* Properties */
        // Set/Get GoBack (indicates that FormLoggerMenu shuld be opened (no abort or activation warning)
        public bool GoBack
        {
            get { return this.bGoBack; }
            set { this.bGoBack = value; }
        }
        public string LastWritePath
        {
            get { return this.sLastWritePath; }
            set { this.sLastWritePath = value; }
        }
        public string LastReadPath
        {
            get { return this.sLastReadPath; }
            set { this.sLastReadPath = value; }
        }
        /* ------------------------------ MENU AND BUTTONS ------------------------------*/
        /* Called by click on Home (go back to Logger menu) */
        private void HomeButton_Click(object sender, System.EventArgs e)
        {
            // GoBack is set before closing so the owner can tell a return to the logger menu apart
            // from an abort when the form closes.
            bGoBack = true;
            // The preview form is closed explicitly, because it is a separate window that would
            // otherwise stay open.
            formPreview.Close();
            this.Close();
        }

        /* ------------------------------ MOUSE HOVER TOOLTIPS ------------------------------*/
        private void treeView1_MouseHover(object sender, System.EventArgs e)
        {
            // Need to turn off previous tooltip
            if ((cTT != null)&&(cTT != null))
                tt.Hide(cTT);

            tt.ToolTipTitle = "";
        }

        /* IDs to log tab */
        private void checkBox1_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox1;
            tt.Show("Log all IDs - standard and extended", cTT, 0, cTT.Height);
        }

         private void Leave_tooltip(object sender, System.EventArgs e)
        {
            if (cTT != null)
                tt.Hide(cTT);

            tt.ToolTipTitle = "";
        }

         private void MouseLeave_Title(object sender, System.EventArgs e)
         {
            if (cTT != null)
                tt.Hide(cTT);

            tt.ToolTipTitle = "";
        }

         /* Validate text and place cursor in text box */
         // Check for ENTER key in maskedTextBox, then trigger Validated() event
         private void maskedTextBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
         {
             if (e.KeyCode == Keys.Return)
             {
                 // Return triggers validation of all children, so the Validated handlers run
                 // without the user leaving the field. EndEdit then commits the grid binding.
                 this.ValidateChildren();

                 BindingSourceIndividual.EndEdit();

                 // SuppressKeyPress stops Return from reaching the box, which would otherwise make
                 // the system beep.
                 e.SuppressKeyPress = true;  // Stops the beep
             }
         }
         private void maskedTextBox2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
         {
             if (e.KeyCode == Keys.Return)
             {
                 this.ValidateChildren();

                 BindingSourceIndividual.EndEdit();

                 e.SuppressKeyPress = true;  // Stops the beep
             }
         }
         private void maskedTextBox3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
         {
             if (e.KeyCode == Keys.Return)
             {
                 // This only validates. maskedTextBox3 is not bound to the individual-ID source,
                 // so there is no EndEdit here.
                 this.Validate();
                 e.SuppressKeyPress = true;  // Stops the beep
             }
         }


         private void maskedTextBox1_Enter(object sender, System.EventArgs e)
         {
             maskedTextBox1.SelectAll();
         }

         private void maskedTextBox2_Enter(object sender, System.EventArgs e)
         {
             maskedTextBox2.SelectAll();
         }

         private void maskedTextBox2_MouseHover(object sender, System.EventArgs e)
         {
             cTT = label3;
             tt.ToolTipTitle = "Down-sampling";
             tt.Show("Datatype is always DEC and range is 1-256.\n1 (default) includes all messages, 2 every second message, and so forth.\nThere can be up to 4 different down-sampling rates.", cTT, 0, cTT.Height);
         }
         private void label3_MouseHover(object sender, System.EventArgs e)
         {
             cTT = label3;
             tt.ToolTipTitle = "Down-sampling";
             tt.Show("Datatype is always DEC and range is 1-256.\n1 (default) includes all messages, 2 every second message, and so forth.\nThere can be up to 4 different down-sampling rates.", cTT, 0, cTT.Height);
         }

        private void label1_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label1;
            tt.ToolTipTitle = "ID value";
            tt.Show("Specify an ID as a " + toolStripComboBox2.Text + " value", cTT, 0, cTT.Height);
        }
        private void maskedTextBox1_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label1;
            tt.ToolTipTitle = "ID value";
            tt.Show("Specify an ID as a " + toolStripComboBox2.Text + " value", cTT, 0, cTT.Height);
        }

        /* Logger Options Tab*/
        private void maskedTextBox3_MouseHover(object sender, System.EventArgs e)
        {
            cTT = maskedTextBox3;
            tt.Show("File split size in MB\nWhen size is reached a new log file is created", cTT, 0, cTT.Height);
        }

        private void label5_MouseHover(object sender, System.EventArgs e)
        {
            cTT = maskedTextBox3;
            tt.Show("File split size in MB\nWhen size is reached a new log file is created", cTT, 0, cTT.Height);
        }

        private void comboBox1_Click(object sender, System.EventArgs e)
        {
            // ttTimed is a separate tooltip from tt. Clicking the combo box hides it if it was
            // ever created.
            if (ttTimed != null) // If the timed tooltip is still active, remove it!
                ttTimed.Hide(cTimed);
        }

        private void comboBox1_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label8;
            tt.ToolTipTitle = "CAN-bus bit-rate";
            tt.Show("Select the bit-rate used by the CAN-bus if you know it\nIf not, the CANLogger uses " +
                "time during start up to detect the bit-rate", cTT, 0, cTT.Height);
        }
        private void label8_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label8;
            tt.ToolTipTitle = "CAN-bus bit-rate";
            tt.Show("Select the bit-rate used by the CAN-bus if you know it\nIf not, the CANLogger uses " +
                "time during start up to detect the bit-rate", cTT, 0, cTT.Height);
        }

        private void checkBox3_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox3;
            tt.Show("Delete oldest stored log file when SD card is full", cTT, 0, cTT.Height);
        }
        private void checkBox5_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox5;
            // Only indexes 0 and 1 show a tooltip; any other index shows nothing.
            if (toolStripComboBox1.SelectedIndex == 0) // Select between time or WallTime based on the top dropdown box
            {
                tt.Show("Log message timestamp (time since power on)", cTT, 0, cTT.Height);
            }
            else if (toolStripComboBox1.SelectedIndex == 1) // if wall time selected
            {
                tt.Show("Log message timestamp", cTT, 0, cTT.Height);
            }
        }
        private void checkBox6_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox6;
            tt.Show("Log if a message was lost", cTT, 0, cTT.Height);
        }
        private void checkBox7_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox7;
            tt.Show("Log message type (standard/extended and received/transmitted)", cTT, 0, cTT.Height);
        }
        private void checkBox8_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox8;
            tt.Show("Log message ID", cTT, 0, cTT.Height);
        }
        private void checkBox9_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox9;
            tt.Show("Log number of message data bytes", cTT, 0, cTT.Height);
        }
        private void checkBox10_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox10;
            tt.Show("Log message data", cTT, 0, cTT.Height);
        }
        
        private void checkBox11_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox11;
            tt.ToolTipTitle = "";
            tt.Show("The CANLogger only listen to the CAN-bus while it logs data\nIt does not acknowledge messages placed " +
                "on the CAN-bus by other devices", cTT, 0, cTT.Height);
        }

        private void numericUpDown1_Enter(object sender, System.EventArgs e)
        {
            // The time-adjust tooltips show on Enter and hide on Leave instead of on hover, so
            // they stay visible while the value is being edited.
            cTT = numericUpDown1;
            tt.Show("Number of hours to adjust time\nDefault is GMT +0", cTT, 0, cTT.Height);
        }

        private void numericUpDown1_Leave(object sender, System.EventArgs e)
        {
            if (cTT != null)
                tt.Hide(cTT);
        }

        private void numericUpDown2_Enter(object sender, System.EventArgs e)
        {
            cTT = numericUpDown2;
            tt.Show("Number of minutes to adjust time", cTT, 0, cTT.Height);
        }
        private void numericUpDown2_Leave(object sender, System.EventArgs e)
        {
            if (cTT != null)
                tt.Hide(cTT);
        }
        private void numericUpDown3_Enter(object sender, System.EventArgs e)
        {
            cTT = numericUpDown3;
            tt.Show("Number of seconds to adjust time", cTT, 0, cTT.Height);
        }
        private void numericUpDown3_Leave(object sender, System.EventArgs e)
        {
            if (cTT != null)
                tt.Hide(cTT);
        }
        private void label14_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label14;
            tt.Show("Adjustment in hh:mm:ss to current time\nDefault is GMT +0", cTT, 0, cTT.Height);
        }
        private void checkBox2_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox2;
            tt.Show("Change the base date used by the logger", cTT, 0, cTT.Height);
        }
        private void label15_MouseHover(object sender, System.EventArgs e)
        {
            cTT = maskedTextBox4;
            tt.Show("Set the date and time (GMT +0) used by the logger to calculate real time.", cTT, 0, cTT.Height);
        }
        private void maskedTextBox4_MouseHover(object sender, System.EventArgs e)
        {
            cTT = maskedTextBox4;
            tt.Show("Set the date and time (GMT +0) used by the logger to calculate real time.", cTT, 0, cTT.Height);
        }
        private void comboBox3_MouseHover(object sender, System.EventArgs e)
        {
            cTT = comboBox3;
            tt.Show("Value separator used in output file", cTT, 0, cTT.Height);
        }
        private void label20_MouseHover(object sender, System.EventArgs e)
        {
            cTT = comboBox3;
            tt.Show("Value separator used in output file", cTT, 0, cTT.Height);
        }

        private void comboBox2_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label9;
            tt.Show("Format of timestamp in output file, see preview below", cTT, 0, cTT.Height);
        }
        private void label9_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label9;
            tt.Show("Format of timestamp in output file, see preview below", cTT, 0, cTT.Height);
        }

        private void comboBox5_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label10;
            tt.Show("Time separator in output file timestamp, see preview below", cTT, 0, cTT.Height);
        }

        private void label10_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label10;
            tt.Show("Time separator in output file timestamp, see preview below", cTT, 0, cTT.Height);
        }

        private void comboBox6_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label11;
            tt.Show("Date separator in output file timestamp, see preview below", cTT, 0, cTT.Height);
        }

        private void label11_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label11;
            tt.Show("Date separator in output file timestamp, see preview below", cTT, 0, cTT.Height);
        }

        private void comboBox7_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label12;
            tt.Show("Time and Date separator in output file timestamp, see preview below", cTT, 0, cTT.Height);
        }

        private void label12_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label12;
            tt.Show("Time and Date separator in output file timestamp, see preview below", cTT, 0, cTT.Height);
        }

        private void comboBox8_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label13;
            tt.Show("Millisecond separator in output file timestamp, see preview below", cTT, 0, cTT.Height);
        }

        private void label13_MouseHover(object sender, System.EventArgs e)
        {
            cTT = label13;
            tt.Show("Millisecond separator in output file timestamp, see preview below", cTT, 0, cTT.Height);
        }

        private void checkBox13_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox13;
            tt.Show("Receive a status message every second from the CANLogger\n" +
                "The message contains the CANLogger logging state, wall time, and memory left on the SD card", cTT, 0, cTT.Height);
        }
        private void checkBox14_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox14;
            tt.Show("Use extended 29 bit message ID (2.0B) for the heartbeat message", cTT, 0, cTT.Height);
        }

        private void maskedTextBox5_MouseHover(object sender, System.EventArgs e)
        {
            cTT = maskedTextBox5;
            if (bCurNumberBase == true)
            {
                tt.Show("CAN message ID of heartbeat signal (HEX)", cTT, 0, cTT.Height);
            }
            else
            {
                tt.Show("CAN message ID of heartbeat signal (DEC)", cTT, 0, cTT.Height);
            }
        }
        private void label17_MouseHover(object sender, System.EventArgs e)
        {
            cTT = maskedTextBox5;
            if (bCurNumberBase == true)
            {
                tt.Show("CAN message ID of heartbeat signal (HEX)", cTT, 0, cTT.Height);
            }
            else
            {
                tt.Show("CAN message ID of heartbeat signal (DEC)", cTT, 0, cTT.Height);
            }
        }

        // Tooltips for control signal GroupBox
        private void checkBox12_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox12;
            tt.Show("By turning this off, the CANLogger does not log any data by default\n" +
                "Use the control signal to enable/disable data logging at runtime", cTT, 0, cTT.Height);
        }

        private void checkBox15_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox15;
            tt.Show("Use the control signal to turn data logging on and off at runtime", cTT, 0, cTT.Height);
        }
        private void checkBox16_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox16;
            tt.Show("Use extended 29 bit message ID (2.0B) for the control message", cTT, 0, cTT.Height);
        }

        private void maskedTextBox6_MouseHover(object sender, System.EventArgs e)
        {
            cTT = maskedTextBox6;
            if (bCurNumberBase == true)
            {
                tt.Show("CAN message ID of control signal (HEX)", cTT, 0, cTT.Height);
            }
            else
            {
                tt.Show("CAN message ID of control signal (DEC)", cTT, 0, cTT.Height);
            }
        }
        private void label19_MouseHover(object sender, System.EventArgs e)
        {
            cTT = maskedTextBox6;
            if (bCurNumberBase == true)
            {
                tt.Show("CAN message ID of control signal (HEX)", cTT, 0, cTT.Height);
            }
            else
            {
                tt.Show("CAN message ID of control signal (DEC)", cTT, 0, cTT.Height);
            }
        }
    }

}
