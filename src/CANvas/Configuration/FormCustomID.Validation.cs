/*
 * Handles a device configuration form's events: it fills the transmit table with OBD-II PID
 * request rows picked from an embedded resource list, switches the FTP push controls on or off,
 * and filters and repairs text field input. Keystroke handlers drop unwanted characters by setting
 * e.Handled. Validated handlers put a default back into an emptied field and refocus it. The
 * hostname and directory handlers also hide any open tooltip and show a timed one, using the
 * shared toolTip, controlToolTip, toolTipTimed, timer and controlTimed fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using CANvas.Base;
using CANvas.Utilities.Enumerations;
using CANvas.Properties;
#pragma warning disable 1591

namespace CANvas.Configuration
{
    /// <summary>
    ///     Class containing form which allows users to configure device settings.
    ///     Has abilities to set up transmit messages and FTP push.
    /// </summary>
    public partial class FormCustomID : CANvasForm
    {
        /// <summary>
        /// Writes the embedded PID list to a temp file, reads it back as a List&lt;ObdPid&gt; and
        /// lets the user pick PIDs in a dialog. On OK, every existing transmit row is replaced with
        /// one request row per picked PID. The button stays disabled and the wait cursor shows
        /// until the handler reaches its end.
        /// </summary>
        private void ToolStripButton6_Click(object sender, EventArgs e)
        {
            toolStripButton6.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            var tempfile = Path.Combine(Path.GetTempPath(), "tempfileCANvasOBD_PID.xml");
            try
            {
                // The resource text is written to disk so the XmlSerializer can read it through a
                // StreamReader.
                File.WriteAllText(tempfile, Resources.OBD2_PIDs);
            }
            catch (AccessViolationException)
            {
            }
            var reader = new XmlSerializer(typeof(List<ObdPid>));
            var file = new StreamReader(tempfile);
            var pids = (List<ObdPid>) reader.Deserialize(file);
            file.Close();
            if (pids != null && pids.Count > 0)
            {
                var selectPids = new FormSelectODBIds(pids, maxTransmitMessages);
                Cursor.Current = Cursors.Default;
                if (selectPids.ShowDialog() == DialogResult.OK)
                {
                    // BeginLoadData holds back notifications while the table is cleared and
                    // refilled, and EndLoadData below turns them back on.
                    configurationDatasetTransmit.Tables[0].BeginLoadData();
                    configurationDatasetTransmit.Tables[0].Rows.Clear();
                    var selectedPids = selectPids.GetSelectedObdIds();
                    var pidCount = selectedPids.Count();
                    // Add-new is disabled once the picked PIDs fill all maxTransmitMessages slots.
                    bindingNavigatorAddNewItem1.Enabled = pidCount < maxTransmitMessages;
                    // Every row gets the same delay, and the offsets step up by 40. For example,
                    // with 3 PIDs each row has delay 120 and the offsets are 0, 40 and 80.
                    var delay = pidCount*40;
                    var increment = 0;
                    foreach (var pid in selectedPids)
                    {
                        var newRow = configurationDatasetTransmit.Tables[0].NewRow();
                        newRow[2] = delay; //delay
                        newRow[3] = increment; //offset
                        // The request goes to 7DF, the OBD-II functional request ID, with length
                        // 8. The data is 02 (byte count), 01 (the current-data service) and the
                        // PID, and the remaining data columns are filled with 55.
                        newRow[5] = "7DF";
                        newRow[6] = "8";
                        newRow[7] = "02";
                        newRow[8] = "01";
                        newRow[9] = pid;
                        newRow[10] = 55;
                        newRow[11] = 55;
                        newRow[12] = 55;
                        newRow[13] = 55;
                        newRow[14] = 55;
                        increment += 40;
                        configurationDatasetTransmit.Tables[0].Rows.Add(newRow);
                    }
                    configurationDatasetTransmit.Tables[0].EndLoadData();
                }
                // The dialog is disposed whether or not the user pressed OK.
                selectPids.Dispose();
            }
            // The temp file is deleted whether or not any PIDs were loaded.
            if (File.Exists(tempfile))
                File.Delete(tempfile);

            Cursor.Current = Cursors.Default;
            toolStripButton6.Enabled = true;
        }

        /// <summary>
        /// Sets the FTP fields, their test buttons and labels to match the checkbox. When the box
        /// is checked, it also shows advice messages about the WiFi mode and the split limit.
        /// </summary>
        private void CheckBox20_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox20.Checked)
            {
                maskedTextBox13.Enabled = true;
                maskedTextBox14.Enabled = true;
                maskedTextBox16.Enabled = true;
                maskedTextBox17.Enabled = true;
                button1.Enabled = true;
                btnSTAandFTPTest.Enabled = true;
                label34.Enabled = true;
                label35.Enabled = true;
                label39.Enabled = true;
                label40.Enabled = true;
                label32.Enabled = true;
                label38.Enabled = true;
                if (currentWifiMode == WiFiMode.AccessPoint)
                    MessageBox.Show(
                        "You have enabled FTP mode, while your WiFi settings are set to AP Mode.\n\nIf you wish to push data to an FTP server via e.g. a WiFi hotspot, you will need to use Station Mode and specify this hotspot.",
                        "FTP and WiFi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                var splitMax = 0;
                // Text in maskedTextBox3 that is not a number skips this warning. A value of 21 or
                // more triggers it.
                if (int.TryParse(maskedTextBox3.Text, out splitMax) && splitMax > 20)
                    MessageBox.Show("We recommend that you reduce the file split limit to be smaller than 20MB when using FTP push.",
                        "Reduce file split limit", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                maskedTextBox13.Enabled = false;
                maskedTextBox14.Enabled = false;
                maskedTextBox16.Enabled = false;
                maskedTextBox17.Enabled = false;
                button1.Enabled = false;
                btnSTAandFTPTest.Enabled = false;
                label34.Enabled = false;
                label35.Enabled = false;
                label39.Enabled = false;
                label40.Enabled = false;
                label32.Enabled = false;
                label38.Enabled = false;
            }
        }

        #region FormValidation

        /// <summary>
        /// This is an allow list, so uppercase letters and hyphens are rejected too. Only backspace
        /// (8) and delete (127) get through among control keys.
        /// </summary>
        private void MaskedTextBox13_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!".0123456789abcdefghijklmnopqrstuvwxyz" // Start, digits and letters
                    .Contains(e.KeyChar) // Is Acceptable
                && e.KeyChar != 8 // Backspace
                && e.KeyChar != 127) // Delete
                e.Handled = true;
        }

        private void MaskedTextBox13_Validated(object sender, EventArgs e)
        {
            // Avoid empty string
            if (maskedTextBox13.Text.Length < 1)
            {
                maskedTextBox13.Text = "192.168.1.1";
                maskedTextBox13.Focus();

                if (toolTip != null && controlToolTip != null)
                    toolTip.Hide(controlToolTip);

                if (toolTipTimed != null)
                {
                    // controlTimed records which control the timed tooltip is attached to.
                    timer.Interval = 2000;
                    timer.Start();
                    toolTipTimed.ToolTipTitle = "Hostname must be at least 1 character!";
                    controlTimed = maskedTextBox13;
                    // The title carries the message and the body is a single space. The offset of
                    // 1 and the control's height place the tooltip just below the box.
                    toolTipTimed.Show(" ", controlTimed,
                        1, controlTimed.Height);
                }
            }
        }

        /// <summary>
        /// Unlike the hostname filter, this is a deny list. Every key not listed, including
        /// uppercase letters and '/', passes through.
        /// </summary>
        private void MaskedTextBox14_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ("<>:\"\\|?*" // Prohibited Characters
                .Contains(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// An emptied directory is reset to "/" and flagged with a timed tooltip, in the same way
        /// as the hostname.
        /// </summary>
        private void MaskedTextBox14_Validated(object sender, EventArgs e)
        {
            if (maskedTextBox14.Text.Length < 1)
            {
                maskedTextBox14.Text = "/";
                maskedTextBox14.Focus();

                if (toolTip != null && controlToolTip != null)
                    toolTip.Hide(controlToolTip);

                if (toolTipTimed != null)
                {
                    timer.Interval = 2000;
                    timer.Start();
                    toolTipTimed.ToolTipTitle = "Directory must be at least 1 character!";
                    controlTimed = maskedTextBox14;
                    toolTipTimed.Show(" ", controlTimed,
                        1, controlTimed.Height);
                }
            }
        }

        /// <summary>
        /// Only digits, backspace and delete are accepted, so the split limit cannot be typed as
        /// negative or fractional.
        /// </summary>
        private void MaskedTextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!"0123456789".Contains(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 127)
                e.Handled = true;
        }

        private void MaskedTextBox4_Validated(object sender, EventArgs e)
        {
            // The sender is cast directly, so the null check below only guards a null sender.
            var textBox = (MaskedTextBox) sender;

            var date = new DateTime();
            // The input and the replacement text are day/month/year with a 24-hour clock, the
            // format the export reads back, whatever the machine's culture.
            if (textBox != null && !DateTime.TryParseExact(textBox.Text, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                // Empty text fails the exact parse too. A month field of 13 or an hour of 24 is
                // also rejected.
                MessageBox.Show(
                    "Input is not in correct format or is not a valid date time!\nFormat is day/month/year hour(0-24):min:second",
                    "Incorrect input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Same allow list as the hostname field, with '/' and ':' added.
        /// </summary>
        private void MaskedTextBox20_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!"/:.0123456789abcdefghijklmnopqrstuvwxyz" // Separators, digits and letters
                    .Contains(e.KeyChar) // Acceptable
                && e.KeyChar != 8 // Backspace
                && e.KeyChar != 127) // Delete
                e.Handled = true;
        }

        /// <summary>
        /// An emptied field is reset to google.com and refocused. Unlike the hostname and directory
        /// fields, no timed tooltip follows.
        /// </summary>
        private void MaskedTextBox20_Validated(object sender, EventArgs e)
        {
            // Avoid empty string
            if (maskedTextBox20.Text.Length < 1)
            {
                maskedTextBox20.Text = "google.com";
                maskedTextBox20.Focus();

                if (toolTip != null && controlToolTip != null)
                    toolTip.Hide(controlToolTip);
            }
        }

        #endregion
    }
}
