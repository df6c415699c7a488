using System.Drawing;
using System.Runtime.InteropServices;

namespace Brivato.Erp.AIO7CefSetup
{
    /// <summary>
    /// The Win32 MINMAXINFO that WM_GETMINMAXINFO points to.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MINMAXINFO
    {
        public Point reserved;
        public Size maxSize;
        public Point maxPosition;
        public Size minTrackSize;
        public Size maxTrackSize;
    }
}
