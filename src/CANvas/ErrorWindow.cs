using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CANvas
{
    /// <summary>
    /// Shows a bug report; OK sends it, Cancel does not.
    /// </summary>
    public partial class ErrorWindow : Form
    {
        /// <summary>
        /// The report is HTML; it is shown as text, with a line break for each row and break tag.
        /// </summary>
        public ErrorWindow(string reportHtml)
        {
            InitializeComponent();
            string text = Regex.Replace(reportHtml, "<br>|</tr>", "\r\n");
            text = Regex.Replace(text, "</td>", " ");
            textBoxReport.Text = Regex.Replace(text, "<[^>]*>", string.Empty).Replace("\n\n", "\r\n");
        }
    }
}
