/*
 * Exposes what the user has entered in this form as read-only values. Each property reads a radio
 * button, combo box, masked text box or numeric up-down at the moment it is called, so it always
 * reflects the current state of the controls rather than a saved copy.
 * Update_NumericUpDown_Maximums keeps the upper limits of six numeric controls in step with two
 * radio buttons and three combo-box selections. Dispose releases the designer component container
 * before the base form.
 */
using System;
using System.Windows.Forms;
using CANvas.Base;

namespace CANvas.Convert
{
    public partial class EntryDesigner : CANvasForm
    {
        /// <summary>
        /// Any caller can read this value, but only code inside this class can set it.
        /// </summary>
        public bool Apply { get; private set; }
        public string Endian
        {
            // Any state other than radioButton1 being checked, including neither button being
            // checked, reports "Big/High".
            get { return radioButton1.Checked ? "Little/Low" : "Big/High"; }
        }
        public string IDtype
        {
            // In the same way, "Extended" is returned whenever radioButton3 is not checked.
            get { return radioButton3.Checked ? "Standard" : "Extended"; }
        }
        public string TriggerValue
        {
            // No parsing or validation happens here, so the caller gets the raw text, empty or
            // not.
            get { return maskedTextBox1.Text; }
        }
        public string TriggerStartField
        {
            // This returns the displayed text rather than SelectedIndex, so the caller sees the
            // item label.
            get { return comboBox1.Text; }
        }
        public byte TriggerStartBit
        {
            // The decimal Value is cast explicitly to byte. Every Maximum assigned in
            // Update_NumericUpDown_Maximums is at most 93, so the upper end fits.
            get { return (byte)numericUpDown1.Value; }
        }
        public byte TriggerLengthBits
        {
            get { return (byte)numericUpDown2.Value; }
        }
        public string MsgStartField
        {
            get { return comboBox2.Text; }
        }
        public byte MsgStartBit
        {
            get { return (byte)numericUpDown3.Value; }
        }
        public byte MsgLengthBits
        {
            get { return (byte)numericUpDown4.Value; }
        }
        public string DataType
        {
            get { return comboBox3.Text; }
        }
        public double Scale
        {
            get { return (double)numericUpDown5.Value; }
        }
        public double Offset
        {
            get { return (double)numericUpDown6.Value; }
        }

        public string MsgStartField2
        {
            get { return comboBox4.Text; }
        }

        public string MsgStartBit2
        {
            // Unlike MsgStartBit, this value is returned as text from decimal.ToString instead of
            // as a byte.
            get { return numericUpDown7.Value.ToString(); }
        }

        public string MsgLengthBits2
        {
            get { return numericUpDown8.Value.ToString(); }
        }

        public string Scale2
        {
            // decimal.ToString formats with the current culture, so a fractional scale may appear
            // with a comma as its decimal separator.
            get { return numericUpDown9.Value.ToString(); }
        }

        /// <summary>
        /// Picks one of four limit sets from radioButton4 and radioButton2, then sets each field's
        /// limits from its combo box's SelectedIndex. If a new Maximum is below a control's current
        /// Value, the NumericUpDown lowers Value to match, so shrinking a limit also changes what
        /// the properties above return.
        /// </summary>
        private void Update_NumericUpDown_Maximums()
        {
            // Example: with radioButton4 and radioButton2 both checked and comboBox1 at index 0,
            // numericUpDown1 and numericUpDown2 each get a maximum of 29. Any other index,
            // including -1 when nothing is selected, gives 8 and 93.
            if (radioButton4.Checked == true)
            {
                if (radioButton2.Checked == true)
                {
                    if (comboBox1.SelectedIndex == 0)
                    {
                        numericUpDown1.Maximum = 29;
                        numericUpDown2.Maximum = 29;
                    }
                    else
                    {
                        numericUpDown1.Maximum = 8;
                        numericUpDown2.Maximum = 93;
                    }

                    if (comboBox2.SelectedIndex == 0)
                    {
                        numericUpDown3.Maximum = 29;
                        numericUpDown4.Maximum = 29;
                    }
                    else
                    {
                        numericUpDown3.Maximum = 8;
                        numericUpDown4.Maximum = 93;
                    }

                    // comboBox4 has three outcomes. Index 0 pins numericUpDown7 and numericUpDown8
                    // to a maximum of 0, which also forces their values down to 0. Index 1 mirrors
                    // the index-0 limits of the other boxes. Any other index uses 8 and 93.
                    if (comboBox4.SelectedIndex == 0)
                    {
                        numericUpDown7.Maximum = 0;
                        numericUpDown8.Maximum = 0;
                    }
                    else
                    {
                        if (comboBox4.SelectedIndex == 1)
                        {
                            numericUpDown7.Maximum = 29;
                            numericUpDown8.Maximum = 29;
                        }
                        else
                        {
                            numericUpDown7.Maximum = 8;
                            numericUpDown8.Maximum = 93;
                        }
                    }
                }
                else
                {
                    // With radioButton2 unchecked, the start-bit limits match the branch above,
                    // but the index-0 length limit rises from 29 to 93.
                    if (comboBox1.SelectedIndex == 0)
                    {
                        numericUpDown1.Maximum = 29;
                        numericUpDown2.Maximum = 93;
                    }
                    else
                    {
                        numericUpDown1.Maximum = 8;
                        numericUpDown2.Maximum = 93;
                    }

                    if (comboBox2.SelectedIndex == 0)
                    {
                        numericUpDown3.Maximum = 29;
                        numericUpDown4.Maximum = 93;
                    }
                    else
                    {
                        numericUpDown3.Maximum = 8;
                        numericUpDown4.Maximum = 93;
                    }

                    if (comboBox4.SelectedIndex == 0)
                    {
                        numericUpDown7.Maximum = 0;
                        numericUpDown8.Maximum = 0;
                    }
                    else
                    {
                        if (comboBox4.SelectedIndex == 1)
                        {
                            numericUpDown7.Maximum = 29;
                            numericUpDown8.Maximum = 93;
                        }
                        else
                        {
                            numericUpDown7.Maximum = 8;
                            numericUpDown8.Maximum = 93;
                        }
                    }
                }
            }
            else
            {
                // When radioButton4 is not checked, the same structure repeats with smaller
                // limits: 11 takes the place of 29, and 75 takes the place of 93 in the first
                // branch.
                if (radioButton2.Checked == true)
                {
                    if (comboBox1.SelectedIndex == 0)
                    {
                        numericUpDown1.Maximum = 11;
                        numericUpDown2.Maximum = 11;
                    }
                    else
                    {
                        numericUpDown1.Maximum = 8;
                        numericUpDown2.Maximum = 75;
                    }

                    if (comboBox2.SelectedIndex == 0)
                    {
                        numericUpDown3.Maximum = 11;
                        numericUpDown4.Maximum = 11;
                    }
                    else
                    {
                        numericUpDown3.Maximum = 8;
                        numericUpDown4.Maximum = 75;
                    }

                    if (comboBox4.SelectedIndex == 0)
                    {
                        numericUpDown7.Maximum = 0;
                        numericUpDown8.Maximum = 0;
                    }
                    else
                    {
                        if (comboBox4.SelectedIndex == 1)
                        {
                            numericUpDown7.Maximum = 11;
                            numericUpDown8.Maximum = 11;
                        }
                        else
                        {
                            numericUpDown7.Maximum = 8;
                            numericUpDown8.Maximum = 75;
                        }
                    }
                }
                else
                {
                    // Only in this innermost branch does a non-zero index give a length limit of
                    // 64, while index 0 allows 11 and 75.
                    if (comboBox1.SelectedIndex == 0)
                    {
                        numericUpDown1.Maximum = 11;
                        numericUpDown2.Maximum = 75;
                    }
                    else
                    {
                        numericUpDown1.Maximum = 8;
                        numericUpDown2.Maximum = 64;
                    }

                    if (comboBox2.SelectedIndex == 0)
                    {
                        numericUpDown3.Maximum = 11;
                        numericUpDown4.Maximum = 75;
                    }
                    else
                    {
                        numericUpDown3.Maximum = 8;
                        numericUpDown4.Maximum = 64;
                    }

                    if (comboBox4.SelectedIndex == 0)
                    {
                        numericUpDown7.Maximum = 0;
                        numericUpDown8.Maximum = 0;
                    }
                    else
                    {
                        if (comboBox4.SelectedIndex == 1)
                        {
                            numericUpDown7.Maximum = 11;
                            numericUpDown8.Maximum = 75;
                        }
                        else
                        {
                            numericUpDown7.Maximum = 8;
                            numericUpDown8.Maximum = 64;
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is the designer's container. It is disposed only when Dispose is called
            // explicitly, not during finalization, and base.Dispose runs in either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
