using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CANvas.Base;
using CANvas.Configuration;
using Xunit;

namespace CANvas.Tests
{
    public class ConfigurationEditorTests
    {
        /// <summary>
        /// A new folder per instance; xUnit builds a fresh instance for each test, so every test
        /// exports into its own folder.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "canvas-config-" + Guid.NewGuid())).FullName;

        public ConfigurationEditorTests()
        {
            // The export dialog starts at the desktop, which Mono takes from this variable.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", folder);
        }

        /// <summary>
        /// GetField returns null for a missing name, so a misspelt or renamed field throws here
        /// rather than yielding a default value.
        /// </summary>
        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Matches on name and parameter count only; Single throws if no overload or more than one
        /// has that count. Exceptions thrown by the handler arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }

        /// <summary>
        /// A user's answers: message boxes get the reply (the first button when it has none),
        /// the OBD2 PIDs named in the reply are picked, the folder dialog is confirmed and the
        /// open dialog opens fileToOpen.
        /// </summary>
        private static bool AnswerDialog(Form form, string reply = "OK", string fileToOpen = null)
        {
            // The reply is clicked as a button text, so the same reply string serves both the
            // OK/Yes/No boxes and the PID picker below.
            if (FormWatcher.IsMessageBox(form))
            {
                FormWatcher.ClickText(form, reply);
            }
            else if (form is FormSelectODBIds)
            {
                // The PID picker is expected to hold exactly one CheckedListBox; Single throws
                // otherwise.
                CheckedListBox pids = FormWatcher.All(form).OfType<CheckedListBox>().Single();
                foreach (string pid in reply.Split(' '))
                {
                    // Items begin with the PID and a space, so the reply "0C 0D" checks the items
                    // starting "0C " and "0D ". A PID with no item gives index -1, and
                    // SetItemChecked then throws ArgumentOutOfRangeException.
                    pids.SetItemChecked(pids.Items.Cast<string>().ToList().FindIndex(item => item.StartsWith(pid + " ")), true);
                }
                FormWatcher.ClickText(form, "OK");
            }
            else if (form.Text == "Browse For Folder")
            {
                FormWatcher.ClickText(form, "OK");
            }
            else if (form.Text == "Open")
            {
                // The exact-type test skips controls derived from ComboBox; the second plain
                // ComboBox in the dialog is the one that takes the file name.
                FormWatcher.All(form).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = fileToOpen;
                FormWatcher.ClickText(form, "Open");
            }
            else
            {
                // Forms not handled here are left untouched; the callers in this class ignore this
                // result.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the editor as the start window does, lets the user act, then closes it and
        /// confirms the closing warnings.
        /// </summary>
        private static FormWatcher RunEditor(Action<FormCustomID> act, string reply = "OK")
        {
            // The same run for tests that do not need the watcher while acting.
            return RunEditor((editor, watcher) => act(editor), reply);
        }

        private static FormWatcher RunEditor(Action<FormCustomID, FormWatcher> act, string reply = "OK", string fileToOpen = null)
        {
            FormCustomID editor = new FormCustomID(new CANvasSettings());
            bool closing = false;
            // Declared before it is assigned so that the callback can refer to the watcher it is
            // passed to; C# needs the variable definitely assigned before the lambda captures it.
            FormWatcher watcher = null;
            watcher = new FormWatcher(form =>
            {
                // The steps run while the editor is shown, on the UI thread inside ShowDialog, so
                // controls can be set directly and the dialogs they raise are answered by the else
                // branch while a step waits.
                if (form == editor)
                {
                    act(editor, watcher);
                    // Set before Close so that the warnings Close raises about unsaved changes or
                    // a missing export are answered Yes and the editor really shuts. A test that
                    // calls Close itself with the reply No keeps the editor open until this point.
                    closing = true;
                    editor.Close();
                }
                else
                {
                    AnswerDialog(form, closing ? "Yes" : reply, fileToOpen);
                }
            });
            // Both are disposed only after ShowDialog returns; the returned watcher still holds
            // the messages collected during the run.
            using (watcher)
            using (editor)
            {
                editor.ShowDialog();
            }
            return watcher;
        }

        /// <summary>
        /// Clicks the page's node in the tree, as a user does before working on a page.
        /// </summary>
        private static void ShowPage(FormCustomID editor, string node)
        {
            TreeView tree = Get<TreeView>(editor, "treeView1");
            tree.Focus();
            // Find with true searches the whole tree by node key; Single requires exactly one node
            // with that key.
            tree.SelectedNode = tree.Nodes.Find(node, true).Single();
        }

        /// <summary>
        /// Lets the program work, as a user waits, until the condition holds.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            // A 20-second limit. DoEvents lets the editor process pending window messages on this
            // thread while waiting, and the final Assert fails the test if the limit is reached
            // first.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Exports through the toolbar and reads the config.ini written.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> Export(FormCustomID editor)
        {
            // The folder dialog this raises is confirmed by AnswerDialog and starts at the
            // desktop, which the constructor set to this test's folder, so config.ini is read from
            // there.
            Get<ToolStripButton>(editor, "toolStripButton14").PerformClick();
            return ReadIni(Path.Combine(folder, "config.ini"));
        }

        private static Dictionary<string, Dictionary<string, string>> ReadIni(string path)
        {
            var sections = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> section = null;
            // Text after ";" is dropped as a comment and blank lines are skipped; lines before the
            // first section header are ignored because section is still null.
            foreach (string line in File.ReadAllLines(path).Select(l => l.Split(';')[0].Trim()).Where(l => l.Length > 0))
            {
                if (line.StartsWith("["))
                {
                    // Headers keep their brackets as the key, as in "[can]"; a repeated header
                    // replaces the earlier section.
                    sections[line] = section = new Dictionary<string, string>();
                }
                else if (section != null && line.Contains("="))
                {
                    // The value is only the text between the first and the second "="; a repeated
                    // key keeps the last value.
                    section[line.Split('=')[0].Trim()] = line.Split('=')[1].Trim();
                }
            }
            return sections;
        }

        [Fact]
        public void EditorOpensFromStartWindowExportsConfigurationAndLoadsItBack()
        {
            Dictionary<string, Dictionary<string, string>> ini = null;
            string loadedLoggerId = null, loadedBitRate = null, loadedSsid = null, loadedFtpHost = null;
            int loadedModel = -1, loadedBase = -1, loadedIds = -1, loadedTransmit = -1;
            bool unsavedAfterLoad = true;
            int introShown = 0;

            using (new FormWatcher(form =>
            {
                // introShown++ == 0 is true only for the first start window, which opens the
                // editor; its second appearance is closed, and that ends Application.Run.
                if (form is FormIntro intro && introShown++ == 0)
                {
                    FormWatcher.Click(intro, "buttonConfiguration");
                }
                else if (form is FormIntro)
                {
                    form.Close();
                }
                else if (form is FormCustomID editor)
                {
                    Get<ToolStripComboBox>(editor, "toolStripComboBox1").SelectedIndex = 2;
                    Get<ToolStripComboBox>(editor, "toolStripComboBox2").SelectedIndex = 0;
                    Get<MaskedTextBox>(editor, "maskedTextBox7").Text = "truck7";
                    Get<ComboBox>(editor, "comboBox1").SelectedItem = "500000";
                    ShowPage(editor, "NodeIndividualIDs");
                    // With this box cleared, the two rows added below are expected in the export
                    // as channel1 and channel2 with msgID 0 and 1, and channel3 disabled.
                    Get<CheckBox>(editor, "checkBox1").Checked = false;
                    Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem").PerformClick();
                    Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem").PerformClick();
                    ShowPage(editor, "NodeTransmitList");
                    Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem1").PerformClick();
                    ShowPage(editor, "NodeWifi");
                    Get<ComboBox>(editor, "comboBox4").SelectedIndex = 1;
                    Get<MaskedTextBox>(editor, "maskedTextBox9").Text = "hotspot";
                    // Setting Text does not raise Validated without a focus change, so the handler
                    // is called directly.
                    Call(editor, "MaskedTextBox9_Validated", editor, EventArgs.Empty);
                    Get<CheckBox>(editor, "checkBox20").Checked = true;
                    Get<MaskedTextBox>(editor, "maskedTextBox13").Text = "ftp.example.org";
                    Get<ToolStripButton>(editor, "toolStripButton14").PerformClick();
                    // The same folder as the instance's field; this test reads it back through the
                    // environment.
                    ini = ReadIni(Path.Combine(Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR"), "config.ini"));

                    // These edits must all be undone by the load that follows, so the loaded
                    // values can only come from the exported file.
                    Get<MaskedTextBox>(editor, "maskedTextBox7").Text = "changed";
                    Get<ComboBox>(editor, "comboBox1").SelectedIndex = 0;
                    Get<ToolStripComboBox>(editor, "toolStripComboBox1").SelectedIndex = 0;
                    // The open dialog this raises is answered by the else branch with the
                    // config.xml written by the export above.
                    Get<ToolStripButton>(editor, "toolStripButton9").PerformClick();
                    loadedModel = Get<ToolStripComboBox>(editor, "toolStripComboBox1").SelectedIndex;
                    loadedBase = Get<ToolStripComboBox>(editor, "toolStripComboBox2").SelectedIndex;
                    loadedLoggerId = Get<MaskedTextBox>(editor, "maskedTextBox7").Text;
                    loadedBitRate = (string)Get<ComboBox>(editor, "comboBox1").SelectedItem;
                    loadedSsid = Get<MaskedTextBox>(editor, "maskedTextBox9").Text;
                    loadedFtpHost = Get<MaskedTextBox>(editor, "maskedTextBox13").Text;
                    loadedIds = Get<DataSet>(editor, "configurationDatasetIndividual").Tables[0].Rows.Count;
                    loadedTransmit = Get<DataSet>(editor, "configurationDatasetTransmit").Tables[0].Rows.Count;
                    // A load that has just restored an exported file is expected to leave nothing
                    // flagged as unsaved.
                    unsavedAfterLoad = (bool)Call(editor, "UnsavedChanges");
                    Get<ToolStripButton>(editor, "toolStripButton7").PerformClick();
                }
                else
                {
                    // Folder, open and message dialogs all get the default reply OK.
                    AnswerDialog(form, fileToOpen: Path.Combine(Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR"), "config.xml"));
                }
            }))
            {
                // Application.Run pumps messages until the start window closes for the second
                // time.
                Application.Run(new FormIntro());
            }

            // Two appearances: the first that opens the editor and the one that follows the
            // editor.
            Assert.Equal(2, introShown);
            Assert.Equal("truck7", ini["[log]"]["loggerID"]);
            Assert.Equal("500000", ini["[can]"]["bitrate"]);
            Assert.Equal(new[] { "true", "true", "1FFFFFFF", "0" }, new[] { ini["[channel1]"]["channelEnb"], ini["[channel1]"]["extendedID"], ini["[channel1]"]["msgIDMask"], ini["[channel1]"]["msgID"] });
            Assert.Equal(new[] { "true", "1" }, new[] { ini["[channel2]"]["channelEnb"], ini["[channel2]"]["msgID"] });
            Assert.Equal("false", ini["[channel3]"]["channelEnb"]);
            // The default transmit row: period 100 and eight zero data bytes written as sixteen
            // hex digits.
            Assert.Equal(new[] { "100", "{0000000000000000}" }, new[] { ini["[transmit1]"]["period"], ini["[transmit1]"]["msgData"] });
            Assert.Equal(new[] { "5", "hotspot" }, new[] { ini["[WIFI]"]["appMode"], ini["[WIFI]"]["appSSID"] });
            Assert.Equal(new[] { "true", "ftp.example.org" }, new[] { ini["[FTP]"]["ftpEnb"], ini["[FTP]"]["serverAddr"] });

            // Model index 2, base index 0, two individual IDs and one transmit row are expected to
            // survive the round trip.
            Assert.Equal(new object[] { 2, 0, "truck7", "500000", "hotspot", "ftp.example.org", 2, 1 },
                new object[] { loadedModel, loadedBase, loadedLoggerId, loadedBitRate, loadedSsid, loadedFtpHost, loadedIds, loadedTransmit });
            Assert.False(unsavedAfterLoad);
        }
        [Fact]
        public void LogAllDownSamplingIsExportedAndLoadedBack()
        {
            string xml = Path.Combine(folder, "config.xml");
            string[] exported = null;
            string loaded = null;
            FormWatcher watcher = RunEditor((editor, w) =>
            {
                ShowPage(editor, "NodeIndividualIDs");
                // A string concatenated with a bool gives "True", so a fresh editor yields
                // "1True": prescaler 1 in the ini and LogAllDsValue="1" in the XML.
                string fresh = Export(editor)["[channel1]"]["downSamplePrescaler"] + File.ReadAllText(xml).Contains("LogAllDsValue=\"1\"");
                Get<MaskedTextBox>(editor, "maskedTextBox2").Text = "10";
                exported = new[] { fresh, Export(editor)["[channel1]"]["downSamplePrescaler"], Regex.Match(File.ReadAllText(xml), "LogAllDsValue=\"(\\d*)\"").Groups[1].Value };
                // Changed to 1 before loading so that the expected 10 can only come from the file.
                Get<MaskedTextBox>(editor, "maskedTextBox2").Text = "1";
                Get<ToolStripButton>(editor, "toolStripButton9").PerformClick();
                loaded = Get<MaskedTextBox>(editor, "maskedTextBox2").Text;
            }, fileToOpen: xml);

            Assert.Equal(new[] { "1True", "10", "10" }, exported);
            Assert.Equal("10", loaded);
            // Loading must not report the attribute as corrupt.
            Assert.DoesNotContain(watcher.Messages, message => message.StartsWith("Corrupt attribute"));
        }

        [Fact]
        public void FifthDownSamplingGroupIsRefusedWhenTypedAndWhenLoaded()
        {
            string xml = Path.Combine(folder, "config.xml");
            object typeAfterChange = null;
            string[] loaded = null;
            FormWatcher watcher = RunEditor((editor, w) =>
            {
                ShowPage(editor, "NodeIndividualIDs");
                Get<CheckBox>(editor, "checkBox1").Checked = false;
                DataTable ids = Get<DataSet>(editor, "configurationDatasetIndividual").Tables[0];
                // Four groups: standard IDs at rates 1 and 2, extended IDs at 3 and 4.
                foreach (object[] row in new[] { new object[] { false, "1", "1" }, new object[] { false, "2", "1" }, new object[] { false, "3", "2" }, new object[] { true, "4", "3" }, new object[] { true, "5", "4" } })
                    ids.Rows.Add(row);
                // Edited through the grid, the change is expected to be reverted, so the row's SE
                // value stays false.
                Get<DataGridView>(editor, "dataGridView1").Rows[0].Cells["SE"].Value = true;
                typeAfterChange = ids.Rows[0]["SE"];

                // Set on the DataTable itself, which the grid's checks do not see, so the export
                // writes five groups and the load that follows must refuse them, leaving every DS
                // at 1.
                ids.Rows[0]["SE"] = true;
                Export(editor);
                Get<ToolStripButton>(editor, "toolStripButton9").PerformClick();
                loaded = ids.Rows.Cast<DataRow>().Select(row => row["DS"].ToString()).ToArray();
            }, fileToOpen: xml);

            Assert.Equal(false, typeAfterChange);
            // At least one of the two paths is expected to show the four-rate limit message.
            Assert.Contains(watcher.Messages, message => message.StartsWith("There can only be 4 different down-sampling rates"));
            Assert.Equal(new[] { "1", "1", "1", "1", "1" }, loaded);
        }

        [Fact]
        public void TransmitValueThatDoesNotConvertLeavesTheOtherValuesInTheirColumns()
        {
            string xml = Path.Combine(folder, "config.xml");
            object[] loaded = null;
            FormWatcher watcher = RunEditor((editor, w) =>
            {
                ShowPage(editor, "NodeTransmitList");
                Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem1").PerformClick();
                DataTable transmit = Get<DataSet>(editor, "configurationDatasetTransmit").Tables[0];
                transmit.Rows[0]["Delay"] = 50;
                transmit.Rows[0]["MessageID"] = "7DF";
                Export(editor);
                // The letter O in place of zeros keeps the tag but makes its value fail
                // conversion.
                File.WriteAllText(xml, File.ReadAllText(xml).Replace("<Period>100</Period>", "<Period>1OO</Period>"));
                Get<ToolStripButton>(editor, "toolStripButton9").PerformClick();
                loaded = transmit.Rows[0].ItemArray;
            }, fileToOpen: xml);

            // Period keeps 100 while Delay 50 and MessageID 7DF still come back in their own
            // columns.
            Assert.Equal(new object[] { "None", "Periodic", 100, 50, false, "7DF", "8" }, loaded.Take(7));
            Assert.Contains(watcher.Messages, message => message.Contains("FormatException"));
        }

        [Fact]
        public void RangesGiveOneFilteredChannelEachInConfigIni()
        {
            Dictionary<string, Dictionary<string, string>> ini = null;
            RunEditor(editor =>
            {
                // Base index 0 makes the range values below decimal.
                Get<ToolStripComboBox>(editor, "toolStripComboBox2").SelectedIndex = 0;
                ShowPage(editor, "NodeRangeIDs");
                Get<CheckBox>(editor, "checkBox17").Checked = true;
                DataTable ranges = Get<DataSet>(editor, "configurationDatasetRanges").Tables[0];
                // Decimal 256 to 511 is 0x100 to 0x1FF; these IDs share only the top three of the
                // 11 bits, so the expected channel has msgID 100 and mask 700, and 0x1FF & 0x700
                // gives 0x100 as required.
                ranges.Rows[0].ItemArray = new object[] { true, false, "256", "511", (byte)2 };
                // An extended range 0 to 255 leaves the low 8 of the 29 bits free: msgID 00000000
                // and mask 1FFFFF00.
                ranges.Rows[1].ItemArray = new object[] { true, true, "0", "255", (byte)1 };
                ini = Export(editor);
            });

            Assert.Equal(new[] { "true", "false", "2", "true", "100", "700" },
                new[] { "channelEnb", "extendedID", "downSamplePrescaler", "filteringEnb", "msgID", "msgIDMask" }.Select(key => ini["[channel1]"][key]));
            Assert.Equal(new[] { "true", "true", "00000000", "1FFFFF00" },
                new[] { "channelEnb", "extendedID", "msgID", "msgIDMask" }.Select(key => ini["[channel2]"][key]));
            Assert.Equal("false", ini["[channel3]"]["channelEnb"]);
        }

        [Fact]
        public void FiveIdsOfOneGroupAreSplitOverTheFourFilters()
        {
            // One-hot IDs: every pair differs in the same two bits.
            string[] logged = { "1", "2", "4", "8", "10" };
            Dictionary<string, Dictionary<string, string>> ini = null;
            RunEditor(editor =>
            {
                ShowPage(editor, "NodeIndividualIDs");
                Get<CheckBox>(editor, "checkBox1").Checked = false;
                DataTable ids = Get<DataSet>(editor, "configurationDatasetIndividual").Tables[0];
                // One new row per ID, so row indexes match the array.
                foreach (string id in logged)
                    Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem").PerformClick();
                for (int row = 0; row < logged.Length; row++)
                    ids.Rows[row]["ID"] = logged[row];
                ini = Export(editor);
            });

            // Only enabled channels count; msgID and msgIDMask are parsed as hex.
            var filters = Enumerable.Range(1, 4).Select(n => ini["[channel" + n + "]"]).Where(channel => channel["channelEnb"] == "true")
                .Select(channel => new { Id = System.Convert.ToUInt32(channel["msgID"], 16), Mask = System.Convert.ToUInt32(channel["msgIDMask"], 16) }).ToList();
            Assert.Equal(4, filters.Count);
            // A filter passes an ID when they agree on every mask bit. For 0x1 and 0x2 a shared
            // filter must leave bits 0 and 1 out of its mask, so it also passes 0x3; only coverage
            // is checked, not which filter holds which ID.
            Assert.All(logged.Select(id => System.Convert.ToUInt32(id, 16)), id => Assert.Contains(filters, filter => (id & filter.Mask) == (filter.Id & filter.Mask)));
        }

        /// <summary>
        /// Types into a grid cell and ends the edit, as the user does by leaving the cell.
        /// </summary>
        private static void TypeInto(DataGridView grid, int row, string column, string text)
        {
            // The cell must be current before BeginEdit, which fails and leaves EditingControl
            // null otherwise; EndEdit commits the text and runs the grid's commit handlers, as
            // leaving the cell does.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void TypedValuesAreCorrectedAsTheyAreCommitted()
        {
            string[] range = null, transmitted = null;
            object downSampling = null;
            FormWatcher watcher = RunEditor(editor =>
            {
                ShowPage(editor, "NodeRangeIDs");
                Get<CheckBox>(editor, "checkBox17").Checked = true;
                DataGridView ranges = Get<DataGridView>(editor, "dataGridView2");
                ranges.Rows[0].Cells[0].Value = true;
                ranges.Rows[0].Cells[1].Value = false;
                // Of these four edits exactly one is expected to raise the ordering message, and
                // the row ends with First and Last both 2FF.
                TypeInto(ranges, 0, "First", "100");
                TypeInto(ranges, 0, "Last", "1FF");
                TypeInto(ranges, 0, "Last", "FF");
                TypeInto(ranges, 0, "First", "2FF");
                range = new[] { ranges.Rows[0].Cells["First"].Value.ToString(), ranges.Rows[0].Cells["Last"].Value.ToString() };

                ShowPage(editor, "NodeTransmitList");
                Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem1").PerformClick();
                DataGridView transmit = Get<DataGridView>(editor, "dataGridView3");
                // A period of 255 is expected to be stored as 250, and the lowercase ID as
                // uppercase 7DF.
                TypeInto(transmit, 0, "Period", "255");
                TypeInto(transmit, 0, "MessageID", "7df");
                string periodic = transmit.Rows[0].Cells["Period"].Value.ToString();
                // Switching to Single-Shot is expected to set the period to 0.
                TypeInto(transmit, 0, "Mode", "Single-Shot");
                transmitted = new[] { periodic, transmit.Rows[0].Cells["Period"].Value.ToString(), transmit.Rows[0].Cells["MessageID"].Value.ToString() };

                Get<CheckBox>(editor, "checkBox17").Checked = false;
                ShowPage(editor, "NodeIndividualIDs");
                Get<CheckBox>(editor, "checkBox1").Checked = false;
                Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem").PerformClick();
                MaskedTextBox box = Get<MaskedTextBox>(editor, "maskedTextBox2");
                box.Text = "0";
                // The Enter key handler is called directly; a prescaler of 0 is expected to be
                // refused with a message, leaving DS at 1.
                Call(editor, "MaskedTextBox1And2_KeyDown", box, new KeyEventArgs(Keys.Return));
                downSampling = Get<DataSet>(editor, "configurationDatasetIndividual").Tables[0].Rows[0]["DS"];
            });

            Assert.Equal(new[] { "2FF", "2FF" }, range);
            Assert.Single(watcher.Messages, "The last ID must be bigger than or equal to the first ID!");
            Assert.Equal(new[] { "250", "0", "7DF" }, transmitted);
            Assert.Equal("1", downSampling.ToString());
            Assert.Contains(watcher.Messages, message => message.StartsWith("Down-sampling prescaler must be between 1 and 256."));
        }

        [Fact]
        public void NumberBaseSwitchConvertsIdsAndBytes()
        {
            string[] inDec = null, backInHex = null;
            RunEditor(editor =>
            {
                ShowPage(editor, "NodeIndividualIDs");
                Get<CheckBox>(editor, "checkBox1").Checked = false;
                Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem").PerformClick();
                DataTable ids = Get<DataSet>(editor, "configurationDatasetIndividual").Tables[0];
                DataTable ranges = Get<DataSet>(editor, "configurationDatasetRanges").Tables[0];
                DataTable transmit = Get<DataSet>(editor, "configurationDatasetTransmit").Tables[0];
                ids.Rows[0]["ID"] = "1A";
                ranges.Rows[0]["Last"] = "7FF";
                // Fifteen values in column order: destination, mode, period, delay, a flag,
                // message ID, length and eight data bytes.
                transmit.Rows.Add("None", "Periodic", 100, 0, false, "7DF", "8", "FF", "0", "0", "0", "0", "0", "0", "0");
                Get<MaskedTextBox>(editor, "maskedTextBox5").Text = "435353";
                Func<string[]> values = () => new[] { ids.Rows[0]["ID"].ToString(), ranges.Rows[0]["Last"].ToString(), transmit.Rows[0]["MessageID"].ToString(),
                    transmit.Rows[0]["Byte1"].ToString(), Get<MaskedTextBox>(editor, "maskedTextBox5").Text, Get<DataGridView>(editor, "dataGridView1").Columns["ID"].HeaderText };

                Get<ToolStripComboBox>(editor, "toolStripComboBox2").SelectedIndex = 0;
                // Index 0 gives decimal: 0x1A is 26, 0x7FF is 2047, 0x7DF is 2015, 0xFF is 255 and
                // 0x435353 is 4412243.
                inDec = values();
                Get<ToolStripComboBox>(editor, "toolStripComboBox2").SelectedIndex = 1;
                // Back to index 1, every value must return to its original hex text.
                backInHex = values();
            });

            Assert.Equal(new[] { "26", "2047", "2015", "255", "4412243", "ID (DEC)" }, inDec);
            Assert.Equal(new[] { "1A", "7FF", "7DF", "FF", "435353", "ID (HEX)" }, backInHex);
        }

        [Fact]
        public void WrongIdsAndBytesAreRefused()
        {
            string heartbeatId = null, messageId = null, dataByte = null;
            string[] corrected = null;
            FormWatcher watcher = RunEditor(editor =>
            {
                ShowPage(editor, "NodeHeartbeat");
                Get<CheckBox>(editor, "checkBox14").Checked = false;
                // 0x800 is one more than 0x7FF, the largest 11-bit value, so the heartbeat ID is
                // expected to fall back to 1 with the message checked below.
                Get<MaskedTextBox>(editor, "maskedTextBox5").Text = "800";
                Call(editor, "MaskedTextBox5_Validated", editor, EventArgs.Empty);
                heartbeatId = Get<MaskedTextBox>(editor, "maskedTextBox5").Text;

                ShowPage(editor, "NodeTransmitList");
                Get<DataSet>(editor, "configurationDatasetTransmit").Tables[0].Rows.Add("None", "Periodic", 100, 0, false, "800", "8", "1FF", "0", "0", "0", "0", "0", "0", "0");
                DataGridView grid = Get<DataGridView>(editor, "dataGridView3");
                foreach (string column in new[] { "MessageID", "Byte1" })
                {
                    grid.CurrentCell = grid.Rows[0].Cells[column];
                    // CellValidated is called directly for each cell; ID 800 is expected to become
                    // 1 and byte 1FF, above 0xFF, to become 0.
                    Call(editor, "DataGridView3_CellValidated", grid, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 0));
                }
                messageId = grid.Rows[0].Cells["MessageID"].Value.ToString();
                dataByte = grid.Rows[0].Cells["Byte1"].Value.ToString();
                foreach (string column in new[] { "Destination", "Mode" })
                {
                    // A formatting error on these combo-box columns is expected to reset them to
                    // Logger and Periodic.
                    Call(editor, "DataGridView3_DataError", grid, new DataGridViewDataErrorEventArgs(new FormatException(), grid.Columns[column].Index, 0, DataGridViewDataErrorContexts.Formatting));
                }
                corrected = new[] { grid.Rows[0].Cells["Destination"].Value.ToString(), grid.Rows[0].Cells["Mode"].Value.ToString() };
            });

            Assert.Equal("1", heartbeatId);
            Assert.Contains("Heartbeat message value must be an 11 bit unsigned integer.\nLargest HEX number is 7FF.", watcher.Messages);
            Assert.Equal(new[] { "1", "0" }, new[] { messageId, dataByte });
            Assert.Equal(new[] { "Logger", "Periodic" }, corrected);
        }

        [Fact]
        public void EmptyLoggerIdAndDayMonthBaseDateAreTakenAsTheLoggerReadsThem()
        {
            string[] mirrored = null;
            string baseDate = null;
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            FormWatcher watcher;
            try
            {
                // A machine whose dates are month/day.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                watcher = RunEditor(editor =>
                {
                    Get<CheckBox>(editor, "checkBox19").Checked = true;
                    Get<CheckBox>(editor, "checkBox4").Checked = true;
                    Get<MaskedTextBox>(editor, "maskedTextBox7").Text = "";
                    // After validation the empty ID is expected as "1", and with both boxes above
                    // checked the same value appears in the two other boxes.
                    Call(editor, "MaskedTextBox7_Validated", editor, EventArgs.Empty);
                    mirrored = new[] { "maskedTextBox7", "maskedTextBox9", "maskedTextBox8" }.Select(box => Get<MaskedTextBox>(editor, box).Text).ToArray();

                    ShowPage(editor, "NodeRealTimeClock");
                    MaskedTextBox date = Get<MaskedTextBox>(editor, "maskedTextBox4");
                    date.Text = "25/12/2026 10:00:00";
                    // Under a month-first culture the day-first text must stay as typed and raise
                    // no format message.
                    Call(editor, "MaskedTextBox4_Validated", date, EventArgs.Empty);
                    baseDate = date.Text;
                });
            }
            finally
            {
                // The culture is per thread and shared with later tests on this thread, so it is
                // restored even when the run throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(new[] { "1", "1", "1" }, mirrored);
            Assert.Equal("25/12/2026 10:00:00", baseDate);
            Assert.DoesNotContain(watcher.Messages, message => message.StartsWith("Input is not in correct format"));
        }

        [Fact]
        public void Obd2ImportFillsTheTransmitList()
        {
            DataTable transmit = null;
            RunEditor((editor, watcher) =>
            {
                ShowPage(editor, "NodeTransmitList");
                transmit = Get<DataSet>(editor, "configurationDatasetTransmit").Tables[0];
                // This button opens FormSelectODBIds, which AnswerDialog fills from the reply "0C
                // 0D".
                Get<ToolStripButton>(editor, "toolStripButton6").PerformClick();
            }, reply: "0C 0D");

            Assert.Equal(new[] { "7DF/0C/80/0", "7DF/0D/80/40" }, transmit.Rows.Cast<DataRow>().Select(row => row["MessageID"] + "/" + row["Byte3"] + "/" + row["Period"] + "/" + row["Delay"]));
        }

        [Fact]
        public void FtpTestUploadsATestFileToTheServer()
        {
            string root = Directory.CreateDirectory(Path.Combine(folder, "ftp")).FullName;
            using (FtpServer server = new FtpServer(root, "logger", "secret"))
            {
                FormWatcher watcher = RunEditor(editor =>
                {
                    Get<ToolStripComboBox>(editor, "toolStripComboBox1").SelectedIndex = 2;
                    ShowPage(editor, "NodeFTP");
                    Get<CheckBox>(editor, "checkBox20").Checked = true;
                    Get<MaskedTextBox>(editor, "maskedTextBox13").Text = server.Address;
                    Get<MaskedTextBox>(editor, "maskedTextBox14").Text = "logs/";
                    Get<MaskedTextBox>(editor, "maskedTextBox16").Text = "logger";
                    Get<MaskedTextBox>(editor, "maskedTextBox17").Text = "secret";
                    Get<Button>(editor, "button1").PerformClick();
                });

                Assert.Contains("Testfile was uploaded successfully.", watcher.Messages);
                Assert.True(File.Exists(Path.Combine(root, "logs", "TestFile.txt")));
            }
        }

        [Fact]
        public void WiFiTestJoinsTheLoggerNetworkAndRestoresTheOldOne()
        {
            // The WLAN stand-in's setting, as a user gives it before the start: the PC is on no
            // network yet.
            Environment.SetEnvironmentVariable("NATIVEWIFI_NETWORKS", "home=home-key;logger-ap=logger-key");
            Environment.SetEnvironmentVariable("NATIVEWIFI_CONNECTED", null);
            // The same single interface object any WlanClient in the process returns, so the
            // editor's notifications reach this handler.
            NativeWifi.WlanClient.WlanInterface wlan = new NativeWifi.WlanClient().Interfaces.Single();
            var joined = new List<string>();
            // CurrentConnection throws when nothing is connected; each entry records the
            // notification code with the profile current at that moment.
            wlan.WlanNotification += data => joined.Add(data.GetNotificationCode + " " + wlan.CurrentConnection.ProfileName);
            string root = Directory.CreateDirectory(Path.Combine(folder, "ftp")).FullName;
            string[] wrongKey = null, afterTest = null;

            using (FtpServer server = new FtpServer(root, "logger", "secret"))
            {
                FormWatcher watcher = RunEditor((editor, w) =>
                {
                    Get<ToolStripComboBox>(editor, "toolStripComboBox1").SelectedIndex = 2;
                    ShowPage(editor, "NodeWifi");
                    Get<ComboBox>(editor, "comboBox4").SelectedIndex = 1;
                    Get<MaskedTextBox>(editor, "maskedTextBox9").Text = "home";
                    Get<MaskedTextBox>(editor, "maskedTextBox10").Text = "home-key";
                    Get<Button>(editor, "btnConnectWiFi").PerformClick();
                    // The first join from no connection raises Connected and ConnectionComplete,
                    // both naming home.
                    WaitFor(() => w.Messages.Contains("WiFi connection to \"home\" successful!") && joined.Count == 2);
                    joined.Clear();
                    // A name not in range is expected to give the no-such-WLAN message checked
                    // after the run and to raise no notification.
                    Get<MaskedTextBox>(editor, "maskedTextBox9").Text = "elsewhere";
                    Get<Button>(editor, "btnConnectWiFi").PerformClick();
                    Get<MaskedTextBox>(editor, "maskedTextBox9").Text = "logger-ap";
                    Get<MaskedTextBox>(editor, "maskedTextBox10").Text = "wrong-key";
                    Get<Button>(editor, "btnConnectWiFi").PerformClick();
                    WaitFor(() => w.Messages.Contains("Unable to connect - please check your SSID name, password and that the hotspot is in range/online."));
                    wrongKey = joined.ToArray();
                    joined.Clear();
                    Get<MaskedTextBox>(editor, "maskedTextBox10").Text = "logger-key";
                    Get<Button>(editor, "btnConnectWiFi").PerformClick();
                    // A successful test joins logger-ap and then rejoins home, giving four
                    // notifications.
                    WaitFor(() => w.Messages.Contains("WiFi connection to \"logger-ap\" successful!") && joined.Count == 4);
                    afterTest = joined.ToArray();

                    ShowPage(editor, "NodeFTP");
                    Get<CheckBox>(editor, "checkBox20").Checked = true;
                    Get<MaskedTextBox>(editor, "maskedTextBox13").Text = server.Address;
                    Get<MaskedTextBox>(editor, "maskedTextBox16").Text = "logger";
                    Get<MaskedTextBox>(editor, "maskedTextBox17").Text = "secret";
                    // The combined test is expected to leave the PC on logger-ap and upload
                    // TestFile.txt to the server's root, both asserted below.
                    Get<Button>(editor, "btnSTAandFTPTest").PerformClick();
                    WaitFor(() => w.Messages.Contains("Testfile was uploaded successfully."));
                });

                Assert.Contains("Sorry, there wasn't a WLAN with this name.", watcher.Messages);
            }

            Assert.Equal(new[] { "ConnectionComplete home" }, wrongKey);
            Assert.Equal(new[] { "Connected logger-ap", "ConnectionComplete logger-ap", "Connected home", "ConnectionComplete home" }, afterTest);
            Assert.Equal("logger-ap", wlan.CurrentConnection.ProfileName);
            Assert.True(File.Exists(Path.Combine(root, "TestFile.txt")));
        }

        [Fact]
        public void PreviewWindowFollowsTheEdits()
        {
            string before = null, after = null;
            RunEditor(editor =>
            {
                // Opens the preview window, which the editor keeps in its formPreview field.
                Get<ToolStripButton>(editor, "toolStripButton4").PerformClick();
                TextBox preview = Get<TextBox>(Get<PreviewWindow>(editor, "formPreview"), "textBoxPreview");
                before = preview.Text;
                Get<ComboBox>(editor, "comboBox3").SelectedItem = ",";
                Get<CheckBox>(editor, "checkBox9").Checked = true;
                after = preview.Text;
                Get<PreviewWindow>(editor, "formPreview").Close();
            });

            Assert.Contains("Timestamp;Type;ID;Data", before);
            // The comma separator and the checked box are expected to give a comma header with an
            // added Length column.
            Assert.Contains("Timestamp,Type,ID,Length,Data", after);
        }

        [Fact]
        public void ClosingWithUnsavedChangesWarns()
        {
            bool stayedOpen = false;
            FormWatcher watcher = RunEditor(editor =>
            {
                Get<MaskedTextBox>(editor, "maskedTextBox7").Text = "renamed";
                // The reply "No" refuses this close; RunEditor's own Close later answers "Yes".
                editor.Close();
                stayedOpen = editor.Visible;
            }, reply: "No");

            Assert.True(stayedOpen);
            // The warning must be the first message of the run.
            Assert.StartsWith("You have unsaved changes and have not exported a configuration file", watcher.Messages.First());
        }

        [Fact]
        public void LoggerDriveEnablesEjectAndEjectRunsTheEjectProgram()
        {
            bool enabledWithLogger = false, enabledAfterRemoval = true;
            FormWatcher watcher = RunEditor(editor =>
            {
                var disk = new Utilities.UsbManager.DataObjects.UsbDisk();
                foreach (var value in new[] { ("Name", "E:"), ("Model", "PelneBex. CANLogger3000"), ("FirmwareRevision", "5.30") })
                {
                    // The disk's properties are set through reflection, so their setters need not
                    // be public.
                    typeof(Utilities.UsbManager.DataObjects.UsbDisk).GetProperty(value.Item1).SetValue(disk, value.Item2);
                }
                var added = new Utilities.UsbManager.UsbStateChangedEventArgs(Utilities.UsbManager.UsbStateChange.Added, disk);
                // The USB change handler is called directly with an Added event, as the USB
                // watcher would raise it.
                Call(editor, "DoStateChanged", editor, added);
                enabledWithLogger = Get<ToolStripButton>(editor, "toolStripButton11").Enabled;
                // No such drive exists on the test machine, so ejecting is expected to fail with
                // the message checked below.
                Get<ToolStripButton>(editor, "toolStripButton11").PerformClick();
                Call(editor, "DoStateChanged", editor, new Utilities.UsbManager.UsbStateChangedEventArgs(Utilities.UsbManager.UsbStateChange.Removed, disk));
                enabledAfterRemoval = Get<ToolStripButton>(editor, "toolStripButton11").Enabled;
            });

            Assert.True(enabledWithLogger);
            Assert.False(enabledAfterRemoval);
            Assert.Contains(watcher.Messages, message => message.StartsWith("Drive E: was not ejected"));
        }
    }
}
