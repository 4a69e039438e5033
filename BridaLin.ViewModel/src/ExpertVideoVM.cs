using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Video record for an expert in a section. IDs here are Guids, not the strings used by most
    /// sibling models.
    /// </summary>
    public class ExpertVideoVM : BaseVM
    {

        /// <summary>
        /// ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        ///所属标段Id
        /// </summary>
        public Guid SectionID { get; set; }

        /// <summary>
        ///所属项目Id
        /// </summary>
        public Guid ProjectID { get; set; }

        /// <summary>
        /// 所属项目编号
        /// </summary>
        public String ProjectNumber { get; set; }

        /// <summary>
        ///专家ID
        /// </summary>
        public Guid? ExpertID { get; set; }

        /// <summary>
        ///评标专家
        /// </summary>
        public String Experter { get; set; }
        /// <summary>
        ///视频名称地址
        /// </summary>
        public string VideoNameUrl { get; set; }

        public string VideoName { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime? UploadTime { get; set; }

        /// <summary>
        /// 上传状态
        /// 0 未开始
        /// 1 正在上传
        /// 2 上传暂停
        /// 3 上传完成
        /// 4 上传失败
        /// </summary>
        public int? UploadStatus { get; set; }

    }
}
