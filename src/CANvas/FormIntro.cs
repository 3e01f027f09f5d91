using System;
using CANvas.Base;
using CANvas.Configuration;
using CANvas.Convert;
using CANvas.Properties;

namespace CANvas
{
    /// <summary>
    /// The start window: one button per screen of the program.
    /// </summary>
    public partial class FormIntro : CANvasForm
    {
        public FormIntro() : base(null)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The start window waits hidden while the editor is open; Home in the editor brings it
        /// back, closing the editor otherwise ends the program.
        /// </summary>
        private void ButtonConfiguration_Click(object sender, EventArgs e)
        {
            Hide();
            using (FormCustomID formCustomID = new FormCustomID(CANvasSettingsObj))
            {
                formCustomID.ShowDialog();
                if (!formCustomID.GoBack)
                {
                    Close();
                    return;
                }
            }
            Show();
        }

        /// <summary>
        /// An applied entry becomes the conversion rule file that monitor mode reads next to the program.
        /// </summary>
        private void ButtonEntryDesigner_Click(object sender, EventArgs e)
        {
            using (EntryDesigner entryDesigner = new EntryDesigner(CANvasSettingsObj))
            {
                entryDesigner.ShowDialog(this);
                if (entryDesigner.Apply)
                {
                    entryDesigner.WriteConversionRuleFile(AppDomain.CurrentDomain.BaseDirectory + Settings.Default.MonitorModeConversionFile);
                }
            }
        }
    }
}
