namespace BridaLin.Model
{
    /// <summary>
    /// 审查方式：1 资格预审（标段 IsPrePart 为 "1"），2 资格后审（普通投标）。
    /// 调用方在各处用不同的名称，别名与主名取同一个值。
    /// </summary>
    public enum AuditType
    {
        /// <summary>
        /// 资格预审
        /// </summary>
        [EnumDescription("资格审查")]
        资格审查 = 1,
        [EnumDescription("资格审查")]
        PrePart = 资格审查,
        [EnumDescription("资格审查")]
        PrePartAudit = 资格审查,
        [EnumDescription("资格审查")]
        Pre = 资格审查,
        [EnumDescription("资格审查")]
        PreAudit = 资格审查,
        [EnumDescription("资格审查")]
        YesPreAudit = 资格审查,
        [EnumDescription("资格审查")]
        ZGS = 资格审查,
        [EnumDescription("资格审查")]
        DomesticQuaAudit = 资格审查,
        [EnumDescription("资格审查")]
        Qualification = 资格审查,
        [EnumDescription("资格审查")]
        BidSection = 资格审查,
        [EnumDescription("资格审查")]
        FirstLevel = 资格审查,
        [EnumDescription("资格审查")]
        FirstReview = 资格审查,

        /// <summary>
        /// 资格后审（投标）
        /// </summary>
        [EnumDescription("资格后审")]
        资格后审 = 2,
        [EnumDescription("资格后审")]
        Bid = 资格后审,
        [EnumDescription("资格后审")]
        BidFile = 资格后审,
        [EnumDescription("资格后审")]
        SecondLevel = 资格后审,
        [EnumDescription("资格后审")]
        SecondReview = 资格后审
    }
}
