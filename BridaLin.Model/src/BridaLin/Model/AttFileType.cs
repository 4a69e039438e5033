namespace BridaLin.Model
{
    /// <summary>
    /// 附件文件类型（附件表 AttFileType / FileType）：1 招标文件，2 资格预审文件，3 投标文件，
    /// 4 资格预审申请文件，5 第二阶段投标文件，6 XML 文件。
    /// 调用方在各处用不同的名称，别名与主名取同一个值。
    /// </summary>
    public enum AttFileType
    {
        /// <summary>
        /// 招标文件
        /// </summary>
        [EnumDescription("招标文件")]
        TendFile = 1,
        [EnumDescription("招标文件")]
        BizTenderFile = TendFile,

        /// <summary>
        /// 资格预审文件
        /// </summary>
        [EnumDescription("资格预审文件")]
        QualificationFile = 2,

        /// <summary>
        /// 投标文件（PDF）
        /// </summary>
        [EnumDescription("投标文件")]
        投标文件 = 3,
        [EnumDescription("投标文件")]
        BidFile = 投标文件,
        [EnumDescription("投标文件")]
        NormalBid = 投标文件,
        [EnumDescription("投标文件")]
        SelfBidFile = 投标文件,
        [EnumDescription("投标文件")]
        Caseifle = 投标文件,
        [EnumDescription("投标文件")]
        BidAttachment = 投标文件,
        [EnumDescription("投标文件")]
        Other = 投标文件,
        [EnumDescription("投标文件")]
        PDF = 投标文件,

        /// <summary>
        /// 资格预审申请文件
        /// </summary>
        [EnumDescription("资格预审申请文件")]
        资格预审申请文件 = 4,
        [EnumDescription("资格预审申请文件")]
        PreBidFile = 资格预审申请文件,
        [EnumDescription("资格预审申请文件")]
        BidRatifyCase = 资格预审申请文件,
        [EnumDescription("资格预审申请文件")]
        SelfPreBidFile = 资格预审申请文件,
        [EnumDescription("资格预审申请文件")]
        InputFile = 资格预审申请文件,
        [EnumDescription("资格预审申请文件")]
        PrePart = 资格预审申请文件,
        [EnumDescription("资格预审申请文件")]
        ResponseAttachment = 资格预审申请文件,

        /// <summary>
        /// 第二阶段投标文件
        /// </summary>
        [EnumDescription("第二阶段投标文件")]
        SecondBid = 5,
        [EnumDescription("第二阶段投标文件")]
        SectionSecondStage = SecondBid,
        [EnumDescription("第二阶段投标文件")]
        SelfSecondBidFile = SecondBid,
        [EnumDescription("第二阶段投标文件")]
        SecondStageAttachment = SecondBid,

        /// <summary>
        /// XML 文件
        /// </summary>
        [EnumDescription("XML文件")]
        XML = 6
    }
}
