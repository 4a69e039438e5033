using System;
using System.IO;
using System.Net;
using System.Web;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 上传文件的一个块：把本地文件的[TranOffset, BlockEnd)按每段1M POST到HttpUrl，
    /// 请求的Range头说明该段在文件中的位置
    /// </summary>
    internal class HttpFileUpload
    {
        /// <summary>
        /// 每次请求上传的字节数（1M）
        /// </summary>
        private const int BufferSize = 1024 * 1024;

        private readonly FileBlock _block;
        private readonly string _httpUrl;
        private readonly string _validation;
        private readonly long _fileSize;
        private readonly string _fileMD5;
        private readonly string _projectId;
        private HttpWebRequest _request;
        private bool _isRuning;
        private long _windowBytes;
        private DateTime _windowStart = DateTime.Now;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="block">要上传的文件块</param>
        /// <param name="httpUrl">上传URL</param>
        /// <param name="validation">验证码</param>
        /// <param name="fileSize">文件总大小</param>
        /// <param name="fileMD5">文件MD5</param>
        /// <param name="projectId">项目ID</param>
        public HttpFileUpload(FileBlock block, string httpUrl, string validation, long fileSize, string fileMD5, string projectId)
        {
            _block = block;
            _httpUrl = httpUrl;
            _validation = validation;
            _fileSize = fileSize;
            _fileMD5 = fileMD5;
            _projectId = projectId;
        }

        /// <summary>
        /// 服务器账号
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 服务器密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        public string Signature { get; set; }

        /// <summary>
        /// 文件名（不含路径）
        /// </summary>
        public string filename { get; set; }

        /// <summary>
        /// 上传任务ID
        /// </summary>
        public string tId { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string eId { get; set; }

        /// <summary>
        /// 服务器保存附件路径
        /// </summary>
        public string AttPath { get; set; }

        /// <summary>
        /// 当前块（TranOffset为已上传到的位置），用于保存上传历史
        /// </summary>
        internal FileBlock CurrentBlock
        {
            get { return _block; }
        }

        /// <summary>
        /// 上传速度,单位：字节/秒
        /// </summary>
        public long Speed { get; set; }

        /// <summary>
        /// 块上传完成
        /// </summary>
        public event BlockTranOver BlockTranOver;

        /// <summary>
        /// 上传了一段数据
        /// </summary>
        public event BlockReader BlockReader;

        /// <summary>
        /// 上传异常
        /// </summary>
        public event FileTransferException FileTransferException;

        /// <summary>
        /// 上传该块，出错时交给FileTransferException处理者，未中止则从已上传位置重试
        /// </summary>
        public void UploadFile()
        {
            _isRuning = true;
            while (_isRuning)
            {
                try
                {
                    while (_isRuning && _block.TranOffset < _block.BlockEnd)
                    {
                        int len = UploadPart();
                        _block.TranOffset += len;
                        CountSpeed(len);
                        if (BlockReader != null)
                        {
                            BlockReader(len);
                        }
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
        /// 停止上传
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
        /// 从TranOffset读取至多1M并POST到服务器，返回发送的字节数
        /// </summary>
        private int UploadPart()
        {
            byte[] buffer = new byte[(int)Math.Min(BufferSize, _block.BlockEnd - _block.TranOffset)];
            int len;
            using (FileStream fileStream = new FileStream(_block.SaveFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fileStream.Seek(_block.TranOffset, SeekOrigin.Begin);
                len = fileStream.Read(buffer, 0, buffer.Length);
            }
            if (len <= 0)
            {
                throw new IOException("读取本地文件失败：" + _block.SaveFileName);
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(_httpUrl.Trim()));
            request.Method = "POST";
            request.ServicePoint.Expect100Continue = false;
            request.AllowAutoRedirect = false;
            request.Timeout = 600000;
            request.ReadWriteTimeout = 600000;
            request.ContentType = "application/octet-stream";
            request.AddRange(_block.TranOffset, _block.TranOffset + len - 1);
            request.Headers.Add("Authorization", "Bearer " + Token.GetToken());
            request.Headers.Add("Signature", Uri.EscapeDataString(Signature ?? string.Empty));
            request.Headers.Add("Account", Uri.EscapeDataString(Account ?? string.Empty));
            request.Headers.Add("Password", Uri.EscapeDataString(Password ?? string.Empty));
            request.Headers.Add("Validation", Uri.EscapeDataString(_validation ?? string.Empty));
            request.Headers.Add("FileMD5", _fileMD5 ?? string.Empty);
            request.Headers.Add("FileSize", _fileSize.ToString());
            request.Headers.Add("filename", HttpUtility.UrlEncode(filename ?? string.Empty, System.Text.Encoding.UTF8));
            request.Headers.Add("tId", tId ?? string.Empty);
            request.Headers.Add("eId", eId ?? string.Empty);
            request.Headers.Add("ProjectId", _projectId ?? string.Empty);
            request.Headers.Add("AttPath", AttPath ?? string.Empty);
            request.ContentLength = len;
            _request = request;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(buffer, 0, len);
            }
            using (WebResponse response = request.GetResponse())
            {
                if (response.Headers["operTag"] == "N")
                {
                    Exception exception = new Exception(response.Headers["operDesc"]);
                    exception.Data.Add("ServerException", "Y");
                    throw exception;
                }
            }
            _request = null;
            return len;
        }

        /// <summary>
        /// 每100ms按发送的字节数估算速度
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
