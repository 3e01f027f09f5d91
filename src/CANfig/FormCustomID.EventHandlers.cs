/*
 * Handles the form's user input and device events, turning each change into warning-label updates,
 * tab navigation, grid validation and a refreshed log-file preview. Most edit handlers end by
 * assigning updatePreviewText() to formPreview.updatePreview, so the preview window that
 * PreviewLogFile_Click last opened follows each setting as it changes. FormCustomID_KeyDown routes
 * shortcuts in a fixed order: global file actions first, then arrow keys in the tree, then entry
 * actions chosen by the selected tab page. On the range grid (dataGridView2), DataError and
 * CellValidated keep First not above Last and down-sampling at least 1. CellPainting redraws that
 * grid's rows greyed when they are off. DoStateChanged shares sDeviceName with toolStripButton11's
 * enabled state to follow one attached logger.
 */
namespace CANfig
{
    public partial class FormCustomID : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filters keys for the logger ID box: space is never allowed, and once the text holds ten
        /// characters only the arrow, Backspace and Delete keys get through. SuppressKeyPress stops
        /// the key before the box inserts a character, so the limit holds while typing; text that
        /// reaches the box another way is still checked by maskedTextBox7_Validating.
        /// </summary>
        private void maskedTextBox7_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                e.SuppressKeyPress = true;
                return;
            }
            if (maskedTextBox7.Text.Length == 10)
            {
                // At exactly ten characters Return is not among the allowed keys, so it is
                // suppressed here and the preview refresh below runs only for shorter text.
                if (e.KeyCode != System.Windows.Forms.Keys.Up && e.KeyCode != System.Windows.Forms.Keys.Down && e.KeyCode != System.Windows.Forms.Keys.Left && e.KeyCode != System.Windows.Forms.Keys.Right && e.KeyCode != System.Windows.Forms.Keys.Back && e.KeyCode != System.Windows.Forms.Keys.Delete)
                {
                    e.SuppressKeyPress = true;
                    return;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Return pushes the current ID to the preview without leaving the box; suppressing
                // the key press keeps the control from processing it further.
                formPreview.updatePreview = updatePreviewText();
                e.SuppressKeyPress = true;
            }
        }
        private void maskedTextBox7_MouseHover(object sender, System.EventArgs e)
        {
            // cTT remembers the control the shared tooltip was last shown for; the hint is placed
            // at the box's left edge, one box height down, so it sits just below it.
            cTT = maskedTextBox7;
            tt.Show("Logger identification string (max 10 characters)", cTT, 0, cTT.Height);
        }
        private void label7_MouseHover(object sender, System.EventArgs e)
        {
            // Hovering the label shows the same hint as the box, anchored to the box rather than
            // to the label.
            cTT = maskedTextBox7;
            tt.Show("Logger identification string (max 10 characters)", cTT, 0, cTT.Height);
        }
        private void checkBox17_MouseHover(object sender, System.EventArgs e)
        {
            cTT = checkBox17;
            tt.Show("Specify the IDs to log as ranges instead of adding them individually\nThis disables any selection on the individual IDs page.", cTT, 0, cTT.Height);
        }
        /// <summary>
        /// Follows one logger drive through USB state changes, keyed by the first character of its
        /// disk name in sDeviceName. While toolStripButton11 is enabled, any change reported for a
        /// disk whose name starts with that character disables the button; the kind of change is
        /// not inspected. While it is disabled, a disk whose model starts with the logger prefix
        /// becomes the tracked device: a disk named starting with E sets sDeviceName to "E" and
        /// enables the button. Disks matching neither case change nothing.
        /// </summary>
        private void DoStateChanged(object sender, UsbDeviceManager.UsbStateChangedEventArgs e)
        {
            if (toolStripButton11.Enabled)
            {
                if (e.Disk.Name.Substring(0, 1) == sDeviceName)
                {
                    toolStripButton11.Enabled = false;
                }
            }
            else if (e.Disk.Model.StartsWith("PelneBex. CANLogger"))
            {
                sDeviceName = e.Disk.Name.Substring(0, 1);
                toolStripButton11.Enabled = true;
            }
        }
        /// <summary>
        /// Dispatches shortcuts: Ctrl+O LoadConfigFile, Ctrl+Shift+S SaveAsConfig, Ctrl+S
        /// SaveConfig, Ctrl+F CreateConfigFile, Ctrl+E EjectCANLogger, then Up/Down tree navigation
        /// and tab-specific entry keys. Keys are compared by their enum name through ToString(), so
        /// "Delete" means the Delete key and "N" the N key. Each match returns at once, so at most
        /// one action runs per key press.
        /// </summary>
        private void FormCustomID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Control is tested, so Ctrl+Shift+O opens a file as well.
            if (e.Control)
            {
                if (e.KeyCode.ToString() == "O")
                {
                    LoadConfigFile();
                    return;
                }
            }
            // Ctrl+Shift+S must be tested before plain Ctrl+S below, because that test ignores
            // Shift and would otherwise take Save As.
            if (e.Control && e.Shift)
            {
                if (e.KeyCode.ToString() == "S")
                {
                    SaveAsConfig();
                    return;
                }
            }
            if (e.Control)
            {
                if (e.KeyCode.ToString() == "S")
                {
                    // sFileSettings_Save is passed by reference, so SaveConfig can replace the
                    // stored file name.
                    SaveConfig(ref sFileSettings_Save, false);
                    return;
                }
            }
            if (e.Control)
            {
                if (e.KeyCode.ToString() == "F")
                {
                    CreateConfigFile();
                    return;
                }
            }
            if (e.Control)
            {
                if (e.KeyCode.ToString() == "E")
                {
                    EjectCANLogger();
                    return;
                }
            }
            // Up and Down replace the tree view's own movement with a two-level walk over root
            // pages and their children, suppressing the key so the control does not move as well.
            // Other keys reach the tab-specific branches only when they are neither Up nor Down.
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                if (treeView1.Focused)
                {
                    if (treeView1.SelectedNode != null)
                    {
                        e.SuppressKeyPress = true;

                        System.Windows.Forms.TreeNode pNode = treeView1.SelectedNode.PrevNode;
                        System.Windows.Forms.TreeNode parentNode = treeView1.SelectedNode.Parent;
                        // On a root node, Up jumps to the last child of the previous root, e.g.
                        // from the second root to the final child of the first. That previous root
                        // must have at least one child, since Nodes[Count - 1] is indexed
                        // directly; on the first root nothing moves.
                        if (parentNode == null)
                        {
                            if (pNode != null)
                            {
                                System.Windows.Forms.TreeNode lastChildNode = pNode.Nodes[(pNode.Nodes.Count - 1)];
                                treeView1.SelectedNode = lastChildNode;
                                treeView1.Focus();
                            }
                        }
                        else
                        {
                            // On a child node, Up goes to the previous sibling, or to the parent
                            // from the first child; a sibling's own children are never entered.
                            if (pNode == null)
                            {
                                treeView1.SelectedNode = parentNode;
                                treeView1.Focus();
                            }
                            else
                            {
                                treeView1.SelectedNode = pNode;
                                treeView1.Focus();
                            }
                        }
                    }
                    else
                    {
                        // With nothing selected, the first root is selected and the key is not
                        // suppressed, so the tree view still receives it.
                        System.Windows.Forms.TreeNode firstNode = treeView1.Nodes[0];
                        treeView1.SelectedNode = firstNode;
                        return;
                    }
                    return;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                if (treeView1.Focused)
                {
                    if (treeView1.SelectedNode != null)
                    {
                        e.SuppressKeyPress = true;

                        System.Windows.Forms.TreeNode nNode = treeView1.SelectedNode.NextNode;
                        System.Windows.Forms.TreeNode parentNode = treeView1.SelectedNode.Parent;
                        // Down from a root enters its first child, or moves to the next root when
                        // it has none.
                        if (parentNode == null)
                        {
                            System.Windows.Forms.TreeNode childNode = treeView1.SelectedNode.FirstNode;
                            if (childNode != null)
                            {
                                treeView1.SelectedNode = childNode;
                                treeView1.Focus();
                            }
                            else if (nNode != null)
                            {
                                treeView1.SelectedNode = nNode;
                                treeView1.Focus();
                            }
                        }
                        else
                        {
                            // Down from the last child climbs to the parent's next sibling; from
                            // the last child of the last root the selection stays where it is.
                            if (nNode == null)
                            {
                                System.Windows.Forms.TreeNode parentNextNode = parentNode.NextNode;
                                if (parentNextNode != null)
                                {
                                    treeView1.SelectedNode = parentNextNode;
                                    treeView1.Focus();
                                }
                            }
                            else
                            {
                                treeView1.SelectedNode = nNode;
                                treeView1.Focus();
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.TreeNode firstNode = treeView1.Nodes[0];
                        treeView1.SelectedNode = firstNode;
                        return;
                    }
                    return;
                }
            }
            else if (tabControl1.SelectedTab.Name == "TabPageIndividualIDs" && !checkBox1.Checked)
            {
                // Reached only on the individual IDs page while checkBox1 is unchecked; otherwise
                // these entry keys do nothing here.
                if (e.Control)
                {
                    if (e.KeyCode.ToString() == "N")
                    {
                        AddEntry();
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
                if (e.Control)
                {
                    // Ctrl+Delete is tested before plain Delete, which would also match it, and
                    // hands DeleteAllEntries the confirmation text and caption for clearing
                    // NewDataSet_Individual.
                    if (e.KeyCode.ToString() == "Delete")
                    {
                        DeleteAllEntries(NewDataSet_Individual, "You are about to delete all IDs.\nDo you want to continue this process?", "Delete all IDs?");
                        return;
                    }
                }
                if (e.KeyCode.ToString() == "Delete")
                {
                    // Plain Delete goes through the navigator's delete button, so removal takes
                    // the same path as a click on it.
                    bindingNavigatorDeleteItem.PerformClick();
                    return;
                }
            }
            else if (tabControl1.SelectedTab.Name == "TabPageTransmitList")
            {
                if (e.Control)
                {
                    if (e.KeyCode.ToString() == "N")
                    {
                        // Ctrl+N adds a transmit row only while the navigator's add button is
                        // enabled; the key press is suppressed either way.
                        if (bindingNavigatorAddNewItem1.Enabled)
                        {
                            bindingNavigatorAddNewItem1.PerformClick();
                        }
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
                if (e.Control)
                {
                    if (e.KeyCode.ToString() == "Delete")
                    {
                        // Same order as on the individual IDs page: clear-all is checked before
                        // single delete.
                        DeleteAllEntries(NewDataSet_Transmit, "You are about to delete all Transmit messages.\nDo you want to continue this process?", "Delete all Transmit messages?");
                        return;
                    }
                }
                if (e.KeyCode.ToString() == "Delete")
                {
                    bindingNavigatorDeleteItem1.PerformClick();
                    return;
                }
            }
        }
        /// <summary>
        /// Re-checks the heartbeat and control warnings on every key release while either page is
        /// shown, so values typed into their fields are checked as they are typed.
        /// </summary>
        private void FormCustomID_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (tabControl1.SelectedTab.Name == "TabPageHeartbeat" || tabControl1.SelectedTab.Name == "TabPageControl")
            {
                update_Control_Heartbeat_WarningLabels();
                return;
            }
        }
        private void comboBox_TimestampPreview_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The five selected indices go to timestampPreview in the order comboBox2, comboBox8,
            // comboBox5, comboBox6, comboBox7, and the sample text lands in label22.
            label22.Text = timestampPreview(comboBox2.SelectedIndex, comboBox8.SelectedIndex, comboBox5.SelectedIndex, comboBox6.SelectedIndex, comboBox7.SelectedIndex);
            update_Timestamp_Warning_Label();
            // The warning is refreshed before the combo boxes' enabled state changes, and the
            // preview is rebuilt last from the settled values.
            SetEnableStateTimestampComboBoxes();
            formPreview.updatePreview = updatePreviewText();
        }
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The selected node's Name is mapped to a tab page by node2TabPage; that page is shown
            // and tabControl1 is then resized through PublicFunctions.SetTabControlSize.
            ShowTab(node2TabPage(treeView1.SelectedNode.Name));
            PublicFunctions.SetTabControlSize(tabControl1);
        }
        private void heartbeat_CheckChanged(object sender, System.EventArgs e)
        {
            // Heartbeat changes go only through Heartbeat_CheckChanged; the warning labels are not
            // refreshed here.
            Heartbeat_CheckChanged();
        }
        private void control_CheckChanged(object sender, System.EventArgs e)
        {
            // Control settings feed both the heartbeat and the logging warnings, so both label
            // sets are refreshed after Control_CheckChanged has applied the change.
            Control_CheckChanged();
            update_Control_Heartbeat_WarningLabels();
            update_Logging_Control_WarningLabels();
        }
        private void Timer_Tick_EventHandler(object sender, System.EventArgs e)
        {
            // One-shot timer: the first tick hides ttTimed and stops tTimer, so a timed tooltip
            // disappears after one interval.
            ttTimed.Hide(this);
            tTimer.Stop();
        }
        private void CheckBox_SilentMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Silent mode changes the CAN bus notice as well as the preview.
            update_CANbus_Notice_Label();
            formPreview.updatePreview = updatePreviewText();
        }
        private void CheckBox_CyclicMode_CheckedChanged(object sender, System.EventArgs e)
        {
            formPreview.updatePreview = updatePreviewText();
        }
        private void comboBox_BitRate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The bit rate also feeds the CAN bus notice, which is refreshed before the preview.
            update_CANbus_Notice_Label();
            formPreview.updatePreview = updatePreviewText();
        }
        /// <summary>
        /// Corrects an invalid logger ID when focus leaves the box. The character check in
        /// validate_LoggerID comes before the length check, so text with a bad character is reset
        /// to "Logger1" even when it is too long. Only valid text over ten characters is cut to its
        /// first ten: "CANLogger_Main" becomes "CANLogger_". Cancel is never set, so focus always
        /// moves on, and the preview is refreshed in every case.
        /// </summary>
        private void maskedTextBox7_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int result;
            result = validate_LoggerID(maskedTextBox7.Text);
            if (result == -1)
            {
                maskedTextBox7.Text = "Logger1";
                System.Windows.Forms.MessageBox.Show("LoggerID must consist of characters equivalent to an ASCII value between 33 and 126");
            }
            else if (result == -2)
            {
                maskedTextBox7.Text = maskedTextBox7.Text.Substring(0, 10);
                System.Windows.Forms.MessageBox.Show("LoggerID must be less than 11 characters");
            }
            formPreview.updatePreview = updatePreviewText();
        }
        /// <summary>
        /// Returns 0 when the ID is acceptable, -1 when any character's code is below 32 or above
        /// 126, and -2 when every character passes but there are more than ten. Each one-character
        /// substring is converted to its char and compared by UTF-16 code; an empty string returns
        /// 0.
        /// </summary>
        private int validate_LoggerID(string sLoggerID)
        {
            int length = sLoggerID.Length;
            for (int i = 0; i < length; i++)
            {
                int asciiChar = System.Convert.ToChar(sLoggerID.Substring(i, 1));
                if (asciiChar < 32 || asciiChar > 126)
                {
                    return -1;
                }
            }
            if (length > 10)
            {
                return -2;
            }
            return 0;
        }
        private void checkboxUseRanges_CheckedChanged(object sender, System.EventArgs e)
        {
            UseRangesCheckedChanged();
        }
        /// <summary>
        /// Handles values the range grid fails to parse or commit. A bad First or Last entry is
        /// replaced with "0", and a bad DownSampling entry with 1 plus an explanatory message.
        /// Errors in any other column return without changes.
        /// </summary>
        private void dataGridView2_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            string name = dataGridView2.Columns[e.ColumnIndex].Name;
            if (name != "First")
            {
                if (name != "Last")
                {
                    if (!(name == "DownSampling"))
                        return;
                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 1;
                    System.Windows.Forms.MessageBox.Show("Down-sampling value must be a DEC number between 1 and 256.\n1 is the default value and implies that all messages are logged.\nWith 2 every second message is logged, with 3 every third message, and so forth.");
                    e.Cancel = false;
                }
                else
                {
                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                }
            }
            else
            {
                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                e.Cancel = false;
            }
        }
        /// <summary>
        /// Keeps each range ordered after an edit. Raising First above Last silently lifts Last to
        /// match, while lowering Last below First resets Last to First and shows a message. IDs are
        /// parsed as hex while toolStripComboBox2 has index 1 selected, otherwise as decimal.
        /// </summary>
        private void dataGridView2_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            string name = dataGridView2.Columns[e.ColumnIndex].Name;
            if (name != "Last")
            {
                if (name != "First")
                {
                    if (!(name == "DownSampling"))
                        return;
                    // The value is unboxed as a byte, so 0 is the only value below 1, and it is
                    // raised to 1.
                    if ((byte)(dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex]).Value < 1)
                    {
                        (dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex]).Value = 1;
                        System.Windows.Forms.MessageBox.Show("Down-sampling value must be a DEC number between 1 and 256.\n1 is the default value and implies that all messages are logged.\nWith 2 every second message is logged, with 3 every third message, and so forth.");
                    }
                }
                else
                {
                    // ValidatingIDstring_Ranges runs on the edited cell before the comparison,
                    // which then reads whatever value it leaves there. In hex mode, First "1A0"
                    // (416) with Last "100" (256) sets Last to "1A0".
                    ValidatingIDstring_Ranges(dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                    if (toolStripComboBox2.SelectedIndex == 1)
                    {
                        if (System.Convert.ToUInt32(dataGridView2.Rows[e.RowIndex].Cells["Last"].Value.ToString(), 16) < System.Convert.ToUInt32(dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), 16))
                        {
                            dataGridView2.Rows[e.RowIndex].Cells["Last"].Value = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        }
                    }
                    else if (System.Convert.ToUInt32(dataGridView2.Rows[e.RowIndex].Cells["Last"].Value) < System.Convert.ToUInt32(dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                    {
                        dataGridView2.Rows[e.RowIndex].Cells["Last"].Value = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    }
                }
            }
            else
            {
                ValidatingIDstring_Ranges(dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                if (toolStripComboBox2.SelectedIndex == 1)
                {
                    // A Last below First, such as "7F" (127) against "80" (128) in hex, is set
                    // back to First's value before the message is shown.
                    if (System.Convert.ToUInt32(dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), 16) < System.Convert.ToUInt32(dataGridView2.Rows[e.RowIndex].Cells["First"].Value.ToString(), 16))
                    {
                        dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dataGridView2.Rows[e.RowIndex].Cells["First"].Value;
                        System.Windows.Forms.MessageBox.Show("The last ID must be bigger than or equal to the first ID!");
                        return;
                    }
                }
                else if (System.Convert.ToUInt32(dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) < System.Convert.ToUInt32(dataGridView2.Rows[e.RowIndex].Cells["First"].Value))
                {
                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dataGridView2.Rows[e.RowIndex].Cells["First"].Value;
                    System.Windows.Forms.MessageBox.Show("The last ID must be bigger than or equal to the first ID!");
                }
            }
        }
        /// <summary>
        /// Commits the enable checkbox (column 0) at once with EndEdit and invalidates the rest of
        /// the row, so CellPainting redraws those cells enabled or greyed for the new value. For
        /// the extended-ID checkbox (column 1), when its value reads true, First and Last are
        /// checked without per-cell messages, and one combined error is shown if either fails.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                dataGridView2.EndEdit();
                for (int i = 1; i < dataGridView2.Columns.Count; i++)
                {
                    dataGridView2.InvalidateCell(i, e.RowIndex);
                }
                return;
            }
            if (e.ColumnIndex == 1)
            {
                // The value is read before the EndEdit below commits the click.
                if ((bool)dataGridView2.Rows[e.RowIndex].Cells[1].Value)
                {
                    bool validFirst = ValidatingIDstring_Ranges_NoMessage(dataGridView2.Rows[e.RowIndex].Cells["First"]);
                    bool validLast = ValidatingIDstring_Ranges_NoMessage(dataGridView2.Rows[e.RowIndex].Cells["Last"]);
                    if (!validFirst || !validLast)
                    {
                        bool hex = false;
                        // The hex flag follows toolStripComboBox2 index 1, the same selection that
                        // decides hex parsing in CellValidated.
                        if (toolStripComboBox2.SelectedIndex == 1)
                        {
                            hex = true;
                        }
                        ShowIDErrorMessage((bool)dataGridView2.Rows[e.RowIndex].Cells["Extended"].Value, hex);
                    }
                }
                dataGridView2.EndEdit();
            }
        }
        /// <summary>
        /// Gives double clicks on the two checkbox columns the same commit and repaint, without the
        /// extended-ID check.
        /// </summary>
        private void dataGridView2_CellContentDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                dataGridView2.EndEdit();
                for (int i = 1; i < dataGridView2.Columns.Count; i++)
                {
                    dataGridView2.InvalidateCell(i, e.RowIndex);
                }
                return;
            }
            if (e.ColumnIndex == 1)
            {
                dataGridView2.EndEdit();
            }
        }
        /// <summary>
        /// Draws body cells of the range grid itself and sets Handled so the default painting is
        /// skipped; header cells (row -1) keep the grid's own look. Both branches fill with the
        /// Control colour, paint the background with the selection state, and draw a ControlDark
        /// border shifted one pixel up, so each cell's top line lies on the line above it.
        /// </summary>
        private void dataGridView2_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            if ((e.PaintParts & System.Windows.Forms.DataGridViewPaintParts.ContentForeground) != System.Windows.Forms.DataGridViewPaintParts.None)
            {
                System.Windows.Forms.DataGridView dgv = (System.Windows.Forms.DataGridView)sender;
                // Checkbox columns are recognised by the cell type's full name; -1 < e.RowIndex
                // excludes the header.
                if (dgv.Columns[e.ColumnIndex].CellType.ToString() == "System.Windows.Forms.DataGridViewCheckBoxCell" && -1 < e.RowIndex)
                {
                    System.Drawing.Graphics g = e.Graphics;
                    System.Drawing.Rectangle rect = e.CellBounds;
                    using (System.Drawing.SolidBrush gb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control))
                    {
                        g.FillRectangle(gb, rect);
                    }
                    // A linear scan of SelectedCells decides whether this cell is drawn
                    // highlighted.
                    bool cellSelected = false;
                    foreach (System.Windows.Forms.DataGridViewCell dataGridViewCell in dgv.SelectedCells)
                    {
                        if (e.RowIndex == dataGridViewCell.RowIndex && e.ColumnIndex == dataGridViewCell.ColumnIndex)
                        {
                            cellSelected = true;
                            break;
                        }
                    }
                    e.PaintBackground(rect, cellSelected);
                    using (System.Drawing.Pen gp = new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark))
                    {
                        // Column 0's border starts at rect.X and is one pixel narrower, while
                        // later columns start one pixel further left at full width, whatever
                        // checkBox17 holds.
                        if (e.ColumnIndex == 0)
                        {
                            if (!checkBox17.Checked)
                            {
                                g.DrawRectangle(gp, new System.Drawing.Rectangle(rect.X, rect.Y - 1, rect.Width - 1, rect.Height));
                            }
                            else
                            {
                                g.DrawRectangle(gp, new System.Drawing.Rectangle(rect.X, rect.Y - 1, rect.Width - 1, rect.Height));
                            }
                        }
                        else
                        {
                            if (!checkBox17.Checked)
                            {
                                g.DrawRectangle(gp, new System.Drawing.Rectangle(rect.X - 1, rect.Y - 1, rect.Width, rect.Height));
                            }
                            else
                            {
                                g.DrawRectangle(gp, new System.Drawing.Rectangle(rect.X - 1, rect.Y - 1, rect.Width, rect.Height));
                            }
                        }
                    }
                    // The glyph is centred in the cell: for a 60 by 22 cell and a 13 by 13 glyph
                    // it lands 23 pixels right and 4 down. It is drawn only when the cell is more
                    // than four pixels wider than the glyph.
                    System.Drawing.Size glyphSize = System.Windows.Forms.CheckBoxRenderer.GetGlyphSize(g, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                    System.Drawing.Point glyphPoint = new System.Drawing.Point(rect.X, rect.Y);
                    glyphPoint.X += (int)((rect.Width - glyphSize.Width) / 2f);
                    glyphPoint.Y += (int)((rect.Height - glyphSize.Height) / 2f);
                    if (glyphSize.Width + 4 < rect.Width)
                    {
                        if (e.ColumnIndex == 0)
                        {
                            // Column 0 shows its own value, drawn disabled while checkBox17 is
                            // unchecked and normal while it is checked.
                            if (!checkBox17.Checked)
                            {
                                if (!((bool)dgv.Rows[e.RowIndex].Cells[0].Value))
                                {
                                    System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(g, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                                }
                                else
                                {
                                    System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(g, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
                                }
                            }
                            else if (!((bool)dgv.Rows[e.RowIndex].Cells[0].Value))
                            {
                                System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(g, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                            }
                            else
                            {
                                System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(g, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                            }
                        }
                        else if (!checkBox17.Checked || !((bool)dgv.Rows[e.RowIndex].Cells[0].Value))
                        {
                            // Any other checkbox column shows column 1's value, drawn disabled
                            // unless checkBox17 is checked and the row's column 0 is true.
                            if (!((bool)dgv.Rows[e.RowIndex].Cells[1].Value))
                            {
                                System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(g, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                            }
                            else
                            {
                                System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(g, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
                            }
                        }
                        else if (!((bool)dgv.Rows[e.RowIndex].Cells[1].Value))
                        {
                            System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(g, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                        }
                        else
                        {
                            System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(g, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                        }
                    }
                    // Handled keeps the grid from painting its standard checkbox over the custom
                    // one.
                    e.Handled = true;
                    return;
                }
                // Non-checkbox body cells get the same background and border, then their text
                // centred by its measured size.
                if (-1 < e.RowIndex)
                {
                    System.Drawing.Graphics g = e.Graphics;
                    System.Drawing.Rectangle rect = e.CellBounds;
                    using (System.Drawing.SolidBrush gb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control))
                    {
                        g.FillRectangle(gb, rect);
                    }
                    bool cellSelected = false;
                    foreach (System.Windows.Forms.DataGridViewCell dataGridViewCell in dgv.SelectedCells)
                    {
                        if (e.RowIndex == dataGridViewCell.RowIndex && e.ColumnIndex == dataGridViewCell.ColumnIndex)
                        {
                            cellSelected = true;
                            break;
                        }
                    }
                    e.PaintBackground(rect, cellSelected);
                    System.Drawing.Rectangle border;
                    if (e.ColumnIndex == 0)
                    {
                        if (!checkBox17.Checked)
                        {
                            border = new System.Drawing.Rectangle(rect.X, rect.Y - 1, rect.Width - 1, rect.Height);
                        }
                        else
                        {
                            border = new System.Drawing.Rectangle(rect.X, rect.Y - 1, rect.Width - 1, rect.Height);
                        }
                    }
                    else
                    {
                        if (!checkBox17.Checked)
                        {
                            border = new System.Drawing.Rectangle(rect.X - 1, rect.Y - 1, rect.Width, rect.Height);
                        }
                        else
                        {
                            border = new System.Drawing.Rectangle(rect.X - 1, rect.Y - 1, rect.Width, rect.Height);
                        }
                    }
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark))
                    {
                        g.DrawRectangle(pen, border);
                    }
                    string text = e.Value.ToString();
                    System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(text, e.CellStyle.Font);
                    System.Drawing.Point tp = new System.Drawing.Point(rect.X, rect.Y);
                    tp.X += (int)((rect.Width - size.Width) / 2f);
                    tp.Y += (int)((rect.Height - size.Height) / 2f);
                    // The text is grey (ControlDark) when the row's column 0 is false,
                    // HighlightText when the cell is selected, and the style's ForeColor
                    // otherwise.
                    if (!((bool)dgv.Rows[e.RowIndex].Cells[0].Value))
                    {
                        using (System.Drawing.Brush tb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ControlDark))
                        {
                            e.Graphics.DrawString(text, e.CellStyle.Font, tb, tp);
                        }
                    }
                    else if (!cellSelected)
                    {
                        using (System.Drawing.Brush tb = new System.Drawing.SolidBrush(e.CellStyle.ForeColor))
                        {
                            e.Graphics.DrawString(text, e.CellStyle.Font, tb, tp);
                        }
                    }
                    else
                    {
                        using (System.Drawing.Brush tb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.HighlightText))
                        {
                            e.Graphics.DrawString(text, e.CellStyle.Font, tb, tp);
                        }
                    }
                    e.Handled = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Repaints transmit-grid cells that do not apply to their row. A column whose index is
        /// above 6 plus the row's DataBytes, e.g. index 9 and up for DataBytes 2, has its text
        /// drawn in the style's BackColor, the colour PaintBackground fills an unselected cell
        /// with, so the value blends in. Cells holding DBNull, and all cells not matched here, keep
        /// the grid's default painting.
        /// </summary>
        private void dataGridView3_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            if ((e.PaintParts & System.Windows.Forms.DataGridViewPaintParts.ContentForeground) != System.Windows.Forms.DataGridViewPaintParts.None)
            {
                System.Windows.Forms.DataGridView dgv = (System.Windows.Forms.DataGridView)sender;
                // DataBytes is read as text and converted, so it must hold an integer string in
                // every row that is painted.
                if (-1 < e.RowIndex && 6 + System.Convert.ToInt32(dgv.Rows[e.RowIndex].Cells["DataBytes"].Value.ToString()) < e.ColumnIndex)
                {
                    if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != System.DBNull.Value)
                    {
                        System.Drawing.Graphics g = e.Graphics;
                        System.Drawing.Rectangle rect = e.CellBounds;
                        using (System.Drawing.SolidBrush gb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control))
                        {
                            g.FillRectangle(gb, rect);
                        }
                        // Selection is passed as false, so these cells never show the highlight.
                        e.PaintBackground(rect, false);
                        using (System.Drawing.Pen gp = new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark))
                        {
                            g.DrawRectangle(gp, new System.Drawing.Rectangle(rect.X - 1, rect.Y - 1, rect.Width, rect.Height));
                        }
                        string text = e.Value.ToString();
                        System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(text, e.CellStyle.Font);
                        System.Drawing.Point tp = new System.Drawing.Point(rect.X, rect.Y);
                        tp.X += (int)((rect.Width - size.Width) / 2f) + 1;
                        tp.Y += (int)((rect.Height - size.Height) / 2f);
                        using (System.Drawing.Brush tb = new System.Drawing.SolidBrush(e.CellStyle.BackColor))
                        {
                            e.Graphics.DrawString(text, e.CellStyle.Font, tb, tp);
                        }
                        e.Handled = true;
                        return;
                    }
                }
                else if (-1 < e.RowIndex && e.ColumnIndex == 2 && dgv.Rows[e.RowIndex].Cells["Mode"].Value.ToString() == "Single-Shot" && dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != System.DBNull.Value)
                {
                    // For Single-Shot rows with a value in column 2, the same frame is drawn and
                    // the text is greyed with ControlDark.
                    System.Drawing.Graphics g = e.Graphics;
                    System.Drawing.Rectangle rect = e.CellBounds;
                    using (System.Drawing.SolidBrush gb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control))
                    {
                        g.FillRectangle(gb, rect);
                    }
                    e.PaintBackground(rect, false);
                    using (System.Drawing.Pen gp = new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark))
                    {
                        g.DrawRectangle(gp, new System.Drawing.Rectangle(rect.X - 1, rect.Y - 1, rect.Width, rect.Height));
                    }
                    string text = e.Value.ToString();
                    System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(text, e.CellStyle.Font);
                    System.Drawing.Point tp = new System.Drawing.Point(rect.X, rect.Y);
                    tp.X += (int)((rect.Width - size.Width) / 2f) + 1;
                    tp.Y += (int)((rect.Height - size.Height) / 2f);
                    using (System.Drawing.Brush tb = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ControlDark))
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, tb, tp);
                    }
                    e.Handled = true;
                    return;
                }
            }
        }
        private void logging_CheckChanged(object sender, System.EventArgs e)
        {
            // Logging options only affect the logging and control warnings, so nothing else is
            // refreshed here.
            update_Logging_Control_WarningLabels();
        }
        private void PreviewLogFile_Click(object sender, System.EventArgs e)
        {
            // Each click opens a new preview window, built from the current preview text and this
            // form's position and size, and keeps it in formPreview; the other handlers refresh
            // whichever window that field holds.
            formPreview = new CANvas.PreviewWindow(updatePreviewText(), this.Left, this.Top, this.Width, this.Height);
            formPreview.Show();
        }
        private void dataFields_update(object sender, System.EventArgs e)
        {
            // Changes routed here only rebuild the preview text.
            formPreview.updatePreview = updatePreviewText();
        }
        /// <summary>
        /// Sets a tooltip per column: 0 enable, 1 extended ID, 2 first ID, 3 last ID, 4
        /// down-sampling. Other columns and the header row (-1) get none.
        /// </summary>
        private void dataGridView2_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Hints are picked by column position, not column name, so moving or inserting columns
            // changes which hint a column gets.
            System.Windows.Forms.DataGridViewCell dGVcell = (dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex]);
            if (e.ColumnIndex == 0)
            {
                dGVcell.ToolTipText = "Enable channel and set ID ranges";
                return;
            }
            if (e.ColumnIndex == 1)
            {
                dGVcell.ToolTipText = "Use extended ID";
                return;
            }
            if (e.ColumnIndex == 2)
            {
                dGVcell.ToolTipText = "First ID to include in the range";
                return;
            }
            if (e.ColumnIndex == 3)
            {
                dGVcell.ToolTipText = "Last ID to include in the range";
                return;
            }
            if (e.ColumnIndex == 4)
            {
                dGVcell.ToolTipText = "Set down-sampling for channel.\n1 is default and implies that all messages are logged.\nWith a down-sampling equal to 2 every second message is logged, and so forth.";
                return;
            }
        }
        /// <summary>
        /// Shows the column hint as soon as a range-grid cell is entered, for example by keyboard,
        /// but only on the range page while the grid is enabled. The texts match the tooltips set
        /// in dataGridView2_CellFormatting; columns past 4 get an empty message.
        /// </summary>
        private void dataGridView2_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (tabControl1.SelectedTab.Name == "TabPageRangeIDs" && dataGridView2.Enabled)
            {
                string sMessage = "";
                if (e.ColumnIndex == 0)
                {
                    sMessage = "Enable channel and set ID ranges";
                }
                else if (e.ColumnIndex == 1)
                {
                    sMessage = "Use extended ID";
                }
                else if (e.ColumnIndex == 2)
                {
                    sMessage = "First ID to include in the range";
                }
                else if (e.ColumnIndex == 3)
                {
                    sMessage = "Last ID to include in the range";
                }
                else if (e.ColumnIndex == 4)
                {
                    sMessage = "Set down-sampling for channel.\n1 is default and implies that all messages are logged.\nWith a down-sampling equal to 2 every second message is logged, and so forth.";
                }
                System.Windows.Forms.DataGridViewCell currentCell = dataGridView2.CurrentCell;
                System.Drawing.Rectangle rectangle = dataGridView2.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                // The hint sits at the cell's displayed left edge, pushed down from its top by the
                // current cell's height so it appears just below it.
                tt.Show(sMessage, dataGridView2, rectangle.X, rectangle.Y + currentCell.Size.Height);
            }
        }
        private void dataGridView2_CellLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Hiding on leave keeps the hint from lingering over the next cell, whose CellEnter
            // shows its own.
            tt.Hide(dataGridView2);
        }
    }
}
