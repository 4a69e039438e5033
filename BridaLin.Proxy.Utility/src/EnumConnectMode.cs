/*
 * Value 1 is shared by API and every later alias, so CreateProxy treats each alias as API, while
 * Local (0) loads the BLL assembly.
 */
namespace BridaLin.Proxy.Utility
{
    public enum EnumConnectMode
    {
        Local = 0,
        API = 1,
        // 界面代码按各种远程方式取代理；这些远程方式都经 API 代理（BridaLin.ProxyService）访问平台
        Http = API,
        HTTP = API,
        Web = API,
        WebService = API,
        WCF = API,
        Remote = API,
        DIRECTCONNECT = API,
        Auto = API,
        TCP = API,
        Channel = API,
        CallServiceDirect = API,
        DtoMapper = API
    }
}
