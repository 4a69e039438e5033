using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 专家骑缝章视频实体类
    /// </summary>
    public class ExpertVideoModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 标段Id
        /// </summary>
        public Guid SectionID { get; set; }
        /// <summary>
        /// 项目Id
        /// </summary>
        public Guid ProjectID { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectNumber { get; set; }
        /// <summary>
        /// 专家ID
        /// </summary>
        public Guid? ExpertID { get; set; }
        /// <summary>
        /// 专家名称
        /// </summary>
        public string Experter { get; set; }
        /// <summary>
        /// 视频地址
        /// </summary>
        public string VideoNameUrl { get; set; }
        /// <summary>
        /// 视频名称
        /// </summary>
        public string VideoName { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime? UploadTime { get; set; }
        /// <summary>
        /// 上传状态（前期需求，保留）
        /// </summary>
        public int? UploadStatus { get; set; }
    }
}
