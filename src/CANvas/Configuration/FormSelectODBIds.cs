using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CANvas.Configuration
{
    /// <summary>
    /// Lets the user pick OBD2 PIDs to request through the transmit list, at most as many as the
    /// list can hold.
    /// </summary>
    public partial class FormSelectODBIds : Form
    {
        private readonly List<ObdPid> pids;
        private readonly int maxSelectable;

        public FormSelectODBIds(List<ObdPid> pids, int maxSelectable)
        {
            InitializeComponent();
            this.pids = pids;
            this.maxSelectable = maxSelectable;
            checkedListBoxPids.Items.AddRange(pids.Select(pid => (object)(pid.Trigger + "  " + pid.Name)).ToArray());
            UpdateCountLabel(0);
        }

        /// <summary>
        /// The PIDs of the checked entries, in list order.
        /// </summary>
        public IEnumerable<string> GetSelectedObdIds()
        {
            return checkedListBoxPids.CheckedIndices.Cast<int>().Select(index => pids[index].Trigger).ToList();
        }

        /// <summary>
        /// A check beyond the maximum is refused.
        /// </summary>
        private void CheckedListBoxPids_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int count = checkedListBoxPids.CheckedIndices.Count + (e.NewValue == CheckState.Checked ? 1 : -1);
            if (count > maxSelectable)
            {
                e.NewValue = CheckState.Unchecked;
                count = maxSelectable;
            }
            UpdateCountLabel(count);
        }

        private void UpdateCountLabel(int count)
        {
            labelCount.Text = count + " of at most " + maxSelectable + " PIDs selected";
        }
    }
}
