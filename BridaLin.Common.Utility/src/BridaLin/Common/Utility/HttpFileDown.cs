using System;
using System.IO;
using System.Net;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 下载文件的一个块：按Range从HttpUrl读取[TranOffset, BlockEnd)写入本地文件的同一位置
    /// </summary>
    internal class HttpFileDown
    {
        /// <summary>
        /// 读写缓冲区大小
        /// </summary>
        private const int BufferSize = 64 * 1024;

        private readonly FileBlock _block;
        private readonly string _httpUrl;
        private HttpWebRequest _request;
        private bool _isRuning;
        private long _windowBytes;
        private DateTime _windowStart = DateTime.Now;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="block">要下载的文件块</param>
        /// <param name="httpUrl">文件下载的URL</param>
        public HttpFileDown(FileBlock block, string httpUrl)
        {
            _block = block;
            _httpUrl = httpUrl;
        }

        /// <summary>
        /// 当前块（TranOffset为已下载到的位置），用于保存下载历史
        /// </summary>
        internal FileBlock CurrentBlock
        {
            get { return _block; }
        }

        /// <summary>
        /// 下载速度,单位：字节/秒，用100ms内下载的字节数估值
        /// </summary>
        public long Speed { get; set; }

        /// <summary>
        /// 块下载完成
        /// </summary>
        public event BlockTranOver BlockTranOver;

        /// <summary>
        /// 读到一段数据
        /// </summary>
        public event BlockReader BlockReader;

        /// <summary>
        /// 下载异常
        /// </summary>
        public event FileTransferException FileTransferException;

        /// <summary>
        /// 下载该块，出错时交给FileTransferException处理者，未中止则从已下载位置重试
        /// </summary>
        public void DownFile()
        {
            _isRuning = true;
            while (_isRuning)
            {
                try
                {
                    if (_block.TranOffset < _block.BlockEnd)
                    {
                        DownRange();
                    }
                    if (!_isRuning)
                    {
                        return;
                    }
                    _isRuning = false;
                    Speed = 0;
                    if (BlockTranOver != null)
                    {
                        BlockTranOver(this, _block);
                    }
                    return;
                }
                catch (Exception ex)
                {
                    if (!_isRuning)
                    {
                        return;
                    }
                    LogHelper.WriteException(ex);
                    bool abort = false;
                    if (FileTransferException != null)
                    {
                        FileTransferException(this, ex, ref abort);
                    }
                    if (abort)
                    {
                        _isRuning = false;
                    }
                }
            }
        }

        /// <summary>
        /// 停止下载
        /// </summary>
        public void Stop()
        {
            _isRuning = false;
            HttpWebRequest request = _request;
            if (request != null)
            {
                request.Abort();
            }
        }

        /// <summary>
        /// 请求剩余区间并写入本地文件
        /// </summary>
        private void DownRange()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(_httpUrl.Trim()));
            request.Method = "POST";
            request.ServicePoint.Expect100Continue = false;
            request.Timeout = 600000;
            request.ReadWriteTimeout = 600000;
            request.Headers.Add("Authorization", "Bearer " + Token.GetToken());
            request.Headers.Add("FileMD5", _block.FileMD5 ?? string.Empty);
            request.AddRange(_block.TranOffset, _block.BlockEnd - 1);
            request.ContentLength = 0;
            _request = request;
            using (WebResponse response = request.GetResponse())
            {
                if (response.Headers["operTag"] == "N")
                {
                    Exception exception = new Exception(response.Headers["operDesc"]);
                    exception.Data.Add("ServerException", "Y");
                    throw exception;
                }
                using (Stream stream = response.GetResponseStream())
                using (FileStream fileStream = new FileStream(_block.SaveFileName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                    fileStream.Seek(_block.TranOffset, SeekOrigin.Begin);
                    byte[] buffer = new byte[BufferSize];
                    while (_isRuning && _block.TranOffset < _block.BlockEnd)
                    {
                        int count = (int)Math.Min(buffer.Length, _block.BlockEnd - _block.TranOffset);
                        int len = stream.Read(buffer, 0, count);
                        if (len <= 0)
                        {
                            throw new IOException("服务器返回的数据不完整");
                        }
                        fileStream.Write(buffer, 0, len);
                        fileStream.Flush();
                        _block.TranOffset += len;
                        CountSpeed(len);
                        if (BlockReader != null)
                        {
                            BlockReader(len);
                        }
                    }
                }
            }
            _request = null;
        }

        /// <summary>
        /// 每100ms按读到的字节数估算速度
        /// </summary>
        private void CountSpeed(int len)
        {
            _windowBytes += len;
            double ms = (DateTime.Now - _windowStart).TotalMilliseconds;
            if (ms >= 100)
            {
                Speed = (long)(_windowBytes * 1000 / ms);
                _windowBytes = 0;
                _windowStart = DateTime.Now;
            }
        }
    }
}
