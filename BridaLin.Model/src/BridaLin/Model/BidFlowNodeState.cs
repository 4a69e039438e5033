namespace BridaLin.Model
{
    /// <summary>
    /// 系统节点状态（SysNodeState）：0 未开始，1 进行中，2 已完成，3 已关闭。
    /// 调用方在各处用不同的名称，别名与主名取同一个值。
    /// </summary>
    public enum BidFlowNodeState
    {
        /// <summary>
        /// 未开始
        /// </summary>
        [EnumDescription("未开始")]
        NotStart = 0,
        [EnumDescription("未开始")]
        NotStarted = NotStart,
        [EnumDescription("未开始")]
        IsNotGo = NotStart,
        [EnumDescription("未开始")]
        OFF = NotStart,
        [EnumDescription("未开始")]
        BidFlowNodeState_Wait = NotStart,

        /// <summary>
        /// 进行中
        /// </summary>
        [EnumDescription("进行中")]
        InProcess = 1,
        [EnumDescription("进行中")]
        NodeContineu = InProcess,
        [EnumDescription("进行中")]
        NotCompleted = InProcess,
        [EnumDescription("进行中")]
        ON = InProcess,
        [EnumDescription("进行中")]
        BidFlowNodeState_Ready = InProcess,
        [EnumDescription("进行中")]
        BidFlowNodeState_Progress = InProcess,

        /// <summary>
        /// 已完成
        /// </summary>
        [EnumDescription("已完成")]
        Complete = 2,
        [EnumDescription("已完成")]
        IsCompleted = Complete,
        [EnumDescription("已完成")]
        YiWanCheng = Complete,
        [EnumDescription("已完成")]
        Signatured = Complete,
        [EnumDescription("已完成")]
        End = Complete,

        /// <summary>
        /// 已关闭
        /// </summary>
        [EnumDescription("已关闭")]
        SysBreak = 3
    }
}
