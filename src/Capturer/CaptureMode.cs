/*
 * Selects whether a capture covers the whole screen or one window.
 */
using System.Drawing.Imaging;
namespace Capturer
{
    public enum CaptureMode
    {
        Screen,
        Window
    }
}
