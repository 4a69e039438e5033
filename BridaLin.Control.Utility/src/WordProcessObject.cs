/*
 * Finds the first WinWord and Excel process whose start time falls within the inclusive
 * TimeStart..TimeEnd window, and later kills both. The caller sets the window, starts the
 * application, then calls the save method. Until a match is stored, each field holds a new Process
 * with no started process behind it. Dispose kills each process separately and passes every
 * failure to OnException.
 */
using System;
using System.Diagnostics;

namespace BridaLin.Control.Utility
{
    class WordProcessObject
    {
        public delegate void DelegateException(Exception exception);
        /// <summary>
        /// Raised once for each failed Kill. With no subscriber, the exception is dropped.
        /// </summary>
        public event DelegateException OnException;//双击word事发生异常时触发此事件
        protected void DoException(Exception exception)
        {
            if (OnException != null)
            {
                OnException(exception);
            }
        }
        #region 公开属性
        /// <summary>
        /// Both default to construction time, so if they are never set, only a process started at
        /// exactly that instant can match.
        /// </summary>
        private DateTime _timeStart = DateTime.Now;
        private DateTime _timeEnd = DateTime.Now;//寻找Word进程时间段，在这个时间段开始的进程才可能是新开的Word
        private Process _wordProc = new Process();
        private Process _excelProc = new Process();
        #endregion
        #region 公开方法
        /// <summary>
        /// 双击word启动Word进程后执行，记录Word进程
        /// </summary>
        public void WordProcessInfoSave()
        {
            // Bounds are inclusive and the first match in returned order wins. No match leaves the
            // previously stored process in place.
            Process[] processArr = Process.GetProcessesByName("WinWord");
            foreach (Process proc in processArr)
            {
                if (proc.StartTime >= _timeStart && proc.StartTime <= _timeEnd)
                {
                    _wordProc = proc;                    
                    break;
                }

            }
        }
        public void ExcelProcessInfoSave()
        {
            Process[] processArr = Process.GetProcessesByName("Excel");
            foreach (Process proc in processArr)
            {
                if (proc.StartTime >= _timeStart && proc.StartTime <= _timeEnd)
                {
                     _excelProc = proc;
                    break;
                }

            }
        }
        public Process WordProc
        {
            get { return _wordProc; }
        }
        public Process ExcelProc
        {
            get { return _excelProc; }
        }
      
        public DateTime TimeStart
        {
            get { return _timeStart; }
            set { _timeStart = value; }
        }
        public DateTime TimeEnd
        {
            get { return _timeEnd; }
            set { _timeEnd = value; }
        }
        
        #endregion
        #region 私有方法

        public void Dispose()
        {
            try
            {
                // Each Kill has its own try, so a failure on Word still lets Excel be killed.
                _wordProc.Kill();
            }
            catch (Exception eX)
            {
                DoException(eX);
            }
            try
            {
                _excelProc.Kill();
            }
            catch (Exception eX)
            {
                DoException(eX);
            }
        }

      
    }
    #endregion
}
