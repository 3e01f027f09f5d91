/*
 * Shows and hides hover tooltips for the controls on the form's logger options tab, and handles a
 * few of its input events. Most hover handlers first store the control to anchor on in the shared
 * field cTT and then show text just below it with the shared tooltip tt. The Leave handlers and
 * the tree view hover hide whatever cTT holds, so a tooltip from one control can be closed by
 * another control's event. The other handlers commit maskedTextBox2 on Return, validate again when
 * checkBox16 is cleared and refresh the warning labels, and three properties pass through to
 * private fields.
 */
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

        /* Called on Validated in maskedTextBox3.
         * Check if value is between 1 and 4096, if not value is set to 100. */




        private void checkBox16_CheckedChanged(object sender, System.EventArgs e)
        {
            // Validation runs only when the box is cleared; checking it skips validation and goes
            // straight to the label refresh.
            if (checkBox16.Checked == false)
            {
                /* Triggers validation of maskedTextBoxes */
                this.ValidateChildren();
            }

            // This runs on every change and comes after any validation, so the warning labels see
            // the values as the Validated handlers left them.
            update_Control_Heartbeat_WarningLabels();
        }







        /* Properties */
        // Set/Get GoBack (indicates that FormLoggerMenu shuld be opened (no abort or activation warning)
        public bool GoBack
        {
            // Plain pass-through to bGoBack with no checks or side effects.
            get { return this.bGoBack; }
            set { this.bGoBack = value; }
        }
        /// <summary>
        /// Stores whatever string it is given, null or empty included, with no path checks.
        /// </summary>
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

        /* ------------------------------ MOUSE HOVER TOOLTIPS ------------------------------*/
        private void treeView1_MouseHover(object sender, System.EventArgs e)
        {
            // Need to turn off previous tooltip
            if (cTT != null)
                tt.Hide(cTT);

            // Hides the tooltip at cTT but leaves cTT set, then clears the title so a later Show
            // does not carry an old title.
            tt.ToolTipTitle = "";
        }

        /* IDs to log tab */



         /* Validate text and place cursor in text box */
         private void maskedTextBox2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
         {
             // Only Return is handled here; every other key reaches the masked text box unchanged.
             if (e.KeyCode == Keys.Return)
             {
                 // ValidateChildren raises Validated on maskedTextBox2, so Return runs the same
                 // range check as leaving the box.
                 this.ValidateChildren();

                 // The edit is committed to the binding source after validation, so the committed
                 // value is the one the check kept or reset.
                 BindingSourceIndividual.EndEdit();

                 // Without this, Return in a single-line box would still be passed on as a key
                 // press.
                 e.SuppressKeyPress = true;  // Stops the beep
             }
         }



         /// <summary>
         /// Selecting all text on entry lets a new value typed in replace the old one instead of
         /// being inserted into it.
         /// </summary>
         private void maskedTextBox2_Enter(object sender, System.EventArgs e)
         {
             maskedTextBox2.SelectAll();
         }



        /* Logger Options Tab*/

        private void label5_MouseHover(object sender, System.EventArgs e)
        {
            // The tooltip is anchored to maskedTextBox3, not to label5, so it appears under the
            // box the text describes.
            cTT = maskedTextBox3;
            // The offset (0, cTT.Height) puts the tooltip's top-left corner at the anchor's
            // bottom-left corner.
            tt.Show("File split size in MB\nWhen size is reached a new log file is created", cTT, 0, cTT.Height);
        }



        


        /// <summary>
        /// Hides the tooltip of whatever control cTT last held, which need not be numericUpDown1.
        /// </summary>
        private void numericUpDown1_Leave(object sender, System.EventArgs e)
        {
            if (cTT != null)
                tt.Hide(cTT);
        }

        private void numericUpDown2_Leave(object sender, System.EventArgs e)
        {
            if (cTT != null)
                tt.Hide(cTT);
        }
        /// <summary>
        /// Same hiding step as the two handlers above, tied to numericUpDown3.
        /// </summary>
        private void numericUpDown3_Leave(object sender, System.EventArgs e)
        {
            if (cTT != null)
                tt.Hide(cTT);
        }


        /// <summary>
        /// comboBox5 and label10 show the same text at label10, so hovering either one puts the
        /// tooltip in the same place; the pairs for comboBox6 to comboBox8 follow this pattern.
        /// </summary>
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

        /// <summary>
        /// The newline in the text splits the tooltip into two lines.
        /// </summary>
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

        /// <summary>
        /// When bCurNumberBase is true the text says HEX, otherwise DEC, so the tooltip names the
        /// number base the ID is currently shown in.
        /// </summary>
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
        /// <summary>
        /// The label anchors at maskedTextBox5 and repeats its base check, so both show the same
        /// tooltip at the same place.
        /// </summary>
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
            // The text is split with a newline into two lines.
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

        /// <summary>
        /// Same HEX or DEC choice on bCurNumberBase as for the heartbeat ID.
        /// </summary>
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
        /// <summary>
        /// Anchors at maskedTextBox6 rather than at the label, matching the box's own tooltip.
        /// </summary>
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
