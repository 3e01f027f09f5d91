using System.Windows.Forms;

namespace CANvas
{
    /// <summary>
    /// Shows the terms and conditions; OK accepts them, Cancel or closing the window declines.
    /// </summary>
    public partial class FormTermsAndConditions : Form
    {
        public FormTermsAndConditions()
        {
            InitializeComponent();
        }
    }
}
