/*
 * Records user activity on one window in the shared ActionLog. The constructor logs that the form
 * was shown and walks its control tree, attaching one click handler to tool strip items,
 * button-based controls, tree views and list controls. ActionLoggerTierDown walks the same tree to
 * detach that handler, then logs the close.
 */
using System;
using System.Windows.Forms;

namespace CANvas.Utilities.ActionLogger
{
    /// <summary>
    /// Writes the user's clicks and choices on one window to the action log, from the moment the
    /// window is shown until it is torn down.
    /// </summary>
    public class ActionLogger
    {
        public ActionLogger(Form form)
        {
            LogAction("Shown: " + form.Name);
            Hook(form, true);
        }

        public void ActionLoggerTierDown(Form form)
        {
            Hook(form, false);
            LogAction("Closed: " + form.Name);
        }

        public void LogAction(string action)
        {
            ActionLog.LogAction(action);
        }

        private void Hook(Control parent, bool attach)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is ToolStrip toolStrip)
                {
                    foreach (ToolStripItem item in toolStrip.Items)
                    {
                        // Removing before adding keeps an item from logging a click twice if the
                        // form is hooked again; with attach false, only the removal runs.
                        item.Click -= Control_Click;
                        if (attach) item.Click += Control_Click;
                    }
                }
                else if (control is ButtonBase || control is TreeView || control is ListControl)
                {
                    control.Click -= Control_Click;
                    if (attach) control.Click += Control_Click;
                }
                // A ToolStrip's items are not in its Controls, hence the loop above.
                Hook(control, attach);
            }
        }

        private void Control_Click(object sender, EventArgs e)
        {
            // A ToolStripItem is not a Control, so it is named by name and text; any other sender
            // is cast to Control.
            string name = sender is ToolStripItem item ? item.Name + " (" + item.Text + ")" : ((Control)sender).Name;
            LogAction("Click: " + name);
        }
    }
}
