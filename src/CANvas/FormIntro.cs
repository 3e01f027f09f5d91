using System;
using CANvas.Base;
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
