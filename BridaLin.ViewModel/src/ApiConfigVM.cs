using System;
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// API 配置对象
    /// </summary>
    public class ApiConfigVM
    {
         /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 企业 ID
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 交易中心ID
        /// </summary>
        public string ProjectSourceID { get; set; }

        /// <summary>
        /// APIURL
        /// </summary>
        public string ApiUrl { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 是否起用
        /// </summary>
        public int IsProjectSetting { get; set; }

        /// <summary>
        /// 企业ID列表
        /// </summary>
        public List<Guid> EnterpriseIds { get; set; }
        /// <summary>
        /// 项目名称列表
        /// </summary>
        public List<Guid> ProjectSourceIds { get; set; }
    }
}
