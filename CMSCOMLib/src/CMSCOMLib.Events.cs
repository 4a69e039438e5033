/*
 * 替身（stand-in）：CMSCOMLib 互操作程序集里本目录缺少的部分——事件接口 _DCMSCOMEvents、
 * _DCMSCOMEvents_Event，coclass 接口 CMSCOM，以及 _DCMSCOMEvents_EventProvider 的 Cleanup。
 * 控件没有代码订阅的事件，所以事件接口没有成员。Mono 不支持 COM，本程序集在 Mono 上不会真正创建 CMSCOMClass。
 */
namespace CMSCOMLib
{
    /// <summary>
    /// 控件的事件调度接口（没有被订阅的事件）
    /// </summary>
    [System.Runtime.InteropServices.Guid("CF933045-B1C9-4ECE-A7D1-AE3E9AE6C3A8")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DCMSCOMEvents
    {
    }

    /// <summary>
    /// 事件接口的 .NET 事件视图
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_DCMSCOMEvents), typeof(_DCMSCOMEvents_EventProvider))]
    public interface _DCMSCOMEvents_Event
    {
    }

    /// <summary>
    /// coclass 接口：调度接口加事件
    /// </summary>
    [System.Runtime.InteropServices.Guid("6CE765B1-CD1B-44A0-ABE6-66723E25BB44")]
    [System.Runtime.InteropServices.CoClass(typeof(CMSCOMClass))]
    public interface CMSCOM : _DCMSCOM, _DCMSCOMEvents_Event
    {
    }

    internal sealed partial class _DCMSCOMEvents_EventProvider
    {
        /// <summary>
        /// 断开所有事件接收器并释放连接点。
        /// </summary>
        private void Cleanup()
        {
            if (this.m_ConnectionPoint == null)
            {
                return;
            }
            if (this.m_aEventSinkHelpers != null)
            {
                foreach (_DCMSCOMEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                {
                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }
                this.m_aEventSinkHelpers.Clear();
            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
            this.m_ConnectionPoint = null;
        }
    }
}
