/*
 * Tests for the entry designer form, driven through its private controls by reflection as a user
 * would drive it, with no window shown except in the last test. Helpers read private fields by
 * name, set numeric fields and raise Validated on them, pick endian and ID type, and turn the blue
 * bit labels into a sorted list of names. The tests check which bits the message covers, the
 * limits on start bit and length, and that a span that does not fit is reset. The last test runs
 * the intro form under a FormWatcher, fills and applies an entry in the designer it opens, and
 * reads back the XML rule file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CANvas.Base;
using CANvas.Convert;
using Xunit;

namespace CANvas.Tests
{
    public class EntryDesignerTests
    {
        /// <summary>
        /// Reads a private instance field by its exact name; a wrong name makes GetField return
        /// null and GetValue throw, and a wrong T throws on the cast.
        /// </summary>
        private static T Field<T>(EntryDesigner designer, string name)
        {
            return (T)typeof(EntryDesigner).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(designer);
        }

        /// <summary>
        /// Sets the value of a start bit or length field and leaves it, as the user does.
        /// </summary>
        private static void Enter(EntryDesigner designer, string name, decimal value)
        {
            NumericUpDown numericUpDown = Field<NumericUpDown>(designer, name);
            numericUpDown.Value = value;
            // Control.OnValidated is protected, so it is invoked by reflection to raise Validated;
            // setting Value alone raises only ValueChanged.
            typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(numericUpDown, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Sets both buttons of each pair, so exactly one per pair is checked whatever state the
        /// form started in: radioButton2 for big endian, radioButton4 for extended ID.
        /// </summary>
        private static void Choose(EntryDesigner designer, bool bigEndian, bool extendedId)
        {
            Field<RadioButton>(designer, bigEndian ? "radioButton2" : "radioButton1").Checked = true;
            Field<RadioButton>(designer, bigEndian ? "radioButton1" : "radioButton2").Checked = false;
            Field<RadioButton>(designer, extendedId ? "radioButton4" : "radioButton3").Checked = true;
            Field<RadioButton>(designer, extendedId ? "radioButton3" : "radioButton4").Checked = false;
        }

        /// <summary>
        /// The bit labels that show the message, also where it shares bits with the trigger.
        /// </summary>
        private static string[] MessageBits(EntryDesigner designer)
        {
            // Every label whose back colour is one of these three blues counts as a message bit.
            Color[] message = { Color.SteelBlue, Color.DodgerBlue, Color.RoyalBlue };
            // Names are sorted so that the comparison with Labels, which sorts the same way, does
            // not depend on label order.
            return Field<List<Control>>(designer, "canLabels").Where(l => message.Contains(l.BackColor)).Select(l => l.Name).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// "Byte_2_Bit_3..5" stands for label_Byte_2_Bit_3, _4 and _5.
        /// </summary>
        private static string[] Labels(string spans)
        {
            return spans.Split(' ').SelectMany(span =>
            {
                // For "IDfield_Bit_20..29" dots is 16 and underscore is 11, so first is 20, last
                // is 29 and the prefix is "IDfield_Bit_", giving ten names. Spans must be
                // separated by single spaces, and "Byte_8_Bit_1..1" gives one name.
                int dots = span.IndexOf(".."), underscore = span.LastIndexOf('_', dots);
                int first = int.Parse(span.Substring(underscore + 1, dots - underscore - 1)), last = int.Parse(span.Substring(dots + 2));
                return Enumerable.Range(first, last - first + 1).Select(bit => "label_" + span.Substring(0, underscore + 1) + bit);
            }).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// Columns are endian, ID type, index in comboBox2 (0 for the ID field, n for Byte n),
        /// start bit, length and the expected spans. Little endian from Byte 2 bit 3 takes bits 3
        /// to 8 (6 bits) and then 4 bits of Byte 3, 10 in all. Big endian goes on into Byte 1
        /// instead. Extended-ID rows run between the ID field and Byte 1.
        /// </summary>
        [Theory]
        [InlineData(false, false, 2, 3, 10, "Byte_2_Bit_3..8 Byte_3_Bit_1..4")]
        [InlineData(true, false, 2, 3, 10, "Byte_2_Bit_3..8 Byte_1_Bit_1..4")]
        [InlineData(false, true, 0, 20, 14, "IDfield_Bit_20..29 Byte_1_Bit_1..4")]
        [InlineData(true, true, 1, 1, 12, "Byte_1_Bit_1..8 IDfield_Bit_1..4")]
        public void BitMapShowsTheMessageFromItsStartBitByEndianAndIdType(bool bigEndian, bool extendedId, int startField, int startBit, int length, string spans)
        {
            using (EntryDesigner designer = new EntryDesigner(new CANvasSettings()))
            {
                Choose(designer, bigEndian, extendedId);
                Field<ComboBox>(designer, "comboBox2").SelectedIndex = startField;
                Enter(designer, "numericUpDown3", startBit);
                Enter(designer, "numericUpDown4", length);

                // If the span had been refused, these values would have gone back to 1.
                Assert.Equal(startBit, Field<NumericUpDown>(designer, "numericUpDown3").Value);
                Assert.Equal(length, Field<NumericUpDown>(designer, "numericUpDown4").Value);
                Assert.Equal(Labels(spans), MessageBits(designer));
            }
        }

        [Fact]
        public void SpanThatDoesNotFitIsRefused()
        {
            using (EntryDesigner designer = new EntryDesigner(new CANvasSettings()))
            {
                ComboBox dataType = Field<ComboBox>(designer, "comboBox3");
                Enter(designer, "numericUpDown4", 16);
                Assert.Equal(Labels("Byte_1_Bit_1..8 Byte_2_Bit_1..8"), MessageBits(designer));
                // The conversion helper gives a negative result for 16 bits from field 8, bit 1,
                // little endian with a standard ID, which is the span the form is about to get.
                Assert.True(ConvertUtils.Find_StartBit_cpp(false, false, 8, 1, 16) < 0);

                // A field that cannot hold the 16 bits: start bit and length go back to 1.
                dataType.SelectedIndex = 2;
                Field<ComboBox>(designer, "comboBox2").SelectedIndex = 8;
                Assert.Equal(1, Field<NumericUpDown>(designer, "numericUpDown3").Value);
                Assert.Equal(1, Field<NumericUpDown>(designer, "numericUpDown4").Value);
                // The reset also puts the data type back to "Unsigned integer", although index 2
                // had just been chosen; the next test shows index 2 reads as "Signed integer".
                Assert.Equal("Unsigned integer", designer.DataType);
                Assert.Equal(Labels("Byte_8_Bit_1..1"), MessageBits(designer));

                // A length that runs past Byte 8.
                Enter(designer, "numericUpDown4", 9);
                // 9 bits from Byte 8 bit 1 need one bit past Byte 8, so the entered length is
                // dropped and stays 1.
                Assert.Equal(1, Field<NumericUpDown>(designer, "numericUpDown4").Value);

                // Double takes 64 bits, which do not fit from Byte 8 either.
                dataType.SelectedIndex = 4;
                // The refused Double leaves the data type and the 1-bit length as they were.
                Assert.Equal("Unsigned integer", designer.DataType);
                Assert.Equal(1, designer.MsgLengthBits);

                // From Byte 1, Single takes its 32 bits.
                Field<ComboBox>(designer, "comboBox2").SelectedIndex = 1;
                // Choosing Single sets the length itself: 32 bits from Byte 1 bit 1 fill Bytes 1
                // to 4.
                dataType.SelectedIndex = 3;
                Assert.Equal(32, designer.MsgLengthBits);
                Assert.Equal(Labels("Byte_1_Bit_1..8 Byte_2_Bit_1..8 Byte_3_Bit_1..8 Byte_4_Bit_1..8"), MessageBits(designer));
            }
        }

        [Fact]
        public void SpanSetBackKeepsTheDataTypeOfTheFirstMessage()
        {
            using (EntryDesigner designer = new EntryDesigner(new CANvasSettings()))
            {
                Field<ComboBox>(designer, "comboBox3").SelectedIndex = 2;

                // Nine bits fit from Byte 7 but not from Byte 8, for the trigger and the second message.
                Field<ComboBox>(designer, "comboBox1").SelectedIndex = 7;
                Enter(designer, "numericUpDown2", 9);
                Field<ComboBox>(designer, "comboBox1").SelectedIndex = 8;
                Assert.Equal(1, Field<NumericUpDown>(designer, "numericUpDown2").Value);
                Field<ComboBox>(designer, "comboBox4").SelectedIndex = 8;
                Enter(designer, "numericUpDown7", 1);
                Enter(designer, "numericUpDown8", 9);
                Field<ComboBox>(designer, "comboBox4").SelectedIndex = 9;
                Assert.Equal(1, Field<NumericUpDown>(designer, "numericUpDown8").Value);

                // Resets of the trigger and the second message leave the first message's data type
                // alone, unlike the reset in the previous test.
                Assert.Equal("Signed integer", designer.DataType);
            }
        }

        /// <summary>
        /// Limits in bits: 11 for a standard ID, 29 for an extended one, and 64 for the eight data
        /// bytes. Little endian from the ID field allows 11 + 64 = 75, but from Byte 1 only 64. Big
        /// endian reverses this: 11 from the ID field and 64 + 11 = 75 from Byte 1. Extended IDs
        /// give 29 + 64 = 93.
        /// </summary>
        [Theory]
        [InlineData(false, false, 0, 11, 75)]
        [InlineData(false, false, 1, 8, 64)]
        [InlineData(true, false, 0, 11, 11)]
        [InlineData(true, false, 1, 8, 75)]
        [InlineData(false, true, 0, 29, 93)]
        [InlineData(false, true, 1, 8, 93)]
        [InlineData(true, true, 0, 29, 29)]
        public void StartBitAndLengthLimitsFollowEndianIdTypeAndField(bool bigEndian, bool extendedId, int startField, int startBitMaximum, int lengthMaximum)
        {
            using (EntryDesigner designer = new EntryDesigner(new CANvasSettings()))
            {
                Choose(designer, bigEndian, extendedId);
                Field<ComboBox>(designer, "comboBox2").SelectedIndex = startField;

                Assert.Equal(startBitMaximum, Field<NumericUpDown>(designer, "numericUpDown3").Maximum);
                Assert.Equal(lengthMaximum, Field<NumericUpDown>(designer, "numericUpDown4").Maximum);
                // The second message's length limit stays 0 in every row, whatever the first
                // message's settings are.
                Assert.Equal(0, Field<NumericUpDown>(designer, "numericUpDown8").Maximum);
            }
        }

        [Fact]
        public void EntryAppliedFromTheStartWindowIsWrittenAsTheRuleFile()
        {
            // The file name that monitor mode reads (Settings.MonitorModeConversionFile).
            string ruleFile = AppDomain.CurrentDomain.BaseDirectory + "MonitorModeConversionRules.xml";
            // Deleted first, so the file read below can only come from this run.
            File.Delete(ruleFile);
            try
            {
                // The answer fills and applies the designer. Any other form it is given, here the
                // intro, gets a queued click on buttonEntryDesigner.
                using (FormWatcher watcher = new FormWatcher(form =>
                {
                    if (form is EntryDesigner designer)
                    {
                        Choose(designer, true, true);
                        Field<MaskedTextBox>(designer, "maskedTextBox1").Text = "1234";
                        Enter(designer, "numericUpDown2", 29);
                        Field<ComboBox>(designer, "comboBox2").SelectedIndex = 3;
                        Enter(designer, "numericUpDown4", 16);
                        Field<ComboBox>(designer, "comboBox3").SelectedIndex = 2;
                        Field<NumericUpDown>(designer, "numericUpDown5").Value = 0.5m;
                        Field<NumericUpDown>(designer, "numericUpDown6").Value = -40;
                        Field<ToolStripButton>(designer, "toolStripButton1").PerformClick();
                    }
                    else
                    {
                        // Clicked from the message loop, so the watcher answers the dialog it opens.
                        form.BeginInvoke((Action)(() =>
                        {
                            FormWatcher.Click(form, "buttonEntryDesigner");
                            // Closing the intro form after the click returns ends Application.Run
                            // below.
                            form.Close();
                        }));
                    }
                }))
                {
                    Application.Run(new FormIntro());
                    // Shown lists forms in the order the watcher first saw them. Disposing the
                    // watcher rethrows the first failure of any answer.
                    Assert.Equal(new[] { "FormIntro", "EntryDesigner" }, watcher.Shown);
                }

                // Single throws unless exactly one ConversionRule was written.
                XElement rule = XDocument.Load(ruleFile).Root.Elements("ConversionRule").Single();
                // StartBitMsg is written as a derived bit number, 37, and not as the field index 3
                // chosen in the form.
                Assert.Equal(new[] { "true", "1234", "true", "true", "0", "29", "37", "16", "2", "0.5", "-40", "None;0;0;1" },
                    rule.Elements().Select(e => e.Value));
                Assert.Equal(new[] { "Enable", "TriggerValue", "BigEndian", "ExtendedID", "StartBitTrigger", "TriggerLengthBits",
                    "StartBitMsg", "MsgLengthBits", "DataType", "Scale", "Offset", "Info" }, rule.Elements().Select(e => e.Name.LocalName));
            }
            finally
            {
                // Removed even when an assertion fails, so later runs start without it.
                File.Delete(ruleFile);
            }
        }
    }
}
