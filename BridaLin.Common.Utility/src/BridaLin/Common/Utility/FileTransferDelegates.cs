using System;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 一个文件块传输完成
    /// </summary>
    /// <param name="sender">传输该块的对象</param>
    /// <param name="block">传输完成的文件块</param>
    internal delegate void BlockTranOver(object sender, FileBlock block);

    /// <summary>
    /// 文件块读写了一段数据
    /// </summary>
    /// <param name="Len">本次读写的字节数</param>
    public delegate void BlockReader(int Len);

    /// <summary>
    /// 上传/下载进度（0到1）
    /// </summary>
    /// <param name="sender">传输任务</param>
    /// <param name="process">进度</param>
    public delegate void FileProgress(object sender, float process);

    /// <summary>
    /// 文件传输完成
    /// </summary>
    /// <param name="sender">传输任务</param>
    /// <param name="fileName">本机文件路径</param>
    /// <param name="url">文件服务URL</param>
    /// <param name="responseData">服务器返回的数据</param>
    public delegate void FileTranOver(object sender, string fileName, string url, ref object responseData);

    /// <summary>
    /// 文件传输异常，处理者可设置abort决定是否中止传输
    /// </summary>
    /// <param name="sender">传输对象</param>
    /// <param name="exception">异常</param>
    /// <param name="abort">是否中止</param>
    public delegate void FileTransferException(object sender, Exception exception, ref bool abort);

    /// <summary>
    /// 文件传输类型
    /// </summary>
    public enum FileTransferKind
    {
        /// <summary>
        /// 下载
        /// </summary>
        ftkDownload,
        /// <summary>
        /// 上传
        /// </summary>
        ftkUpload
    }
}
