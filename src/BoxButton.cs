namespace Brivato.Erp.AIO7CefSetup
{
    /// <summary>
    /// The box buttons that BaseForm places in its top right corner.
    /// </summary>
    public enum BoxButton
    {
        Close,
        Maxium,
        Minum,
        Setting
    }
}
