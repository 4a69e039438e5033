// 替身（stand-in）：代替 OCXTOCHENLib（读取证书锁序列号/印章信息的 ActiveX 控件的 COM 互操作接口）。
// 只声明 AxOCXTOCHENLib 的包装 AxOcxToFennerel 用到的两个接口。Mono 不支持 COM/ActiveX：包装的基类
// 改为 OcxHost.cs（UserControl），控件本身为 SoftOcxToFennerel.cs（读软件证书锁）。
namespace OCXTOCHENLib
{
    /// <summary>
    /// 控件的调度接口
    /// </summary>
    public interface _DOcxToFennerel
    {
        string ReadSerial(int prmUserType);

        string ReadSealInfo();

        string ReadInfoByType(string infoType);

        string XSReadVersionInfo();

        int XSSetKeyList(string strKeyList);

        void XSClearList();

        string XSReadLineTime(short nIndex);

        void XSAddAboutLicense(string strLicense);

        void AboutBox();
    }

    /// <summary>
    /// 控件的事件接口（代码没有订阅任何事件）
    /// </summary>
    public interface _DOcxToFennerelEvents
    {
    }
}
