// 替身（stand-in）：代替 AxHost 承载 OCXTOCHENLib 的 ActiveX 控件（Mono 下 AxHost 不能创建 COM 控件与窗口）。
// AxOCXTOCHENLib 的包装 AxOcxToFennerel 以此为基类：一个普通的 UserControl，按 CLSID 创建下面的
// SoftOcxToFennerel（读 stubs/CaKey 软件证书锁），提供包装用到的 AxHost 成员（GetOcx、AttachInterfaces、
// CreateSink/DetachSink、AboutBoxDelegate/SetAboutBoxDelegate、OcxState、ISupportInitialize）。
// 软件控件没有事件（事件接口为空），所以不连接事件接收器：不调用 CreateSink/DetachSink
// （Mono 的 AxHost.ConnectionPointCookie 构造与终结都抛 NotImplementedException，终结器里的异常会结束进程）。
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace OCXTOCHENLib
{
    /// <summary>
    /// ActiveX 控件的承载基类（UserControl）
    /// </summary>
    public class OcxHost : UserControl, ISupportInitialize
    {
        /// <summary>
        /// 证书锁控件的 CLSID
        /// </summary>
        private const string ClsidOcxToFennerel = "172d96d5-e22e-4029-81fb-b9294a899afa";

        private readonly string clsid;
        private object ocx;
        private bool attached;

        public OcxHost(string clsid)
        {
            this.clsid = clsid;
        }

        /// <summary>
        /// 控件保存的状态（软件控件没有需要恢复的状态）
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// 初始化结束时创建控件并连接接口
        /// </summary>
        public void EndInit()
        {
            Attach();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Attach();
        }

        /// <summary>
        /// 关于框委托
        /// </summary>
        protected delegate void AboutBoxDelegate();

        /// <summary>
        /// 设置关于框委托（软件控件没有关于框）
        /// </summary>
        protected void SetAboutBoxDelegate(AboutBoxDelegate d)
        {
        }

        /// <summary>
        /// 按 CLSID 创建的控件对象
        /// </summary>
        protected object GetOcx()
        {
            if (ocx == null)
            {
                if (!string.Equals(clsid, ClsidOcxToFennerel, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException("未知的 ActiveX 控件：" + clsid);
                }
                ocx = new SoftOcxToFennerel();
            }
            return ocx;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        private void Attach()
        {
            if (attached)
            {
                return;
            }
            attached = true;
            AttachInterfaces();
        }
    }
}
