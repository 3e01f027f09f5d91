/*
 * Drives the transmit-list grid (dataGridView3): it sets per-column tooltips, corrects edited
 * Mode, Period, Delay, MessageID and Byte cells, writes fallback values into cells that fail to
 * take a value, and caps the number of rows through the binding-navigator buttons. Period and
 * delay follow shared rules in IsValidPeriodOrDelay_Step10 and IsValidPeriodOrDelay_Range:
 * multiples of 10, with 10 to 1,000,000,000 where a range applies. A periodic delay must also stay
 * below the period. dataGridView3_CellValidated calls validate_Delay after Mode or Delay edits,
 * because the delay rules depend on whether the period is zero. The same partial class also
 * subscribes the form's control events in one method and lets the user pick an XML config file to
 * load, remembering its folder in sLastReadPath.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CANfig
{
    public partial class FormCustomID : Form
    {
        /// <summary>
        /// Runs whenever the grid formats a cell for display, so the tooltip text is reassigned on
        /// every repaint; only editable cells get one. The text is chosen by column index, which
        /// assumes the column order destination, mode, period, delay, format, ID, length, then one
        /// column per data byte from index 7 up.
        /// </summary>
        private void dataGridView3_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (!cell.ReadOnly)
            {
                if (e.ColumnIndex == 0)
                {
                    cell.ToolTipText = "The destination of the transmit message. Can be to log file (Logger), pc (Interface), both, or none.\nIf set to none, the messages will be transmitted to the CAN-bus, but neither logger nor interface.";
                }
                else if (e.ColumnIndex == 1)
                {
                    cell.ToolTipText = "Specify if the transmit message will fire multiple times (periodic) or be a single event (Single-Shot).";
                }
                else if (e.ColumnIndex == 2)
                {
                    cell.ToolTipText = "Transmit message period in 10ms intervals. Value range is from 10 ms to 1.000.000.000 ms (~11.5 days).";
                }
                else if (e.ColumnIndex == 3)
                {
                    // The delay text depends on the row's Mode cell. Any value other than
                    // "Periodic" gets the single-shot text, and a null Mode value would throw on
                    // ToString.
                    if (dataGridView3.Rows[e.RowIndex].Cells["Mode"].Value.ToString() != "Periodic")
                    {
                        cell.ToolTipText = "Single shot transmit (period = 0):\nThe delay is the time from boot to the fire of the single shot message.\nCan be in range 0 ms to 1.000.000.000 ms.";
                    }
                    else
                    {
                        cell.ToolTipText = "Periodic transmit (period != 0):\nThe delay of a transmit message within a period in 10ms intervals. Can be used to offset messages with same period in time.\nWith a delay set to 0, the message will fire first when the logger boots and again after the time set in period.\nThe delay has to be less than the period time.";
                    }
                }
                else if (e.ColumnIndex == 4)
                {
                    cell.ToolTipText = "The format of the message to transmit";
                }
                else if (e.ColumnIndex == 5)
                {
                    cell.ToolTipText = "The ID of the message to transmit";
                }
                else if (e.ColumnIndex == 6)
                {
                    cell.ToolTipText = "Number of data bytes to transmit";
                }
                else if (e.ColumnIndex > 6)
                {
                    cell.ToolTipText = "Data byte to transmit";
                }
            }
        }  
        /// <summary>
        /// Shows the tooltip at once when a cell gains focus, instead of waiting for a mouse hover,
        /// and only while the tab named "TabPageTransmitList" is selected. The texts must match
        /// those in dataGridView3_CellFormatting, so a change to one needs the same change in the
        /// other.
        /// </summary>
        private void dataGridView3_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (tabControl1.SelectedTab.Name == "TabPageTransmitList")
            {
                // At CellEnter time, CurrentCell is the cell being entered. Its ReadOnly flag and
                // its height are read from here rather than from the event indices.
                DataGridViewCell cell = dataGridView3.CurrentCell;
                if (!cell.ReadOnly)
                {
                    // Every column index from 0 up matches one branch below, so the empty start
                    // value is only a fallback.
                    string tooltip_text = "";
                    if (e.ColumnIndex == 0)
                    {
                        tooltip_text = "The destination of the transmit message. Can be to log file (Logger), pc (Interface), both, or none.\nIf set to none, the messages will be transmitted to the CAN-bus, but neither logger nor interface.";
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        tooltip_text = "Specify if the transmit message will fire multiple times (periodic) or be a single event (Single-Shot).";
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        tooltip_text = "Transmit message period in 10ms intervals. Value range is from 10 ms to 1.000.000.000 ms (~11.5 days).";
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        if (dataGridView3.Rows[e.RowIndex].Cells["Mode"].Value.ToString() != "Periodic")
                        {
                            tooltip_text = "Single shot transmit (period = 0):\nThe delay is the time from boot to the fire of the single shot message.\nCan be in range 0 ms to 1.000.000.000 ms.";
                        }
                        else
                        {
                            tooltip_text = "Periodic transmit (period != 0):\nThe delay of a transmit message within a period in 10ms intervals. Can be used to offset messages with same period in time.\nWith a delay set to 0, the message will fire first when the logger boots and again after the time set in period.\nThe delay has to be less than the period time.";
                        }
                    }
                    else if (e.ColumnIndex == 4)
                    {
                        tooltip_text = "The format of the message to transmit";
                    }
                    else if (e.ColumnIndex == 5)
                    {
                        tooltip_text = "The ID of the message to transmit";
                    }
                    else if (e.ColumnIndex == 6)
                    {
                        tooltip_text = "Number of data bytes to transmit";
                    }
                    else if (e.ColumnIndex > 6)
                    {
                        tooltip_text = "Data byte to transmit";
                    }
                    // cutOverflow false returns the cell's full rectangle in grid client
                    // coordinates, so the tooltip is placed at the cell's left edge just under its
                    // bottom border. A cell that is not displayed yields an empty rectangle, which
                    // puts the tooltip near the grid's top-left corner.
                    Rectangle cellRect = dataGridView3.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    // The tooltip is shown on the shared tt instance, which
                    // dataGridView3_CellLeave hides again.
                    tt.Show(tooltip_text, dataGridView3, cellRect.X, cellRect.Y + cell.Size.Height);
                }
        }
        }       
        /// <summary>
        /// Hides the tooltip that dataGridView3_CellEnter showed, so it doesn't stay on screen
        /// after focus moves; entering the next cell shows a new one.
        /// </summary>
        private void dataGridView3_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            tt.Hide(dataGridView3);
        }
        /// <summary>
        /// Deletes every transmit row after a confirmation prompt. The add button is then enabled
        /// again, since the row limit no longer applies; a declined prompt leaves it as it was.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            //delete all rows from datagridview3
            DeleteAllEntries(NewDataSet_Transmit, "You are about to delete all Transmit messages.\nDo you want to continue this process?", "Delete all Transmit messages?");

            //re-enable AddNewItem button
            if (!bindingNavigatorAddNewItem1.Enabled && NewDataSet_Transmit.Tables[0].Rows.Count == 0)
            {
                // The add button is re-enabled only when it was off and the table is now empty. If
                // the user declines the prompt, the rows remain and the button keeps its state.
                bindingNavigatorAddNewItem1.Enabled = true;
            }

            // Refreshes the CAN-bus notice after the row count may have changed; the add and
            // delete handlers below do the same.
            update_CANbus_Notice_Label();
        }
        /// <summary>
        /// Keeps the delete-all button in step with the single-row delete button, so delete-all is
        /// offered exactly when a single delete is.
        /// </summary>
        private void bindingNavigatorDeleteItem1_EnabledChanged(object sender, EventArgs e)
        {
            if (!bindingNavigatorDeleteItem1.Enabled)
            {
                toolStripButton5.Enabled = false;
            }
            else
            {
                toolStripButton5.Enabled = true;
            }

            // A change in the delete button's state follows a change in row count, so the notice
            // label is refreshed here as well.
            update_CANbus_Notice_Label();
        }

        /// <summary>
        /// Caps the list by disabling the add button when the table holds exactly 19 rows at the
        /// time this handler runs. The equality test relies on the count passing 19 one row at a
        /// time, as single adds do.
        /// </summary>
        private void bindingNavigatorAddNewItem1_Click(object sender, EventArgs e)
        {
            // The row count comes from the bound DataSet table, not from the grid, so the grid's
            // new-row placeholder is not counted.
            if (NewDataSet_Transmit.Tables[0].Rows.Count == 19)
            {
                bindingNavigatorAddNewItem1.Enabled = false;
            }

            update_CANbus_Notice_Label();
        }

        private void bindingNavigatorDeleteItem1_Click(object sender, EventArgs e)
        {
            // Any single delete frees a slot under the row cap, so a disabled add button is
            // switched back on with no count check.
            if (!bindingNavigatorAddNewItem1.Enabled)
            {
                bindingNavigatorAddNewItem1.Enabled = true;
            }
        }
        /// <summary>
        /// Corrects the cell just left, which is found through CurrentCell rather than through e;
        /// nothing happens when there is no current cell. Each branch rewrites bad values in place
        /// instead of rejecting them: Mode adjusts Period then Delay, Period is rounded or reset,
        /// and Delay, MessageID and Byte1 to Byte8 are checked against their own rules.
        /// </summary>
        private void dataGridView3_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView3.CurrentCell != null)
            {
                int iColIndex = dataGridView3.CurrentCell.ColumnIndex;
                int iRowIndex = dataGridView3.CurrentCell.RowIndex;
                string sColName = dataGridView3.Columns[iColIndex].Name;
                if (sColName == "Mode")
                {
                    // Period is adjusted here because a mode switch changes which period values
                    // are legal.
                    DataGridViewCell cell = dataGridView3.Rows[iRowIndex].Cells["Period"];
                    if (dataGridView3.Rows[iRowIndex].Cells["Mode"].Value.ToString() == "Periodic")
                    {
                        // A row switched to Periodic while its period is 0 gets 100, since 0 is
                        // outside the 10 to 1,000,000,000 range.
                        if (cell.Value.ToString() == "0")
                        {
                            cell.Value = 100;
                        }
                    }
                    else
                    {
                        // A single-shot row always carries period 0, the value that validate_Delay
                        // and the tooltips treat as single shot.
                        cell.Value = 0;
                    }
                    // The delay is rechecked after the period changes. For example, Periodic with
                    // period 100 and delay 150 leaves validate_Delay resetting the delay to 0.
                    validate_Delay(iRowIndex);

                    //refresh row to display invalid cell          
                    dataGridView3.InvalidateCell(cell);
                    return;
                }
                if (sColName == "Period")
                {
                    // Convert.ToInt32 turns a null cell value into 0. Text that is not a whole
                    // number, or a number beyond Int32, throws here.
                    int i_Per = Convert.ToInt32(dataGridView3.Rows[iRowIndex].Cells["Period"].Value);
                    int iValueOverRule = -1;


                    if (dataGridView3.Rows[iRowIndex].Cells["Mode"].Value.ToString() == "Periodic")
                    {
                        // Range is tested before rounding. For example, 9 is out of range and
                        // becomes 100, while 15 is in range and becomes 10.
                        if (!IsValidPeriodOrDelay_Step10(i_Per))
                        {
                            if (!IsValidPeriodOrDelay_Range(i_Per))
                            {
                                iValueOverRule = 100;
                                dataGridView3.Rows[iRowIndex].Cells["Period"].Value = iValueOverRule;
                            }
                            else
                            {
                                // Rounds down to the 10 ms step. For example, 1234 becomes 1234 -
                                // 4 = 1230.
                                iValueOverRule = i_Per - (i_Per % 10);
                                dataGridView3.Rows[iRowIndex].Cells["Period"].Value = iValueOverRule;
                            }
                        }
                        else
                        {
                            // A multiple of 10 can still be out of range, for example 0, and then
                            // it becomes 100.
                            if (!IsValidPeriodOrDelay_Range(i_Per))
                            {
                                iValueOverRule = 100;
                                dataGridView3.Rows[iRowIndex].Cells["Period"].Value = iValueOverRule;
                            }
                        }
                        // -1 marks "no correction", so i_Per keeps the entered value; otherwise
                        // the corrected value is used for the delay check.
                        if (iValueOverRule != -1)
                        {
                            i_Per = iValueOverRule;
                        }
                        if (i_Per != 0)
                        {
                            int i_Del = Convert.ToInt32(dataGridView3.Rows[iRowIndex].Cells["Delay"].Value);
                            // The delay must be strictly below the period. For example, with
                            // period 100, a delay of 100 or 250 is reset to 0, while 90 is kept.
                            if (i_Per < i_Del || i_Per == i_Del)
                            {
                                //reset delay 
                                dataGridView3.Rows[iRowIndex].Cells["Delay"].Value = 0;
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (i_Per != 0)
                        {
                            // In single-shot mode any nonzero period typed in is put back to 0.
                            dataGridView3.Rows[iRowIndex].Cells["Period"].Value = 0;
                            return;
                        }
                    }
                }
                else if (sColName == "Delay")
                {
                    // Delay rules depend on the row's period, so validate_Delay reads both cells
                    // itself.
                    validate_Delay(iRowIndex);
                    return;
                }
                else if (sColName == "MessageID")
                {
                    bool hex = false;
                    // Index 1 of toolStripComboBox2 selects hex entry; any other index treats the
                    // text as decimal.
                    if (toolStripComboBox2.SelectedIndex == 1)
                    {
                        hex = true;
                    }

                    // The ExtendedID cell is unboxed as bool, so it must hold a bool when an ID is
                    // validated. The flag goes to IsValidIDdata together with the hex setting.
                    if (!PublicFunctions.IsValidIDdata(dataGridView3.Rows[iRowIndex].Cells[iColIndex].Value.ToString(), hex, (bool)dataGridView3.Rows[iRowIndex].Cells["ExtendedID"].Value))
                    {
                        // An ID that fails the check is replaced with 1.
                        dataGridView3.Rows[iRowIndex].Cells[iColIndex].Value = 1;
                    }
                    if (hex)//if hex format select also in send windows
                    {
                        // In hex mode the text is stored in upper case. For example, "7ff" becomes
                        // "7FF", and the fallback 1 becomes "1".
                        dataGridView3.Rows[iRowIndex].Cells[iColIndex].Value = dataGridView3.Rows[iRowIndex].Cells[iColIndex].Value.ToString().ToUpper();                       
                    }
                    return;
                }
                else if (sColName == "Byte1" || sColName == "Byte2" || sColName == "Byte3" || sColName == "Byte4"
                        || sColName == "Byte5" || sColName == "Byte6" || sColName == "Byte7" || sColName == "Byte8")
                {
                    bool hex = false;
                    if (toolStripComboBox2.SelectedIndex == 1)
                    {
                        hex = true;
                    }

                    // Same pattern as the ID. For example, in hex mode "a5" is stored as "A5", and
                    // a byte that fails the check becomes 0, stored as "0" in hex mode.
                    if (!PublicFunctions.IsValidByteData(dataGridView3.Rows[iRowIndex].Cells[iColIndex].Value.ToString(), hex))
                    {
                        dataGridView3.Rows[iRowIndex].Cells[iColIndex].Value = 0;
                    }
                    if (hex)//if hex format select also in send windows
                    {
                        dataGridView3.Rows[iRowIndex].Cells[iColIndex].Value = dataGridView3.Rows[iRowIndex].Cells[iColIndex].Value.ToString().ToUpper();
                    }
                }
            }
        }
        /// <summary>
        /// Brings the Delay cell of one row into line with that row's Period. A positive period
        /// means periodic, and any other value is handled as single shot. The cell is only written
        /// when a correction is needed.
        /// </summary>
        private void validate_Delay(int iRow)
        {
            int i_Per = Convert.ToInt32(dataGridView3.Rows[iRow].Cells["Period"].Value);
            int i_Del = Convert.ToInt32(dataGridView3.Rows[iRow].Cells["Delay"].Value);
            // For periodic rows the only limit is staying below the period, so 0 is allowed here
            // even though it is outside the 10 to 1,000,000,000 range.
            if (i_Per > 0)//delay for cyclic messages
            {
                if (!IsValidPeriodOrDelay_Step10(i_Del))
                {
                    // A delay at or above the period goes to 0 before any rounding. For example,
                    // period 100 with delay 105 gives 0, not 100.
                    if (i_Per < i_Del || i_Per == i_Del)
                    {
                        dataGridView3.Rows[iRow].Cells["Delay"].Value = 0;
                    }
                    else
                    {
                        // Rounds down to a multiple of 10. For example, period 100 with delay 57
                        // gives 57 - 7 = 50. C# % keeps the sign of the dividend, so a negative
                        // delay rounds toward zero, for example -15 becomes -10.
                        dataGridView3.Rows[iRow].Cells["Delay"].Value = i_Del - (i_Del % 10);
                    }
                }
                else
                {
                    if (i_Per < i_Del || i_Per == i_Del)
                    {
                        dataGridView3.Rows[iRow].Cells["Delay"].Value = 0;
                    }
                }
            }
            else //delay for single shot messages cannot derive from period
            {
                // Single-shot delays are checked against the fixed range instead of the period.
                if (!IsValidPeriodOrDelay_Step10(i_Del))
                {
                    if (!IsValidPeriodOrDelay_Range(i_Del))
                    {
                        // An out-of-range single-shot delay becomes 0. For example, 5 fails both
                        // checks and becomes 0, and 0 itself is rewritten as 0.
                        dataGridView3.Rows[iRow].Cells["Delay"].Value = 0;
                    }
                    else
                    {
                        // An in-range delay is rounded down. For example, 1234 becomes 1230 and 15
                        // becomes 10.
                        dataGridView3.Rows[iRow].Cells["Delay"].Value = i_Del - (i_Del % 10);
                    }
                }
                else
                {
                    if (!IsValidPeriodOrDelay_Range(i_Del))
                    {
                        dataGridView3.Rows[iRow].Cells["Delay"].Value = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Handles grid data errors by writing a fixed fallback value into the failing cell and
        /// clearing e.Cancel. The fallbacks are "Logger" for index 1, "Periodic" for 2, 100 for 3,
        /// 0 for 4, false for 5, "1" for 6, "8" for 7, and "0" for 8 to 15. Each value's type
        /// (string, int or bool) matches what that column stores.
        /// </summary>
        private void dataGridView3_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            switch(e.ColumnIndex)
            {
                case 1: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "Logger";
                    e.Cancel = false;
                    return;
                case 2: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "Periodic";
                    e.Cancel = false;
                    return;
                case 3: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 100;
                    e.Cancel = false;
                    return;
                case 4: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                    e.Cancel = false;
                    return;
                case 5: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    e.Cancel = false;
                    return;
                case 6: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                    e.Cancel = false;
                    return;
                case 7: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "8";
                    e.Cancel = false;
                    return;
                case 8: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 9: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 10: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 11: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 12: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 13: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 14: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 15: //Draw into default value
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                default:
                    // Any other column index, such as 0 or above 15, gets the exception text in a
                    // message box and no value is written.
                    MessageBox.Show(e.Exception.ToString());
                    e.Cancel = false;
                    return;
            }
        }
        /// <summary>
        /// True for every multiple of 10, including 0 and negatives. For example, 1230 and -20
        /// pass, while 1234 fails.
        /// </summary>
        private bool IsValidPeriodOrDelay_Step10(int iValue)
        {
            if (iValue % 10 == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inclusive range 10 to 1,000,000,000. For example, 9 fails, 10 passes, 1,000,000,000
        /// passes and 1,000,000,001 fails; 0 always fails.
        /// </summary>
        private bool IsValidPeriodOrDelay_Range(int iValue)
        {
            if (9 < iValue && iValue < 1000000001)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /************************************/
        /************************************/
        /*    set custom fields events      */
        /************************************/
        /************************************/
        private void Set_CustomIDform_Events()
        {
            /**************************/
            /*  treeview  events      */
            /**************************/
            treeView1.MouseHover += new EventHandler(treeView1_MouseHover);
            // The tree view and the tab control share FormCustomID_KeyDown, so its key handling
            // works whichever of the two has focus.
            treeView1.KeyDown += new KeyEventHandler(FormCustomID_KeyDown);
            treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);

            /**************************/
            /*  tabcontrol  events      */
            /**************************/
            tabControl1.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);

            /**************************/
            /* buttons toolstrip      */
            /**************************/
            tTimer.Tick += new EventHandler(Timer_Tick_EventHandler);
            // Each toolbar button gets its own handler. A second call of this method would
            // subscribe every handler again and make each one run twice per event, so it is meant
            // to run once per form instance.
            toolStripButton9.Click += new EventHandler(Load_Click);
            toolStripButton10.Click += new EventHandler(Save_Click);
            toolStripButton12.Click += new EventHandler(SaveAs_Click);
            toolStripButton14.Click += new EventHandler(CreateConfigFile_Click);
            toolStripButton11.Click += new EventHandler(Eject_Click);
            toolStripComboBox1.SelectedIndexChanged += new EventHandler(Model_ComboBox_SelectedIndexChanged);
            toolStripButton7.Click += new EventHandler(HomeButton_Click);
            toolStripButton4.Click += new EventHandler(PreviewLogFile_Click);

            /**************************/
            /*   tabcontrol            */
            /**************************/
            tabControl1.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);
            tabControl1.KeyDown += new KeyEventHandler(FormCustomID_KeyDown);
            tabControl1.KeyUp += new KeyEventHandler(FormCustomID_KeyUp);

            /**************************/
            /*    TransmitList tab    */
            /**************************/
            bindingNavigatorDeleteItem.EnabledChanged += new System.EventHandler(BindingNavigatorDeleteItem_EnabledChanged);
            // toolStripButton2 is bound to the row-down handler and toolStripButton3 to the row-up
            // handler.
            toolStripButton2.Click += new EventHandler(BindingNavigator_RowDown_Click);
            toolStripButton3.Click += new EventHandler(BindingNavigator_RowUp_Click);
            bindingNavigatorAddNewItem.Click += new System.EventHandler(BindingNavigatorAddNewItem_Click);
            // toolStripButton1 is bound to BindingNavigator_DeleteAll_Click; the delete-all
            // handler in this file is toolStripButton5_Click.
            toolStripButton1.Click += new EventHandler(BindingNavigator_DeleteAll_Click);

            /**************************/
            /*  datagridview1         */
            /**************************/
            dataGridView1.CellEnter += new DataGridViewCellEventHandler(dataGridView1_CellEnter);
            // dataGridView1 handlers react to edits, enabled-state changes and row add/remove.
            dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);
            dataGridView1.EnabledChanged += new EventHandler(dataGridView1_EnabledChanged);
            dataGridView1.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dataGridView1_RowsRemoved);
            dataGridView1.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridView1_RowsAdded);


            /**************************/
            /*  datagridview2         */
            /**************************/
            dataGridView2.CellValidated += new DataGridViewCellEventHandler(dataGridView2_CellValidated);
            // dataGridView2 gets the full set: validation, value changes, data errors, content
            // clicks, painting, formatting and tooltip enter/leave.
            dataGridView2.CellValueChanged += new DataGridViewCellEventHandler(dataGridView2_CellValueChanged);
            dataGridView2.EnabledChanged += new EventHandler(dataGridView2_EnabledChanged);
            dataGridView2.DataError += new DataGridViewDataErrorEventHandler(dataGridView2_DataError);
            dataGridView2.CellContentClick += new DataGridViewCellEventHandler(dataGridView2_CellContentClick);
            dataGridView2.CellContentDoubleClick += new DataGridViewCellEventHandler(dataGridView2_CellContentDoubleClick);
            dataGridView2.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView2_CellPainting);
            dataGridView2.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView2_CellFormatting);
            dataGridView2.CellEnter += new DataGridViewCellEventHandler(dataGridView2_CellEnter);
            dataGridView2.CellLeave += new DataGridViewCellEventHandler(dataGridView2_CellLeave);

            /**************************/
            /*  datagridview3         */
            /**************************/
            dataGridView3.CellValueChanged += new DataGridViewCellEventHandler(dataGridView3_CellValueChanged);
            dataGridView3.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView3_CellPainting);
            dataGridView3.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView3_CellFormatting);
            dataGridView3.CellEnter += new DataGridViewCellEventHandler(dataGridView3_CellEnter);
            dataGridView3.CellLeave += new DataGridViewCellEventHandler(dataGridView3_CellLeave);
            

            /****************************/
            /*  Checkbox LogAll CANbus  */
            /****************************/
            checkBox1.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox1.MouseHover += new EventHandler(checkBox1_MouseHover);
            // The LogAll checkbox reacts both to Click and to CheckedChanged; CheckedChanged also
            // fires when Checked is set in code.
            checkBox1.Click += new EventHandler(CheckBoxLogAll_Click);
            checkBox1.CheckedChanged += new EventHandler(CheckBoxLogAll_CheckedChanged);

            /********************/
            /*  Serial Numbers  */
            /********************/

            maskedTextBox1.Validating += new CancelEventHandler(maskedTextBox1_Validating);
            maskedTextBox1.Validated += new EventHandler(maskedTextBox1_Validated);
            maskedTextBox2.Validating += new CancelEventHandler(maskedTextBox2_Validating);
            maskedTextBox2.Validated += new EventHandler(maskedTextBox2_Validated);
            maskedTextBox1.KeyDown += new KeyEventHandler(maskedTextBox1_KeyDown);
            maskedTextBox2.KeyDown += new KeyEventHandler(maskedTextBox2_KeyDown);
            maskedTextBox1.Enter += new EventHandler(maskedTextBox1_Enter);
            maskedTextBox2.Enter += new EventHandler(maskedTextBox2_Enter);
            // The serial-number controls and the CAN baud controls use MouseLeave_Title on mouse
            // leave, whereas most other controls use Leave_tooltip.
            maskedTextBox1.MouseLeave += new EventHandler(MouseLeave_Title);
            maskedTextBox1.MouseHover += new EventHandler(maskedTextBox1_MouseHover);
            maskedTextBox2.MouseLeave += new EventHandler(MouseLeave_Title);
            maskedTextBox2.MouseHover += new EventHandler(maskedTextBox2_MouseHover);
            label1.MouseLeave += new EventHandler(MouseLeave_Title);
            label1.MouseHover += new EventHandler(label1_MouseHover);
            label3.MouseLeave += new EventHandler(MouseLeave_Title);
            label3.MouseHover += new EventHandler(label3_MouseHover);


            /********************/
            /*  Custom ID's     */
            /********************/
            checkBox17.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox17.MouseHover += new EventHandler(checkBox17_MouseHover);
            // checkBox17 toggles the use of ID ranges through checkboxUseRanges_CheckedChanged.
            checkBox17.CheckedChanged += new EventHandler(checkboxUseRanges_CheckedChanged);

            maskedTextBox7.MouseLeave += new EventHandler(Leave_tooltip);
            maskedTextBox7.MouseHover += new EventHandler(maskedTextBox7_MouseHover);
            label7.MouseLeave += new EventHandler(Leave_tooltip);
            label7.MouseHover += new EventHandler(label7_MouseHover);

            // Tab custom IDs mask
            maskedTextBox7.Validating += new CancelEventHandler(maskedTextBox7_Validating);
            maskedTextBox7.KeyDown += new KeyEventHandler(maskedTextBox7_KeyDown);

            /***************************/
            /*  Cyclic timestamping    */
            /***************************/
            checkBox3.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox3.MouseHover += new EventHandler(checkBox3_MouseHover);
            checkBox3.CheckedChanged += new EventHandler(CheckBox_CyclicMode_CheckedChanged);

            /**************************/
            /*  Transmit list format  */
            /**************************/
            toolStripComboBox2.SelectedIndexChanged += new EventHandler(toolStripComboBox2_SelectedIndexChanged);

            /**********************/
            /*  timestamp format  */
            /**********************/
            comboBox3.MouseLeave += new EventHandler(Leave_tooltip);
            comboBox3.MouseHover += new EventHandler(comboBox3_MouseHover);
            // comboBox3 and the combos at 610 to 614 all share
            // comboBox_TimestampPreview_SelectedIndexChanged.
            comboBox3.SelectedIndexChanged += new EventHandler(comboBox_TimestampPreview_SelectedIndexChanged);
            label20.MouseLeave += new EventHandler(Leave_tooltip);
            label20.MouseHover += new EventHandler(label20_MouseHover);

            /****************/
            /*  Resolution  */
            /****************/
            maskedTextBox3.KeyDown += new KeyEventHandler(maskedTextBox3_KeyDown);
            maskedTextBox3.MouseLeave += new EventHandler(Leave_tooltip);
            maskedTextBox3.MouseHover += new EventHandler(maskedTextBox3_MouseHover);
            maskedTextBox3.Validated += new EventHandler(maskedTextBox3_Validated);
            label5.MouseLeave += new EventHandler(Leave_tooltip);
            label5.MouseHover += new EventHandler(label5_MouseHover);

            /**********************/
            /*     data fields    */
            /**********************/
            checkBox5.CheckedChanged += new EventHandler(dataFields_update);
            checkBox5.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox5.MouseHover += new EventHandler(checkBox5_MouseHover);
            checkBox6.CheckedChanged += new EventHandler(dataFields_update);
            checkBox6.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox6.MouseHover += new EventHandler(checkBox6_MouseHover);
            checkBox7.CheckedChanged += new EventHandler(dataFields_update);
            checkBox7.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox7.MouseHover += new EventHandler(checkBox7_MouseHover);
            checkBox8.CheckedChanged += new EventHandler(dataFields_update);
            checkBox8.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox8.MouseHover += new EventHandler(checkBox8_MouseHover);
            checkBox9.CheckedChanged += new EventHandler(dataFields_update);
            checkBox9.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox9.MouseHover += new EventHandler(checkBox9_MouseHover);
            checkBox10.CheckedChanged += new EventHandler(dataFields_update);
            checkBox10.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox10.MouseHover += new EventHandler(checkBox10_MouseHover);

            /*********************************/
            /*  Timestamp format combo boxes */
            /*********************************/
            comboBox2.SelectedIndexChanged += new EventHandler(comboBox_TimestampPreview_SelectedIndexChanged);
            comboBox5.SelectedIndexChanged += new EventHandler(comboBox_TimestampPreview_SelectedIndexChanged);
            comboBox6.SelectedIndexChanged += new EventHandler(comboBox_TimestampPreview_SelectedIndexChanged);
            comboBox7.SelectedIndexChanged += new EventHandler(comboBox_TimestampPreview_SelectedIndexChanged);
            comboBox8.SelectedIndexChanged += new EventHandler(comboBox_TimestampPreview_SelectedIndexChanged);

            comboBox2.MouseLeave += new EventHandler(Leave_tooltip);
            comboBox2.MouseHover += new EventHandler(comboBox2_MouseHover);
            label9.MouseLeave += new EventHandler(Leave_tooltip);
            label9.MouseHover += new EventHandler(label9_MouseHover);
            comboBox5.MouseLeave += new EventHandler(Leave_tooltip);
            comboBox5.MouseHover += new EventHandler(comboBox5_MouseHover);
            label10.MouseLeave += new EventHandler(Leave_tooltip);
            label10.MouseHover += new EventHandler(label10_MouseHover);
            comboBox6.MouseLeave += new EventHandler(Leave_tooltip);
            comboBox6.MouseHover += new EventHandler(comboBox6_MouseHover);
            label11.MouseLeave += new EventHandler(Leave_tooltip);
            label11.MouseHover += new EventHandler(label11_MouseHover);
            comboBox7.MouseLeave += new EventHandler(Leave_tooltip);
            comboBox7.MouseHover += new EventHandler(comboBox7_MouseHover);
            label12.MouseLeave += new EventHandler(Leave_tooltip);
            label12.MouseHover += new EventHandler(label12_MouseHover);
            comboBox8.MouseLeave += new EventHandler(Leave_tooltip);
            comboBox8.MouseHover += new EventHandler(comboBox8_MouseHover);
            label13.MouseLeave += new EventHandler(Leave_tooltip);
            label13.MouseHover += new EventHandler(label13_MouseHover);

            /**************/
            /*  CAN Baud  */
            /**************/
            numericUpDown1.Enter += new EventHandler(numericUpDown1_Enter);
            numericUpDown2.Enter += new EventHandler(numericUpDown2_Enter);
            numericUpDown3.Enter += new EventHandler(numericUpDown3_Enter);
            numericUpDown1.Leave += new EventHandler(numericUpDown1_Leave);
            numericUpDown2.Leave += new EventHandler(numericUpDown2_Leave);
            numericUpDown3.Leave += new EventHandler(numericUpDown3_Leave);

            /******************/
            /*  datarate pwd  */
            /******************/
            maskedTextBox4.MouseLeave += new EventHandler(Leave_tooltip);
            maskedTextBox4.MouseHover += new EventHandler(maskedTextBox4_MouseHover);

            /****************/
            /*  datarate    */
            /****************/
            checkBox2.CheckedChanged += new EventHandler(checkBox2_CheckedChanged);
            checkBox2.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox2.MouseHover += new EventHandler(checkBox2_MouseHover);
            label14.MouseLeave += new EventHandler(Leave_tooltip);
            label14.MouseHover += new EventHandler(label14_MouseHover);
            label15.MouseLeave += new EventHandler(Leave_tooltip);
            label15.MouseHover += new EventHandler(label15_MouseHover);

            /**************/
            /*  CAN Baud  */
            /**************/
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox_BitRate_SelectedIndexChanged);
            // comboBox1 reacts to both SelectedIndexChanged and Click.
            comboBox1.Click += new EventHandler(comboBox1_Click); 
            comboBox1.MouseLeave += new EventHandler(MouseLeave_Title);
            comboBox1.MouseHover += new EventHandler(comboBox1_MouseHover);
            label8.MouseLeave += new EventHandler(MouseLeave_Title);          
            label8.MouseHover += new EventHandler(label8_MouseHover);
            checkBox11.CheckedChanged += new EventHandler(CheckBox_SilentMode_CheckedChanged);
            checkBox11.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox11.MouseHover += new EventHandler(checkBox11_MouseHover);

            /*************/
            /*  Log CTL  */
            /*************/
            checkBox13.CheckedChanged += new EventHandler(heartbeat_CheckChanged);
            checkBox13.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox13.MouseHover += new EventHandler(checkBox13_MouseHover);
            checkBox14.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox14.MouseHover += new EventHandler(checkBox14_MouseHover);
            label17.MouseLeave += new EventHandler(Leave_tooltip);
            label17.MouseHover += new EventHandler(label17_MouseHover);
            maskedTextBox5.MouseLeave += new EventHandler(Leave_tooltip);
            maskedTextBox5.MouseHover += new EventHandler(maskedTextBox5_MouseHover);


            /*******************/
            /*  Heartbeat ID   */
            /*******************/
            maskedTextBox5.Validating += new CancelEventHandler(maskedTextBox5_Validating);
            maskedTextBox5.Validated += new EventHandler(maskedTextBox5_Validated);
            checkBox14.CheckedChanged += new EventHandler(checkBox14_CheckedChanged);


            /******************/
            /*  CBL Logging   */
            /******************/
            checkBox12.CheckedChanged += new EventHandler(logging_CheckChanged);
            checkBox12.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox12.MouseHover +=new EventHandler(checkBox12_MouseHover);
            checkBox15.CheckedChanged += new EventHandler(control_CheckChanged);
            checkBox15.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox15.MouseHover += new EventHandler(checkBox15_MouseHover);
            checkBox16.MouseLeave += new EventHandler(Leave_tooltip);
            checkBox16.MouseHover += new EventHandler(checkBox16_MouseHover);
            label19.MouseLeave += new EventHandler(Leave_tooltip);
            label19.MouseHover += new EventHandler(label19_MouseHover);
            checkBox16.CheckedChanged += new EventHandler(checkBox16_CheckedChanged);
            maskedTextBox6.MouseLeave += new EventHandler(Leave_tooltip);
            maskedTextBox6.MouseHover += new EventHandler(maskedTextBox6_MouseHover);

            /***********************/
            /*  Mask on valid ID's */
            /***********************/
            maskedTextBox6.Validating += new CancelEventHandler(maskedTextBox6_Validating);
            maskedTextBox6.Validated += new EventHandler(maskedTextBox6_Validated);

            /*************************************************/
            /*  Link label textbox: UDS response id and data */
            /*************************************************/
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel2_LinkClicked);


            /**************************/
            /** Custom Dropdown menus */
            /**************************/
            comboBox1.DrawItem += WhiteComboBox_DrawItem;
            comboBox2.DrawItem += WhiteComboBox_DrawItem;
            comboBox3.DrawItem += WhiteComboBox_DrawItem;
            comboBox5.DrawItem += WhiteComboBox_DrawItem;
            comboBox6.DrawItem += WhiteComboBox_DrawItem;
            comboBox7.DrawItem += WhiteComboBox_DrawItem;
            comboBox8.DrawItem += WhiteComboBox_DrawItem;
        }

       /************************************/
       /************************************/
       /*    Control field methods         */
       /************************************/
       /************************************/
       private void LoadConfigFile()
        {
            // The open dialog starts in the application's base folder unless a previous folder is
            // remembered and still exists on disk.
            string initPath = AppDomain.CurrentDomain.BaseDirectory;
            if ((sLastReadPath != "") && (System.IO.Directory.Exists(sLastReadPath)))
            {
                initPath = sLastReadPath;
            }
            // The dialog filters for .xml files.
            string sPathOfConfig = PublicFunctions.PromptUserForOpenFile(initPath, "xml files (*.xml)|*.xml", 2);
            // An empty result means no file was chosen, and nothing is loaded.
            if(sPathOfConfig != "")
            {
                // The folder is remembered before loading, so the next open starts there even if
                // loading this file fails.
                sLastReadPath = System.IO.Path.GetDirectoryName(sPathOfConfig);
                RunLoadDataSet(sPathOfConfig);
            }
        }
    }
}
