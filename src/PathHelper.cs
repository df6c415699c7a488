using System.Drawing;
using System.Drawing.Drawing2D;

namespace Brivato.Erp.AIO7CefSetup
{
    public static class PathHelper
    {
        /// <summary>
        /// The rectangle that a 1-px pen draws on the outermost pixels of a control of this size.
        /// </summary>
        public static GraphicsPath SetPath(Point origin, int width, int height)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(new Rectangle(origin.X, origin.Y, width - 1, height - 1));
            return path;
        }
    }
}
