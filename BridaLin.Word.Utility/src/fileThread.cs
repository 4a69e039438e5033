/*
 * Runs whatever delegate DoAction holds when DoThread is called; with DoAction null, nothing runs.
 */
using System;
using CSharp.Common;

namespace BridaLin.Word.Utility
{
    public class fileThread : ThreadBase
    {
        public Action DoAction;
        /// <summary>
        /// 执行Action方法.
        /// </summary>
        protected override void DoThread()
        {
            if (DoAction != null)
                DoAction();
        }
    }
}
