namespace Brivato.Erp.AIO7CefSetup
{
    /// <summary>
    /// WM_NCHITTEST results for the resize edges and corners.
    /// </summary>
    public enum HitTest
    {
        HTLEFT = 10,
        HTRIGHT = 11,
        HTTOP = 12,
        HTTOPLEFT = 13,
        HTTOPRIGHT = 14,
        HTBOTTOM = 15,
        HTBOTTOMLEFT = 16,
        HTBOTTOMRIGHT = 17
    }
}
