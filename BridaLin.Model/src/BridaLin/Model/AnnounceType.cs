namespace BridaLin.Model
{
    /// <summary>
    /// 开标一览表项所属部分：技术标、商务标、技术商务（一阶段）、基本信息页及公示类。
    /// 界面按 ToString() 取字段上的 EnumDescription，所以每个成员（含别名）都带描述。
    /// </summary>
    public enum AnnounceType
    {
        /// <summary>
        /// 未设置
        /// </summary>
        [EnumDescription("未设置")]
        None = 0,

        /// <summary>
        /// 技术标
        /// </summary>
        [EnumDescription("技术标")]
        TechnologySection = 1,
        [EnumDescription("技术标")]
        技术标 = TechnologySection,
        [EnumDescription("技术标")]
        TechBid = TechnologySection,
        [EnumDescription("技术标")]
        Technology = TechnologySection,

        /// <summary>
        /// 商务标
        /// </summary>
        [EnumDescription("商务标")]
        BusinessSection = 2,
        [EnumDescription("商务标")]
        商务标 = BusinessSection,
        [EnumDescription("商务标")]
        BusBid = BusinessSection,
        [EnumDescription("商务标")]
        Business = BusinessSection,

        /// <summary>
        /// 技术商务（一阶段）
        /// </summary>
        [EnumDescription("技术商务标")]
        TechnologyBusiness = 3,
        [EnumDescription("技术商务标")]
        OneStage = TechnologyBusiness,

        /// <summary>
        /// 基本信息页
        /// </summary>
        [EnumDescription("基本信息页")]
        基本信息页 = 4,
        [EnumDescription("基本信息页")]
        Basic = 基本信息页,

        /// <summary>
        /// 招标公告
        /// </summary>
        [EnumDescription("招标公告")]
        TenderAnnounce = 5,

        /// <summary>
        /// 联合体技术公示
        /// </summary>
        [EnumDescription("联合体技术公示")]
        AllianTechnologyPublicity = 6,

        /// <summary>
        /// 联合体商务公示
        /// </summary>
        [EnumDescription("联合体商务公示")]
        AllianBusinessPublicity = 7
    }
}
