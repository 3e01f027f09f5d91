/*
 * A base form that switches every control's font family on Load, creates an ActionLogger on Shown,
 * and saves its CANvasSettings object to the settings file when closing. Only the constructor that
 * takes settings wires these events. It also makes sure a settings file exists before any settings
 * are loaded. A form built with the parameterless constructor does none of this.
 */
using CANvas.Properties;
using CANvas.Utilities.ActionLogger;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PublicFunctions = CANvas.Utilities.PublicFunctions.PublicFunctions;

namespace CANvas.Base
{
    public class CANvasForm : Form
    {
        protected ActionLogger ActionLogger { get; set; }
        protected CANvasSettings CANvasSettingsObj { get; set; }
        public bool GoBack { get; protected set; } = false;
        
        /// <summary>
        /// For Form Designer Purposes only
        /// !!! Don't delete, even if it's not being used
        /// </summary>
        public CANvasForm() { }

        /// <summary>
        /// Constructor for Parent Form's CANvasForm Derived Class Instantiation
        /// </summary>
        public CANvasForm(CANvasSettings canvasSettings)
        {
            Load += new EventHandler(this.OnFormLoad);
            Shown += new EventHandler(this.OnFormShown);
            FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            CANvasSettingsObj = canvasSettings;

            string canvasSettingsFile = Settings.Default.CANvasSettingsFile;
            // When the file is missing, a default CANvasSettings is written first, so the file
            // exists before GetSettings runs below.
            if (!File.Exists(canvasSettingsFile))
            {
                PublicFunctions.SaveCANvasSettings(new CANvasSettings(), canvasSettingsFile);
            }

            // An object passed in is kept by reference, so a caller handing over its own settings
            // shares that instance, and this form's closing save writes the caller's changes too.
            if (CANvasSettingsObj == null)
            {
                CANvasSettingsObj = CANvasSettings.GetSettings();
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            IterateThroughControls(this);
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            // The logger is created on Shown rather than Load, so it is still null if the form
            // closes before being shown; OnFormClosing checks for this.
            ActionLogger = new ActionLogger(this);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            PublicFunctions.SaveCANvasSettings(CANvasSettingsObj, Settings.Default.CANvasSettingsFile);

            if (ActionLogger != null)
            {
                ActionLogger.ActionLoggerTierDown(this);
            }
        }

        /// <summary>
        /// Walks the control tree depth-first and restyles children before their parent. ToolStrip
        /// items are not Controls, so they are reached through Items, and only the top-level items
        /// are visited.
        /// </summary>
        private void IterateThroughControls(Control control)
        {
            if (control is ToolStrip)
            {
                foreach (ToolStripItem item in ((ToolStrip)control).Items)
                {
                    this.AdjustToolStripItem(item);
                }
            }
            else
            {
                foreach (Control childControl in control.Controls)
                {
                    this.IterateThroughControls(childControl);
                }
            }

            this.AdjustControl(control);
        }

        private void AdjustControl(Control control)
        {
            // Keeps the current size and style and swaps only the family.
            control.Font = new Font("Comfortaa", control.Font.Size, control.Font.Style);
        }

        private void AdjustToolStripItem(ToolStripItem item)
        {
            item.Font = new Font("Comfortaa", item.Font.Size, item.Font.Style);
        }
    }
}
