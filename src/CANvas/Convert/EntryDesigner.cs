/*
 * Edits one CAN conversion entry in a dialog: a trigger span, a message span and an optional
 * second message span, each set by a start field, a start bit and a length, plus data type, scale
 * and offset. Each change of endian, ID type, field, start bit or length runs a validation. The
 * validation asks ConvertUtils.Find_StartBit_cpp for the span's start position, sets fields that
 * do not fit back to 1, and marks the span in one of three 93-entry Boolean lists.
 * Update_CANbits_Color then colours the 93 bit labels from those lists, so canLabels and the lists
 * must share the index order that CreateLabelList sets up. A tree picks the single tab page shown,
 * tooltips explain each field, Apply_button sets Apply before closing, and WriteConversionRuleFile
 * saves the entry as a one-row rule file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CANvas.Base;
using CANvas.Utilities.CommonEvents;
using CANvert;

namespace CANvas.Convert
{
    public partial class EntryDesigner : CANvasForm
    {
        /// <summary>
        /// The control the last tooltip was shown on. ToolTip_MouseLeave hides the tooltip on this
        /// control, whichever control raised the leave event; it is null until the first tooltip is
        /// shown.
        /// </summary>
        private Control toolTipControl;
        /// <summary>
        /// CreateLabelList fills this once with 93 labels: indices 0 to 28 are ID bits 29 down to
        /// 1, then eight per byte from Byte 1 bit 8 to Byte 8 bit 1. The colouring loops index it
        /// up to 92, so it must be filled before Update_BitMap runs.
        /// </summary>
        private List<Control> canLabels = new List<Control>();
        // One entry per bit of the map, in the order of canLabels.
        private List<Boolean> canID = new List<Boolean>(new Boolean[93]);
        /// <summary>
        /// Validate_Msg marks this list. Update_CAN_List overwrites it in place entry by entry, so
        /// its length must stay 93.
        /// </summary>
        private List<Boolean> canMsg = new List<Boolean>(new Boolean[93]);
        /// <summary>
        /// Validate_Msg2 replaces this list with a new all-false list of 93 when the second message
        /// is off, so no other code should keep a reference to the old list.
        /// </summary>
        private List<Boolean> canMsg2 = new List<Boolean>(new Boolean[93]);

        /// <summary>
        /// Opens on the endian page with a standard 11-bit ID trigger and an unsigned message in
        /// Byte 1, without a second message.
        /// </summary>
        public EntryDesigner(CANvasSettings canvasSettings) : base(canvasSettings)
        {
            InitializeComponent();
            // The label list has to exist before Update_BitMap, whose colouring reads all 93
            // labels; InitializeComponent comes first because the labels are looked up by name in
            // the designer's panels.
            CreateLabelList();
            // The indices are set before Set_Events subscribes the SelectedIndexChanged handlers,
            // so these assignments run no validation on a half-built form. Index 0 of comboBox1 is
            // the ID field, and comboBox4 index 0 is the entry for which Validate_Msg2 switches
            // the second message off.
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 1;
            comboBox3.SelectedIndex = 1;
            comboBox4.SelectedIndex = 0;
            Set_Events();
            // Runs the three validations once on the initial values and colours the map, because
            // no handler fired for the settings above.
            Update_BitMap();
            treeView1.SelectedNode = treeView1.Nodes[0];
            // ShowTab is called directly, so the endian page is shown whether or not selecting the
            // node raised AfterSelect.
            ShowTab(tabPageEndian);
        }

        /// <summary>
        /// Writes the entry as the only rule of a conversion rule file. The columns are in the
        /// order WriteToXml_CPP reads by position; the second message follows as info columns.
        /// </summary>
        internal int WriteConversionRuleFile(string filePath)
        {
            // Index 0 holds the constant Enable column. Indices 13 to 16 are the four columns of
            // the second message, named again in the last argument of WriteToXml_CPP below.
            string[] columns = { "Enable", nameof(TriggerValue), nameof(Endian), nameof(IDtype),
                nameof(TriggerStartField), nameof(TriggerStartBit), nameof(TriggerLengthBits),
                nameof(MsgStartField), nameof(MsgStartBit), nameof(MsgLengthBits), nameof(DataType), nameof(Scale), nameof(Offset),
                nameof(MsgStartField2), nameof(MsgStartBit2), nameof(MsgLengthBits2), nameof(Scale2) };
            // Keep this array in step with the column names: column i is named columns[i] and
            // typed by values[i].
            object[] values = { true, TriggerValue, Endian, IDtype, TriggerStartField, TriggerStartBit, TriggerLengthBits,
                MsgStartField, MsgStartBit, MsgLengthBits, DataType, Scale, Offset,
                MsgStartField2, MsgStartBit2, MsgLengthBits2, Scale2 };
            DataSet dataSet = new DataSet();
            DataTable table = dataSet.Tables.Add();
            for (int i = 0; i < columns.Length; i++)
            {
                // Each column takes the runtime type of its value, so every property listed must
                // return a non-null value here, or GetType throws.
                table.Columns.Add(columns[i], values[i].GetType());
            }
            // Rows.Add with an object array fills the columns by position, so the table holds
            // exactly one row.
            table.Rows.Add(values);

            // The header takes the timestamp and down-sampling of monitor mode, which reads the file.
            MonitorModeSettings settings = MonitorModeSettings.GetSettings() ?? new MonitorModeSettings();
            // Join with start 13 and count 4 gives
            // "MsgStartField2;MsgStartBit2;MsgLengthBits2;Scale2". SamplingFrequency is cast to
            // uint for the call, and the method returns WriteToXml_CPP's result unchanged.
            return CANvert_GeneralFunctions.WriteToXml_CPP(filePath, ref dataSet, settings.TimeFormatNumber,
                settings.ApplyDownSampling, (uint)settings.SamplingFrequency, string.Join(";", columns, 13, 4));
        }

        /// <summary>
        /// Sets the limits for the fields and endian, checks the three spans with their start bit
        /// and length, and colours the bit map.
        /// </summary>
        private void Update_BitMap()
        {
            // Setting a smaller Maximum on a NumericUpDown pulls a larger Value down to it. The
            // limits are therefore set first, so the validations below read the clamped values.
            Update_NumericUpDown_Maximums();
            // radioButton2 is big endian and radioButton4 is the extended ID. Both fields are
            // passed, so a span that does not fit gets both its start bit and its length set to 1.
            Validate_ID(radioButton2.Checked, radioButton4.Checked, numericUpDown1, numericUpDown2);
            // Because both fields are passed, Validate_Msg also sets the data type back to
            // Unsigned integer when the message span does not fit.
            Validate_Msg(radioButton2.Checked, radioButton4.Checked, numericUpDown3, numericUpDown4);
            Validate_Msg2(radioButton2.Checked, radioButton4.Checked, numericUpDown7, numericUpDown8);
            // Colouring comes last, once all three lists describe the current spans.
            Update_CANbits_Color();
        }

        /// <summary>
        /// Only radioButton1 and radioButton3 are subscribed. Checking the other button of a pair
        /// unchecks these, which raises their CheckedChanged as well, provided each pair shares a
        /// container.
        /// </summary>
        private void RadioButton1_CheckedChanged(object sender, EventArgs e) => Update_BitMap();
        private void RadioButton3_CheckedChanged(object sender, EventArgs e) => Update_BitMap();
        /// <summary>
        /// A new start field can push a span past the end of the map, so a change in any field
        /// combo box revalidates all three spans.
        /// </summary>
        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e) => Update_BitMap();
        private void ComboBox2_SelectedIndexChanged(object sender, EventArgs e) => Update_BitMap();
        private void ComboBox4_SelectedIndexChanged(object sender, EventArgs e) => Update_BitMap();

        /// <summary>
        /// Boolean, Single and Double take a fixed message length (see MsgLength_MouseHover). A
        /// type whose length the message field cannot hold is refused for Unsigned integer.
        /// </summary>
        private void ComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fixed lengths by data type index: Boolean 1, Single 32, Double 64. The value 0 marks
            // Unsigned integer, Signed integer and Visible string, whose length is left as it is.
            decimal length = new decimal[] { 1, 0, 0, 32, 64, 0 }[comboBox3.SelectedIndex];
            // For example, if the length field's current maximum is 40, Double (64) is refused and
            // the type goes back to Unsigned integer.
            if (length > numericUpDown4.Maximum)
            {
                // This assignment raises this handler again with index 1, which validates and
                // colours the map. The outer call then only returns.
                comboBox3.SelectedIndex = 1;
                return;
            }
            if (length > 0)
            {
                // Setting Value raises no Validated event, so the message span is checked just
                // below.
                numericUpDown4.Value = length;
            }
            // The length is passed first and the start bit second. If the span does not fit, both
            // become 1 and the data type becomes Unsigned integer.
            Validate_Msg(radioButton2.Checked, radioButton4.Checked, numericUpDown4, numericUpDown3);
            Update_CANbits_Color();
        }

        // A start bit or length is checked when its field is left and when its arrows are clicked.
        private void NumericUpDown1_Validated(object sender, EventArgs e) => Update_Span(Validate_ID, numericUpDown1);
        /// <summary>
        /// numericUpDown1 and 2 are the trigger's start bit and length, 3 and 4 the message's, and
        /// 7 and 8 the second message's.
        /// </summary>
        private void NumericUpDown2_Validated(object sender, EventArgs e) => Update_Span(Validate_ID, numericUpDown2);
        private void NumericUpDown3_Validated(object sender, EventArgs e) => Update_Span(Validate_Msg, numericUpDown3);
        private void NumericUpDown4_Validated(object sender, EventArgs e) => Update_Span(Validate_Msg, numericUpDown4);
        private void NumericUpDown7_Validated(object sender, EventArgs e) => Update_Span(Validate_Msg2, numericUpDown7);
        private void NumericUpDown8_Validated(object sender, EventArgs e) => Update_Span(Validate_Msg2, numericUpDown8);
        /// <summary>
        /// DoubleClick is routed to these handlers too (see Set_Events), so a quick second click on
        /// an arrow is also checked.
        /// </summary>
        private void NumericUpDown1_Click(object sender, EventArgs e) => NumericUpDown1_Validated(sender, e);
        private void NumericUpDown2_Click(object sender, EventArgs e) => NumericUpDown2_Validated(sender, e);
        private void NumericUpDown3_Click(object sender, EventArgs e) => NumericUpDown3_Validated(sender, e);
        private void NumericUpDown4_Click(object sender, EventArgs e) => NumericUpDown4_Validated(sender, e);
        private void NumericUpDown7_Click(object sender, EventArgs e) => NumericUpDown7_Validated(sender, e);
        private void NumericUpDown8_Click(object sender, EventArgs e) => NumericUpDown8_Validated(sender, e);

        /// <summary>
        /// Checks one span after its start bit or length changed; a value that does not fit is
        /// set back to 1.
        /// </summary>
        private void Update_Span(Action<Boolean, Boolean, NumericUpDown, NumericUpDown> validate, NumericUpDown changed)
        {
            // Only the changed field is passed, so only that field is set back to 1. Passing null
            // also keeps Validate_Msg from changing the data type. For example, a trigger length
            // raised until the span no longer fits returns to 1 while the start bit stays.
            validate(radioButton2.Checked, radioButton4.Checked, changed, null);
            Update_CANbits_Color();
        }

        /// <summary>
        /// The trigger value is decimal and must fit the trigger length; other text is reset to 0.
        /// </summary>
        private void MaskedTextBox1_Validated(object sender, EventArgs e)
        {
            // The check uses TriggerLengthBits as it is when the box is validated. Apply_button's
            // ValidateChildren runs this handler again, so before closing the value is checked
            // against the final length.
            if (!CANvert_GeneralFunctions.IsValidTriggerData(maskedTextBox1.Text, false, TriggerLengthBits))
            {
                // Validated runs after validation has finished and cannot cancel it, so an invalid
                // value is replaced instead of holding the focus.
                maskedTextBox1.Text = "0";
            }
        }

        /// <summary>
        /// Node2TabPage maps node names to pages; a name it does not know shows the trigger page.
        /// </summary>
        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e) => ShowTab(Node2TabPage(e.Node.Name));

        /// <summary>
        /// The tool strip buttons cannot be the form's accept and cancel buttons, so the tree, which
        /// has the focus when the dialog opens, takes Enter and Escape for them.
        /// </summary>
        private void TreeView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Apply_button validates the fields before closing, so Enter in the tree applies the
            // same checked values as the tool strip button.
            if (e.KeyCode == Keys.Enter)
                Apply_button(sender, e);
            else if (e.KeyCode == Keys.Escape)
                Cancel_button(sender, e);
        }

        private void WhiteComboBox_DataType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Forwards to the shared drawing in CommonEvents; comboBox3 is the only combo box
            // wired through this wrapper in Set_Events.
            CommonEvents.WhiteComboBox_DrawItem(sender, e);
        }

        /// <summary>
        /// A tool strip button takes no focus, so the fields are validated here before the entry
        /// is applied.
        /// </summary>
        private void Apply_button(object sender, EventArgs e)
        {
            // The boolean result is not used, so the dialog closes even if a control cancels its
            // validation.
            ValidateChildren();
            // Cancel_button closes without setting this.
            Apply = true;
            Close();
        }

        private void Cancel_button(object sender, EventArgs e) => Close();

        /// <summary>
        /// The endian and ID type buttons go through ShowToolTip; the hover handlers further down
        /// set toolTipControl themselves.
        /// </summary>
        private void RadioButton1_MouseHover(object sender, EventArgs e) => ShowToolTip(radioButton1,
            "Little endian (Intel): the lowest bits come first, so the start field is the first field of a value.");
        private void RadioButton2_MouseHover(object sender, EventArgs e) => ShowToolTip(radioButton2,
            "Big endian (Motorola): the highest bits come first, so the start field is the last field of a value.");
        private void RadioButton3_MouseHover(object sender, EventArgs e) => ShowToolTip(radioButton3,
            "Standard identifier of 11 bits (CAN 2.0A).");
        private void RadioButton4_MouseHover(object sender, EventArgs e) => ShowToolTip(radioButton4,
            "Extended identifier of 29 bits (CAN 2.0B).");

        private void ShowToolTip(Control control, string text)
        {
            // Stored so the matching leave handler can hide the tooltip on the same control.
            toolTipControl = control;
            // The offset is x 0 and y the control's Height, so the tooltip opens at the control's
            // lower left corner, just below it.
            toolTip.Show(text, toolTipControl, 0, toolTipControl.Height);
        }

        private void ToolTip_MouseLeave(object sender, EventArgs e)
        {
            // The null check covers a leave event that comes before any tooltip has been shown.
            if (toolTipControl != null)
            {
                toolTip.Hide(toolTipControl);
            }
        }

        #region --| userRelated |-----------------------------------------------

        #region TriggerValue_MouseHover
        private void TriggerValue_MouseHover(Object sender, EventArgs e)
        {
            // The tooltip is anchored to label10 for both the text box and the label, so
            // MouseLeave on either one hides it there.
            toolTipControl = label10;
            toolTip.Show("Specify the trigger value that leads to the extraction " +
                "of the message value.", toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region TriggerStartField_MouseHover
        private void TriggerStartField_MouseHover(Object sender, EventArgs e)
        {
            toolTipControl = label11;
            // The text follows the endian. With radioButton1, little endian, the start field is
            // the first field of the value; otherwise it is the last.
            if (radioButton1.Checked)
                toolTip.Show("The trigger start field is the FIRST field, that is part of " +
                    "the trigger, in the following sequence;\n" +
                    "ID field, Byte 1, Byte 2, Byte 3, Byte 4, Byte 5, Byte 6, Byte 7, Byte 8.",
                    toolTipControl, 0, toolTipControl.Height);
            else
                toolTip.Show("The trigger start field is the LAST field, that is part of " +
                    "the trigger, in the following sequence;\n" +
                    "ID field, Byte 1, Byte 2, Byte 3, Byte 4, Byte 5, Byte 6, Byte 7, Byte 8.",
                    toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region TriggerStartBit_MouseHover
        private void TriggerStartBit_MouseHover(Object sender, EventArgs e)
        {
            // This handler is raised on Enter of numericUpDown1 and on hover of label12. For the
            // field, the hint stays while it has focus and goes on Leave.
            toolTipControl = label12;
            toolTip.Show("The trigger start bit indicates the start of the trigger " +
                "within that field.",
                toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region TriggerLength_MouseHover
        private void TriggerLength_MouseHover(Object sender, EventArgs e)
        {
            // label13 anchors the hint for both the length field and its label.
            toolTipControl = label13;
            toolTip.Show("The trigger length determines how many bits are used " +
                "to specify the trigger value.",
                toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region MsgStartField_MouseHover
        private void MsgStartField_MouseHover(Object sender, EventArgs e)
        {
            // The same endian rule as the trigger start field, applied to comboBox2.
            toolTipControl = label14;
            if (radioButton1.Checked)
                toolTip.Show("The message start field is the FIRST field, that is part of " +
                    "the message, in the following sequence;\n" +
                    "ID field, Byte 1, Byte 2, Byte 3, Byte 4, Byte 5, Byte 6, Byte 7, Byte 8.",
                    toolTipControl, 0, toolTipControl.Height);
            else
                toolTip.Show("The message start field is the LAST field, that is part of " +
                    "the message, in the following sequence;\n" +
                    "ID field, Byte 1, Byte 2, Byte 3, Byte 4, Byte 5, Byte 6, Byte 7, Byte 8.",
                    toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region MsgStartBit_MouseHover
        private void MsgStartBit_MouseHover(Object sender, EventArgs e)
        {
            // Shown on Enter of numericUpDown3 and on hover of label15, and anchored to label15 in
            // both cases.
            toolTipControl = label15;
            toolTip.Show("The message start bit indicates the start of the message " +
                "within that field.",
                toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region MsgLength_MouseHover
        private void MsgLength_MouseHover(Object sender, EventArgs e)
        {
            toolTipControl = label16;
            string s = string.Empty;
            // Indices 1 and 2, Unsigned and Signed integer, have no length rule and take the
            // default text.
            switch (comboBox3.SelectedIndex)
            {
                case 0: // Boolean
                    s = "The message length determines how many bits are used " +
                        "to specify the message value.\n" +
                        "With the selected data type 'Boolean' the message length must be 1 bit.";
                    break;

                case 3: // Single
                    s = "The message length determines how many bits are used " +
                        "to specify the message value.\n" +
                        "With the selected data type 'Single' the message length must be 32 bits.";
                    break;

                case 4: // Double
                    s = "The message length determines how many bits are used " +
                        "to specify the message value.\n" +
                        "With the selected data type 'Double' the message length must be 64 bits.";
                    break;

                case 5: // Visible string
                    s = "The message length determines how many bits are used " +
                        "to specify the message value.\n" +
                        "With the selected data type 'Visible string' " +
                        "the message length must be a multiple of 7,\ni.e. 7, 14, 21, etc.";
                    break;

                default:
                    s = "The message length determines how many bits are used " +
                        "to specify the message value.";
                    break;
            }

            // The text is chosen on each hover or Enter, so it follows the data type selected at
            // that moment.
            toolTip.Show(s, toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region MsgStartField2_MouseHover
        private void MsgStartField2_MouseHover(Object sender, EventArgs e)
        {
            // The same endian rule again, here for comboBox4. Its first entry switches the second
            // message off, so the hint also shows while no second message is set.
            toolTipControl = label20;
            if (radioButton1.Checked)
                toolTip.Show("The message start field is the FIRST field, that is part of " +
                    "the message, in the following sequence;\n" +
                    "ID field, Byte 1, Byte 2, Byte 3, Byte 4, Byte 5, Byte 6, Byte 7, Byte 8.",
                    toolTipControl, 0, toolTipControl.Height);
            else
                toolTip.Show("The message start field is the LAST field, that is part of " +
                    "the message, in the following sequence;\n" +
                    "ID field, Byte 1, Byte 2, Byte 3, Byte 4, Byte 5, Byte 6, Byte 7, Byte 8.",
                    toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region MsgStartBit2_MouseHover
        private void MsgStartBit2_MouseHover(Object sender, EventArgs e)
        {
            // Raised on Enter of numericUpDown7 and on hover of label21.
            toolTipControl = label21;
            toolTip.Show("The message start bit indicates the start of the message within that field.",
                toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region MsgLength2_MouseHover
        private void MsgLength2_MouseHover(Object sender, EventArgs e)
        {
            toolTipControl = label22;
            string s = string.Empty;
            // The second message has no data type of its own, so its length hint also follows
            // comboBox3.
            switch (comboBox3.SelectedIndex)
            {
                case 0: // Boolean
                    s = "The message length determines how many bits are used " +
                        "to specify the message value.\n" +
                        "With the selected data type 'Boolean' the message length must be 1 bit.";
                    break;

                case 3: // Single
                    s = "The message length determines how many bits are used " +
                        "to specify the message value.\n" +
                        "With the selected data type 'Single' the message length must be 32 bits.";
                    break;

                case 4: // Double
                    s = "The message length determines how many bits are used " +
                        "to specify the message value.\n" +
                        "With the selected data type 'Double' the message length must be 64 bits.";
                    break;

                case 5: // Visible string
                    s = "The message length determines how many bits are used " +
                        "to specify the message value.\n" +
                        "With the selected data type 'Visible string' " +
                        "the message length must be a multiple of 7,\ni.e. 7, 14, 21, etc.";
                    break;

                default:
                    s = "The message length determines how many bits are used " +
                        "to specify the message value.";
                    break;
            }

            toolTip.Show(s, toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region DataType_MouseHover
        private void DataType_MouseHover(Object sender, EventArgs e)
        {
            toolTipControl = label17;
            // The order here matches the indices the code gives each type, from 0 Boolean to 5
            // Visible string.
            toolTip.Show("The message bits can be interpreted in the following ways:\n" +
                "  - Boolean (length must be 1 bit) - false (0) or true (1)\n" +
                "  - Unsigned integer (max length of 64 bits) - always positive - is e.g. used by J1939 and FMS\n" +
                "  - Signed integer (max length of 64 bits) - positiv or negativ " +
                "- the most left bit is the sign bit\n" +
                "  - Single (length must be 32 bits) - binary32 following the IEEE 754 standard\n" +
                "  - Double (length must be 64 bits) - binary64 following the IEEE 754 standard\n" +
                "  - Visible string (length must be a multiple of 7) - acceptable values are ASCII 32 to 126 " +
                "- following the ISO 646-1973 standard",
                toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region Scale_MouseHover
        private void Scale_MouseHover(Object sender, EventArgs e)
        {
            toolTipControl = label18;
            // The scale field, numericUpDown5, is not checked in this class; its value goes to the
            // rule file through Scale.
            toolTip.Show("Scale the message value by an arbitrary number",
                toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region Offset_MouseHover
        private void Offset_MouseHover(Object sender, EventArgs e)
        {
            toolTipControl = label19;
            // The offset field, numericUpDown6, follows the same focus rule as the scale field.
            toolTip.Show("Offset the message value by an arbitrary number",
                toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        #region Scale2_MouseHover
        private void Scale2_MouseHover(Object sender, EventArgs e)
        {
            toolTipControl = label23;
            // The second message's scale, numericUpDown9, is written to the rule file as an info
            // column next to the other second-message columns.
            toolTip.Show("Scale the second message value by an arbitrary number",
                toolTipControl, 0, toolTipControl.Height);
        }
        #endregion

        private void Set_Events()
        {
            #region CanvasTemplate - Common Events
            // The group box and tab headers are painted by the shared handlers in CommonEvents.
            groupBox1.Paint += new PaintEventHandler(CommonEvents.GroupBox_Paint);
            #endregion

            // Handlers are attached here, after the constructor has set the initial combo box
            // indices, so those settings raise no events.
            this.treeView1.AfterSelect += TreeView1_AfterSelect;
            this.treeView1.KeyDown += TreeView1_KeyDown;
            this.tabControl1.DrawItem += CommonEvents.TabControl_DrawItem;
            this.radioButton1.CheckedChanged += RadioButton1_CheckedChanged;
            this.radioButton3.CheckedChanged += RadioButton3_CheckedChanged;

            // Validated runs when a field is left by keyboard or mouse, and also when Apply_button
            // forces validation.
            this.numericUpDown1.Validated += NumericUpDown1_Validated;
            this.numericUpDown2.Validated += NumericUpDown2_Validated;
            this.numericUpDown3.Validated += NumericUpDown3_Validated;
            this.numericUpDown4.Validated += NumericUpDown4_Validated;
            this.numericUpDown7.Validated += NumericUpDown7_Validated;
            this.numericUpDown8.Validated += NumericUpDown8_Validated;

            // Click and DoubleClick both go to the Click handler, so each press on a field's
            // arrows is checked even when two come quickly.
            this.numericUpDown1.Click += NumericUpDown1_Click;
            this.numericUpDown2.Click += NumericUpDown2_Click;
            this.numericUpDown3.Click += NumericUpDown3_Click;
            this.numericUpDown4.Click += NumericUpDown4_Click;
            this.numericUpDown7.Click += NumericUpDown7_Click;
            this.numericUpDown8.Click += NumericUpDown8_Click;

            this.numericUpDown1.DoubleClick += NumericUpDown1_Click;
            this.numericUpDown2.DoubleClick += NumericUpDown2_Click;
            this.numericUpDown3.DoubleClick += NumericUpDown3_Click;
            this.numericUpDown4.DoubleClick += NumericUpDown4_Click;
            this.numericUpDown7.DoubleClick += NumericUpDown7_Click;
            this.numericUpDown8.DoubleClick += NumericUpDown8_Click;

            // comboBox3 has its own handler because a data type change may set the message length.
            // The other three revalidate the whole map.
            this.comboBox1.SelectedIndexChanged += ComboBox1_SelectedIndexChanged;
            this.comboBox2.SelectedIndexChanged += ComboBox2_SelectedIndexChanged;
            this.comboBox3.SelectedIndexChanged += ComboBox3_SelectedIndexChanged;
            this.comboBox4.SelectedIndexChanged += ComboBox4_SelectedIndexChanged;

            this.comboBox1.DrawItem += CommonEvents.WhiteComboBox_DrawItem;
            this.comboBox2.DrawItem += CommonEvents.WhiteComboBox_DrawItem;
            // comboBox3 draws through a wrapper that forwards to the same shared drawing as the
            // others.
            this.comboBox3.DrawItem += WhiteComboBox_DataType_DrawItem;
            this.comboBox4.DrawItem += CommonEvents.WhiteComboBox_DrawItem;

            // Only Validated is handled for the trigger value, so typing is not checked until the
            // box is left or the dialog is applied.
            this.maskedTextBox1.Validated += MaskedTextBox1_Validated;

            // Both tool strip buttons close the dialog; only the first sets Apply.
            this.toolStripButton1.Click += Apply_button;
            this.toolStripButton2.Click += Cancel_button;

            // Each MouseLeave below goes to ToolTip_MouseLeave, which hides the tooltip on
            // whichever control showed it last.
            this.radioButton1.MouseHover += new EventHandler(RadioButton1_MouseHover);
            this.radioButton2.MouseHover += new EventHandler(RadioButton2_MouseHover);
            this.radioButton3.MouseHover += new EventHandler(RadioButton3_MouseHover);
            this.radioButton4.MouseHover += new EventHandler(RadioButton4_MouseHover);
            this.radioButton1.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            this.radioButton2.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            this.radioButton3.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            this.radioButton4.MouseLeave += new EventHandler(ToolTip_MouseLeave);

            #region TriggerValue_MouseHover
            // The trigger value box and its label share one handler, so hovering either shows the
            // same hint at label10.
            this.maskedTextBox1.MouseHover += new EventHandler(TriggerValue_MouseHover);
            this.label10.MouseHover += new EventHandler(TriggerValue_MouseHover);
            this.maskedTextBox1.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            this.label10.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region TriggerStartField_MouseHover
            // Combo boxes show their hint on hover, like the labels.
            this.comboBox1.MouseHover += new EventHandler(TriggerStartField_MouseHover);
            this.label11.MouseHover += new EventHandler(TriggerStartField_MouseHover);
            this.comboBox1.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            this.label11.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region TriggerStartBit_MouseHover
            // Numeric fields show their hint on Enter and hide it on Leave, so keyboard focus, not
            // the mouse, drives it; their labels still use hover.
            this.numericUpDown1.Enter += new EventHandler(TriggerStartBit_MouseHover);
            this.label12.MouseHover += new EventHandler(TriggerStartBit_MouseHover);
            this.numericUpDown1.Leave += new EventHandler(ToolTip_MouseLeave);
            this.label12.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region TriggerLength_MouseHover
            this.numericUpDown2.Enter += new EventHandler(TriggerLength_MouseHover);
            this.label13.MouseHover += new EventHandler(TriggerLength_MouseHover);
            this.numericUpDown2.Leave += new EventHandler(ToolTip_MouseLeave);
            this.label13.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region MsgStartField_MouseHover
            // The message start field follows the pattern of the trigger start field.
            this.comboBox2.MouseHover += new EventHandler(MsgStartField_MouseHover);
            this.label14.MouseHover += new EventHandler(MsgStartField_MouseHover);
            this.comboBox2.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            this.label14.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region MsgStartBit_MouseHover
            this.numericUpDown3.Enter += new EventHandler(MsgStartBit_MouseHover);
            this.label15.MouseHover += new EventHandler(MsgStartBit_MouseHover);
            this.numericUpDown3.Leave += new EventHandler(ToolTip_MouseLeave);
            this.label15.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region MsgLength_MouseHover
            // The length hint of the first message is also shown on Enter, so it reflects the data
            // type selected when the field is entered.
            this.numericUpDown4.Enter += new EventHandler(MsgLength_MouseHover);
            this.label16.MouseHover += new EventHandler(MsgLength_MouseHover);
            this.numericUpDown4.Leave += new EventHandler(ToolTip_MouseLeave);
            this.label16.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region MsgStartField2_MouseHover
            // The second message's start field combo box uses the same hover pattern.
            this.comboBox4.MouseHover += new EventHandler(MsgStartField2_MouseHover);
            this.label20.MouseHover += new EventHandler(MsgStartField2_MouseHover);
            this.comboBox4.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            this.label20.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region MsgStartBit2_MouseHover
            this.numericUpDown7.Enter += new EventHandler(MsgStartBit2_MouseHover);
            this.label21.MouseHover += new EventHandler(MsgStartBit2_MouseHover);
            this.numericUpDown7.Leave += new EventHandler(ToolTip_MouseLeave);
            this.label21.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region MsgLength2_MouseHover
            // The second message's length field shows the data-type-dependent hint, just as the
            // first message's does.
            this.numericUpDown8.Enter += new EventHandler(MsgLength2_MouseHover);
            this.label22.MouseHover += new EventHandler(MsgLength2_MouseHover);
            this.numericUpDown8.Leave += new EventHandler(ToolTip_MouseLeave);
            this.label22.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region Datatype_MouseHover - Label17
            // The data type hint lists all six types and their length rules.
            this.comboBox3.MouseHover += new EventHandler(DataType_MouseHover);
            this.label17.MouseHover += new EventHandler(DataType_MouseHover);
            this.comboBox3.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            this.label17.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region Scale_MouseHover
            // The scale and offset fields use the focus rule of the other numeric fields.
            this.numericUpDown5.Enter += new EventHandler(Scale_MouseHover);
            this.label18.MouseHover += new EventHandler(Scale_MouseHover);
            this.numericUpDown5.Leave += new EventHandler(ToolTip_MouseLeave);
            this.label18.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region Offset_MouseHover
            this.numericUpDown6.Enter += new EventHandler(Offset_MouseHover);
            this.label19.MouseHover += new EventHandler(Offset_MouseHover);
            this.numericUpDown6.Leave += new EventHandler(ToolTip_MouseLeave);
            this.label19.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion

            #region Scale2_MouseHover
            // The second scale follows the same focus rule.
            this.numericUpDown9.Enter += new EventHandler(Scale2_MouseHover);
            this.label23.MouseHover += new EventHandler(Scale2_MouseHover);
            this.numericUpDown9.Leave += new EventHandler(ToolTip_MouseLeave);
            this.label23.MouseLeave += new EventHandler(ToolTip_MouseLeave);
            #endregion
        }

        #endregion
        #region TabPage2Node
        private TabPage Node2TabPage(String sNodeName)
        {
            // The names must match the tree node names set in the designer; any other name gives
            // the trigger page.
            switch (sNodeName)
            {
                case "NodeEndian":
                    return tabPageEndian;

                case "NodeType":
                    return tabPageType;

                case "NodeTrigger":
                    return tabPageTrigger;

                case "NodeMessage":
                    return tabPageMessage;

                case "NodeDataType":
                    return tabPageDataType;

                default:
                    return tabPageTrigger;
            }
        }
        #endregion

        #region ShowTab
        private void ShowTab(TabPage tp)
        {
            // Clearing and inserting leave exactly one page in the tab control, so the tree is the
            // only page selector. The removed pages stay referenced by their fields and are
            // inserted again on the next selection.
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Insert(0, tp);
        }
        #endregion

        #region Validate_ID
        private void Validate_ID(Boolean bBigEndian, Boolean bExtendedID, NumericUpDown numUD1, NumericUpDown numUD2 = null)
        {
            // The start position is computed from comboBox1, numericUpDown1 and numericUpDown2
            // whatever is passed; numUD1 and numUD2 only choose which fields are reset.
            // Convert.ToByte needs both values within 0 to 255.
            var iStartBit_cpp = ConvertUtils.Find_StartBit_cpp(bBigEndian, bExtendedID, comboBox1.SelectedIndex,
                    System.Convert.ToByte(numericUpDown1.Value), System.Convert.ToByte(numericUpDown2.Value));

            // A negative start is treated as a span that does not fit the chosen field, endian and
            // ID type.
            if (iStartBit_cpp < 0)
            {
                // Setting Value here raises no Validated event, so the reset does not call this
                // method again.
                numUD1.Value = 1;
                if (numUD2 != null)
                {
                    numUD2.Value = 1;
                }
                // The start is recomputed from the reset values, and the map then shows a span one
                // bit long from that start.
                iStartBit_cpp = ConvertUtils.Find_StartBit_cpp(bBigEndian, bExtendedID, comboBox1.SelectedIndex,
                    System.Convert.ToByte(numericUpDown1.Value), System.Convert.ToByte(numericUpDown2.Value));
                Update_CAN_List(bBigEndian, bExtendedID, iStartBit_cpp, 1, ref canID);
                return;
            }
            // A span that fits is marked with the length field's value; Update_CAN_List clears
            // every other entry of canID.
            Update_CAN_List(bBigEndian, bExtendedID, iStartBit_cpp, (int)numericUpDown2.Value, ref canID);
        }
        #endregion

        #region Validate_Msg
        private void Validate_Msg(Boolean bBigEndian, Boolean bExtendedID, NumericUpDown numUD1, NumericUpDown numUD2 = null)
        {
            // The same steps as Validate_ID, using comboBox2, numericUpDown3, numericUpDown4 and
            // the canMsg list.
            var iStartBit_cpp = ConvertUtils.Find_StartBit_cpp(bBigEndian, bExtendedID, comboBox2.SelectedIndex,
                    System.Convert.ToByte(numericUpDown3.Value), System.Convert.ToByte(numericUpDown4.Value));

            if (iStartBit_cpp < 0)
            {
                numUD1.Value = 1;
                if (numUD2 != null)
                {
                    numUD2.Value = 1;
                    // The data type goes back to Unsigned integer only when both fields are reset.
                    // Once Set_Events has run, this raises ComboBox3_SelectedIndexChanged, which
                    // validates the message again and colours the map.
                    comboBox3.SelectedIndex = 1;
                }
                iStartBit_cpp = ConvertUtils.Find_StartBit_cpp(bBigEndian, bExtendedID, comboBox2.SelectedIndex,
                    System.Convert.ToByte(numericUpDown3.Value), System.Convert.ToByte(numericUpDown4.Value));
                // For example, after a reset the message is one bit long, at start bit 1 of its
                // field.
                Update_CAN_List(bBigEndian, bExtendedID, iStartBit_cpp, 1, ref canMsg);
                return;
            }
            Update_CAN_List(bBigEndian, bExtendedID, iStartBit_cpp, (int)numericUpDown4.Value, ref canMsg);
        }
        #endregion

        #region Validate_Msg2
        private void Validate_Msg2(Boolean bBigEndian, Boolean bExtendedID, NumericUpDown numUD1, NumericUpDown numUD2 = null)
        {
            int i;
            // comboBox4 index 0, or a start bit or length of 0, switches the second message off,
            // and no bit is marked for it.
            if (comboBox4.SelectedIndex == 0 || numericUpDown7.Value == 0 || numericUpDown8.Value == 0)
            {
                // The new list has capacity 93 and is filled to 93 entries, because the colouring
                // reads every position.
                canMsg2 = new List<Boolean>(93);
                for (i = 0; i < 93; i++)
                {
                    canMsg2.Add(false);
                }
                return;
            }
            // comboBox4 has its off entry at index 0, so the index is shifted down by one: index 1
            // is passed as field 0, the ID field, the same numbering comboBox1 and comboBox2 use.
            var iStartBit_cpp = ConvertUtils.Find_StartBit_cpp(bBigEndian, bExtendedID, comboBox4.SelectedIndex - 1,
                    System.Convert.ToByte(numericUpDown7.Value), System.Convert.ToByte(numericUpDown8.Value));

            if (iStartBit_cpp < 0)
            {
                // A reset sets the field to 1, not 0, so the second message stays on after a span
                // that did not fit.
                numUD1.Value = 1;
                if (numUD2 != null)
                {
                    numUD2.Value = 1;
                }
                iStartBit_cpp = ConvertUtils.Find_StartBit_cpp(bBigEndian, bExtendedID, comboBox4.SelectedIndex - 1,
                    System.Convert.ToByte(numericUpDown7.Value), System.Convert.ToByte(numericUpDown8.Value));
                Update_CAN_List(bBigEndian, bExtendedID, iStartBit_cpp, 1, ref canMsg2);
                return;
            }
            Update_CAN_List(bBigEndian, bExtendedID, iStartBit_cpp, (int)numericUpDown8.Value, ref canMsg2);
        }
        #endregion

        #region Update_CANbits_Color
        private void Update_CANbits_Color()
        {
            // With an extended ID, any of the 93 bits can hold a span. The colour counts the spans
            // covering a bit: none Chartreuse, only the trigger DeepSkyBlue, only one message
            // SteelBlue, any two DodgerBlue, all three RoyalBlue.
            if (radioButton4.Checked)
            {
                for (int i = 0; i < 93; i++)
                {
                    // The foreground goes back to black here, undoing the grey that the standard
                    // ID branch gives the upper ID bits.
                    canLabels[i].ForeColor = Color.Black;
                    if (canID[i])
                    {
                        if (canMsg[i])
                        {
                            if (canMsg2[i])
                                canLabels[i].BackColor = Color.RoyalBlue;
                            else
                                canLabels[i].BackColor = Color.DodgerBlue;
                        }
                        else
                        {
                            if (canMsg2[i])
                                canLabels[i].BackColor = Color.DodgerBlue;
                            else
                                canLabels[i].BackColor = Color.DeepSkyBlue;
                        }
                    }
                    else
                    {
                        if (canMsg[i])
                        {
                            if (canMsg2[i])
                                canLabels[i].BackColor = Color.DodgerBlue;
                            else
                                canLabels[i].BackColor = Color.SteelBlue;
                        }
                        else
                        {
                            if (canMsg2[i])
                                canLabels[i].BackColor = Color.SteelBlue;
                            else
                                canLabels[i].BackColor = Color.Chartreuse;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < 93; i++)
                {
                    // Indices 0 to 17 are ID bits 29 down to 12, which an 11-bit identifier does
                    // not use, so they are greyed whatever the lists hold.
                    if (i < 18)
                    {
                        // ID width is 11 bits
                        canLabels[i].BackColor = Color.Gainsboro;
                        canLabels[i].ForeColor = Color.DarkGray;
                    }
                    else if (canID[i])
                    {
                        // For example, index 30 (Byte 1 bit 7), covered by both the trigger and
                        // the message, gets DodgerBlue. In this branch the foreground of indices
                        // 18 and up keeps the colour it last had.
                        if (canMsg[i])
                        {
                            if (canMsg2[i])
                                canLabels[i].BackColor = Color.RoyalBlue;
                            else
                                canLabels[i].BackColor = Color.DodgerBlue;
                        }
                        else
                        {
                            if (canMsg2[i])
                                canLabels[i].BackColor = Color.DodgerBlue;
                            else
                                canLabels[i].BackColor = Color.DeepSkyBlue;
                        }
                    }
                    else
                    {
                        if (canMsg[i])
                        {
                            if (canMsg2[i])
                                canLabels[i].BackColor = Color.DodgerBlue;
                            else
                                canLabels[i].BackColor = Color.SteelBlue;
                        }
                        else
                        {
                            if (canMsg2[i])
                                canLabels[i].BackColor = Color.SteelBlue;
                            else
                                canLabels[i].BackColor = Color.Chartreuse;
                        }
                    }
                }
            }
        }
        #endregion

        #region CreateLabelList
        private void CreateLabelList()
        {
            // Counting down makes index 0 the ID field's bit 29 and index 28 its bit 1.
            for (int i = 29; i > 0; i--)
            {
                canLabels.Add(tableLayoutPanel_IDfield.Controls["label_IDfield_Bit_" + i.ToString()]);
            }

            for (int i = 1; i < 9; i++)
            {
                TableLayoutPanel tlp = new TableLayoutPanel();
                // Byte i has its own layout panel inside tableLayoutPanel5. A lookup by a name
                // that is not present gives null, so renamed labels would leave null entries for
                // the colouring to use.
                tlp = (TableLayoutPanel)tableLayoutPanel5.Controls["tableLayoutPanel_Byte" + i.ToString()];
                // Bits 8 to 1 of each byte follow one another, so Byte i bit 8 lands at index 29 +
                // 8 × (i − 1): Byte 1 bit 8 at 29, and Byte 8 bit 1 at the last index, 92.
                for (int j = 8; j > 0; j--)
                {
                    canLabels.Add(tlp.Controls["label_Byte_" + i.ToString() + "_Bit_" + j.ToString()]);
                }
            }
        }
        #endregion

        #region Update_CAN_List
        private void Update_CAN_List(Boolean bBigEndian, Boolean bExtendedID, int iStartBit_cpp, int iLengthBits,
                                        ref List<Boolean> lCAN)
        {
            int i, x;
            // Each call rewrites all 93 entries, true inside the span and false elsewhere, so no
            // entry keeps a mark from an earlier span.
            if (bBigEndian)
            {
                #region BigEndian
                // For a standard ID, the start is shifted by 18 past the unused upper ID bits, so
                // position 0 becomes index 18, ID bit 11. For example, start 11 with length 8
                // marks indices 29 to 36, Byte 1 bits 8 to 1.
                if (bExtendedID == false)
                    iStartBit_cpp += 18;
                // x is the last position of the span, inclusive: start 5 with length 3 gives x =
                // 7.
                x = iStartBit_cpp + iLengthBits - 1;
                for (i = 0; i < 93; i++)
                {
                    if ((i >= iStartBit_cpp) && (i <= x))
                        lCAN[i] = true;
                    else
                        lCAN[i] = false;
                }
                #endregion
            }
            else
            {
                #region LittleEndian
                x = iStartBit_cpp + iLengthBits - 1;
                // For example, with an extended ID, start 56 with length 8 covers positions 56 to
                // 63, which the mapping sends to indices 29 to 36, Byte 1 bits 8 to 1.
                if (bExtendedID)
                {
                    //iStartbit_cpp and x are related to CPP bitshifting (big endian), so bits need to be converted to logical description
                    for (i = 0; i < 93; i++)
                    {
                        if ((i >= iStartBit_cpp) && (i <= x))
                            lCAN[CPP_Little2BigMapping_Extended(i)] = true;
                        else
                            lCAN[CPP_Little2BigMapping_Extended(i)] = false;
                    }
                }
                else
                {
                    // For example, with a standard ID, start 64 with length 11 covers positions 64
                    // to 74, which map to indices 18 to 28, the eleven ID bits.
                    for (i = 0; i < 93; i++)
                    {
                        if ((i >= iStartBit_cpp) && (i <= x))
                            lCAN[CPP_Little2BigMapping_Standard(i)] = true;
                        else
                            lCAN[CPP_Little2BigMapping_Standard(i)] = false;
                    }
                }
                #endregion
            }
        }
        #endregion

        #region CPP_Little2BigMapping_Extended
        /// <summary>
        /// Positions 0 to 63 map to the data bytes in blocks of eight, Byte 8 first: 0 to 7 go to
        /// indices 85 to 92, and so on down to 56 to 63, which go to 29 to 36. Positions 64 to 92
        /// go to indices 0 to 28, ID bits 29 to 1. Each index from 0 to 92 is hit exactly once, so
        /// the loop in Update_CAN_List writes every entry.
        /// </summary>
        private int CPP_Little2BigMapping_Extended(int iIndexLittle)
        {
            switch (iIndexLittle)
            {
                case 0:
                    return 85;

                case 1:
                    return 86;

                case 2:
                    return 87;

                case 3:
                    return 88;

                case 4:
                    return 89;

                case 5:
                    return 90;

                case 6:
                    return 91;

                case 7:
                    return 92;

                case 8:
                    return 77;

                case 9:
                    return 78;

                case 10:
                    return 79;

                case 11:
                    return 80;

                case 12:
                    return 81;

                case 13:
                    return 82;

                case 14:
                    return 83;

                case 15:
                    return 84;

                case 16:
                    return 69;

                case 17:
                    return 70;

                case 18:
                    return 71;

                case 19:
                    return 72;

                case 20:
                    return 73;

                case 21:
                    return 74;

                case 22:
                    return 75;

                case 23:
                    return 76;

                case 24:
                    return 61;

                case 25:
                    return 62;

                case 26:
                    return 63;

                case 27:
                    return 64;

                case 28:
                    return 65;

                case 29:
                    return 66;

                case 30:
                    return 67;

                case 31:
                    return 68;

                case 32:
                    return 53;

                case 33:
                    return 54;

                case 34:
                    return 55;

                case 35:
                    return 56;

                case 36:
                    return 57;

                case 37:
                    return 58;

                case 38:
                    return 59;

                case 39:
                    return 60;

                case 40:
                    return 45;

                case 41:
                    return 46;

                case 42:
                    return 47;

                case 43:
                    return 48;

                case 44:
                    return 49;

                case 45:
                    return 50;

                case 46:
                    return 51;

                case 47:
                    return 52;

                case 48:
                    return 37;

                case 49:
                    return 38;

                case 50:
                    return 39;

                case 51:
                    return 40;

                case 52:
                    return 41;

                case 53:
                    return 42;

                case 54:
                    return 43;

                case 55:
                    return 44;

                case 56:
                    return 29;

                case 57:
                    return 30;

                case 58:
                    return 31;

                case 59:
                    return 32;

                case 60:
                    return 33;

                case 61:
                    return 34;

                case 62:
                    return 35;

                case 63:
                    return 36;

                // The ID bits start after the 64 data bit positions, at the label of ID bit 29.
                case 64:
                    return 0;

                case 65:
                    return 1;

                case 66:
                    return 2;

                case 67:
                    return 3;

                case 68:
                    return 4;

                case 69:
                    return 5;

                case 70:
                    return 6;

                case 71:
                    return 7;

                case 72:
                    return 8;

                case 73:
                    return 9;

                case 74:
                    return 10;

                case 75:
                    return 11;

                case 76:
                    return 12;

                case 77:
                    return 13;

                case 78:
                    return 14;

                case 79:
                    return 15;

                case 80:
                    return 16;

                case 81:
                    return 17;

                case 82:
                    return 18;

                case 83:
                    return 19;

                case 84:
                    return 20;

                case 85:
                    return 21;

                case 86:
                    return 22;

                case 87:
                    return 23;

                case 88:
                    return 24;

                case 89:
                    return 25;

                case 90:
                    return 26;

                case 91:
                    return 27;

                case 92:
                    return 28;

                // Reached only for positions outside 0 to 92, which the loops in Update_CAN_List
                // never pass.
                default:
                    return -1;
            }
        }
        #endregion

        #region CPP_Little2BigMapping_Standard
        /// <summary>
        /// The data byte blocks are the same as in the extended mapping; only positions 64 to 92
        /// differ. Positions 64 to 74 go to indices 18 to 28, the eleven standard ID bits, and 75
        /// to 92 go to indices 0 to 17, the greyed upper ID bits.
        /// </summary>
        private int CPP_Little2BigMapping_Standard(int iIndexLittle)
        {
            switch (iIndexLittle)
            {
                case 0:
                    return 85;

                case 1:
                    return 86;

                case 2:
                    return 87;

                case 3:
                    return 88;

                case 4:
                    return 89;

                case 5:
                    return 90;

                case 6:
                    return 91;

                case 7:
                    return 92;

                case 8:
                    return 77;

                case 9:
                    return 78;

                case 10:
                    return 79;

                case 11:
                    return 80;

                case 12:
                    return 81;

                case 13:
                    return 82;

                case 14:
                    return 83;

                case 15:
                    return 84;

                case 16:
                    return 69;

                case 17:
                    return 70;

                case 18:
                    return 71;

                case 19:
                    return 72;

                case 20:
                    return 73;

                case 21:
                    return 74;

                case 22:
                    return 75;

                case 23:
                    return 76;

                case 24:
                    return 61;

                case 25:
                    return 62;

                case 26:
                    return 63;

                case 27:
                    return 64;

                case 28:
                    return 65;

                case 29:
                    return 66;

                case 30:
                    return 67;

                case 31:
                    return 68;

                case 32:
                    return 53;

                case 33:
                    return 54;

                case 34:
                    return 55;

                case 35:
                    return 56;

                case 36:
                    return 57;

                case 37:
                    return 58;

                case 38:
                    return 59;

                case 39:
                    return 60;

                case 40:
                    return 45;

                case 41:
                    return 46;

                case 42:
                    return 47;

                case 43:
                    return 48;

                case 44:
                    return 49;

                case 45:
                    return 50;

                case 46:
                    return 51;

                case 47:
                    return 52;

                case 48:
                    return 37;

                case 49:
                    return 38;

                case 50:
                    return 39;

                case 51:
                    return 40;

                case 52:
                    return 41;

                case 53:
                    return 42;

                case 54:
                    return 43;

                case 55:
                    return 44;

                case 56:
                    return 29;

                case 57:
                    return 30;

                case 58:
                    return 31;

                case 59:
                    return 32;

                case 60:
                    return 33;

                case 61:
                    return 34;

                case 62:
                    return 35;

                case 63:
                    return 36;

                // The standard ID bits start at index 18, the same offset the big endian branch
                // adds for a standard ID.
                case 64:
                    return 18;

                case 65:
                    return 19;

                case 66:
                    return 20;

                case 67:
                    return 21;

                case 68:
                    return 22;

                case 69:
                    return 23;

                case 70:
                    return 24;

                case 71:
                    return 25;

                case 72:
                    return 26;

                case 73:
                    return 27;

                case 74:
                    return 28;

                // Positions 75 to 92 land on the greyed bits, whose colour Update_CANbits_Color
                // sets without reading the lists.
                case 75:
                    return 0;

                case 76:
                    return 1;

                case 77:
                    return 2;

                case 78:
                    return 3;

                case 79:
                    return 4;

                case 80:
                    return 5;

                case 81:
                    return 6;

                case 82:
                    return 7;

                case 83:
                    return 8;

                case 84:
                    return 9;

                case 85:
                    return 10;

                case 86:
                    return 11;

                case 87:
                    return 12;

                case 88:
                    return 13;

                case 89:
                    return 14;

                case 90:
                    return 15;

                case 91:
                    return 16;

                case 92:
                    return 17;

                // As in the extended mapping, the loops never pass a position that reaches this
                // case.
                default:
                    return -1;
            }
        }
        #endregion
    }
}
