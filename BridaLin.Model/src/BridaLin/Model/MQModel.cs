using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 同步文件服务 消息实体类
    /// </summary>
    [Serializable]
    public class MQModel
    {
        /// <summary>
        /// 附件关联id
        /// </summary>
        public string OssRelaID { get; set; }

        /// <summary>
        /// 第三方项目Id
        /// </summary>
        public string TendProjectid { get; set; }

        /// <summary>
        /// 附件类型：0=标书文件；1=答疑文件；2=澄清文件；3=签到文件；4=公示文件
        /// </summary>
        public int AttFileType { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string AttPath { get; set; }

        /// <summary>
        /// 显示文件名称
        /// </summary>
        public string AttViewName { get; set; }

        /// <summary>
        /// 文件关联ID：BidderID，OpenDataId
        /// </summary>
        public string AttRelaID { get; set; }

        /// <summary>
        /// 重试次数
        /// </summary>
        public int TryTimes { get; set; }

        /// <summary>
        /// 是否上传失败
        /// </summary>
        public int IsFailed { get; set; }

        /// <summary>
        /// 当前时间
        /// </summary>
        public DateTime CurrentDate { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// MD5值
        /// </summary>
        public string CrcCode { get; set; }

        /// <summary>
        /// 文件长度
        /// </summary>
        public long FileLength { get; set; }

        /// <summary>
        /// 权限
        /// </summary>
        public string Authority { get; set; }

        
    }
}
