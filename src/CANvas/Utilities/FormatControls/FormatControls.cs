using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using CANvas.Utilities.Enumerations;

namespace CANvas.Utilities.FormatControls
{
    /// <summary>
    /// Shared formatting of the windows' controls.
    /// </summary>
    public static class FormatControls
    {
        /// <summary>
        /// Adds a "Guides" menu at the right end of the tool strip, one entry per guide; an entry
        /// opens its page in the user's browser.
        /// </summary>
        public static void AddWebsiteGuidesToToolStrip(ToolStrip toolStrip, List<UserGuide> guides)
        {
            ToolStripDropDownButton guidesButton = new ToolStripDropDownButton("Guides") { Alignment = ToolStripItemAlignment.Right };
            foreach (WebsiteGuide guide in new WebsiteGuides(guides).Guides)
            {
                ToolStripItem item = guidesButton.DropDownItems.Add(guide.Title.Replace("&&", "&"));
                item.ToolTipText = guide.ToolTip;
                item.Click += (sender, e) => Process.Start(guide.Url);
            }
            toolStrip.Items.Add(guidesButton);
        }
    }
}
