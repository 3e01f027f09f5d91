using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Capturer
{
    /// <summary>
    /// Saves a picture of the active window, or of the whole screen, for a bug report.
    /// </summary>
    public static class ScreenCapturer
    {
        /// <summary>
        /// Window mode falls back to the whole screen when no window of the program is active.
        /// </summary>
        public static void CaptureAndSave(string path, CaptureMode mode, ImageFormat format)
        {
            Rectangle bounds = mode == CaptureMode.Window && Form.ActiveForm != null
                ? Form.ActiveForm.Bounds
                : Screen.PrimaryScreen.Bounds;
            using (Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }
                bitmap.Save(path, format);
            }
        }
    }
}
