namespace BridaLin.Proxy.Utility
{
    /// <summary>
    /// Numeric values may be stored or compared elsewhere, so keep them fixed.
    /// </summary>
    public enum EnumConnectMode
    {
        Local = 0,
        API = 1
    }
}
