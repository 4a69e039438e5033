using Aliyun.OSS;
using System.IO;

namespace BridaLin.Model
{
    /// <summary>
    /// One chunk of a multipart cloud-storage upload. endPos holds a read length, not an end
    /// offset: a chunk starting at 10485760 with endPos 5242880 reads up to byte 15728640.
    /// </summary>
    public class OssEntityModel
    {
        /// <summary>
        /// 文件流
        /// </summary>
        public BufferedStream bufferedStream { get; set; }

        /// <summary>
        /// 开始读的位置
        /// </summary>
        public long startPos { get; set; }

        /// <summary>
        /// 读取长度
        /// </summary>
        public long endPos { get; set; }

        /// <summary>
        /// 本地文件路径
        /// </summary>
        public string localFilePath { get; set; }

        /// <summary>
        /// 需要编辑的上传名称
        /// </summary>
        public string bucketName { get; set; }

        /// <summary>
        /// 需要编辑的下载名称
        /// </summary>
        public string fileKey { get; set; }

        /// <summary>
        /// 文件总长度
        /// </summary>
        public long fileLength { get; set; }

        /// <summary>
        /// 期数
        /// </summary>
        public int index { get; set; }

        /// <summary>
        /// 文件段大小
        /// </summary>
        public int partSize { get; set; }

        /// <summary>
        /// 文件源数据
        /// </summary>
        public ObjectMetadata objectMetadata { get; set; }

    }
}
