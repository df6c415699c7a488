using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one X display; tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brivato.Erp.AIO7CefSetup.Tests
{
    internal static class Ui
    {
        /// <summary>Raises a mouse or click event as the window system would, through the protected On* method.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        public static int Pixel(Control control, int x, int y)
        {
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                return bitmap.GetPixel(x, y).ToArgb();
            }
        }
    }
}
