using System.Drawing;
using System.Windows.Forms;
using CANvas.Base;

namespace CANvas.Configuration
{
    /// <summary>
    /// Shows how a log file written with the current configuration begins; it opens beside the
    /// configuration window and follows its edits.
    /// </summary>
    public partial class PreviewWindow : Form
    {
        /// <summary>
        /// The window takes the owner's height and stands to its right.
        /// </summary>
        public PreviewWindow(string text, int left, int top, int width, int height, CANvasSettings canvasSettings)
        {
            InitializeComponent();
            Location = new Point(left + width, top);
            Height = height;
            UpdatePreview = text;
        }

        public string UpdatePreview
        {
            set
            {
                textBoxPreview.Text = value;
            }
        }
    }
}
