using CANvas.Base;
using CANvas.Configuration.DataObjects;
using CANvas.Utilities;
using CANvas.Utilities.Enumerations;
using CANvas.Utilities.PublicFunctions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static CANvas.Utilities.PublicFunctions.PublicFunctions;

namespace CANvas.Configuration
{
    using Convert = System.Convert;

    public partial class FormCustomID : CANvasForm
    {
        /// <summary>
        /// Owner-draws the ID-range grid so that a row whose enable box (column 0) is off looks
        /// disabled: checkbox cells are drawn with CheckBoxRenderer in a normal or disabled state,
        /// and text cells in grey, highlight or normal colour. Header cells (row -1) fall through
        /// with Handled false and get default painting.
        /// </summary>
        private void DataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the content pass is taken over; when ContentForeground is not among the parts
            // being painted, the grid paints the cell itself.
            if ((e.PaintParts & DataGridViewPaintParts.ContentForeground) != 0) //check whether the content is being painted
            {
                DataGridView dgv = (DataGridView)sender;
                Graphics graphics = e.Graphics;
                Rectangle cellBounds = e.CellBounds;
                bool isSelected = false;

                // Checkbox columns are detected by the cell type's full name, and the row test
                // keeps column headers out of this branch.
                if (dgv.Columns[e.ColumnIndex].CellType.ToString() == "System.Windows.Forms.DataGridViewCheckBoxCell"
                    && e.RowIndex > -1)
                {
                    // Erases and outlines the cell first, so the glyph drawn below sits on a fresh
                    // background.
                    isSelected = DrawDgvBackgroundAndBounds(e, dgv, graphics, cellBounds);

                    //Center the checkbox glyph in the cell
                    Size checkSize = CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                    // Example: a 40 x 22 cell and a 13 x 13 glyph give offsets (40-13)/2 = 13 and
                    // (22-13)/2 = 4, with integer division rounding down.
                    Point glyphPoint = new Point(cellBounds.X, cellBounds.Y);
                    glyphPoint.X += (cellBounds.Width - checkSize.Width) / 2;
                    glyphPoint.Y += (cellBounds.Height - checkSize.Height) / 2;

                    //See if the checkbox will fit inside the cell
                    if (checkSize.Width + 4 < cellBounds.Width)
                    {
                        if (e.ColumnIndex == 0) //Enable channel column
                        {
                            // checkBox17 acts as the master switch: while it is off, every enable
                            // box is drawn disabled but keeps its checked or unchecked look.
                            if (checkBox17.Checked)
                            {
                                //Reflect group state: checked, unchecked
                                if ((bool)dgv.Rows[e.RowIndex].Cells[0].Value == true)
                                {
                                    CheckBoxRenderer.DrawCheckBox(graphics, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                                }
                                else
                                {
                                    CheckBoxRenderer.DrawCheckBox(graphics, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                                }
                            }
                            else
                            {
                                //Reflect disabled state: checked, unchecked
                                if ((bool)dgv.Rows[e.RowIndex].Cells[0].Value == true)
                                {
                                    CheckBoxRenderer.DrawCheckBox(graphics, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
                                }
                                else
                                {
                                    CheckBoxRenderer.DrawCheckBox(graphics, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                                }
                            }
                        }
                        else
                        {
                            //combine state
                            bool combine = checkBox17.Checked && (bool)dgv.Rows[e.RowIndex].Cells[0].Value;
                            //'combine' is only relevant if checkbox in the enable channel column is checked
                            if (combine == true)
                            {
                                // For any checkbox column other than 0, the glyph shows the value
                                // in column 1. It is drawn normal only when both checkBox17 and
                                // the row's column 0 box are checked.
                                if ((bool)dgv.Rows[e.RowIndex].Cells[1].Value == true)
                                {
                                    CheckBoxRenderer.DrawCheckBox(graphics, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
                                }
                                else
                                {
                                    CheckBoxRenderer.DrawCheckBox(graphics, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                                }
                            }
                            else
                            {
                                if ((bool)dgv.Rows[e.RowIndex].Cells[1].Value == true)
                                {
                                    CheckBoxRenderer.DrawCheckBox(graphics, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
                                }
                                else
                                {
                                    CheckBoxRenderer.DrawCheckBox(graphics, glyphPoint, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                                }
                            }
                        }
                    }

                    //Set the Paint Handled Property
                    e.Handled = true;
                }
                else
                {
                    // Non-checkbox cells in data rows only; header cells keep Handled false.
                    if (e.RowIndex > -1)
                    {
                        // The selection flag returned here chooses the HighlightText colour
                        // further down.
                        isSelected = DrawDgvBackgroundAndBounds(e, dgv, graphics, cellBounds);

                        //Paint cell content
                        string cellValue = e.Value.ToString();
                        // The text is centred on its measured size and then moved 5 px right and
                        // down; e.g. a 60 x 13 string in a 100 x 22 cell starts at X+25, Y+9.
                        Size stringSize = TextRenderer.MeasureText(cellValue, e.CellStyle.Font);
                        Point topCell = new Point(cellBounds.X, cellBounds.Y);
                        topCell.X += (cellBounds.Width - stringSize.Width) / 2 + 5;
                        topCell.Y += (cellBounds.Height - stringSize.Height) / 2 + 5;

                        //Render the Text Disabled, Selected or Normal
                        if (!((bool)dgv.Rows[e.RowIndex].Cells[0].Value))
                        {
                            // A row whose column 0 is unchecked gets grey text whether or not the
                            // cell is selected.
                            using (Brush gridBrush = new SolidBrush(SystemColors.ControlDark))
                            {
                                e.Graphics.DrawString(cellValue, e.CellStyle.Font, gridBrush, topCell);
                            }
                        }
                        else
                        {
                            // Selected cells in enabled rows use HighlightText so the text stays
                            // readable on the selection background painted by
                            // DrawDgvBackgroundAndBounds.
                            if (isSelected)
                            {
                                using (Brush backColorBrush = new SolidBrush(SystemColors.HighlightText))
                                {
                                    e.Graphics.DrawString(cellValue, e.CellStyle.Font, backColorBrush, topCell);
                                }
                            }
                            else
                            {
                                using (Brush gridBrush = new SolidBrush(e.CellStyle.ForeColor))
                                {
                                    e.Graphics.DrawString(cellValue, e.CellStyle.Font, gridBrush, topCell);
                                }
                            }
                        }

                        //Set the Paint Handled Property
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the cell with the Control colour, paints the cell background with selection when
        /// the cell is in dgv.SelectedCells, then draws a ControlDark border, and returns that
        /// selection flag to the caller.
        /// </summary>
        private bool DrawDgvBackgroundAndBounds(DataGridViewCellPaintingEventArgs e, DataGridView dgv, Graphics graphics, Rectangle cellBounds)
        {
            bool retVal = false;

            //erase the cell
            using (SolidBrush cellBackground = new SolidBrush(SystemColors.Control))
            {
                graphics.FillRectangle(cellBackground, cellBounds);
            }

            // Linear scan of SelectedCells that stops at the first cell matching both row and
            // column.
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                if (e.RowIndex == cell.RowIndex && e.ColumnIndex == cell.ColumnIndex)
                {
                    retVal = true;
                    break;
                }
            }

            //Paint the border and background of the cell
            e.PaintBackground(cellBounds, retVal);

            //Draw bounds around cell
            Rectangle borderBounds;
            // DrawRectangle with a 1 px pen covers Width + 1 pixels, so column 0 keeps X and
            // shrinks the width by one to end on the cell's last pixel. Other columns start one
            // pixel to the left, overlapping the neighbour's edge. Both rectangles start one pixel
            // above the cell.
            if (e.ColumnIndex == 0)
            {
                borderBounds = new Rectangle(cellBounds.X, cellBounds.Y - 1, cellBounds.Width - 1, cellBounds.Height);
            }
            else
            {
                borderBounds = new Rectangle(cellBounds.X - 1, cellBounds.Y - 1, cellBounds.Width, cellBounds.Height);
            }
            using (Pen borderPen = new Pen(SystemColors.ControlDark))
            {
                graphics.DrawRectangle(borderPen, borderBounds);
            }

            return retVal;
        }

        /// <summary>
        /// Owner-draws two cases in the transmit list: data-byte cells beyond the row's DataBytes
        /// count, and the Period cell (column 2) of a Single-Shot row. Other cells keep default
        /// painting.
        /// </summary>
        private void DataGridView3_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.PaintParts & DataGridViewPaintParts.ContentForeground) != 0) //check whether the content is being painted
            {
                DataGridView dgv = (DataGridView)sender;

                //Draw shadow bytes in lighter color
                if (e.RowIndex > -1 && 6 + Convert.ToInt32(dgv.Rows[e.RowIndex].Cells["DataBytes"].Value.ToString()) < e.ColumnIndex)
                {
                    // Byte1 to Byte8 sit in columns 7 to 14, so with DataBytes 3 the test 6 + 3 <
                    // column picks columns 10 to 14 (Byte4 to Byte8), whose text is drawn in the
                    // cell style's back colour. DBNull cells are left to the grid.
                    if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != System.DBNull.Value)
                    {
                        PaintDgv3Cells(e: e, dgv: dgv, widthAdjust: 1, heightAdjust: 0, e.CellStyle.BackColor);
                        //Set the Paint Handled Property
                        e.Handled = true;
                    }
                }
                else if (e.RowIndex > -1 && e.ColumnIndex == 2 && dgv.Rows[e.RowIndex].Cells["Mode"].Value.ToString() == "Single-Shot")
                {
                    // A Single-Shot period is drawn in ControlDark and placed 7 px lower than the
                    // byte cells.
                    if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != System.DBNull.Value)
                    {
                        PaintDgv3Cells(e: e, dgv: dgv, widthAdjust: 1, heightAdjust: 7, SystemColors.ControlDark);
                        //Set the Paint Handled Property
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Erases the cell with the Control colour, paints an unselected background and a
        /// ControlDark border one pixel up and left, then draws e.Value centred and shifted by
        /// widthAdjust and heightAdjust in foreColor. Cells painted here never show selection.
        /// </summary>
        private void PaintDgv3Cells(DataGridViewCellPaintingEventArgs e, DataGridView dgv, int widthAdjust, int heightAdjust, Color foreColor)
        {
            Graphics graphics = e.Graphics;
            Rectangle cellBounds = e.CellBounds;

            //erase the cell
            using (SolidBrush cellBackground = new SolidBrush(SystemColors.Control))
            {
                graphics.FillRectangle(cellBackground, cellBounds);
            }

            //Paint the border and background of the cell
            e.PaintBackground(cellBounds, false);

            //Draw bounds around cell
            Rectangle borderBounds = new Rectangle(cellBounds.X - 1, cellBounds.Y - 1, cellBounds.Width, cellBounds.Height);
            using (Pen borderPen = new Pen(SystemColors.ControlDark))
            {
                graphics.DrawRectangle(borderPen, borderBounds);
            }

            //Paint cell content
            string cellValue = e.Value.ToString();
            Size stringSize = TextRenderer.MeasureText(cellValue, e.CellStyle.Font);
            Point topCell = new Point(cellBounds.X, cellBounds.Y);
            // Example: a 20 x 13 string in a 50 x 22 cell with widthAdjust 1 and heightAdjust 7
            // starts at X+16, Y+11.
            topCell.X += (cellBounds.Width - stringSize.Width) / 2 + widthAdjust;
            topCell.Y += (cellBounds.Height - stringSize.Height) / 2 + heightAdjust;
            using (Brush gridBrush = new SolidBrush(foreColor))
            {
                e.Graphics.DrawString(cellValue, e.CellStyle.Font, gridBrush, topCell);
            }
        }

        /// <summary>
        /// The logging option checkboxes only refresh the warning labels.
        /// </summary>
        private void Logging_CheckChanged(object sender, EventArgs e)
        {
            Update_Logging_Control_WarningLabels();
        }

        private void PreviewLogFile_Click(object sender, EventArgs e)
        {
            // Any preview already open is closed first, so this handler keeps only one window in
            // formPreview. The new one gets the form's position, its size and the current preview
            // text.
            if (formPreview != null)
            {
                formPreview.Close();
            }

            formPreview = new PreviewWindow(UpdatePreviewText(), Left, Top, Width, Height, CANvasSettingsObj);
            formPreview.Show();
        }

        /// <summary>
        /// Rebuilds the preview text and hands it to the window held in formPreview, which
        /// PreviewLogFile_Click creates.
        /// </summary>
        private void DataFields_update(object sender, EventArgs e)
        {
            formPreview.UpdatePreview = UpdatePreviewText();
        }

        /// <summary>
        /// These hover tooltips repeat the texts shown in CellEnter. The header row (-1) has none.
        /// </summary>
        private void DataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Columns above 4 match no case and keep whatever tooltip they already have.
            DataGridViewCell cell = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex];
            switch (e.ColumnIndex)
            {
                case 0:
                    cell.ToolTipText = "Enable channel and set ID ranges";

                    break;

                case 1:
                    cell.ToolTipText = "Use extended ID";

                    break;

                case 2:
                    cell.ToolTipText = "First ID to include in the range";

                    break;

                case 3:
                    cell.ToolTipText = "Last ID to include in the range";

                    break;

                case 4:
                    cell.ToolTipText = "Set down-sampling for channel.\n" +
                        "1 is default and implies that all messages are logged.\n" +
                        "With a down-sampling equal to 2 every second message is logged, and so forth.";

                    break;
            }
        }

        private void DataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The help text is shown only while the range-ID tab is selected and the grid is
            // enabled; columns past 4 get an empty tip.
            if (tabControl1.SelectedTab.Name == "TabPageRangeIDs" && dataGridView2.Enabled == true)
            {
                string strTip = string.Empty;
                if (e.ColumnIndex == 0)
                {
                    strTip = "Enable channel and set ID ranges";
                }
                else if (e.ColumnIndex == 1)
                {
                    strTip = "Use extended ID";
                }
                else if (e.ColumnIndex == 2)
                {
                    strTip = "First ID to include in the range";
                }
                else if (e.ColumnIndex == 3)
                {
                    strTip = "Last ID to include in the range";
                }
                else if (e.ColumnIndex == 4)
                {
                    strTip = "Set down-sampling for channel.\n" +
                        "1 is default and implies that all messages are logged.\n" +
                        "With a down-sampling equal to 2 every second message is logged, and so forth.";
                }

                DataGridViewCell currentCell = dataGridView2.CurrentCell;
                // GetCellDisplayRectangle with cutOverflow false returns the full cell rectangle,
                // and adding the current cell's height places the tip just below the cell.
                Rectangle cellRectangle = dataGridView2.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                toolTip.Show(strTip, dataGridView2, cellRectangle.X, cellRectangle.Y + currentCell.Size.Height);
            }
        }

        /// <summary>
        /// Hides the tip shown by CellEnter once focus leaves the cell.
        /// </summary>
        private void DataGridView2_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            toolTip.Hide(dataGridView2);
        }

        private void DataGridView3_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Same help-tooltip pattern for the transmit list, limited to the transmit tab and to
        /// editable cells, so read-only cells show nothing.
        /// </summary>
        private void DataGridView3_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (tabControl1.SelectedTab.Name == "TabPageTransmitList")
            {
                DataGridViewCell currentCell = dataGridView3.CurrentCell;
                if (currentCell.ReadOnly == false)
                {
                    string strTip = string.Empty;
                    if (e.ColumnIndex == 0)
                    {
                        strTip = "The destination of the transmit message. Can be to log file (Logger), pc (Interface), both, or none.\n" +
                            "If set to none, the messages will be transmitted to the CAN-bus, but neither logger nor interface.";
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        strTip = "Specify if the transmit message will fire multiple times (periodic) or be a single event (Single-Shot).";
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        strTip = "Transmit message period in 10ms intervals. Value range is from 10 ms to 1.000.000.000 ms (~11.5 days).";
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        // The Delay tip depends on the row's Mode: any value other than "Periodic"
                        // gets the single-shot text.
                        if (dataGridView3.Rows[e.RowIndex].Cells["Mode"].Value.ToString() != "Periodic")
                        {
                            strTip = "Single shot transmit (period = 0):\n" +
                                "The delay is the time from boot to the fire of the single shot message.\n" +
                                "Can be in range 0 ms to 1.000.000.000 ms.";
                        }
                        else
                        {
                            strTip = "Periodic transmit (period != 0):\n" +
                                "The delay of a transmit message within a period in 10ms intervals. Can be used to offset messages with same period in time.\n" +
                                "With a delay set to 0, the message will fire first when the logger boots and again after the time set in period.\n" +
                                "The delay has to be less than the period time.";
                        }
                    }
                    else if (e.ColumnIndex == 4)
                    {
                        strTip = "The format of the message to transmit";
                    }
                    else if (e.ColumnIndex == 5)
                    {
                        strTip = "The ID of the message to transmit";
                    }
                    else if (e.ColumnIndex == 6)
                    {
                        strTip = "Number of data bytes to transmit";
                    }
                    else if (e.ColumnIndex > 6)
                    {
                        strTip = "Data byte to transmit";
                    }

                    Rectangle cellRectangle = dataGridView3.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    // Recorded in controlToolTip so the Validated handlers below can hide this tip
                    // before they show their own warnings.
                    controlToolTip = dataGridView3;
                    toolTip.Show(strTip, controlToolTip, cellRectangle.X, cellRectangle.Y + currentCell.Size.Height);
                }
            }
        }

        private void DataGridView3_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            toolTip.Hide(dataGridView3);
        }

        /// <summary>
        /// After a delete-all there is room again, so Add is re-enabled; a declined dialog leaves
        /// the rows, and Add, as they were.
        /// </summary>
        private void ToolStripButton5_Click(object sender, EventArgs e)
        {
            //Delete all transmit messages
            DeleteAllEntries(configurationDatasetTransmit, "You are about to delete all Transmit messages.\n" +
                "Do you want to continue this process?", "Delete all Transmit messages?");
            if (bindingNavigatorAddNewItem1.Enabled == false && configurationDatasetTransmit.Tables[0].Rows.Count < maxTransmitMessages)
            {
                bindingNavigatorAddNewItem1.Enabled = true;
            }
            // The CAN-bus notice is refreshed after every delete-all attempt, whether declined or
            // not.
            Update_CANbus_Notice_Label();
        }

        private void BindingNavigatorDeleteItem1_EnabledChanged(object sender, EventArgs e)
        {
            // Delete-all is available exactly when the single Delete button is.
            toolStripButton5.Enabled = bindingNavigatorDeleteItem1.Enabled ? true : false;
            Update_CANbus_Notice_Label();
        }

        private void BindingNavigatorAddNewItem1_Click(object sender, EventArgs e)
        {
            // Compares the count seen at click time with maxTransmitMessages - 1; e.g. with a
            // maximum of 8, Add is turned off when the click sees 7 rows.
            if (configurationDatasetTransmit.Tables[0].Rows.Count == maxTransmitMessages - 1)
            {
                //Disable add new when last valid row number is reached
                bindingNavigatorAddNewItem1.Enabled = false;
            }
            Update_CANbus_Notice_Label();
        }

        private void BindingNavigatorDeleteItem1_Click(object sender, EventArgs e)
        {
            // Any delete frees a slot, so a disabled Add is switched back on without checking the
            // count.
            if (bindingNavigatorAddNewItem1.Enabled == false)
            {
                bindingNavigatorAddNewItem1.Enabled = true;
            }
        }

        /// <summary>
        /// Checks the transmit row after an edit. It switches on the name of the current cell's
        /// column rather than on e's indices, and values that break a rule are overwritten in
        /// place, not rejected.
        /// </summary>
        private void DataGridView3_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView3.CurrentCell != null)
            {
                int iColumn = dataGridView3.CurrentCell.ColumnIndex;
                int iRow = dataGridView3.CurrentCell.RowIndex;
                string strColumn = dataGridView3.Columns[iColumn].Name;

                // Switching to Periodic turns a period of 0 into 100, and switching to Single-Shot
                // forces the period to 0. The delay is then checked against the new period, and
                // the Period cell is invalidated so that DataGridView3_CellPainting redraws its
                // Single-Shot look.
                if (strColumn == "Mode") //Mode
                {
                    DataGridViewCell cellPeriod = dataGridView3.Rows[iRow].Cells["Period"];
                    if (dataGridView3.Rows[iRow].Cells["Mode"].Value.ToString() == "Periodic")
                    {
                        //Mode:Periodic
                        if (cellPeriod.Value.ToString() == "0")
                        {
                            cellPeriod.Value = 100;
                        }
                    }
                    else
                    {
                        //Mode:Single-Shot
                        cellPeriod.Value = 0;
                    }
                    ValidateDelay(iRow);
                    dataGridView3.InvalidateCell(cellPeriod);
                }
                else if (strColumn == "Period")
                {
                    // Periodic examples: 57 becomes 50; 5 and 0 become 100; 1,000,000,010 passes
                    // the step test but fails the range and becomes 100. A delay equal to or above
                    // the resulting period is then reset to 0.
                    int iPeriod = Convert.ToInt32((dataGridView3.Rows[iRow].Cells["Period"].Value));
                    // -1 marks that no correction was made, so iPeriod keeps the typed value.
                    int iCorrect = -1;
                    if (dataGridView3.Rows[iRow].Cells["Mode"].Value.ToString() == "Periodic")
                    {
                        //Mode:Periodic
                        if (!IsValidPeriodOrDelay_Step10(iPeriod))
                        {
                            if (!IsValidPeriodOrDelay_Range(iPeriod))
                            {
                                //value is too small or too large
                                iCorrect = 100;
                                dataGridView3.Rows[iRow].Cells["Period"].Value = iCorrect;
                            }
                            else
                            {
                                //value is not multiple of 10
                                iCorrect = iPeriod - (iPeriod % 10);
                                dataGridView3.Rows[iRow].Cells["Period"].Value = iCorrect;
                            }
                        }
                        else if (!IsValidPeriodOrDelay_Range(iPeriod))
                        {
                            //value is too small or too large
                            iCorrect = 100;
                            dataGridView3.Rows[iRow].Cells["Period"].Value = iCorrect;
                        }

                        if (iCorrect != -1)
                        {
                            iPeriod = iCorrect;
                        }

                        if (iPeriod != 0)
                        {
                            int iDelay = Convert.ToInt32(dataGridView3.Rows[iRow].Cells["Delay"].Value);
                            // Example: with period 100, a delay of 100 or 150 is reset to 0 while
                            // 90 stays; the step and range of the delay are not checked on this
                            // path.
                            if (iPeriod < iDelay || iPeriod == iDelay)
                            {
                                dataGridView3.Rows[iRow].Cells["Delay"].Value = 0;
                            }
                        }
                    }
                    else
                    {
                        //Mode:Single-Shot
                        if (iPeriod != 0)
                        {
                            // Single-Shot rows keep a period of 0, and any other typed value is
                            // overwritten.
                            dataGridView3.Rows[iRow].Cells["Period"].Value = 0;
                        }
                    }
                }
                else if (strColumn == "Delay")
                {
                    ValidateDelay(iRow);
                }
                else if (strColumn == "MessageID")
                {
                    // An ID that IsValidID rejects, checked against the current input base and the
                    // row's ExtendedID flag, is replaced by 1.
                    if (!IsValidID(dataGridView3.Rows[iRow].Cells[iColumn].Value.ToString(), currentInputBase, Bool2IdType((bool)dataGridView3.Rows[iRow].Cells["ExtendedID"].Value)))
                    {
                        //invalid value for ID changed to lowest valid value
                        dataGridView3.Rows[iRow].Cells[iColumn].Value = 1;
                    }

                    // In hex input mode the stored text is upper-cased, e.g. "1a" becomes "1A".
                    if (currentInputBase == INPUT_BASE.Hex)
                    {
                        //Upper casing hex values
                        dataGridView3.Rows[iRow].Cells[iColumn].Value = dataGridView3.Rows[iRow].Cells[iColumn].Value.ToString().ToUpper();
                    }
                }
                else if (strColumn == "Byte1" || strColumn == "Byte2" || strColumn == "Byte3" || strColumn == "Byte4"
                    || strColumn == "Byte5" || strColumn == "Byte6" || strColumn == "Byte7" || strColumn == "Byte8")
                {
                    // Any byte text that IsValidByte rejects for the current base becomes 0 before
                    // the hex upper-casing below.
                    if (!IsValidByte(dataGridView3.Rows[iRow].Cells[iColumn].Value.ToString(), currentInputBase))
                    {
                        //invalid value for byte changed to 0
                        dataGridView3.Rows[iRow].Cells[iColumn].Value = 0;
                    }

                    if (currentInputBase == INPUT_BASE.Hex)
                    {
                        //Upper casing hex values
                        dataGridView3.Rows[iRow].Cells[iColumn].Value = dataGridView3.Rows[iRow].Cells[iColumn].Value.ToString().ToUpper();
                    }
                }
            }
        }

        /// <summary>
        /// Enforces the delay rules for one row; a positive period means Periodic. Periodic: 57
        /// becomes 50 when period is 100, and 105, 100 or a negative delay become 0 because the
        /// delay must stay from 0 to below the period. Single-Shot: 57 becomes 50, and 5 is out of
        /// range so it becomes 0.
        /// </summary>
        private void ValidateDelay(int iRow)
        {
            int iPeriod = Convert.ToInt32((dataGridView3.Rows[iRow].Cells["Period"].Value));
            int iDelay = Convert.ToInt32((dataGridView3.Rows[iRow].Cells["Delay"].Value));
            // Mode is inferred from the period alone, so this must run after the Period cell
            // matches the row's Mode, as the Mode branch of DataGridView3_CellValidated does. More
            // periodic cases: delay 250 with period 200 becomes 0, and -15 becomes 0. Single-Shot:
            // 0 is out of range and is written as 0 again, and 1,000,000,010 becomes 0.
            if (iPeriod > 0)
            {
                //periodic mode:
                if (!IsValidPeriodOrDelay_Step10(iDelay))
                {
                    //step 10
                    dataGridView3.Rows[iRow].Cells["Delay"].Value = ((iPeriod < iDelay) || (iPeriod == iDelay) || (iDelay < 0)) ? 0 : iDelay - (iDelay % 10);
                }
                else if ((iPeriod < iDelay) || (iPeriod == iDelay) || (iDelay < 0))
                {
                    //delay cannot exceed or be equal to period, nor be negative
                    dataGridView3.Rows[iRow].Cells["Delay"].Value = 0;
                }
            }
            else
            {
                //Single-Shot mode:
                if (!IsValidPeriodOrDelay_Step10(iDelay))
                {
                    //value not a multiple of 10
                    dataGridView3.Rows[iRow].Cells["Delay"].Value = IsValidPeriodOrDelay_Range(iDelay) ? iDelay - (iDelay % 10) : 0;
                }
                else if (!IsValidPeriodOrDelay_Range(iDelay))
                {
                    //value is too small or too large
                    dataGridView3.Rows[iRow].Cells["Delay"].Value = 0;
                }
            }
        }

        /// <summary>
        /// Writes a default for the offending column (Logger, Periodic, 100, 0, false, "1", "8", or
        /// "0" for each data byte), following the column order in the case comments. Any other
        /// column shows the exception text in a message box; every branch sets Cancel to false.
        /// </summary>
        private void DataGridView3_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 0: //Destination
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "Logger";
                    e.Cancel = false;
                    return;
                case 1: //Mode
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "Periodic";
                    e.Cancel = false;
                    return;
                case 2: //Period
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 100;
                    e.Cancel = false;
                    return;
                case 3: //Delay
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                    e.Cancel = false;
                    return;
                case 4: //ExtendedID
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    e.Cancel = false;
                    return;
                case 5: //MessageID
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "1";
                    e.Cancel = false;
                    return;
                case 6: //DataBytes
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "8";
                    e.Cancel = false;
                    return;
                case 7: //Byte1
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 8: //Byte2
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 9: //Byte3
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 10: //Byte4
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 11: //Byte5
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 12: //Byte6
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 13: //Byte7
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                case 14: //Byte8
                    dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
                    e.Cancel = false;
                    return;
                default:
                    MessageBox.Show(e.Exception.ToString());
                    e.Cancel = false;
                    return;
            }
        }

        /// <summary>
        /// Accepts multiples of 10; negative multiples such as -20 pass, while -15 fails because C#
        /// gives a remainder of -5.
        /// </summary>
        private bool IsValidPeriodOrDelay_Step10(int iValue)
        {
            if (iValue % 10 != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts 10 through 1,000,000,000 inclusive; 0, 9 and 1,000,000,001 are rejected.
        /// </summary>
        private bool IsValidPeriodOrDelay_Range(int iValue)
        {
            if (iValue <= 9 || iValue >= 1000000001)
            {
                return false;
            }
            return true;
        }

        private void CheckBox19_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the SSID box and its label are disabled. In AccessPoint mode the
            // Logger ID text is copied in; otherwise, including Station mode with the box checked,
            // the stored SSID for the current mode is restored.
            maskedTextBox9.Enabled = checkBox19.Checked ? false : true;
            label25.Enabled = checkBox19.Checked ? false : true;
            if (currentWifiMode == WiFiMode.AccessPoint && checkBox19.Checked)
            {
                maskedTextBox9.Text = string.Copy(maskedTextBox7.Text);
            }
            else
            {
                maskedTextBox9.Text = string.Copy(currentWifiSSID[currentWifiMode]);
            }
        }

        private void CheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Hostname mirror: checking copies the Logger ID text, and unchecking restores
            // currentHostname as saved by MaskedTextBox8_Validated.
            maskedTextBox8.Enabled = checkBox4.Checked ? false : true;
            label24.Enabled = checkBox4.Checked ? false : true;
            if (checkBox4.Checked)
            {
                maskedTextBox8.Text = string.Copy(maskedTextBox7.Text);
            }
            else
            {
                maskedTextBox8.Text = string.Copy(currentHostname);
            }
        }

        private void CheckBox18_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the two mirror boxes, checking this one enables its two text boxes and their
            // labels.
            maskedTextBox12.Enabled = checkBox18.Checked ? true : false;
            label29.Enabled = checkBox18.Checked ? true : false;
            maskedTextBox11.Enabled = checkBox18.Checked ? true : false;
            label27.Enabled = checkBox18.Checked ? true : false;
        }

        private void ComboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            WifiModeChanged();
        }

        private void MaskedTextBox7_KeyDown(object sender, KeyEventArgs e)
        {
            PublicFunctions.SuppressKeyDownMaskedTextBox((MaskedTextBox)sender, 0, 30, e);
            // Return also pushes fresh preview text to formPreview, and SuppressKeyPress stops
            // Enter from reaching the box as a KeyPress.
            if (e.KeyCode == Keys.Return)
            {
                formPreview.UpdatePreview = UpdatePreviewText();
                e.SuppressKeyPress = true;
            }
        }

        private void MaskedTextBox_KeyPress_ignoreSemiColon(object sender, KeyPressEventArgs e)
        {
            // Shared handler that blocks the ';' character in the boxes wired to it.
            PublicFunctions.SuppressKeyPressChar(';', e);
        }

        private void MaskedTextBox_KeyDown_Suppress(object sender, KeyEventArgs e)
        {
            // Shared handler; it differs from the 24 variant below only in the last bound passed
            // to the helper.
            PublicFunctions.SuppressKeyDownMaskedTextBox((MaskedTextBox)sender, 0, 32, e);
        }

        private void MaskedTextBox_KeyDown_Suppress24(object sender, KeyEventArgs e)
        {
            PublicFunctions.SuppressKeyDownMaskedTextBox((MaskedTextBox)sender, 0, 24, e);
        }

        private void MaskedTextBox8_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, lowercase letters, backspace (8) and delete (127) get through; 'A' or
            // '-' is swallowed by setting Handled.
            if (!"0123456789abcdefghijklmnopqrstuvwxyz".Contains(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 127)
            {
                e.Handled = true;
            }
        }

        private void MaskedTextBox8_KeyDown(object sender, KeyEventArgs e)
        {
            PublicFunctions.SuppressKeyDownMaskedTextBox((MaskedTextBox)sender, 0, 15, e);
        }

        private void MaskedTextBox9_Validated(object sender, EventArgs e)
        {
            // The SSID is stored for the current mode always in Station mode, and in AccessPoint
            // mode only while mirroring is off, so a mirrored Logger ID is not saved as the
            // access-point SSID.
            if (currentWifiMode == WiFiMode.Station || !checkBox19.Checked)
            {
                currentWifiSSID[currentWifiMode] = string.Copy(maskedTextBox9.Text);
            }

            // An empty SSID is replaced by "1", and focus goes back to the box. Any cell tooltip
            // is hidden before the timed warning appears.
            if (maskedTextBox9.Text.Length < 1)
            {
                maskedTextBox9.Text = "1";
                maskedTextBox9.Focus();
                if (toolTip != null && controlToolTip != null)
                {
                    toolTip.Hide(controlToolTip);
                }

                if (toolTipTimed != null)
                {
                    // The warning is the tooltip title with a one-space body, shown at x 1 and y
                    // equal to the box height so it sits just under the box. The shared timer is
                    // started with a 2000 ms interval.
                    timer.Interval = 2000;
                    timer.Start();
                    toolTipTimed.ToolTipTitle = "WiFi SSID must be at least 1 character!";
                    controlTimed = maskedTextBox9;
                    toolTipTimed.Show(" ", controlTimed, 1, (controlTimed as MaskedTextBox).Height);
                }
            }
        }

        private void MaskedTextBox10_Validated(object sender, EventArgs e)
        {
            // The password is stored for the current mode before the length check; text shorter
            // than 8 characters is then replaced by "12345678".
            currentWifiPassword[currentWifiMode] = string.Copy(maskedTextBox10.Text);
            if (maskedTextBox10.Text.Length < 8)
            {
                maskedTextBox10.Text = "12345678";
                maskedTextBox10.Focus();
                if (toolTip != null && controlToolTip != null)
                {
                    toolTip.Hide(controlToolTip);
                }

                if (toolTipTimed != null)
                {
                    timer.Interval = 2000;
                    timer.Start();
                    toolTipTimed.ToolTipTitle = "WiFi password must be at least 8 characters!";
                    controlTimed = maskedTextBox10;
                    toolTipTimed.Show(" ", controlTimed, 1, (controlTimed as MaskedTextBox).Height);
                }
            }
        }

        private void MaskedTextBox8_Validated(object sender, EventArgs e)
        {
            // The hostname is stored only while it is not mirroring the Logger ID.
            if (!checkBox4.Checked)
            {
                currentHostname = string.Copy(maskedTextBox8.Text);
            }

            if (maskedTextBox8.Text.Length < 1)
            {
                maskedTextBox8.Text = "1";
                maskedTextBox8.Focus();
                if (toolTip != null && controlToolTip != null)
                {
                    toolTip.Hide(controlToolTip);
                }

                if (toolTipTimed != null)
                {
                    timer.Interval = 2000;
                    timer.Start();
                    toolTipTimed.ToolTipTitle = "Hostname must be at least 1 character!";
                    controlTimed = maskedTextBox8;
                    toolTipTimed.Show(" ", controlTimed, 1, (controlTimed as MaskedTextBox).Height);
                }
            }
        }

        private void MaskedTextBox7_Validated(object sender, EventArgs e)
        {
            // An empty Logger ID is replaced by "1" before the mirror copies below, so the
            // mirrored SSID and hostname never receive empty text from here.
            if (maskedTextBox7.Text.Length < 1)
            {
                maskedTextBox7.Text = "1";
                maskedTextBox7.Focus();
                if (toolTip != null && controlToolTip != null)
                {
                    toolTip.Hide(controlToolTip);
                }

                if (toolTipTimed != null)
                {
                    timer.Interval = 2000;
                    timer.Start();
                    toolTipTimed.ToolTipTitle = "LoggerID must be at least 1 character!";
                    controlTimed = maskedTextBox7;
                    toolTipTimed.Show(" ", controlTimed, 1, (controlTimed as MaskedTextBox).Height);
                }
            }

            // Logger ID changes, corrected above, are pushed into the SSID and hostname boxes
            // while their mirror checkboxes are on.
            if (checkBox19.Checked)
            {
                maskedTextBox9.Text = string.Copy(maskedTextBox7.Text);
            }

            if (checkBox4.Checked)
            {
                maskedTextBox8.Text = string.Copy(maskedTextBox7.Text);
            }
        }
    }
}
