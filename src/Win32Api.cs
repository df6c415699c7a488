using System;
using System.Runtime.InteropServices;

namespace Brivato.Erp.AIO7CefSetup
{
    /// <summary>
    /// The user32 calls and message values that BaseForm uses.
    /// </summary>
    public static class Win32Api
    {
        public enum WM
        {
            GETMINMAXINFO = 0x0024,
            WINDOWPOSCHANGING = 0x0046,
            NCCALCSIZE = 0x0083,
            NCHITTEST = 0x0084,
            NCPAINT = 0x0085,
            NCACTIVATE = 0x0086,
            SYSCOMMAND = 0x0112
        }

        public enum SC
        {
            // SC_MOVE (0xF010) with HTCAPTION (2): the system move loop, as a caption drag.
            DRAGMOVE = 0xF012
        }

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        // Signed, so that a point left of or above the primary screen stays negative.
        public static short LoWord(IntPtr value)
        {
            return (short)(long)value;
        }

        public static short HiWord(IntPtr value)
        {
            return (short)((long)value >> 16);
        }
    }
}
