namespace BridaLin.Model.Word
{
    /// <summary>
    /// 投标步骤节点类型（SystemNode.NodeType，与 ucMain 建立的步骤一致）
    /// </summary>
    public enum EmSysNodeType
    {
        /// <summary>
        /// 文件编辑
        /// </summary>
        [EnumDescription("文件编辑")]
        EditFile = 27,

        /// <summary>
        /// 电子签章
        /// </summary>
        [EnumDescription("电子签章")]
        SignBidFile = 28,

        /// <summary>
        /// 评标办法索引
        /// </summary>
        [EnumDescription("评标办法索引")]
        EvalItemBind = 29,

        /// <summary>
        /// 文件上传
        /// </summary>
        [EnumDescription("文件上传")]
        UploadBidFile = 30,

        /// <summary>
        /// 开标一览表
        /// </summary>
        [EnumDescription("开标一览表")]
        OpenListIndex = 35,

        /// <summary>
        /// 货物类清单（清标）
        /// </summary>
        [EnumDescription("货物类清单")]
        ClearStep = 37
    }

    /// <summary>
    /// 投标步骤状态（SystemNode.SysNodeState，同 BidFlowNodeState）
    /// </summary>
    public enum NodeState
    {
        /// <summary>
        /// 进行中
        /// </summary>
        [EnumDescription("进行中")]
        OnGoing = (int)BidFlowNodeState.InProcess
    }

    /// <summary>
    /// 开标解密流程状态
    /// </summary>
    /// <remarks>取值与开标步骤 OpenBidEnum 一致：解密界面收到的步骤值即此状态，GotoNext 报出的下一状态即下一步骤</remarks>
    public enum FlowState
    {
        /// <summary>
        /// 解密投标文件
        /// </summary>
        [EnumDescription("解密投标文件")]
        Decrypt = 2,

        /// <summary>
        /// 解密技术标
        /// </summary>
        [EnumDescription("解密技术标")]
        DecryptTech = 4,

        /// <summary>
        /// 解密商务标
        /// </summary>
        [EnumDescription("解密商务标")]
        DecryptBizt = 8,

        /// <summary>
        /// 技术标开标
        /// </summary>
        [EnumDescription("技术标开标")]
        OpenTech = 3,

        /// <summary>
        /// 商务标开标
        /// </summary>
        [EnumDescription("商务标开标")]
        OpenBiz = 5,

        /// <summary>
        /// 确认开标结果
        /// </summary>
        [EnumDescription("确认开标结果")]
        CheckOpen = 9
    }

    /// <summary>
    /// 投标文件上传状态（以名称保存）
    /// </summary>
    public enum EmUploadStatus
    {
        /// <summary>
        /// 已上传
        /// </summary>
        [EnumDescription("已上传")]
        已上传
    }

    /// <summary>
    /// 清标步骤模板类型（ECClearStep.TemplateType，同 ClearEvalType）
    /// </summary>
    public enum EmTemplateType
    {
        /// <summary>
        /// 清单报价表
        /// </summary>
        [EnumDescription("清单报价表")]
        BidPriceTable = (int)ClearEvalType.EQUIPLIST
    }
}
