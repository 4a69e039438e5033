// 替身（stand-in）：代替 CSkin 界面库的 CSharp.Common.ThreadBase（NuGet 未提供）。
// 派生类重写 DoThread；Start 在后台线程上运行它（代码里只有 BridaLin.Word.Utility 的 fileThread 派生自它）。
using System.Threading;

namespace CSharp.Common
{
    /// <summary>
    /// 线程基类
    /// </summary>
    public abstract class ThreadBase
    {
        private Thread thread;

        /// <summary>
        /// 线程执行的内容
        /// </summary>
        protected abstract void DoThread();

        /// <summary>
        /// 在后台线程上启动 DoThread
        /// </summary>
        public void Start()
        {
            thread = new Thread(DoThread);
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
