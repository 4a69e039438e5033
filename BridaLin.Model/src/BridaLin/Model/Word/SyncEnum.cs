namespace BridaLin.Model.Word
{
    /// <summary>
    /// 标段审查类型（同 EnumAuditType：开标 0，询价 1）
    /// </summary>
    public enum EvalType
    {
        /// <summary>
        /// 文件审查（开标）
        /// </summary>
        [EnumDescription("开标")]
        DocumentAudit = 0,

        /// <summary>
        /// 询价审查
        /// </summary>
        [EnumDescription("询价")]
        InquiryAudit = 1
    }

    /// <summary>
    /// 登录账号状态（tb_login.UserStatus，1 为可用）
    /// </summary>
    public enum UserStatus
    {
        /// <summary>
        /// 可用
        /// </summary>
        [EnumDescription("可用")]
        Usable = 1
    }

    /// <summary>
    /// 投标人签到状态（BidderRecord.IsSign）
    /// </summary>
    public enum BidderRecordEnum
    {
        /// <summary>
        /// 已签到（到场）
        /// </summary>
        [EnumDescription("已签到")]
        OnSite = 1
    }

    /// <summary>
    /// 开标一览表结果是否提交（OpenListResult.IsSubmit）
    /// </summary>
    public enum OpenListResultEnum
    {
        /// <summary>
        /// 已提交
        /// </summary>
        [EnumDescription("已提交")]
        Yes = 1
    }

    /// <summary>
    /// 评标办法评分类型的默认值（EvalMethod.ScoreType）
    /// </summary>
    public enum ScoreTypes
    {
        /// <summary>
        /// 分值型，按整数取分
        /// </summary>
        [EnumDescription("分值型")]
        RoundNumber = 1
    }

    /// <summary>
    /// 汇总步骤的统计方式（EvalStep.StatisticsType，接在 ScoreStatisticsType 的 1–6 之后）
    /// </summary>
    public enum StatisticsTypes
    {
        /// <summary>
        /// 由组长汇总
        /// </summary>
        [EnumDescription("组长汇总")]
        ByChairman = 7
    }
}
