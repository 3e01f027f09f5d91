/*
 * Shared handlers that windows attach to their controls' paint and click events. The draw handlers
 * paint combo box items and tab headers themselves, the group box handler hands its drawing to
 * CANvert_GeneralFunctions, and the link handler starts the link's target.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CANvert;

namespace CANvas.Utilities.CommonEvents
{
    /// <summary>
    /// Event handlers shared by the windows: owner-drawn combo boxes, tabs and group boxes, and
    /// links that open the user's browser.
    /// </summary>
    public static class CommonEvents
    {
        public static void WhiteComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // The index is -1 when there is no item to draw, such as an empty list; indexing Items
            // with it would throw.
            if (e.Index < 0)
            {
                return;
            }
            System.Windows.Forms.ComboBox senderComboBox = sender as System.Windows.Forms.ComboBox;
            if (senderComboBox.Enabled)
            {
                // In an enabled box, a selected item is drawn in highlight colors and any other
                // item in the box's own colors; a disabled box greys every item with
                // LightSlateGray.
                if ((e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.SystemColors.Highlight), e.Bounds);
                    e.Graphics.DrawString(senderComboBox.Items[e.Index].ToString(), e.Font, new System.Drawing.SolidBrush(System.Drawing.SystemColors.Window), new System.Drawing.Point(e.Bounds.X, e.Bounds.Y));
                }
                else
                {
                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(senderComboBox.BackColor), e.Bounds);
                    e.Graphics.DrawString(senderComboBox.Items[e.Index].ToString(), e.Font, new System.Drawing.SolidBrush(senderComboBox.ForeColor), new System.Drawing.Point(e.Bounds.X, e.Bounds.Y));
                }
            }
            else
            {
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(senderComboBox.BackColor), e.Bounds);
                e.Graphics.DrawString(senderComboBox.Items[e.Index].ToString(), e.Font, new System.Drawing.SolidBrush(System.Drawing.Color.LightSlateGray), new System.Drawing.Point(e.Bounds.X, e.Bounds.Y));
            }
            e.DrawFocusRectangle();
        }

        public static void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Styling of tabControl1
            // Get the item from the collection.
            TabPage _tabPage = ((TabControl)sender).TabPages[e.Index];

            Graphics g = e.Graphics;

            // The header is filled with its page's own BackColor, so it blends with the page
            // beneath it.
            Brush _textBrush = new System.Drawing.SolidBrush(_tabPage.BackColor);
            g.FillRectangle(_textBrush, e.Bounds);

            // Use our own font.
            Rectangle _tabTextArea = e.Bounds;

            // The selected tab's text is raised 2 pixels and other tabs' text lowered 1. The test
            // is exact equality, so a state that combines Selected with another flag takes the
            // offset of 1.
            int offsetY = e.State == DrawItemState.Selected ? -2 : 1;
            _tabTextArea.Offset(1, offsetY);

            // This is the same teal that GroupBox_Paint passes for group boxes.
            TextRenderer.DrawText(e.Graphics, _tabPage.Text, _tabPage.Font, _tabTextArea, Color.FromArgb(14, 107, 134));

        }

        public static void GroupBox_Paint(object sender, PaintEventArgs e)
        {
            CANvert_GeneralFunctions.DrawGroupBox(sender as GroupBox, e.Graphics, Color.FromArgb(14, 107, 134), SystemColors.ControlDark);
        }

        /// <summary>
        /// Opens the link's data, or the label's text when the link carries none.
        /// </summary>
        public static void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The "as" cast also yields null when LinkData is an object that is not a string, so
            // the label's text is used then too.
            Process.Start(e.Link.LinkData as string ?? ((LinkLabel)sender).Text);
        }
    }
}
