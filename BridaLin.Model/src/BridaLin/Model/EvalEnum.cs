namespace BridaLin.Model
{
    /// <summary>
    /// 专家对评审条款的结论（MeetItemResult.IsPass：0 否，1 是），汇总时两边都未过半记为未评审
    /// </summary>
    public enum EvalStatus
    {
        [EnumDescription("不符合")]
        不符合 = 0,
        [EnumDescription("符合")]
        符合 = 1,
        [EnumDescription("未评审")]
        未评审 = 2
    }

    /// <summary>
    /// 投标人符合性评审汇总结论（EvalBidResult.IsPass：0 不通过，1 通过）
    /// </summary>
    public enum EvalStateSummary
    {
        [EnumDescription("不通过")]
        不通过 = 0,
        [EnumDescription("通过")]
        通过 = 1,
        [EnumDescription("不评审")]
        不评审 = 2
    }

    /// <summary>
    /// 投标人记录的评审状态（BidderRecord.State）
    /// </summary>
    public enum EvalBidState
    {
        [EnumDescription("符合")]
        符合 = 1
    }

    /// <summary>
    /// 评标节点是否自由（自定义）环节（EvalNode.IsEvalStep：1 自定义环节）
    /// </summary>
    public enum IsEvalStep
    {
        [EnumDescription("非自定义环节")]
        非自定义环节 = 0,
        [EnumDescription("自定义环节")]
        自定义环节 = 1
    }

    /// <summary>
    /// 符合性评审的统计规则（EvalStep.StatisticsType，取值同 MeetSumType：1 一票否决，2 少数服从多数）
    /// </summary>
    public enum EvalStatisticsType
    {
        [EnumDescription("一致性")]
        一致性 = MeetSumType.OnlyOne
    }

    /// <summary>
    /// 系统节点类型（SystemNode.NodeType），提交成交通知书为 5
    /// </summary>
    public enum SysNodeEnum
    {
        [EnumDescription("评标节点")]
        评标节点 = 4,
        [EnumDescription("提交成交通知书")]
        提交成交通知书 = 5
    }

    /// <summary>
    /// 系统节点模板的审核方式（SystemNodeTemplate.AuditType：0 多步骤，1 单步骤）
    /// </summary>
    public enum EnumAuditType
    {
        [EnumDescription("开标")]
        开标 = 0,
        [EnumDescription("询价")]
        询价 = 1
    }

    /// <summary>
    /// 登录账号的用户类型（tb_login.UserType，取值同 UserType）
    /// </summary>
    public enum EnumUserType
    {
        [EnumDescription("评标专家")]
        评标专家 = UserType.Experter
    }

    /// <summary>
    /// 标段的评审状态（BidSection.EvalState，取值同 EvalState）
    /// </summary>
    public enum EnumEvalState
    {
        [EnumDescription("正在评审")]
        正在评审 = EvalState.OnProcess
    }

    /// <summary>
    /// 嵌套的状态定义
    /// </summary>
    public class EnumDef
    {
        /// <summary>
        /// 专家对共享文档的签章状态（SignatureResult 中每位专家一项）
        /// </summary>
        public enum SignatureState
        {
            [EnumDescription("等待签章")]
            Waiting = 0,
            [EnumDescription("专家签出中")]
            ExpertChecking = 1,
            [EnumDescription("专家已签章")]
            ExpertFinished = 2
        }
    }
}
