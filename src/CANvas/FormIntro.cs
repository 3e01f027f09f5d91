using System;
using CANvas.Base;
using CANvas.Configuration;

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
    }
}
