using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 问卷调查
    /// </summary>
    public class QuestionnaireModel
    {
        public string id { get; set; }
        /// <summary>
        /// 投标人id
        /// </summary>
        public string bidder_id { get; set; }
        /// <summary>
        /// 投标人名称
        /// </summary>
        public string bidder_name { get; set; }
        /// <summary>
        /// ip
        /// </summary>
        public string ip { get; set; }
        /// <summary>
        /// mac
        /// </summary>
        public string mac { get; set; }
        /// <summary>
        /// 问题
        /// </summary>
        public string question { get; set; }
        /// <summary>
        /// 意见建议
        /// </summary>
        public string improvement { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? create_time { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
    }
}
