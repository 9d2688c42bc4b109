// Stand-in for the device's Microsoft.WindowsCE.Forms assembly: the screen's orientation is read
// from the primary screen's shape, as the device's rotation turns its 480x800 screen to 800x480.
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public static class SystemSettings
    {
        /// <summary>
        /// Angle90 when the primary screen is wider than tall, else Angle0.
        /// </summary>
        public static ScreenOrientation ScreenOrientation
        {
            get
            {
                System.Drawing.Rectangle bounds = Screen.PrimaryScreen.Bounds;
                return bounds.Width > bounds.Height ? ScreenOrientation.Angle90 : ScreenOrientation.Angle0;
            }
        }
    }
}
