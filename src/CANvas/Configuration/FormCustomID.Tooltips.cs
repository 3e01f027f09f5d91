/*
 * Handles the form's user events: mouse hovers, USB disk changes, keyboard shortcuts, preview
 * updates and grid cell checks on the ranges page. Every hover handler first stores the control to
 * anchor on in the shared controlToolTip field, then shows help text through the shared toolTip
 * just below that control. DoStateChanged keeps the msdLoggers list in step with disks that appear
 * or go, and enables the eject button only while that list has entries. The key handler checks
 * Ctrl+O, Ctrl+S and Ctrl+E first, then custom arrow navigation in treeView1, then shortcuts for
 * the selected tab. The other handlers refresh the timestamp preview, warning labels and
 * formPreview's text, and keep logger ID and range values within their limits.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CANvas.Base;
using CANvas.Utilities;
using CANvas.Utilities.PublicFunctions;

namespace CANvas.Configuration
{
    using Convert = System.Convert;

    public partial class FormCustomID : CANvasForm
    {
        #region event handlers

        #region event handlers timestamp

        /// <summary>
        /// The tip is anchored under label10, not under the combo box itself, so the combo box and
        /// its label show the same text at the same place. The offset (0, Height) puts the tip just
        /// below the anchor's bottom edge.
        /// </summary>
        private void ComboBox5_MouseHover(object sender, EventArgs e)
        {
            // Every hover handler in this file sets this shared field before calling Show, so it
            // always holds the control the tip was last shown for.
            controlToolTip = label10;
            toolTip.Show("Time separator in output file timestamp, see preview below", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// This repeats the text of ComboBox5_MouseHover; a change to the text has to be made in
        /// both handlers of the pair.
        /// </summary>
        private void Label10_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label10;
            toolTip.Show("Time separator in output file timestamp, see preview below", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// The date separator combo box and its label11 form a pair that shares one text and one
        /// anchor, like the time separator pair.
        /// </summary>
        private void ComboBox6_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label11;
            toolTip.Show("Date separator in output file timestamp, see preview below", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label11_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label11;
            toolTip.Show("Date separator in output file timestamp, see preview below", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// Hovering comboBox7 or label12 shows the same text under label12.
        /// </summary>
        private void ComboBox7_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label12;
            toolTip.Show("Time and Date separator in output file timestamp, see preview below", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label12_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label12;
            toolTip.Show("Time and Date separator in output file timestamp, see preview below", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// Hovering comboBox8 or label13 shows the same text under label13.
        /// </summary>
        private void ComboBox8_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label13;
            toolTip.Show("Millisecond separator in output file timestamp, see preview below", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label13_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label13;
            toolTip.Show("Millisecond separator in output file timestamp, see preview below", controlToolTip, 0, controlToolTip.Height);
        }

        #endregion

        #region event handlers Control & Heartbeat

        /// <summary>
        /// The text is split into two lines by the embedded newline; the check box itself is the
        /// anchor here, since no separate label is used.
        /// </summary>
        private void CheckBox13_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox13;
            toolTip.Show("Receive a status message every second from the logger\nThe message contains the CLX000 logging state, wall time, and memory left on the SD card", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox14_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox14;
            toolTip.Show("Use extended 29 bit message ID (2.0B) for the heartbeat message", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// The suffix is chosen when the mouse hovers, from the current currentInputBase. Any base
        /// other than Hex gives the DEC text, so switching the base changes the hint the next time
        /// the box is hovered.
        /// </summary>
        private void MaskedTextBox5_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox5;
            var textheartbeat = currentInputBase == Utilities.Enumerations.INPUT_BASE.Hex ? "CAN message ID of heartbeat signal (HEX)" : "CAN message ID of heartbeat signal (DEC)";
            toolTip.Show(textheartbeat, controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// Unlike the timestamp labels, this label anchors the tip on maskedTextBox5 rather than on
        /// itself, so the tip appears under the text box whichever of the two is hovered.
        /// </summary>
        private void Label17_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox5;
            var textheartbeat = currentInputBase == Utilities.Enumerations.INPUT_BASE.Hex ? "CAN message ID of heartbeat signal (HEX)" : "CAN message ID of heartbeat signal (DEC)";
            toolTip.Show(textheartbeat, controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// The text says that turning logging off by default leaves logging to the runtime control
        /// signal, which checkBox15 and checkBox16 configure.
        /// </summary>
        private void CheckBox12_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox12;
            toolTip.Show("By turning this off, the logger does not log any data by default\nUse the control signal to enable/disable data logging at runtime", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox15_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox15;
            toolTip.Show("Use the control signal to turn data logging on and off at runtime", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox16_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox16;
            toolTip.Show("Use extended 29 bit message ID (2.0B) for the control message", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// Built the same way as the heartbeat ID hint: HEX when currentInputBase is Hex, DEC
        /// otherwise.
        /// </summary>
        private void MaskedTextBox6_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox6;
            var textloggingcontrol = currentInputBase == Utilities.Enumerations.INPUT_BASE.Hex ? "CAN message ID of control signal (HEX)" : "CAN message ID of control signal (DEC)";
            toolTip.Show(textloggingcontrol, controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// Anchored on maskedTextBox6, matching MaskedTextBox6_MouseHover.
        /// </summary>
        private void Label19_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox6;
            var textloggingcontrol = currentInputBase == Utilities.Enumerations.INPUT_BASE.Hex ? "CAN message ID of control signal (HEX)" : "CAN message ID of control signal (DEC)";
            toolTip.Show(textloggingcontrol, controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// The ten-character limit shown here matches the -2 case of Validate_LoggerID.
        /// </summary>
        private void MaskedTextBox7_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox7;
            toolTip.Show("Logger identification string (max 10 characters)", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// Label7 anchors on maskedTextBox7, so both controls show the tip under the text box.
        /// </summary>
        private void Label7_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = maskedTextBox7;
            toolTip.Show("Logger identification string (max 10 characters)", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox17_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox17;
            // The text warns that range mode disables the individual IDs page, which matches the
            // checkBox1 test in FormCustomID_KeyDown that gates that page's shortcuts.
            toolTip.Show("Specify the IDs to log as ranges instead of adding them individually\nThis disables any selection on the individual IDs page.", controlToolTip, 0, controlToolTip.Height);
        }
        #endregion

        #region event handlers WiFi

        /// <summary>
        /// From here on, text boxes and combo boxes anchor on their labels: comboBox4 on label21,
        /// maskedTextBox8 on label24, maskedTextBox12 on label29, maskedTextBox11 on label27,
        /// maskedTextBox9 on label25 and maskedTextBox10 on label26.
        /// </summary>
        private void ComboBox4_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label21;
            toolTip.Show("In AP mode (Access Point mode), the logger creates a WiFi hotspot, allowing\nclients (e.g. a laptop) to connect to the logger when in range.\n\nIn STA mode (Station mode), the logger connects to an existing WiFi hotspot,\nwhen in range.", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label21_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label21;
            toolTip.Show("In AP mode (Access Point mode), the logger creates a WiFi hotspot, allowing\nclients (e.g. a laptop) to connect to the logger when in range.\n\nIn STA mode (Station mode), the logger connects to an existing WiFi hotspot,\nwhen in range.", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// The bracketed character range in this text is a hint only; these handlers enforce no
        /// length on the hostname box.
        /// </summary>
        private void MaskedTextBox8_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label24;
            toolTip.Show("In AP and STA mode, this is the logger network name used to identify the logger\non a network. The logger web server is accessed by entering the hostname followed\nby '/' into a browser.\n\nNOTE: In STA mode, make sure to use unique hostnames for each logger connected\nto the same network!\n[1-15 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label24_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label24;
            toolTip.Show("In AP and STA mode, this is the logger network name used to identify the logger\non a network. The logger web server is accessed by entering the hostname followed\nby '/' into a browser.\n\nNOTE: In STA mode, make sure to use unique hostnames for each logger connected\nto the same network!\n[1-15 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// The pairing does not follow the numbering: maskedTextBox12 pairs with label29 for the
        /// web server username.
        /// </summary>
        private void MaskedTextBox12_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label29;
            toolTip.Show("This is the username required when accessing the logger web server.\n[0-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label29_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label29;
            toolTip.Show("This is the username required when accessing the logger web server.\n[0-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// maskedTextBox11 pairs with label27 for the web server password; its range [0-32] allows
        /// an empty value.
        /// </summary>
        private void MaskedTextBox11_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label27;
            toolTip.Show("This is the password required when accessing the logger web server.\n[0-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label27_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label27;
            toolTip.Show("This is the password required when accessing the logger web server.\n[0-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// The SSID hint describes both WiFi modes in one text, separated by a blank line.
        /// </summary>
        private void MaskedTextBox9_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label25;
            toolTip.Show("In AP mode, this is the name of the logger created WiFi hotspot.\nThe SSID is listed as the logger WiFi hotspot name on e.g. a laptop.\n\nIn STA mode, this is the name of the existing WiFi hotspot which\nthe logger is connecting to.\n[1-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label25_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label25;
            toolTip.Show("In AP mode, this is the name of the logger created WiFi hotspot.\nThe SSID is listed as the logger WiFi hotspot name on e.g. a laptop.\n\nIn STA mode, this is the name of the existing WiFi hotspot which\nthe logger is connecting to.\n[1-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// The hotspot password range is [8-32], unlike the [0-32] ranges of the web server fields.
        /// </summary>
        private void MaskedTextBox10_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label26;
            toolTip.Show("In AP mode, this is the password of the logger created WiFi hotspot.\nThe password shall be entered when connecting to the logger WiFi hotspot\nfrom e.g. a laptop.\n\nIn STA mode, this is the password of the existing WiFi hotspot, which\nthe logger is connecting to.\n[8-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label26_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label26;
            toolTip.Show("In AP mode, this is the password of the logger created WiFi hotspot.\nThe password shall be entered when connecting to the logger WiFi hotspot\nfrom e.g. a laptop.\n\nIn STA mode, this is the password of the existing WiFi hotspot, which\nthe logger is connecting to.\n[8-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// Check boxes anchor the tip on themselves.
        /// </summary>
        private void CheckBox19_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox19;
            toolTip.Show("Use the logger ID as WiFi hotspot SSID.", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox4_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox4;
            toolTip.Show("Use the logger ID as logger network name.", controlToolTip, 0, controlToolTip.Height);
        }

        private void CheckBox18_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = checkBox18;
            toolTip.Show("Require login to access web server.", controlToolTip, 0, controlToolTip.Height);
        }
        #endregion

        #region event handler FTP

        /// <summary>
        /// In the FTP group only the labels have hover handlers in this file, and each anchors the
        /// tip on itself.
        /// </summary>
        private void Label34_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label34;
            toolTip.Show("This is the FTP server address that the logger will try to connect to.\nThis can be in the form of an IP address e.g. 192.168.1.1 or a name like ftp.vendor.example\n[1-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label35_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label35;
            toolTip.Show("Directory on the FTP server that the logger will push log files to.\nDefault value '/' is pointing to the root directory on the FTP server.\n[1-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        private void Label39_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label39;
            toolTip.Show("This is the user name required when accessing the FTP server.\n[0-32 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        /// <summary>
        /// The FTP password range is [0-24], shorter than the other credential fields.
        /// </summary>
        private void Label40_MouseHover(object sender, EventArgs e)
        {
            controlToolTip = label40;
            toolTip.Show("This is the password required when accessing the FTP server.\n[0-24 characters]", controlToolTip, 0, controlToolTip.Height);
        }

        #endregion

        #region DoStateChanged
        /// <summary>
        /// Toggles membership for each USB state change. If the disk's drive letter is already in
        /// msdLoggers, that entry is removed; otherwise the disk is added only when its model
        /// matches the expected prefix. For example, a disk named "E:\" is keyed as "E". Events
        /// that carry no disk are ignored.
        /// </summary>
        private void DoStateChanged(object sender, Utilities.UsbManager.UsbStateChangedEventArgs e)
        {
            var disk = e.Disk;
            if (disk == null)
            {
                return;
            }

            // The first character of the name is the key, so "E:\" gives "E". A null or empty name
            // gives an empty key, which can only match an entry whose DiskName is also empty.
            var diskName = String.IsNullOrEmpty(disk.Name) ? String.Empty : disk.Name.Substring(0, 1);
            bool found = msdLoggers.Select(x => x.DiskName).Contains(diskName);
            if (found)
            {
                // First returns the first entry with this letter, and IndexOf followed by the
                // indexer returns that same object. Only one entry is removed even if the letter
                // appears more than once.
                var removedLogger = msdLoggers[msdLoggers.IndexOf(msdLoggers.First(x => x.DiskName == diskName))];
                msdLoggers.Remove(removedLogger);
            }
            else if (!String.IsNullOrEmpty(disk.Model) && disk.Model.Length > 17 && disk.Model.StartsWith("PelneBex."))
            {
                // Reached only when the letter is not yet listed and the model is non-empty,
                // longer than 17 characters and starts with the fixed prefix; other disks are not
                // tracked.
                Utilities.DataObjects.LoggerMSD logger = new Utilities.DataObjects.LoggerMSD();
                logger.DiskName = (disk.Name).Substring(0,1);
                // Keeps the first three characters of the firmware revision and appends "x", so a
                // revision of "123abc" becomes "123x". The revision must have at least three
                // characters.
                logger.FirmwareVersion = disk.FirmwareRevision.Substring(0, 3) + "x";
                msdLoggers.Add(logger);
            }
            // The eject button is enabled only while at least one logger is tracked, and it is
            // re-evaluated after every add or remove.
            toolStripButton11.Enabled = (msdLoggers.Count == 0) ? false : true;
        }
        #endregion

        #region keyboard event handler
        /// <summary>
        /// The checks run in a fixed order, and each match returns at once. Ctrl+O, Ctrl+S and
        /// Ctrl+E work on any tab. Up and Down are checked next, in the same else-if chain as the
        /// tab shortcuts, so an arrow key never reaches the tab-specific branches, even when the
        /// tree is not focused.
        /// </summary>
        private void FormCustomID_KeyDown(object sender, KeyEventArgs e)
        {
            //Ctrl + O runs the LoadConfigFile method on any tab
            if (e.Control)
            {
                // KeyCode.ToString() gives the enum member name, so the letter keys are compared
                // as "O", "S", "E" and "N", and the delete key as "Delete".
                if (e.KeyCode.ToString().Equals("O"))
                {
                    // Returning here stops a Ctrl+O from reaching any later branch.
                    LoadConfigFile();
                    return;
                }
            }

            //Ctrl + S runs the CreateConfigAndXmlSettingsFiles method
            if (e.Control)
            {
                if (e.KeyCode.ToString().Equals("S"))
                {
                    CreateConfigAndXmlSettingsFiles();
                    return;
                }
            }

            //Ctrl + E runs the EjectLogger method
            if (e.Control)
            {
                if (e.KeyCode.ToString().Equals("E"))
                {
                    EjectLogger();
                    return;
                }
            }

            // Navigation for a two-level tree. From a child, Up goes to its previous sibling or,
            // on the first child, to its parent. From a top-level node, Up goes to the last child
            // of the previous top-level node, or to that node when it has no children. On the
            // first top-level node nothing moves.
            if (e.KeyCode == Keys.Up)
            {
                if (treeView1.Focused)
                {
                    if (treeView1.SelectedNode != null)
                    {
                        // Suppressing the key keeps the TreeView from also handling the arrow, so
                        // the selection moves only once per press.
                        e.SuppressKeyPress = true;
                        TreeNode currentNodeprevNode = treeView1.SelectedNode.PrevNode;
                        TreeNode currentNodeparent = treeView1.SelectedNode.Parent;

                        if (currentNodeparent == null)
                        {
                            // When a top-level node has no previous node the selection stays where
                            // it is, but the key is still suppressed.
                            if (currentNodeprevNode != null)
                            {
                                // Going up from a top-level node lands on the last child of the
                                // previous top-level node, or on that node when it has no children.
                                TreeNode currentNodeprevNodeLastNode = currentNodeprevNode.LastNode ?? currentNodeprevNode;
                                treeView1.SelectedNode = currentNodeprevNodeLastNode;
                                treeView1.Focus();
                            }
                        }
                        else
                        {
                            if (currentNodeprevNode == null)
                            {
                                // The first child of a group steps up to its parent.
                                treeView1.SelectedNode = currentNodeparent;
                                treeView1.Focus();
                            }
                            else
                            {
                                treeView1.SelectedNode = currentNodeprevNode;
                                treeView1.Focus();
                            }
                        }
                    }
                    else
                    {
                        // With no selection, the first root node is picked; this needs at least
                        // one root node. The key is not suppressed on this path.
                        TreeNode firstNode = treeView1.Nodes[0];
                        treeView1.SelectedNode = firstNode;
                    }
                    // The return also runs when nothing moved, so the arrow never falls through to
                    // the tab shortcuts.
                    return;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Down mirrors Up. A top-level node goes to its first child, or to the next
                // top-level node when it has none. The last child of a group goes to the next
                // top-level node after its parent. On the last child of the last group nothing
                // moves.
                if (treeView1.Focused)
                {
                    if (treeView1.SelectedNode != null)
                    {
                        e.SuppressKeyPress = true;
                        TreeNode currentNodenextNode = treeView1.SelectedNode.NextNode;
                        TreeNode currentNodeparent = treeView1.SelectedNode.Parent;

                        if (currentNodeparent == null)
                        {
                            // Children come before the next top-level node, so Down walks every
                            // node of a group in order.
                            TreeNode currentNodefirstNode = treeView1.SelectedNode.FirstNode;
                            if (currentNodefirstNode != null)
                            {
                                treeView1.SelectedNode = currentNodefirstNode;
                                treeView1.Focus();
                            }
                            else if (currentNodenextNode != null)
                            {
                                treeView1.SelectedNode = currentNodenextNode;
                                treeView1.Focus();
                            }
                        }
                        else
                        {
                            if (currentNodenextNode == null)
                            {
                                // Leaving a group skips straight to the parent's next sibling,
                                // because the parent itself was already passed on the way down.
                                TreeNode currentNodeparentNextNode = currentNodeparent.NextNode;
                                if (currentNodeparentNextNode != null)
                                {
                                    treeView1.SelectedNode = currentNodeparentNextNode;
                                    treeView1.Focus();
                                }
                            }
                            else
                            {
                                treeView1.SelectedNode = currentNodenextNode;
                                treeView1.Focus();
                            }
                        }
                    }
                    else
                    {
                        // As with Up, with no selection the first root node is picked without
                        // suppressing the key.
                        TreeNode firstNode = treeView1.Nodes[0];
                        treeView1.SelectedNode = firstNode;
                    }
                    return;
                }
            }
            else if (tabControl1.SelectedTab.Name == "TabPageIndividualIDs" && !checkBox1.Checked)
            {
                //Ctrl + N on the individual Ids page runs the AddEntry method
                if (e.Control)
                {
                    // This branch runs only on the individual IDs tab and only while checkBox1 is
                    // unchecked; with checkBox1 checked, N and Delete get no special handling
                    // here.
                    if (e.KeyCode.ToString().Equals("N"))
                    {
                        AddEntry();
                        // The key press is suppressed after AddEntry so the N is not also typed
                        // into the focused control.
                        e.SuppressKeyPress = true;
                        return;
                    }
                }

                //Ctrl + Delete on the individual Ids page runs the DeleteAllEntries method
                if (e.Control)
                {
                    // Ctrl+Delete is tested before plain Delete. The plain Delete test does not
                    // look at Control, so with the other order Ctrl+Delete would delete only the
                    // current row.
                    if (e.KeyCode.ToString().Equals("Delete"))
                    {
                        DeleteAllEntries(configurationDatasetIndividual, "You are about to delete all IDs.\nDo you want to continue this process?", "Delete all IDs?");
                        return;
                    }
                }

                //Delete on the individual Ids page runs the bindingNavigatorDeleteItem method
                if (e.KeyCode.ToString().Equals("Delete"))
                {
                    // PerformClick goes through the navigator's delete button, so the delete runs
                    // the same handling as clicking the button.
                    bindingNavigatorDeleteItem.PerformClick();
                    return;
                }
            }

            else if (tabControl1.SelectedTab.Name == "TabPageTransmitList")
            {
                //Ctrl + N on the transmits ids page runs the AddEntry method
                if (e.Control)
                {
                    if (e.KeyCode.ToString().Equals("N"))
                    {
                        // The add button is clicked only while it is enabled, but the key is
                        // suppressed either way, so Ctrl+N never reaches the grid on this tab.
                        if (bindingNavigatorAddNewItem1.Enabled)
                        {
                            this.bindingNavigatorAddNewItem1.PerformClick();
                        }
                        e.SuppressKeyPress = true;
                        return;
                    }
                }

                //Ctrl + Delete on the transmits ids page runs the DeleteAllEntries method
                if (e.Control)
                {
                    if (e.KeyCode.ToString().Equals("Delete"))
                    {
                        // Same confirmation flow as the individual IDs tab, but applied to
                        // configurationDatasetTransmit with its own wording.
                        DeleteAllEntries(configurationDatasetTransmit, "You are about to delete all Transmit messages.\nDo you want to continue this process?", "Delete all Transmit messages?");
                        return;
                    }
                }

                //Delete on the transmits ids page runs the bindingNavigatorDeleteItem method
                if (e.KeyCode.ToString().Equals("Delete"))
                {
                    // Plain Delete removes the current transmit row through
                    // bindingNavigatorDeleteItem1; Ctrl+Delete was already handled above.
                    bindingNavigatorDeleteItem1.PerformClick();
                    return;
                }
            }
        }

        /// <summary>
        /// The tab tests compare the tab page Name values, so renaming those pages would silently
        /// turn this update off.
        /// </summary>
        private void FormCustomID_KeyUp(object sender, KeyEventArgs e)
        {
            //label content of can bus notice label is modified if the value in the masked text box changes. modifications should be done after the value has been changed therefore the methode is called at the keyUp event
            if((tabControl1.SelectedTab.Name == "TabPageHeartbeat") || (tabControl1.SelectedTab.Name == "TabPageControl"))
            {
                Update_Control_Heartbeat_WarningLabels();
            }
        }
        #endregion

        #region other event handlers

        /// <summary>
        /// Shared by the timestamp combo boxes. The preview is built from the indices of comboBox2,
        /// comboBox8, comboBox5, comboBox6 and comboBox7 in that order. The warning label and the
        /// enable states are updated next, and formPreview's text last, so that text reflects the
        /// new selection.
        /// </summary>
        private void ComboBox_TimestampPreview_SelectedIndexChanged(object sender, EventArgs e)
        {
            label22.Text = TimestampPreview(comboBox2.SelectedIndex, comboBox8.SelectedIndex, comboBox5.SelectedIndex, comboBox6.SelectedIndex, comboBox7.SelectedIndex);
            Update_Timestamp_Warning_Label();
            SetEnableStateTimestampComboBoxes();
           
            formPreview.UpdatePreview = UpdatePreviewText(); 
        }

        /// <summary>
        /// The selected node's Name picks the tab page to show, so node names must match what
        /// Node2TabPage expects. Because setting SelectedNode in FormCustomID_KeyDown raises
        /// AfterSelect, arrow navigation also switches tabs through this handler.
        /// </summary>
        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowTab(Node2TabPage(treeView1.SelectedNode.Name));
            PublicFunctions.SetTabControlSize(tabControl1);
        }

        /// <summary>
        /// Forwards to the parameterless overload of the same name.
        /// </summary>
        private void Heartbeat_CheckChanged(object sender, EventArgs e)
        {
            Heartbeat_CheckChanged();
        }

        /// <summary>
        /// Besides the control state itself, both the heartbeat/control warnings and the logging
        /// control warnings are refreshed, because the control setting feeds both sets of labels.
        /// </summary>
        private void Control_CheckChanged(object sender, EventArgs e)
        {
            Control_CheckChanged();
            Update_Control_Heartbeat_WarningLabels();
            Update_Logging_Control_WarningLabels();
        }

        /// <summary>
        /// Hides both timed tooltips and stops the timer, so each start of the timer gives exactly
        /// one hide.
        /// </summary>
        private void Timer_Tick_EventHandler(object sender, EventArgs e)
        {
            toolTipTimed.Hide(this);
            toolTipTimed2.Hide(this);
            timer.Stop();
        }

        /// <summary>
        /// Silent mode changes both the CAN bus notice and the preview text.
        /// </summary>
        private void CheckBox_SilentMode_CheckedChanged(object sender, EventArgs e)
        {
            Update_CANbus_Notice_Label();
            formPreview.UpdatePreview = UpdatePreviewText();
        }

        private void CheckBox_CyclicMode_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is read with "as", so this handler expects to be attached only to a
            // CheckBox; any other sender would give null.
            CheckBox cyclicModeCheckBox = sender as CheckBox;
            // The cyclic-mode input, maskedTextBox19, and its label43 are enabled only while the
            // check box is checked.
            maskedTextBox19.Enabled = cyclicModeCheckBox.Checked;
            label43.Enabled = cyclicModeCheckBox.Checked;
            formPreview.UpdatePreview = UpdatePreviewText();
        }

        /// <summary>
        /// A bit rate change refreshes the same notice label and preview as a silent mode change.
        /// </summary>
        private void ComboBox_BitRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_CANbus_Notice_Label();
            formPreview.UpdatePreview = UpdatePreviewText();

        }

        /// <summary>
        /// An invalid logger ID is corrected before the message box appears. Code -1 resets the
        /// text to the fixed default "Logger1", and code -2 keeps the first 10 characters. e.Cancel
        /// is never set, so focus can leave the box, and the preview is refreshed in every case.
        /// </summary>
        private void MaskedTextBox7_Validating(object sender, CancelEventArgs e)
        {
            int valErrorcode = Validate_LoggerID(maskedTextBox7.Text);

            if (valErrorcode != 0)
            {
                switch (valErrorcode)
                {
                    case -1:
                        maskedTextBox7.Text = "Logger1";
                        MessageBox.Show("LoggerID must consist of characters equivalent to an ASCII value between 33 and 126");
                        break;
                    case -2:
                        maskedTextBox7.Text = maskedTextBox7.Text.Substring(0, 10);
                        MessageBox.Show("LoggerID must be less than 11 characters");
                        break;
                    default:
                        break;
                }
            }
            formPreview.UpdatePreview = UpdatePreviewText(); 
        }

        /// <summary>
        /// Returns -1 if any character lies outside ASCII 33 to 126 (space included among the
        /// rejected), -2 if the text is longer than 10 characters, and 0 otherwise. Characters are
        /// checked first, so "Logger 1" gives -1, "ABCDEFGHIJK" (11 characters) gives -2, and an
        /// empty string gives 0.
        /// </summary>
        private int Validate_LoggerID(string sLoggerID)
        {
            int sLoggerIDLen = sLoggerID.Length;

            //Check for ASCII values below 33 or above 126
            for (int i = 0; i < sLoggerIDLen; i++)
            {
                // Each character is taken as a one-character substring, converted to a char and
                // widened to int, which gives its UTF-16 code; for example 'A' gives 65.
                int charCode = Convert.ToChar(sLoggerID.Substring(i, 1));
                if (charCode < 33 || charCode > 126)
                {
                    return -1;
                }
            }

            //Check for strings longer than 10
            if (sLoggerIDLen > 10)
            {
                return -2;
            }
            return 0; //all fine
        }

        #endregion

        #region event handlers Ranges

        //checkbox use ranges checked
        private void CheckboxUseRanges_CheckedChanged(object sender, EventArgs e)
        {
            UseRangesCheckedChanged();
        }
        //data error generated during range validation
        private void DataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Raised when the ranges grid cannot accept a cell value. First and Last are reset to
            // "0" without a message, while DownSampling is reset to 1 and the allowed range is
            // explained to the user.
            var dataGridView = sender as DataGridView;
            var colName = dataGridView.Columns[e.ColumnIndex].Name;

            switch (colName)
            {
                case "First":
                    //set to a defult value if an exception occurs
                    dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    break;
                case "Last":
                    //set to a defult value if an exception occurs
                    dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    break;
                case "DownSampling":
                    //reset to the default value
                    dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 1;
                    MessageBox.Show("Down-sampling value must be a DEC number between 1 and 256.\n1 is the default value and implies that all messages are logged.\nWith 2 every second message is logged, with 3 every third message, and so forth.");
                    e.Cancel = false;
                    break;
                // Errors in any other column are left untouched and the handler returns at once.
                default:
                    return;
            }
        }

        /// <summary>
        /// Keeps First less than or equal to Last in each row. Editing First raises Last to match
        /// when Last is smaller; editing Last below First resets it to First and warns the user. In
        /// Hex mode both cells are parsed as base 16: with First "7FF" and Last "100", 0x100 &lt;
        /// 0x7FF, so Last becomes "7FF".
        /// </summary>
        private void DataGridView2_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            var dataGridView = sender as DataGridView;
            var colName = dataGridView.Columns[e.ColumnIndex].Name;

            switch (colName)
            {
                case "First":
                    // ValidatingIDstring_Ranges runs before the comparison, so the comparison sees
                    // the cell as that call leaves it.
                    ValidatingIDstring_Ranges(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                    //change last value if needed
                    if (currentInputBase == Utilities.Enumerations.INPUT_BASE.Hex)
                    {
                        if (Convert.ToUInt32(dataGridView.Rows[e.RowIndex].Cells["Last"].Value.ToString(), 16) < Convert.ToUInt32(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), 16))
                        {
                            dataGridView.Rows[e.RowIndex].Cells["Last"].Value = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        }
                    }
                    else
                    {
                        // In DEC mode the raw cell values go straight to Convert.ToUInt32 without
                        // a base.
                        if (Convert.ToUInt32(dataGridView.Rows[e.RowIndex].Cells["Last"].Value) < Convert.ToUInt32(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                        {
                            dataGridView.Rows[e.RowIndex].Cells["Last"].Value = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        }
                    }
                    break;
                case "Last":
                    ValidatingIDstring_Ranges(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                    //check if bigger than first value
                    if (currentInputBase == Utilities.Enumerations.INPUT_BASE.Hex)
                    {
                        if (Convert.ToUInt32(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), 16) < Convert.ToUInt32(dataGridView.Rows[e.RowIndex].Cells["First"].Value.ToString(), 16))
                        {
                            dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dataGridView.Rows[e.RowIndex].Cells["First"].Value;
                            MessageBox.Show("The last ID must be bigger than or equal to the first ID!");
                        }
                    }
                    else
                    {
                        if (Convert.ToUInt32(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) < Convert.ToUInt32(dataGridView.Rows[e.RowIndex].Cells["First"].Value))
                        {
                            dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dataGridView.Rows[e.RowIndex].Cells["First"].Value;
                            MessageBox.Show("The last ID must be bigger than or equal to the first ID!");
                        }
                    }
                    break;
                case "DownSampling":

                    // DownSampling is read as a byte, and a value below 1 (that is, 0) is reset to
                    // 1 with the same message as in DataGridView2_DataError.
                    if((byte)dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value < 1)
                    {
                        dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 1;
                        MessageBox.Show("Down-sampling value must be a DEC number between 1 and 256.\n1 is the default value and implies that all messages are logged.\nWith 2 every second message is logged, with 3 every third message, and so forth.");
                    }
                    break;
                default:
                    return;
            }
        }

        private void DataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so header clicks are ignored.
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 0)
                {
                    // A click in column 0 commits the edit first, then repaints columns 1 to the
                    // last of that row so they redraw with the committed value.
                    dataGridView2.EndEdit();
                    for (int j = 1; j < dataGridView2.Columns.Count; j++)
                    {
                        dataGridView2.InvalidateCell(j, e.RowIndex);
                    }
                }
                else if (e.ColumnIndex == 1)
                {
                    // When column 1 reads true, First and Last are checked without their own
                    // messages, and a single message is shown if either fails. The ID type for
                    // that message comes from the row's Extended cell.
                    if ((bool)dataGridView2.Rows[e.RowIndex].Cells[1].Value)
                    {
                        bool validIDfrom = ValidatingIDstring_Ranges_NoMessage(dataGridView2.Rows[e.RowIndex].Cells["First"]);
                        bool validIDto = ValidatingIDstring_Ranges_NoMessage(dataGridView2.Rows[e.RowIndex].Cells["Last"]);
                        if (!(validIDfrom && validIDto))
                        {
                            Utilities.Enumerations.CAN_ID_TYPE idType = PublicFunctions.Bool2IdType((bool)dataGridView2.Rows[e.RowIndex].Cells["Extended"].Value);
                            IncorrectIdInputMessage("ID ", currentInputBase, idType);
                        }
                    }
                    // The edit in column 1 is committed whether or not the row was checked.
                    dataGridView2.EndEdit();
                }
            }
        }

        /// <summary>
        /// Double clicks commit the same way as single clicks, so a fast second click also commits
        /// the value, but no ID validation message is shown here.
        /// </summary>
        private void DataGridView2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 0)
                {
                    dataGridView2.EndEdit();
                    for (int j = 1; j < dataGridView2.Columns.Count; j++)
                    {
                        dataGridView2.InvalidateCell(j, e.RowIndex);
                    }
                }
                else if (e.ColumnIndex == 1)
                {
                    dataGridView2.EndEdit();
                }
            }
        }


        #endregion

        #endregion
    }
}
