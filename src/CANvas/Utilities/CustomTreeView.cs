/*
 * Tree view that swallows left-button double-click window messages and passes every other message
 * on to the standard TreeView handling.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CANvas.Utilities
{
    public class CustomTreeView : TreeView
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        protected override void WndProc(ref Message m)
        {
            // 0x203 is WM_LBUTTONDBLCLK.
            if (m.Msg != 0x203) //https://stackoverflow.com/questions/17143766/winforms-custom-treeview-with-node-checkbox#answer-36523494
                base.WndProc(ref m);
        }
    }
}
