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
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "canvas-config-" + Guid.NewGuid())).FullName;

        public ConfigurationEditorTests()
        {
            // The export dialog starts at the desktop, which Mono takes from this variable.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", folder);
        }

        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }

        /// <summary>
        /// A user's answers: message boxes get the reply (the first button when it has none),
        /// the folder dialog is confirmed and the open dialog opens fileToOpen.
        /// </summary>
        private static bool AnswerDialog(Form form, string reply = "OK", string fileToOpen = null)
        {
            if (FormWatcher.IsMessageBox(form))
            {
                FormWatcher.ClickText(form, reply);
            }
            else if (form.Text == "Browse For Folder")
            {
                FormWatcher.ClickText(form, "OK");
            }
            else if (form.Text == "Open")
            {
                FormWatcher.All(form).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = fileToOpen;
                FormWatcher.ClickText(form, "Open");
            }
            else
            {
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
            FormCustomID editor = new FormCustomID(new CANvasSettings());
            bool closing = false;
            FormWatcher watcher = new FormWatcher(form =>
            {
                if (form == editor)
                {
                    act(editor);
                    closing = true;
                    editor.Close();
                }
                else
                {
                    AnswerDialog(form, closing ? "Yes" : reply);
                }
            });
            using (watcher)
            using (editor)
            {
                editor.ShowDialog();
            }
            return watcher;
        }

        /// <summary>
        /// Selects the page's node in the tree, as a user does before working on a page.
        /// </summary>
        private static void ShowPage(FormCustomID editor, string node)
        {
            TreeView tree = Get<TreeView>(editor, "treeView1");
            tree.SelectedNode = tree.Nodes.Find(node, true).Single();
        }

        private static Dictionary<string, Dictionary<string, string>> ReadIni(string path)
        {
            var sections = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> section = null;
            foreach (string line in File.ReadAllLines(path).Select(l => l.Split(';')[0].Trim()).Where(l => l.Length > 0))
            {
                if (line.StartsWith("["))
                {
                    sections[line] = section = new Dictionary<string, string>();
                }
                else if (section != null && line.Contains("="))
                {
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
                    Get<CheckBox>(editor, "checkBox1").Checked = false;
                    Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem").PerformClick();
                    Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem").PerformClick();
                    ShowPage(editor, "NodeTransmitList");
                    Get<ToolStripButton>(editor, "bindingNavigatorAddNewItem1").PerformClick();
                    ShowPage(editor, "NodeWifi");
                    Get<ComboBox>(editor, "comboBox4").SelectedIndex = 1;
                    Get<MaskedTextBox>(editor, "maskedTextBox9").Text = "hotspot";
                    Call(editor, "MaskedTextBox9_Validated", editor, EventArgs.Empty);
                    Get<CheckBox>(editor, "checkBox20").Checked = true;
                    Get<MaskedTextBox>(editor, "maskedTextBox13").Text = "ftp.example.org";
                    Get<ToolStripButton>(editor, "toolStripButton14").PerformClick();
                    ini = ReadIni(Path.Combine(Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR"), "config.ini"));

                    Get<MaskedTextBox>(editor, "maskedTextBox7").Text = "changed";
                    Get<ComboBox>(editor, "comboBox1").SelectedIndex = 0;
                    Get<ToolStripComboBox>(editor, "toolStripComboBox1").SelectedIndex = 0;
                    Get<ToolStripButton>(editor, "toolStripButton9").PerformClick();
                    loadedModel = Get<ToolStripComboBox>(editor, "toolStripComboBox1").SelectedIndex;
                    loadedBase = Get<ToolStripComboBox>(editor, "toolStripComboBox2").SelectedIndex;
                    loadedLoggerId = Get<MaskedTextBox>(editor, "maskedTextBox7").Text;
                    loadedBitRate = (string)Get<ComboBox>(editor, "comboBox1").SelectedItem;
                    loadedSsid = Get<MaskedTextBox>(editor, "maskedTextBox9").Text;
                    loadedFtpHost = Get<MaskedTextBox>(editor, "maskedTextBox13").Text;
                    loadedIds = Get<DataSet>(editor, "configurationDatasetIndividual").Tables[0].Rows.Count;
                    loadedTransmit = Get<DataSet>(editor, "configurationDatasetTransmit").Tables[0].Rows.Count;
                    unsavedAfterLoad = (bool)Call(editor, "UnsavedChanges");
                    Get<ToolStripButton>(editor, "toolStripButton7").PerformClick();
                }
                else
                {
                    AnswerDialog(form, fileToOpen: Path.Combine(Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR"), "config.xml"));
                }
            }))
            {
                Application.Run(new FormIntro());
            }

            Assert.Equal(2, introShown);
            Assert.Equal("truck7", ini["[log]"]["loggerID"]);
            Assert.Equal("500000", ini["[can]"]["bitrate"]);
            Assert.Equal(new[] { "true", "true", "1FFFFFFF", "0" }, new[] { ini["[channel1]"]["channelEnb"], ini["[channel1]"]["extendedID"], ini["[channel1]"]["msgIDMask"], ini["[channel1]"]["msgID"] });
            Assert.Equal(new[] { "true", "1" }, new[] { ini["[channel2]"]["channelEnb"], ini["[channel2]"]["msgID"] });
            Assert.Equal("false", ini["[channel3]"]["channelEnb"]);
            Assert.Equal(new[] { "100", "{0000000000000000}" }, new[] { ini["[transmit1]"]["period"], ini["[transmit1]"]["msgData"] });
            Assert.Equal(new[] { "5", "hotspot" }, new[] { ini["[WIFI]"]["appMode"], ini["[WIFI]"]["appSSID"] });
            Assert.Equal(new[] { "true", "ftp.example.org" }, new[] { ini["[FTP]"]["ftpEnb"], ini["[FTP]"]["serverAddr"] });

            Assert.Equal(new object[] { 2, 0, "truck7", "500000", "hotspot", "ftp.example.org", 2, 1 },
                new object[] { loadedModel, loadedBase, loadedLoggerId, loadedBitRate, loadedSsid, loadedFtpHost, loadedIds, loadedTransmit });
            Assert.False(unsavedAfterLoad);
        }
    }
}
