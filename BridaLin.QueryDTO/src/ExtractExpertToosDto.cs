using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 抽取专家的工具类Dto
    /// </summary>
    public class ExtractExpertToosDto
    {
        /// <summary>
        /// 标段Id
        /// </summary>
        public Guid BidSectionId { get; set; }
        /// <summary>
        /// 资审方式
        /// </summary>
        public string QualExaminationWay { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string ExpertName { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 专业
        /// </summary>
        public string Technical { get; set; }
        /// <summary>
        /// 专家类型
        /// </summary>
        public int? MemberType { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public Guid Creator { get; set; }
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreatorName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreatTime { get; set; }
        /// <summary>
        /// 扩充备份
        /// </summary>
        public string TendProjectId { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 职称
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 专家类型 数据交换
        /// </summary>
        public string EXPERT_TYPE { get; set; }
        /// <summary>
        /// 身份证号交换
        /// </summary>
        public string ID_CARD { get; set; }

        /// <summary>
        /// 证件类型交换
        /// </summary>
        public string ID_CARD_TYPE { get; set; }

        /// <summary>
        /// 专家类型交换
        /// </summary>
        public string EXPERT_PROFESSION_TYPE { get; set; }

    }
}
