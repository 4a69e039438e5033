namespace BridaLin.Model.Word
{
    /// <summary>
    /// 按钮列表中按钮的样式（对应 BridaLin.Base.Utility 的按钮类）
    /// </summary>
    public enum EmButtonType
    {
        /// <summary>
        /// 下一步按钮
        /// </summary>
        [EnumDescription("下一步按钮")]
        GoNextButton,

        /// <summary>
        /// 圆角边框按钮
        /// </summary>
        [EnumDescription("圆角边框按钮")]
        RoundBorderButton
    }

    /// <summary>
    /// 按钮列表分组（每个投标步骤页一组）
    /// </summary>
    public enum EmButtonOperGroup
    {
        /// <summary>
        /// 文件编辑
        /// </summary>
        [EnumDescription("文件编辑")]
        FileEditGroup,

        /// <summary>
        /// 电子签章
        /// </summary>
        [EnumDescription("电子签章")]
        ElectronicSignatureGroup,

        /// <summary>
        /// 开标一览表
        /// </summary>
        [EnumDescription("开标一览表")]
        OpenListIndex,

        /// <summary>
        /// 清标
        /// </summary>
        [EnumDescription("清标")]
        ClearStepGroup,

        /// <summary>
        /// 远程述标
        /// </summary>
        [EnumDescription("远程述标")]
        BidderRemoteBid,

        /// <summary>
        /// 文件预览
        /// </summary>
        [EnumDescription("文件预览")]
        FilePreviewGroup
    }

    /// <summary>
    /// 按钮操作类型
    /// </summary>
    public enum EmButtonOperType
    {
        /// <summary>
        /// 导入文件
        /// </summary>
        [EnumDescription("导入文件")]
        ImportFile,

        /// <summary>
        /// 导出文件
        /// </summary>
        [EnumDescription("导出文件")]
        ExportFile,

        /// <summary>
        /// 编辑文件
        /// </summary>
        [EnumDescription("编辑文件")]
        FileEdit,

        /// <summary>
        /// 文件格式
        /// </summary>
        [EnumDescription("文件格式")]
        FileFormat,

        /// <summary>
        /// 保存文件
        /// </summary>
        [EnumDescription("保存文件")]
        SaveFile,

        /// <summary>
        /// 暂存文件
        /// </summary>
        [EnumDescription("暂存文件")]
        SaveTmpFile,

        /// <summary>
        /// 开标一览表
        /// </summary>
        [EnumDescription("开标一览表")]
        OpenListIndex,

        /// <summary>
        /// 去索引页码
        /// </summary>
        [EnumDescription("去索引页码")]
        GoBindPage,

        /// <summary>
        /// 去签章
        /// </summary>
        [EnumDescription("去签章")]
        GoSign,

        /// <summary>
        /// 去签章报价文件
        /// </summary>
        [EnumDescription("去签章报价文件")]
        GoSignBusBidFile,

        /// <summary>
        /// 电子签章
        /// </summary>
        [EnumDescription("电子签章")]
        EleSign,

        /// <summary>
        /// 批量签章
        /// </summary>
        [EnumDescription("批量签章")]
        BatchSign,

        /// <summary>
        /// 查找
        /// </summary>
        [EnumDescription("查找")]
        Search,

        /// <summary>
        /// 打印
        /// </summary>
        [EnumDescription("打印")]
        Print,

        /// <summary>
        /// 打印投标文件
        /// </summary>
        [EnumDescription("打印投标文件")]
        BidPrint,

        /// <summary>
        /// 上传文件
        /// </summary>
        [EnumDescription("上传文件")]
        UploadFile,

        /// <summary>
        /// 远程述标
        /// </summary>
        [EnumDescription("远程述标")]
        RemoteBid
    }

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
    public enum FlowState
    {
        /// <summary>
        /// 解密投标文件
        /// </summary>
        [EnumDescription("解密投标文件")]
        Decrypt = 1,

        /// <summary>
        /// 解密技术标
        /// </summary>
        [EnumDescription("解密技术标")]
        DecryptTech = 2,

        /// <summary>
        /// 解密商务标
        /// </summary>
        [EnumDescription("解密商务标")]
        DecryptBizt = 3,

        /// <summary>
        /// 技术标开标
        /// </summary>
        [EnumDescription("技术标开标")]
        OpenTech = 4,

        /// <summary>
        /// 商务标开标
        /// </summary>
        [EnumDescription("商务标开标")]
        OpenBiz = 5,

        /// <summary>
        /// 确认开标结果
        /// </summary>
        [EnumDescription("确认开标结果")]
        CheckOpen = 6
    }

    /// <summary>
    /// 投标文件检查类型
    /// </summary>
    public enum VerifyType
    {
        /// <summary>
        /// 开标一览表检查
        /// </summary>
        [EnumDescription("开标一览表检查")]
        OpenListType,

        /// <summary>
        /// 签章检查
        /// </summary>
        [EnumDescription("签章检查")]
        SignType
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

    /// <summary>
    /// 投标文件附件类型（资格预审申请文件或投标文件，同 AttFileType）
    /// </summary>
    public enum IsPreOrCreateEnum
    {
        /// <summary>
        /// 资格预审申请文件
        /// </summary>
        [EnumDescription("资格预审申请文件")]
        Ispre = (int)AttFileType.资格预审申请文件,

        /// <summary>
        /// 投标文件
        /// </summary>
        [EnumDescription("投标文件")]
        Isnotpre = (int)AttFileType.投标文件
    }
}
