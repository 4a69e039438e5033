using System;
using System.ComponentModel;
using BridaLin.ViewModel;

namespace BridaLin.Model
{
    /// <summary>
    /// 文件加密方式
    /// </summary>
    public enum EncryptType
    {
        /// <summary>
        /// CA
        /// </summary>
        UseCA = 0,

        /// <summary>
        /// 锁
        /// </summary>
        UseSoftPWD = 1
        ,CA = UseCA,
        Encrypt = UseCA,
        Electronic = 2,
        电子签章 = Electronic,
        AjbCa = 3,
        DriveClient = 4,
        OpenBid = 5,
        国检EH网 = UseCA,
    }

    /// <summary>
    /// 自定义表格的显示方式
    /// </summary>
    public enum TableStyle
    {
        /// <summary>
        /// Horizontal is 0, so an unset TableStyle reads as horizontal.
        /// </summary>
        [EnumDescription("水平")]
        Horizontal = 0,
        /// <summary>
        /// Vertical=1.
        /// </summary>
        [EnumDescription("垂直")]
        Vertical=1
    }

    /// <summary>
    /// 表格的类型
    /// </summary>
    [Flags]
    public enum TableType
    {
        /// <summary>
        /// 自定义
        /// </summary>
        [EnumDescription("自定义表格")]
        None = 0,
        /// <summary>
        /// 招标一览表
        /// </summary>
        [EnumDescription("招标一览表")]
        TenderList =1,
        /// <summary>
        /// 投标文档结构表
        /// </summary>
        [EnumDescription("投标文档结构表")]
        TenderStruct = 2,
        /// <summary>
        /// 初审表格
        /// </summary>
        [EnumDescription("初审表格")]
        FirstReview  =3,
        /// <summary>
        /// 复审表格
        /// </summary>
        [EnumDescription("复审表格")]
        ReReview =4,
        /// <summary>
        /// 开标一览表
        /// </summary>
        [EnumDescription("开标一览表")]
        OpenList =5,
        /// <summary>
        /// 技术开标一览表
        /// </summary>
        [EnumDescription("技术开标一览表")]
        OpenListT = 6,
        /// <summary>
        /// 商务开标一览表
        /// </summary>
        [EnumDescription("商务开标一览表")]
        OpenListP = 7


    }

    /// <summary>
    /// 自建专家类型
    /// </summary>
    public enum ExpertType
    {
        /// <summary>
        /// 技术专家
        /// </summary>
        [EnumDescription("技术专家")]
        TechnologyExpert = 1,

        /// <summary>
        /// 商务技术专家
        /// </summary>
        [EnumDescription("商务技术专家")]
        BusinessExpert = 2,

        /// <summary>
        /// 质量评委
        /// </summary>
        [EnumDescription("质量评委")]
        QualityJudge = 3
    }

    /// <summary>
    /// 工具类型
    /// </summary>
    public enum ToolsType
    {        
        /// <summary>
        /// None=0 is the default and sits outside the 1–6 range that TToolsType covers. Values 1–6
        /// carry the same numbers and names in both enums, so casting between them keeps the
        /// meaning; 0 has no TToolsType name.
        /// </summary>
        None=0,
        /// <summary>
        /// 评标
        /// </summary>
        EvalTools=1,
        /// <summary>
        /// 范本制作
        /// </summary>
        ModelMakeTools =2,
        /// <summary>
        /// 文件制作
        /// </summary>
        FileMakeTools =3,
        /// <summary>
        /// 投标工具
        /// </summary>
        BidTools =4,
        /// <summary>
        /// 范本管理
        /// </summary>
        ModelManage = 5,
        /// <summary>
        /// 文件管理
        /// </summary>
        FileManage =6
    }

    /// <summary>
    /// 范本类型
    /// </summary>
    public enum TToolsType
    {        
        /// <summary>
        /// 评标
        /// </summary>
        EvalTools = 1,
        /// <summary>
        /// 范本制作
        /// </summary>
        ModelMakeTools = 2,
        /// <summary>
        /// 文件制作
        /// </summary>
        FileMakeTools = 3,
        /// <summary>
        /// 投标工具
        /// </summary>
        BidTools = 4,
        /// <summary>
        /// 范本管理
        /// </summary>
        ModelManage = 5,
        /// <summary>
        /// 文件管理
        /// </summary>
        FileManage = 6
    }


    /// <summary>
    /// 底层框架针对ListView提供操作类型
    /// </summary>
    public enum EnumOperation
    {
        /// <summary>
        /// 上一页
        /// </summary>
        PreMove=0,
        /// <summary>
        /// 下一页
        /// </summary>
        NextMove=1,
        /// <summary>
        /// 删除
        /// </summary>
        Remove=2
    }

    /// <summary>
    /// The UI numbers here do not match the EvalNodeType members of similar names. For example,
    /// ProjInfoUI is 1 while EvalNodeType.ProjInfo is 8, so casting between the two enums
    /// mismatches screens. No member has a display label.
    /// </summary>
    public enum OperationWin
    {
        /// <summary>
        /// No member is 0, so default(OperationWin) is not a named window.
        /// </summary>
        ProjInfoUI=1,
        /// <summary>
        /// BidderManageUI=2.
        /// </summary>
        BidderManageUI=2,
        /// <summary>
        /// BuildBidEvalerUI=3.
        /// </summary>
        BuildBidEvalerUI=3,
        /// <summary>
        /// OpenListManageUI=4.
        /// </summary>
        OpenListManageUI=4,
        /// <summary>
        /// EvalMethodSetUI=5.
        /// </summary>
        EvalMethodSetUI = 5,
        /// <summary>
        /// EvalStepSetUI=6.
        /// </summary>
        EvalStepSetUI = 6,
        /// <summary>
        /// EvalStepNodeSet=7.
        /// </summary>
        EvalStepNodeSet = 7,
        /// <summary>
        /// BiddersSignin=8. EvalNodeType.BiddersSignin is 11.
        /// </summary>
        BiddersSignin =8,
        /// <summary>
        /// BidAnnounce=9. EvalNodeType.BidAnnounce is 12.
        /// </summary>
        BidAnnounce=9
    }

    /// <summary>
    /// 评审环节
    /// </summary>
    public enum EnumReviewType
    {
        /// <summary>
        /// 符合性检查(符合性审查/符合性检查)
        /// </summary>
        [EnumDescription("符合性检查")]
        Meet = 0,
        /// <summary>
        /// Numbered after Meet=0. Meet is the default.
        /// </summary>
        [EnumDescription("专家评分")]
        Expert = 1,
        /// <summary>
        /// Last of the three review kinds. 0–2 cover the whole range.
        /// </summary>
        [EnumDescription("价格评分")]
        Price = 2
    }
    

    /// <summary>
    /// No explicit numbers are given, so Insert..Refresh are 0..4 in declaration order. Inserting
    /// or reordering members shifts the numbers of the ones after it. default is Insert.
    /// </summary>
    public enum EnumOprateType
    {
        /// <summary>
        /// Insert is 0.
        /// </summary>
        Insert,
        /// <summary>
        /// Update is 1.
        /// </summary>
        Update,
        /// <summary>
        /// Delete is 2.
        /// </summary>
        Delete,
        /// <summary>
        /// View is 3.
        /// </summary>
        View,
        /// <summary>
        /// Refresh is 4.
        /// </summary>
        Refresh
    }

    /// <summary>
    /// 招标方式
    /// </summary>
    public enum TenderWayType
    {
        /// <summary>
        /// 公开招标
        /// </summary>
        [EnumDescription("公开招标")]
        Public =1,
        /// <summary>
        /// 邀请招标
        /// </summary>
        [EnumDescription("邀请招标")]
        Inviting =2,
        /// <summary>
        /// 谈判
        /// </summary>
        [EnumDescription("竞争性谈判")]
        Negotiation =3,
        /// <summary>
        /// 单一来源
        /// </summary>
        [EnumDescription("单一来源")]
        SingleSource =4,
        /// <summary>
        /// 询价
        /// </summary>
        [EnumDescription("询价")]
        Enquiry =5,
        /// <summary>
        /// Added after Enquiry=5. Numbers 1–6 are contiguous with no zero member.
        /// </summary>
        [EnumDescription("竞争性磋商")]
        Consultation = 6
        ,[EnumDescription("公开招标")]
        Open = Public,
        [EnumDescription("询价")]
        Inquire = Enquiry,
    }


    /// <summary>
    /// NoSign=0, so an unset sign state reads as not signed.
    /// </summary>
    public enum SignState
    {
        /// <summary>
        /// Default value of SignState.
        /// </summary>
        NoSign =0,
        /// <summary>
        /// SignIn=1.
        /// </summary>
        SignIn =1
    }

    /// <summary>
    /// Numbered 1–4 with no zero member.
    /// </summary>
    public enum NodeScene
    {
        /// <summary>
        /// NodeConfig=1.
        /// </summary>
        [EnumDescription("节点配置")]
        NodeConfig=1,
        /// <summary>
        /// NodeView=2.
        /// </summary>
        [EnumDescription("节点展示")]
        NodeView=2,
        /// <summary>
        /// ControlCenter=3.
        /// </summary>
        [EnumDescription("控制台")]
        ControlCenter=3,
        /// <summary>
        /// ExperterCenter=4.
        /// </summary>
        [EnumDescription("专家端")]
        ExperterCenter=4
    }

    /// <summary>
    /// Values 3 and 4 are the platform-synchronised versions of 1 and 2. The offset is 2, for
    /// example Pre=1 becomes SynchronousPre=3.
    /// </summary>
    public enum NodeTemplateType
    {
        /// <summary>
        /// 预审
        /// </summary>
        [EnumDescription("预审")]
        Pre=1,
        /// <summary>
        /// 后审
        /// </summary>
        [EnumDescription("后审")]
        After=2,
        /// <summary>
        /// 平台同步预审
        /// </summary>
        [EnumDescription("平台同步预审")]
        SynchronousPre = 3,
        /// <summary>
        /// 平台同步后审
        /// </summary>
        [EnumDescription("平台同步后审")]
        SynchronousAfter = 4
    }

    /// <summary>
    /// Eight steps numbered 1 to 8 with no zero member. default(NoEvalModeType) is 0, which is not
    /// a named step.
    /// </summary>
    public enum NoEvalModeType
    {
        /// <summary>
        /// 专家签到环节
        /// </summary>
        [EnumDescription("评标开始")]
        ExpertSigned=1,
        /// <summary>
        /// 评审报告汇总生成排序优先
        /// </summary>
        [EnumDescription("评标结果汇总")]
        RecommendPerson=2,
        /// <summary>
        /// 评审意见录入
        /// </summary>
        [EnumDescription("评审意见录入")]
        ReviewEdit=3,
        /// <summary>
        /// 谈判报价录入
        /// </summary>
        [EnumDescription("谈判意见录入")]
        NegotiateEdit=4,
        /// <summary>
        /// 报价录入
        /// </summary>
        [EnumDescription("单次报价录入")]
        OncePriceEdit=5,
        /// <summary>
        /// 预审评审
        /// </summary>
        [EnumDescription("预审评审结果汇总")]
        PreCheck=6,
        /// <summary>
        /// 评标报告
        /// </summary>
        [EnumDescription("评标报告")]
        BidReport=7,
        /// <summary>
        /// 资格审查汇总
        /// </summary>
        [EnumDescription("资格审查汇总")]
        QualSummary = 8,
        
        [EnumDescription("评标开始")]
        专家签到节点 = ExpertSigned,
        [EnumDescription("单一来源审核")]
        单一来源审核节点 = 9,
        [EnumDescription("签字")]
        新的签字节点 = 10,
        [EnumDescription("供应商提交评审表")]
        供应商提交评审表节点 = 11,
        [EnumDescription("采购人确定")]
        采购人确定节点 = 12,
        [EnumDescription("成交候选人公示")]
        成交候选人公示节点 = 13,
    }

    /// <summary>
    /// Join=0 is the default, so an unset expert state reads as having joined. Values run 0–15
    /// without gaps.
    /// </summary>
    public enum ExpertEvalState
    {
        /// <summary>
        /// 专家参加评标
        /// </summary>
        [EnumDescription("确定参加评标")]
        Join=0,
        /// <summary>
        /// 申请回避
        /// </summary>
        [EnumDescription("申请回避")]
        AskAvoid=1,
        /// <summary>
        /// 专家回避
        /// </summary>
        [EnumDescription("专家已回避")]
        Avoid=2,
        /// <summary>
        /// 正在确认价格
        /// </summary>
        [EnumDescription("正在确认价格")]
        PriceConform=3,
        /// <summary>
        /// 已确认
        /// </summary>
        [EnumDescription("已确认")]
        PricePass=4,
        /// <summary>
        /// 暂停评标等待专家回复
        /// </summary>
        [EnumDescription("等待专家响应")]
        Discipline = 5,
        /// <summary>
        /// 正在确认
        /// </summary>
        [EnumDescription("已确定评标")]
        Waiting = 6,
        /// <summary>
        /// 重新评标
        /// </summary>
        [EnumDescription("重新评标")]
        Restart = 7,
        /// <summary>
        /// 查看评标报告
        /// </summary>
        [EnumDescription("查看评标报告")]
        BidReport = 8,
        /// <summary>
        /// 查看入围报告
        /// </summary>
        [EnumDescription("查看入围结果")]
        IncludedReport = 9,
        /// <summary>
        /// 签章
        /// </summary>
        [EnumDescription("签章")]
        Signature = 10,
        /// <summary>
        /// 推荐中标人
        /// </summary>
        [EnumDescription("推荐中标人")]
        Recommand =11,
        /// <summary>
        /// 谈判结果
        /// </summary>
        [EnumDescription("谈判结果")]
        Negotiation = 12,
        /// <summary>
        /// 推荐专家组长
        /// </summary>
        [EnumDescription("推荐专家组长")]
        RecommandLeader = 13,
        /// <summary>
        /// 完成评审
        /// </summary>
        [EnumDescription("完成评审")]
        FinishBidEval = 14,
        /// <summary>
        /// 结束评审
        /// </summary>
        [EnumDescription("结束评审")]
        EndBidEval = 15
    }

    /// <summary>
    /// 评价方式
    /// </summary>
    public enum EvalMethodType
    {
        /// <summary>
        /// 综合评估法
        /// </summary>
        [EnumDescription("综合评估法")]
        Comprehensive=1,
        /// <summary>
        /// 最高价法
        /// </summary>
        [EnumDescription("最高价法")]
        HighestPrice=3,
        /// <summary>
        /// 合理低价法
        /// </summary>
        [EnumDescription("合理低价法")]
        ReasonableLowestPrice=4,
        /// <summary>
        /// 综合评议法
        /// </summary>
        [EnumDescription("综合评议法")]
        ComprehensiveReview=5,
        /// <summary>
        /// 有效最低价法
        /// </summary>
        [EnumDescription("有效最低价法")]
        EffectiveLowestPrice=6,

        /// <summary>
        /// The value 2 is not used in this enum. Comprehensive is 1 and HighestPrice is 3, so a
        /// stored 2 has no name or label.
        /// </summary>
        [EnumDescription("信价量化评审法")]
        EffectiveValue = 7,
        /// <summary>
        /// 综合评分法
        /// </summary>
        [EnumDescription("综合评分法")]
        ComprehensiveScore = 8
        ,[EnumDescription("综合评估法")]
        CombinedMethod = Comprehensive,
        [EnumDescription("有效最低价法")]
        MinCost = EffectiveLowestPrice,
    }
    
    /// <summary>
    /// 跨线程异常消息弹出框的类型
    /// </summary>
    public enum MessageAnimationType
    {
        /// <summary>
        /// OK=0 is the default popup type.
        /// </summary>
        OK =0,
        /// <summary>
        /// Numbered 1 and above are the non-OK kinds.
        /// </summary>
        Error =1,
        /// <summary>
        /// Numbered 2.
        /// </summary>
        NoAuthority=2,
        /// <summary>
        /// Numbered 3.
        /// </summary>
        Abnormal = 3

    }

    /// <summary>
    /// 报告类型
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// 开标一览表
        /// </summary>
        [EnumDescription("开标一览表")]
        ReOpenList=1,
        /// <summary>
        /// 初步评审(符合性)结果
        /// </summary>
        [EnumDescription("初步评审(符合性)结果")]
        ReEvalConformResult=2,
        /// <summary>
        /// 技术性评审结果
        /// </summary>
        [EnumDescription("技术性评审结果")]
        ReEvalTechnologyResult=3,
        /// <summary>
        /// 商务评审(价格)结果
        /// </summary>
        [EnumDescription("商务评审(价格)结果")]
        ReEvalPriceResult=4,
        /// <summary>
        /// 最终评审统计结果
        /// </summary>
        [EnumDescription("最终评审统计结果")]
        ReEvalSummaryResult=5,
        /// <summary>
        /// 投标人签到表
        /// </summary>
        [EnumDescription("投标人签到表")]
        ReBidderSign=6,
        /// <summary>
        /// 专家签到表
        /// </summary>
        [EnumDescription("专家签到表")]
        ReExpertSign=7,
        /// <summary>
        /// 评标报告
        /// </summary>
        [EnumDescription("评标报告")]
        ReEvalReport=8,
        /// <summary>
        /// 技术打分结果
        /// </summary>
        [EnumDescription("技术打分汇总结果")]
        ReTechnologyResults=9,
        /// <summary>
        /// 保证金
        /// </summary>
        [EnumDescription("投标保证金")]
        Deposit=10,
        /// <summary>
        /// 符合性汇总结果
        /// </summary>
        [EnumDescription("符合性汇总结果")]
        ReEvalConformResults=11,
        /// <summary>
        /// 评标纪律
        /// </summary>
        [EnumDescription("评标纪律")]
        EvalDiscipline = 12,
        /// <summary>
        /// 专家抽取
        /// </summary>
        [EnumDescription("专家抽取")]
        ReExpertExtraction = 13,
        /// <summary>
        /// 监察报告
        /// </summary>
        [EnumDescription("监察报告")]
        ReSupervision = 14,
        /// <summary>
        /// 分项报价对比
        /// </summary>
        [EnumDescription("分项报价对比")]
        ItemizedQuote = 15

        ,[EnumDescription("开标一览表")]
        开标记录单 = ReOpenList,
        [EnumDescription("初步评审(符合性)结果")]
        初步评审汇总表 = ReEvalConformResult,
        [EnumDescription("最终评审统计结果")]
        详细评审汇总表 = ReEvalSummaryResult,
        [EnumDescription("专家签到表")]
        评标专家签字 = ReExpertSign,
        [EnumDescription("专家抽取")]
        评标专家抽取表 = ReExpertExtraction,
        [EnumDescription("监察报告")]
        监察报告 = ReSupervision,
        [EnumDescription("评标纪律")]
        评审工作纪律 = EvalDiscipline,
        [EnumDescription("商务标")]
        商务标 = 16,
        [EnumDescription("技术标")]
        技术标 = 17,
        [EnumDescription("包价预算表")]
        包价预算表 = 18,
        [EnumDescription("谈判情况表")]
        谈判情况表 = 19,
        [EnumDescription("开标唱标录")]
        开标唱标录 = 20,
        [EnumDescription("评标工作程序")]
        评标工作程序 = 21,
    }

    /// <summary>
    /// 打印报表类型
    /// </summary>
    public enum ReportPrintType
    {
        /// <summary>
        /// 通用类型
        /// </summary>
        [EnumDescription("通用类型")]
        Common=1,
        /// <summary>
        /// 政府采购
        /// </summary>
        [EnumDescription("政府采购类型")]
        GovPur = 2,
        /// <summary>
        /// 评标纪律
        /// </summary>
        [EnumDescription("评标纪律")]
        EvalDecipline = 3,
        /// <summary>
        /// 专家抽取
        /// </summary>
        [EnumDescription("专家抽取")]
        ExpertExtraction = 4,
        /// <summary>
        /// 监察报告
        /// </summary>
        [EnumDescription("监察报告")]
        SupervisionReport = 5
        ,[EnumDescription("打印")]
        打印 = 6,
        [EnumDescription("预览")]
        预览 = 7,
        [EnumDescription("OnlyKey")]
        OnlyKey = 8,
    }

    /// <summary>
    /// TendRequire=0 is the default.
    /// </summary>
    public enum ItemProperty
    {
        /// <summary>
        /// 招标人要求
        /// </summary>
        [EnumDescription("招标人要求")]
        TendRequire = 0,
        /// <summary>
        /// 投标人响应
        /// </summary>
        [EnumDescription("投标人响应")]
        BidResponse =1
    }

    /// <summary>
    /// 技术条款类型
    /// </summary>
    public enum TechnologyType
    {
        /// <summary>
        /// 主观项
        /// </summary>
        [EnumDescription("主观项")]
        Subjective =1,
        /// <summary>
        /// 客观项
        /// </summary>
        [EnumDescription("客观项")]
        Objective = 2
        ,[EnumDescription("主观项")]
        得分项 = Subjective,
    }

    /// <summary>
    /// 技术参数条款状态
    /// </summary>
    public enum EvalTechParamStatus
    {
        /// <summary>
        /// 未开始
        /// </summary>
        [EnumDescription("未开始")]
        NoStart =0,
        /// <summary>
        /// 偏差
        /// </summary>
        [EnumDescription("偏差")]
        Deviate = 1,
        /// <summary>
        /// 未偏差
        /// </summary>
        [EnumDescription("未偏差")]
        UnDeviate = 2
    }

    /// <summary>
    /// 偏离类型
    /// </summary>
    public enum DeviationType
    {
        /// <summary>
        /// 重大偏差
        /// </summary>
        [EnumDescription("重大偏差")]
        Great =1,
        /// <summary>
        /// 细微偏差
        /// </summary>
        [EnumDescription("细微偏差")]
        Little=2
        ,[EnumDescription("重大偏差")]
        不可偏离 = Great,
    }
    
    /// <summary>
    /// 评标品牌状态
    /// </summary>
    public enum EvalBrandStatus
    {
        /// <summary>
        /// 未开始
        /// </summary>
        [EnumDescription("未开始")]
        NoStart =0,
        /// <summary>
        /// 合格
        /// </summary>
        [EnumDescription("合格")]
        Qualified = 1,
        /// <summary>
        /// "不合格"
        /// </summary>
        [EnumDescription("不合格")]
        UnQualified=2
    }

    /// <summary>
    /// Each member names a three-way label set. Numbered 1–3 with no zero member.
    /// </summary>
    public enum MeetType
    {
        /// <summary>
        /// 符合-不符合-未评审
        /// </summary>
        [EnumDescription("符合/不符合/未评审")]
        IsMeet=1,
        /// <summary>
        /// 通过-不通过-未评审
        /// </summary>
        [EnumDescription("通过/不通过/未评审")]
         IsPass = 2,
        /// <summary>
        /// 合格-不合格-未评审
        /// </summary>
        [EnumDescription("合格/不合格/未评审")]
        Qualified =3
    }

    /// <summary>
    /// 权重
    /// </summary>
    public enum ScoreType
    {
        /// <summary>
        /// 分值型
        /// </summary>
        [EnumDescription("分值型")]
        Score=1,
        /// <summary>
        /// 单商务权重型
        /// </summary>
        [EnumDescription("权重型")]
        Weight=2,        
        /// <summary>
        /// 仅技术标权重型
        /// </summary>
        [EnumDescription("仅技术标权重型")]
        OnlyTWeight=3
    }

    /// <summary>
    /// 项目状态(废弃)
    /// </summary>
    public enum ProjectStyle
    {
        /// <summary>
        /// 招标采购
        /// </summary>
        [EnumDescription("招标采购")]
        ConProject = 0
       
    }

    /// <summary>
    /// 项目类型
    /// </summary>
    public enum ProjectType
    {
        /// <summary>
        /// 未知
        /// </summary>
        [EnumDescription("未知")]
        None=0,
        /// <summary>
        /// 工程类
        /// </summary>
        [EnumDescription("工程类")]
        Engineering=1,
        /// <summary>
        /// 货物类
        /// </summary>
        [EnumDescription("货物类")]
        Equipment=2
        ,
        /// <summary>
        /// 服务类
        /// </summary>
        [EnumDescription("服务类")]
        Service=3
        ,
        /// <summary>
        /// 全部
        /// </summary>
        [EnumDescription("全部")]
        All = 4
        ,[EnumDescription("工程类")]
        招投标 = Engineering,
        [EnumDescription("工程类")]
        ConstructionEngineering = Engineering,
        [EnumDescription("工程类")]
        XMLX = Engineering,
    }

    /// <summary>
    /// Pur and GovPur both carry the label 政府采购. A picker built from the labels shows two identical
    /// entries, and only the number tells them apart.
    /// </summary>
    public enum ProjectPropertyType
    {
        /// <summary>
        /// 机电
        /// </summary>
        [EnumDescription("机电")]
        Mechatronic = 1,
        /// <summary>
        /// 建设工程
        /// </summary>
        [EnumDescription("建设工程")]
        Engineering=2,
        /// <summary>
        /// "政府采购"
        /// </summary>
        [EnumDescription("政府采购")]
        Pur=3,
        /// <summary>
        /// 政府采购
        /// </summary>
        [EnumDescription("政府采购")]
        GovPur=4
    }

    /// <summary>
    /// Numbered 1–4 with no zero member.
    /// </summary>
    public enum StepType
    {
        /// <summary>
        /// 符合性评审
        /// </summary>
        [EnumDescription("符合性评审")]
        EvalConform=1,
        /// <summary>
        /// 技术评审
        /// </summary>
        [EnumDescription("技术评审")]
        Technology=2,
        /// <summary>
        /// "价格评审"
        /// </summary>
        [EnumDescription("价格评审")]
        EvalPrice=3,
        /// <summary>
        /// 综合排序法
        /// </summary>
        [EnumDescription("综合排序法")]
        EvalComprehensiveSorting=4
        ,[EnumDescription("符合性评审")]
        符合性审查 = EvalConform,
        [EnumDescription("技术评审")]
        技术评审 = Technology,
        [EnumDescription("资格审查")]
        资格审查 = 5,
        [EnumDescription("备选供应商签字")]
        备选供应商签字 = 6,
        [EnumDescription("符合性评审")]
        PassOrNotStep = EvalConform,
        [EnumDescription("技术评审")]
        RangeStep = Technology,
        [EnumDescription("价格评审")]
        StatisticsStep = EvalPrice,
        [EnumDescription("综合排序法")]
        SummaryStep = EvalComprehensiveSorting,
        [EnumDescription("符合性评审")]
        EvalBaseCondition = EvalConform,
        [EnumDescription("技术评审")]
        EvalTechCondition = Technology,
        [EnumDescription("价格评审")]
        Quotation = EvalPrice,
    }

    /// <summary>
    /// 工作流程的ModeView类型
    /// </summary>
    public enum OpenEvalState
    {
        /// <summary>
        /// 未开标 
        /// </summary>
        [EnumDescription("未开标 ")]NoOpen=0,
        /// <summary>
        /// 正在开标
        /// </summary>
        [EnumDescription("已开标")]Open=1,
        /// <summary>
        /// 完成开标
        /// </summary>
        [EnumDescription("完成开标")]OpenEnd=2,
        /// <summary>
        /// 正在/暂停 评标
        /// </summary>
        [EnumDescription("已评标")]Eval=3,
        /// <summary>
        /// 暂停评标
        /// </summary>
        [EnumDescription("暂停评标")]PauseEval=4,
        /// <summary>
        /// 完成评标
        /// </summary>
        [EnumDescription("完成评标")]EvalEnd=5,
        /// <summary>
        /// 流标
        /// </summary>
        [EnumDescription("流标")]EvalFail=6,
        /// <summary>
        /// 谈判
        /// </summary>
        [EnumDescription("谈判")]
        Negotiation = 7
        ,[EnumDescription("未开标 ")]
        未开始 = NoOpen,
        [EnumDescription("未开标 ")]
        Initial = NoOpen,
    }

    /// <summary>
    /// Numbered 1–2 with no zero member.
    /// </summary>
    public enum OrganizationType
    {
        /// <summary>
        /// 自行招标
        /// </summary>
        [EnumDescription("自行招标")]
        Voluntarily =1,
        /// <summary>
        /// 代理招标
        /// </summary>
        [EnumDescription("代理招标")]
        Agent=2
    }

    /// <summary>
    /// Numbered 1–4 with no zero member.
    /// </summary>
    public enum HelpDocType
    {
        /// <summary>
        /// 意见反馈
        /// </summary>
        [EnumDescription("提建议")]
        Advise=1,
        /// <summary>
        /// 在线客服
        /// </summary>
        [EnumDescription("在线客服")]
        OnlineAgent=2,
        /// <summary>
        /// 说明文档
        /// </summary>
        [EnumDescription("说明文档")]
        ReadmeDoc=3,
        /// <summary>
        /// 使用视频
        /// </summary>
        [EnumDescription("使用视频")]
        UseVideo=4
    }

  
    #region 专家抽取枚举
    /// <summary>
    /// AllEvalProcess=1 and ExpertEvalProcess=2 line up with ProcessType's 1 and 2. Values 3 and 4
    /// exist only here, so casting them to ProcessType gives unnamed values.
    /// </summary>
    public enum ProModeType
    {
        /// <summary>
        /// 统一控制
        /// </summary>
        [EnumDescription("整体进度控制")]
        AllEvalProcess   =1,
        /// <summary>
        /// 专家自由控制
        /// </summary>
        [EnumDescription("专家进度控制")]
        ExpertEvalProcess      =2,
        /// <summary>
        /// 经办人控制
        /// </summary>
        [EnumDescription("经办人控制")]
        LeaderEvalProcess =3,
        /// <summary>
        /// 组长控制
        /// </summary>
        [EnumDescription("组长控制")]
        HeadManEvalProcess=4
        
      

    }

    /// <summary>
    /// 流程控制
    /// </summary>
    public enum ProcessType
    {
        /// <summary>
        /// 统一控制
        /// </summary>
        [EnumDescription("整体进度控制")]
        AllEvalProcess = 1,
        /// <summary>
        /// 专家自由控制
        /// </summary>
        [EnumDescription("专家自由进度")]
        ExpertProcess =2
        ,[EnumDescription("联合申请模式")]
        联合申请模式 = 3,
    }

    /// <summary>
    /// 评审模式
    /// </summary>
    public enum ReviewModeType
    {
        /// <summary>
        /// AssignExpert carries the label 组长. Behaviour should follow the label, not the member
        /// name.
        /// </summary>
        [EnumDescription("所有专家")]
        AllExpert =1,
        /// <summary>
        /// Member name and label differ; see above.
        /// </summary>
        [EnumDescription("组长")]
        AssignExpert =2,
        /// <summary>
        /// Leader carries the label 经办人.
        /// </summary>
        [EnumDescription("经办人")]
        Leader=3
    }

    /// <summary>
    /// 专家抽取类型
    /// </summary>
    public enum ReviewType
    {
        /// <summary>
        /// Numbered 1–2 with no zero member.
        /// </summary>
        [EnumDescription("所有专家")]
        AllExpert=1,
        /// <summary>
        /// Label 仅限组长 limits this choice to the group leader.
        /// </summary>
        [EnumDescription("仅限组长")]
        OnlyLeader=2
        ,[EnumDescription("仅限组长")]
        专家评审 = OnlyLeader,
        [EnumDescription("其他环节")]
        其他环节 = 3,
    }

    /// <summary>
    /// 专家类型（通常使用 ）
    /// </summary>
    public enum ExperterEvalType
    {
        /// <summary>
        /// 所有专家
        /// </summary>
        [EnumDescription("全类型专家")]
        All =0,
        /// <summary>
        /// All=0 above is the default, so an unset expert type means every type.
        /// </summary>
        [EnumDescription("经济(商务)类专家")]
        Economics =1,
        /// <summary>
        /// 技术类
        /// </summary>
        [EnumDescription("技术类专家")]
        Technology =2,
        /// <summary>
        /// 法律类
        /// </summary>
        [EnumDescription("法律类专家")]
        Law = 3
    }
    #endregion

    /// <summary>
    /// 用户类型
    /// </summary>
    public enum UserType
    {
        /// <summary>
        /// Numbered 1–8 with no zero member, so default(UserType) is not a role.
        /// </summary>
        [EnumDescription("系统管理员")]
        Admin=1,
        /// <summary>
        /// Labelled 项目负责人.
        /// </summary>
        [EnumDescription("项目负责人")]
        Manager=2,
        /// <summary>
        /// Labelled 专家.
        /// </summary>
        [EnumDescription("专家")]
        Experter=3,
        /// <summary>
        /// Labelled 招标人.
        /// </summary>
        [EnumDescription("招标人")]
        Tender=4,
        /// <summary>
        /// Labelled 投标人.
        /// </summary>
        [EnumDescription("投标人")]
        Bidder=5,
        /// <summary>
        /// Labelled 监督人.
        /// </summary>
        [EnumDescription("监督人")]
        Supervision=6,
        /// <summary>
        /// The member name Synchronous carries the label 混合身份.
        /// </summary>
        [EnumDescription("混合身份")]
        Synchronous=7,
        /// <summary>
        /// Labelled 客服.
        /// </summary>
        [EnumDescription("客服")]
        Service=8
        ,[EnumDescription("混合身份")]
        SynchronousUser = Synchronous,
    }

    /// <summary>
    /// 评审打分类型
    /// </summary>
    public enum ScoreStatisticsType
    {
        /// <summary>
        /// 平均值
        /// </summary>
        [EnumDescription("平均值")]
        Average=1,
        /// <summary>
        ///  去除最高去最低求平均值
        /// </summary>
        [EnumDescription("去除最高最低求平均值")]
        AvgHeight=2,
        /// <summary>
        /// 排序
        /// </summary>
        [EnumDescription("排序")]
        Sort=3,

        /// <summary>
        /// Like AvgHeight, but the highest and lowest values are dropped per scoring item rather
        /// than once per total.
        /// </summary>
        [EnumDescription("单项去除最高最低求平均值")]
        AvgHeightEveryItem = 4,

        /// <summary>
        /// Scores are added, not averaged. For example, 80, 85 and 90 give 255.
        /// </summary>
        [EnumDescription("合计")]
        Sum  =5
        ,[EnumDescription("供应商评审")]
        供应商评审 = 6,
    }

    /// <summary>
    /// 评分区间类型
    /// </summary>
    public enum ScoreRangeType
    {
        /// <summary>
        /// 区间
        /// </summary>
        [EnumDescription("区间范围")]
        Interval =1,
        /// <summary>
        /// 固定
        /// </summary>
        [EnumDescription("固定范围")]
        Fixed =2,
        /// <summary>
        /// 固定区间
        /// </summary>
        [EnumDescription("固定区间范围")]
        FixedInterval = 3
    }


    /// <summary>
    /// Values run 0–37, then 50–52 and 90–92, with several members declared out of numeric order.
    /// HomePage=0 is the default.
    /// </summary>
    public enum EvalNodeType
    {
        /// <summary>
        /// 主页
        /// </summary>
        HomePage=0,
        /// <summary>
        /// 评标准备阶段
        /// </summary>
        BidPrepare=1,
        /// <summary>
        /// 评标设置阶段
        /// </summary>
        BidOpenSet=2,
        /// <summary>
        /// 正在开标
        /// </summary>
        BidOpen=3,
        /// <summary>
        /// 评标设置阶段
        /// </summary>
        BidEvalSet=4,
        /// <summary>
        /// 评审阶段
        /// </summary>
        BidEval=5,
        /// <summary>
        /// 生成报告阶段
        /// </summary>
        BidReport=6,
        /// <summary>
        /// 归档文件阶段
        /// </summary>
        BidFileArchives=7,
        /// <summary>
        /// 评标基本信息
        /// </summary>
        ProjInfo=8,
        /// <summary>
        /// 投标人管理
        /// </summary>
        BidderManage=9,
        /// <summary>
        /// 建立评标委员会
        /// </summary>
        BuildBidEvaler=10,
        /// <summary>
        /// 投标人签到
        /// </summary>
        BiddersSignin=11,
        /// <summary>
        /// 发布结果
        /// </summary>
        BidAnnounce=12,
        /// <summary>
        /// Numbers are set by hand and do not follow declaration order. Here 20 sits between 12 and
        /// 14, and 13 is declared after 14. Sort by value, not by position, when the sequence
        /// matters. Renumbering changes the meaning of any value already held as a number.
        /// </summary>
        BidAnnounceTwo =20,
        /// <summary>
        /// Declared before BidMethodSet=13 but numbered 14.
        /// </summary>
        BidEvalItemSet=14,
        /// <summary>
        /// 开标一览表
        /// </summary>
        BidMethodSet=13,
        /// <summary>
        /// 评标设置评标项和步骤
        /// </summary>
        BidEvalStepManage=15,
        /// <summary>
        /// 评标设置评标步骤
        /// </summary>
        BidEvalStepSet=16,
        /// <summary>
        /// 排序优先级
        /// </summary>
        RankingPriority=17,
        /// <summary>
        /// 开标阶段隐藏指定环节
        /// </summary>
        StageOneOpenListSet=18,
        /// <summary>
        /// 开标同时阶段隐藏指定环节
        /// </summary>
        StageTwoOpenListSet=19,
        /// <summary>
        /// 生成报告
        /// </summary>
        BidReportCreate = 21,
        /// <summary>
        /// 编辑报告
        /// </summary>
        BidReportEdit =22,
        /// <summary>
        /// 推送报告
        /// </summary>
        BidReportPush =23,
        /// <summary>
        /// 上传报告
        /// </summary>
        BidReportUpload=24,
        /// <summary>
        /// 解密环节
        /// </summary>
        Decrypt =25,

        /// <summary>
        /// 导入文件
        /// </summary>
        ImportFile=26,
        /// <summary>
        /// 编辑文件
        /// </summary>
        EditFile=27,
        /// <summary>
        /// 签名文件
        /// </summary>
        SignatureFile=28,
        /// <summary>
        /// 预览文件
        /// </summary>
        PreviewFile=29,
        /// <summary>
        /// 上传文件
        /// </summary>
        UploadFile=30,
        /// <summary>
        /// 商务标解密
        /// </summary>
        DecryptBusinessbid=31,
        /// <summary>
        /// 检查结果
        /// </summary>
        CheckResult=32,
        /// <summary>
        /// 检查商务标结果
        /// </summary>
        CheckBusinessbidResult=33,
        /// <summary>
        /// 询价环节
        /// </summary>
        BidInquriy=34,
        /// <summary>
        /// 开标一览表节点
        /// </summary>
        OpenList = 35,
        /// <summary>
        /// 开标表节点
        /// </summary>
        BidSheetReport = 36,
        /// <summary>
        /// Numbers jump from 37 to 50 and later to 90. New members can go in the gaps without
        /// touching existing numbers.
        /// </summary>
        EquipClearBid = 37,
        /// <summary>
        /// InqueryOffer=50 starts the second numbered group.
        /// </summary>
        InqueryOffer=50,
        /// <summary>
        /// MultipleOffer=51.
        /// </summary>
        MultipleOffer=51,
        /// <summary>
        /// OfferCheck=52.
        /// </summary>
        OfferCheck =52,
        /// <summary>
        /// 授课会议
        /// </summary>
        BidMeeting =90,
        /// <summary>
        /// QuoBidding=91.
        /// </summary>
        QuoBidding=91,
        /// <summary>
        /// 二阶段
        /// </summary>
        BidMeetingSec =92
        ,TenderOpen = 100,
        TenderOpenSetting = 101,
        OpenBidSetting = 102,
        OpenEnvelopSetting = 103,
        RegisterEnvelope = 104,
        EnvelopeOpen = 105,
        ReadBid = 106,
        CKPreview = 107,
        Calculation = 108,
        EvalTools = 109,
        EvalResultPush = 110,
        EvalAdvice = 111,
        ChangeFlow = 112,
        Evalfeedback = 113,
        ExpertSignIn = 114,
        AddBond = 115,
        DocumentNode = 116,
        Open = BidOpen,
        OpenBidNode = BidOpen,
        TechBidOpen = 120,
        OpenTech1 = TechBidOpen,
        CommBidOpen = 121,
        OpenTech2 = CommBidOpen,
        BidFileKey = Decrypt,
        投标文件 = Decrypt,
        技术标文件 = Decrypt,
        DecryptFile = DecryptBusinessbid,
        商务标文件 = DecryptBusinessbid,
        ContractResultManager = CheckResult,
        签到结果 = CheckResult,
        技术标检查结果 = CheckResult,
        CheckBusinessBidResult = CheckBusinessbidResult,
        商务标检查结果 = CheckBusinessbidResult,
        投标人签到 = BiddersSignin,
        Attachment = UploadFile,
        SubmitFile = UploadFile,
        Question = BidInquriy,
        Inquiry = BidInquriy,
        Bidding = MultipleOffer,
        EvalBidPrepare = BidPrepare,
        TenderSign = SignatureFile,
        ClearStepFile = EquipClearBid,
        OfferPriceFile = InqueryOffer,
        OpenBid = BidOpen,
        定时开启 = UploadFile,
        CreatePrePackage = 123,
        Assembly = SignatureFile,
        StandardBidFile = EditFile,
        StandardBidFileNew = OpenList,
        ElectronicSign = SignatureFile,
        ElectronMethod = PreviewFile,
        BidFileSecondary = UploadFile,
        EvalBidScore = BidEval,
    }

     /// <summary>
     /// Numbered 1–5, so a zero EvalState is not a named state.
     /// </summary>
     public enum EvalState
     {
         /// <summary>
         /// 未知
         /// </summary>
         [EnumDescription("未开始")]
         NotStart=1,
         /// <summary>
         /// 先导环境中
         /// </summary>
         [EnumDescription("进行中")]
         OnProcess=2,
         /// <summary>
         /// 等待开始
         /// </summary>
         [EnumDescription("等待开始")]
         WaitForStart=3,
         /// <summary>
         /// 完成
         /// </summary>
         [EnumDescription("已完成")]
         Finish=4,
         /// <summary>
         /// 结束
         /// </summary>
         [EnumDescription("已结束")]
         End =5

         ,[EnumDescription("未开始")]
         未开始 = NotStart,
         [EnumDescription("进行中")]
         评审中 = OnProcess,
         [EnumDescription("等待开始")]
         待确认 = WaitForStart,
         [EnumDescription("已完成")]
         已完成 = Finish,
         [EnumDescription("已结束")]
         无需评审 = End,
         [EnumDescription("重新评审")]
         重新评审 = 6,
         [EnumDescription("已提示")]
         已提示 = 7,
         [EnumDescription("已退场")]
         已退场 = 8,
         [EnumDescription("专家发起中")]
         专家发起中 = 9,
     }

    /// <summary>
    /// 开标文件类型
    /// </summary>
     public enum OpenBidFileType
     {
         /// <summary>
         /// 投标人名单
         /// </summary>
         BidderList=1,
         /// <summary>
         /// 公开唱标数据
         /// </summary>
         AnnounceData=2,
         /// <summary>
         /// 技术解标文件
         /// </summary>
         TechniqueBidData=3,
         /// <summary>
         /// 价格投票数据
         /// </summary>
         PricebidData=4,
         /// <summary>
         /// 投标人确认一阶段开标结果
         /// </summary>
         OwnerPoint=5,
         /// <summary>
         /// 投标人确认技术标开标结果
         /// </summary>
         TechPoint=6,
         /// <summary>
         /// 投标人确认商务标开标结果
         /// </summary>
         BusinessPoint=7
     }

     /// <summary>
     /// Numbered 1–4 with no zero member.
     /// </summary>
     public enum OperationType
     {
         /// <summary>
         /// 今日开标
         /// </summary>
         [EnumDescription("今日开标")]
         TodayOpen=1,
         /// <summary>
         /// 已开标
         /// </summary>
         [EnumDescription("已开标")]
         Opened=2,
         /// <summary>
         /// 我的项目
         /// </summary>
         [EnumDescription("我的项目")]
         MyProject=3,
         /// <summary>
         /// 所有项目
         /// </summary>
         [EnumDescription("所有项目")]
         ALLProject=4
     }

    /// <summary>
    /// 控制操作变化
    /// </summary>
     public enum OperFieldType
     {
         /// <summary>
         /// 更改
         /// </summary>
         [EnumDescription("更新")]
         Update=0,
         /// <summary>
         /// 删除
         /// </summary>
         [EnumDescription("删除")]
         Delete=1,
         /// <summary>
         /// 添加
         /// </summary>
         [EnumDescription("新增")]
         Add=2
     }

     /// <summary>
     /// 首页列表项目操作枚举
     /// </summary>
     public enum ProjectOperation
     {
         /// <summary>
         /// SelectProject=0 is the default. There are no labels.
         /// </summary>
         SelectProject=0,
         /// <summary>
         /// ImportProject=1.
         /// </summary>
         ImportProject=1
     }

     /// <summary>
     /// 定义菜单类型
     /// </summary>
     public enum OperationMenuType
     {
         /// <summary>
         /// Groups are spaced 1–5, 10–13 and 20–26, so the gaps separate menu families. Numbers
         /// inside a gap are unused.
         /// </summary>
         None=0,
         /// <summary>
         /// 制作招标文件
         /// </summary>
         BidFileCreate =1,
         /// <summary>
         /// 开标评标办法
         /// </summary>
         EvalMethod =2,
         /// <summary>
         /// 投标文件结构
         /// </summary>
         BidStruct=3,
         /// <summary>
         /// 招标文件预览
         /// </summary>
         TendFileView=4,
         /// <summary>
         /// 管理投标人列表
         /// </summary>
         BidderList=5,
         /// <summary>
         /// 添加范本库
         /// </summary>
         TemplateLibAdd=10,
         /// <summary>
         /// 列表点击类型
         /// </summary>
         TemplateLibTypeList=11,
         /// <summary>
         /// 维护投标类型
         /// </summary>
         TemplateLibMaintain=12,
         /// <summary>
         /// 维护类型筛选
         /// </summary>
         TemplateLibClassify=13,
         /// <summary>
         /// 按照一阶段流程创建
         /// </summary>
         OneStage=20,
         /// <summary>
         /// 按照二阶段流程创建
         /// </summary>
         TwoStage=21,
         /// <summary>
         /// 设置附件资料
         /// </summary>
         Attchment=22,
         /// <summary>
         /// 拟定澄清类型
         /// </summary>
         Clarification=23,
         /// <summary>
         /// 拟定清单类型
         /// </summary>
         ClearList=24,
         /// <summary>
         /// 制作评标办法-节点制作
         /// </summary>
         EvalMethodNode=25,
         /// <summary>
         /// 制作评标办法-节点制作
         /// </summary>
         ClearListNode=26


         ,FillFile = BidFileCreate,
         位置块名称 = EvalMethodNode,
         投标人列表 = BidderList,
     }

     /// <summary>
     /// 范本菜单操作类型
     /// </summary>
     public enum TemplateMenuOper
     {
         /// <summary>
         /// None=0 is the default and is labelled 未知.
         /// </summary>
         [EnumDescription("未知")]
         None=0,
         /// <summary>
         /// ClassifyType=1.
         /// </summary>
         [EnumDescription("类别")]
         ClassifyType=1,
         /// <summary>
         /// ProjectType=2.
         /// </summary>
         [EnumDescription("项目类型")]
         ProjectType=2,
         /// <summary>
         /// TemplateType=3.
         /// </summary>
         [EnumDescription("范本类型")]
         TemplateType=3
     }


     /// <summary>
     /// 模板类型
     /// </summary>
     public enum TClassify
     {
         /// <summary>
         /// None=0 and All=4 bracket the real classes 1–3. Code that lists real classes skips both.
         /// </summary>
         [EnumDescription("未知")]
         None=0,
         /// <summary>
         /// Person=1.
         /// </summary>
         [EnumDescription("个人范本")]
         Person=1,
         /// <summary>
         /// Department=2.
         /// </summary>
         [EnumDescription("部门范本")]
         Department=2,
         /// <summary>
         /// Company=3.
         /// </summary>
         [EnumDescription("公司范本")]
         Company=3,
         /// <summary>
         /// All is a filter choice, not a template class.
         /// </summary>
         [EnumDescription("所有类型")]
         All=4
     }

     /// <summary>
     /// 文件类型
     /// </summary>
     public enum FileChapterType
     {
        /// <summary>
         /// 默认值
         /// </summary>
        [Description("默认值")]
        None=0,
         /// <summary>
         /// 开标一览表
         /// </summary>
        [Description("开标一览表")]
        OpenList=1,
        /// <summary>
        /// 评标办法
        /// </summary>
        [Description("评标办法")]
        EvalMethod=2,
        /// <summary>
        /// 投标文件结构
        /// </summary>
        [Description("投标文件结构")]
        BidStruct=3,
        /// <summary>
        /// 货物清单一览表
        /// </summary>
        [Description("货物清单一览表")]
        MaterialList=4,
        /// <summary>
        /// 开标一览表（界面型）
        /// </summary>
        [Description("界面型开标一览表")]
        OpenListGraph =5
        ,OpeningList = OpenList,
        UnfilledForm = OpenList,
        OpenListResult = OpenListGraph,
        BidFormNoSignSection = OpenListGraph,
        CommitmentSection = MaterialList,
     }

     /// <summary>
     /// 登录状态（用户表）
     /// </summary>
     public enum LoginStatus
     {
         /// <summary>
         /// 未知
         /// </summary>
         [EnumDescription("未知")]
         UnKnow=0,
         /// <summary>
         /// 允许登录
         /// </summary>
         [EnumDescription("允许登录")]
         Allow=1,
         /// <summary>
         /// 禁止登录
         /// </summary>
         [EnumDescription("禁止登录")]
         Forbid =2
     }


     /// <summary>
     /// 登录类型
     /// </summary>
     public enum LoginType
     {
         /// <summary>
         /// CA is 2 and is declared before Account=1, so declaration order is not numeric order.
         /// </summary>
         [EnumDescription("CA登录")]
         CA=2,
         /// <summary>
         /// Account=1 is the lower number despite being declared second.
         /// </summary>
         [EnumDescription("账号登录")]
         Account=1
         ,[EnumDescription("账号登录")] 项目账号 = Account
     }


     /// <summary>
     /// 章节类型
     /// </summary>
     public enum ChapterType
     {
        
         /// <summary>
         /// Numbered 1–24 in declaration order with no zero member.
         /// </summary>
         [EnumDescription("开评标基本情况")]
         BidInfo=1,
         /// <summary>
         /// Numbered 2.
         /// </summary>
         [EnumDescription("评审委员会成员名单")]
         ExpertGrid = 2,
         /// <summary>
         /// Numbered 3.
         /// </summary>
         [EnumDescription("领取招标文件投标人名单")]
         BidderList = 3,
         /// <summary>
         /// Numbered 4.
         /// </summary>
         [EnumDescription("投标人签到名单")]
         SignedBidderList = 4,
         /// <summary>
         /// Numbered 5.
         /// </summary>
         [EnumDescription("无效标情况说明")]
         FailBidReason = 5,
         /// <summary>
         /// Numbered 6.
         /// </summary>
         [EnumDescription("其他情况说明")]
         OtherCase = 6,
         /// <summary>
         /// Numbered 7.
         /// </summary>
         [EnumDescription("评标标准、评标办法")]
         EvalStandardAndMethod = 7,

         /// <summary>
         /// Chapter numbers are contiguous from 1.
         /// </summary>
         [EnumDescription("评标评分表")]
         EvalScoreGrid =8,
         /// <summary>
         /// Numbered 9.
         /// </summary>
         [EnumDescription("投标人综合得分")]
         BidderScore = 9,
         /// <summary>
         /// Numbered 10.
         /// </summary>
         [EnumDescription("评审后投标人排序")]
         FinishBidderOrderList=10,
         /// <summary>
         /// Numbered 11.
         /// </summary>
         [EnumDescription("评标委员会推荐中标候选人名单")]
         RecomendPersonList = 11,
         /// <summary>
         /// Numbered 12.
         /// </summary>
         [EnumDescription("澄清、说明、补正的事项纪要")]
         Clarify = 12,
         /// <summary>
         /// Same label as SupervisionSignin=24.
         /// </summary>
         [EnumDescription("评审委员会签字")]
         ExpertLeaderSignin = 13,
         /// <summary>
         /// Numbered 14.
         /// </summary>
         [EnumDescription("确定中标人名单")]
         DetermineWinners =14,
         /// <summary>
         /// The label carries a trailing space in the source line, not in the string.
         /// </summary>
         [EnumDescription("附件")] 
         Attachment =15 ,
         /// <summary>
         /// Numbered 16.
         /// </summary>
         [EnumDescription("附件项")]
         AttachmentItem =16,
         /// <summary>
         /// Same label as AfterCheckClarify=18.
         /// </summary>
         [EnumDescription("本次确定投标单位名单及投标人签到表")]
         BidderAndSignedList =17,
         /// <summary>
         /// Shares its label with BidderAndSignedList=17. A label alone cannot identify which
         /// chapter was chosen.
         /// </summary>
         [EnumDescription("本次确定投标单位名单及投标人签到表")]
         AfterCheckClarify =18,
         /// <summary>
         /// Numbered 19.
         /// </summary>
         [EnumDescription("预审情况说明")]
         FirstEvalClarify =19,
         /// <summary>
         /// Numbered 20.
         /// </summary>
         [EnumDescription("评标委员会综合评价意见等")]
         ExpertEvalView =20,
         /// <summary>
         /// Numbered 21.
         /// </summary>
         [EnumDescription("资格预审申请文件开启")]
         PreEvalAskFileStart=21,
         /// <summary>
         /// This is the longest label in the list. Any fixed-width display of chapter names has to
         /// fit it.
         /// </summary>
         [EnumDescription("评标委员会对中标候选人（或中标人）投标的综合评价意见以及需要澄清、说明、补正的事项纪要")]
         ExpertViewAndClarify=22,
         /// <summary>
         /// Numbered 23.
         /// </summary>
         [EnumDescription("备注")]
         Remark=23,
         /// <summary>
         /// Shares the label 评审委员会签字 with ExpertLeaderSignin=13.
         /// </summary>
         [EnumDescription("评审委员会签字")]
         SupervisionSignin =24
     }

    /// <summary>
     /// 分发器类型
     /// </summary>
     public enum RequestType
    {
         /// <summary>
         /// Numbered 1–2, so a zero request type has no name.
         /// </summary>
         [EnumDescription("消息")]
         MESSAGE = 1,
         /// <summary>
         /// The name is used as spelled, with no label beyond 心跳.
         /// </summary>
         [EnumDescription("心跳")]
         HEADBREAT = 2
    }

    /// <summary>
    /// 动态环节类型
    /// </summary>
     public enum FileMakerNodeType
     {
         /// <summary>
         /// 选择范本
         /// </summary>
         [EnumDescription("选择范本")]
         TemplateChoice=0,
         /// <summary>
         /// 项目信息
         /// </summary>
         [EnumDescription("项目信息")]
         ProjectInfo=1,
         /// <summary>
         /// 文件编辑
         /// </summary>
         [EnumDescription("文件编辑")]
         FileEdit=2,
         /// <summary>
         /// 完成制作
         /// </summary>
         [EnumDescription("生成招标文件")]
         CompleteMakeFile=3,
         /// <summary>
         /// 上传文件
         /// </summary>
         [EnumDescription("上传招标文件")]
         UploadTendFile=4,
         /// <summary>
         /// Complete=5 follows UploadTendFile=4 as the last step. Steps are 0-based here, so
         /// TemplateChoice is the default.
         /// </summary>
         [EnumDescription("完成节点")]
         Complete =5
         
     }

     /// <summary>
     /// Steps are numbered 0–3 from Attachment, so an unset value is the first step.
     /// </summary>
     public enum TenderMakerNodeType
     {
         /// <summary>
         /// 添加附件
         /// </summary>
         [EnumDescription("添加附加")]
         Attachment=0,
         /// <summary>
         /// 生成预览
         /// </summary>
         [EnumDescription("生成预览")]
         Preview=1,
         /// <summary>
         /// 上传文件
         /// </summary>
         [EnumDescription("上传文件")]
         UploadFile=2,
         /// <summary>
         /// 完成制作
         /// </summary>
         [EnumDescription("完成制作")]
         Complete=3
     }

     /// <summary>
     /// Steps are numbered 0–2, with TenderFileNode as the default.
     /// </summary>
     public enum TenderOneStageNodeType
     {
         /// <summary>
         /// 招标文件
         /// </summary>
         [EnumDescription("招标文件")]
         TenderFileNode=0,
         /// <summary>
         /// 投标文件格式
         /// </summary>
         [EnumDescription("投标文件格式")]
         BidFileNode=1,
         /// <summary>
         /// 完成预览
         /// </summary>
         [EnumDescription("完成制作")]
         Complete =2
     }

     /// <summary>
     /// Steps are numbered 10–13 rather than from 0. A zero TenderTwoStageNodeType is not a step,
     /// and the numbers do not overlap TenderOneStageNodeType.
     /// </summary>
     public enum TenderTwoStageNodeType
     {
         /// <summary>
         /// 招标文件
         /// </summary>
         [EnumDescription("招标文件")]
         TenderFileNode = 10,
         /// <summary>
         /// 技术标
         /// </summary>
         [EnumDescription("技术标")]
         TechnologyBidNode = 11,
         /// <summary>
         /// Sits between TechnologyBidNode=11 and Complete=13.
         /// </summary>
         [EnumDescription("商务标")]
         BusinessBidNode =12,
         /// <summary>
         /// Last step, with the same label as TenderOneStageNodeType.Complete but a different
         /// number (13 against 2).
         /// </summary>
         [EnumDescription("完成制作")]
         Complete = 13
     }


     /// <summary>
     /// Steps are numbered 0–4, with TendFile as the default.
     /// </summary>
     public enum TenderPreviewNodeType
     {
         /// <summary>
         /// 招标文件
         /// </summary>
         [EnumDescription("招标文件")]
         TendFile = 0,
         /// <summary>
         /// 投标文件
         /// </summary>
         [EnumDescription("投标文件")]
         BidFile = 1,
         /// <summary>
         /// 评标办法
         /// </summary>
         [EnumDescription("评标办法")]
         EvalMethod = 2,
         /// <summary>
         /// 附件信息
         /// </summary>
         [EnumDescription("附件信息")]
         ViewAttach = 3,
         /// <summary>
         /// 完成预览
         /// </summary>
         [EnumDescription("完成预览")]
         Complete = 4
     }

     /// <summary>
     /// 文件导入类型
     /// </summary>
     public enum ImportFileType
     {
         /// <summary>
         /// 招标文件
         /// </summary>
         TendFile=1,
         /// <summary>
         /// 投标文件
         /// </summary>
         BidFile=2,
         /// <summary>
         /// 议程文件
         /// </summary>
         AgendaFile=3,
         /// <summary>
         /// 项目立项文件
         /// </summary>
         ProjectInfo=4
     }

     #region 开标表格
     /// <summary>
     /// 节点类型
     /// </summary>
     public enum SMSNodeType
     {
         /// <summary>
         /// Numbered 1–3 with no zero member and no labels.
         /// </summary>
         Decrypt=1,
         /// <summary>
         /// Clarify=2.
         /// </summary>
         Clarify=2,
         /// <summary>
         /// MuliQuote=3, used as the name stands.
         /// </summary>
         MuliQuote=3
     }

    #endregion


     #region 在线开标
     /// <summary>
     /// 在线开标节点类型
     /// </summary>
     public enum OnlineBidSignalMessageType
     {
         /// <summary>
         /// 签到
         /// </summary>
         Signin=1,
         /// <summary>
         /// 解密文件
         /// </summary>
         DecryptFile=2,
         /// <summary>
         /// 检查开标数据
         /// </summary>
         ExamineOpenResult=3,
         /// <summary>
         /// 解密技术标文件
         /// </summary>
         DecryptTehFile=4,
         /// <summary>
         /// 检查技术标文件
         /// </summary>
         ExamineTehResult =5,
         /// <summary>
         /// 解密商务标文件
         /// </summary>
         DecryptBusinessFile =6,
         /// <summary>
         /// 检查商务标文件
         /// </summary>
         ExamineBusinessResult=7,
         /// <summary>
         /// 询标
         /// </summary>
         InquireBid=8
     }
     #endregion

     /// <summary>
     /// 评审会议纪律类型
     /// </summary>
     public enum MeetSumType
     {
         /// <summary>
         /// Numbered 1–2 with no zero member.
         /// </summary>
         [EnumDescription("一票否决制")]
         OnlyOne=1,
         /// <summary>
         /// Most=2.
         /// </summary>
         [EnumDescription("少数服从多数")]
         Most=2
     }

     /// <summary>
     /// 会议纪律评审结果的状态
     /// </summary>
     public enum MeetResultAudit
     {
         /// <summary>
         /// 待审核
         /// </summary>
         NotAudit=0,
         /// <summary>
         /// 同意
         /// </summary>
         Audit=1,
         /// <summary>
         /// 审核完毕
         /// </summary>
         AuditComplete=2
     }

    /// <summary>
    /// 绑定/解绑
    /// </summary>
     public enum IsBinded
     {
         /// <summary>
         /// UnBind=0, so an unset binding reads as unbound.
         /// </summary>
         UnBind = 0,
         /// <summary>
         /// Bind=1.
         /// </summary>
         Bind = 1
     }

     public enum QuoteType
     {
         /// <summary>
         /// No zero member, so default(QuoteType) is not a named quote kind.
         /// </summary>
         [EnumDescription("总价")]
         TotalPrice = 1,
         /// <summary>
         /// UnitPrice=2.
         /// </summary>
         [EnumDescription("综合单价")]
         UnitPrice = 2,
         /// <summary>
         /// Rate=3.
         /// </summary>
         [EnumDescription("费率")]
         Rate = 3,
         /// <summary>
         /// FloatingRate=4.
         /// </summary>
         [EnumDescription("下浮率")]
         FloatingRate = 4
         ,[EnumDescription("综合打分")]
         综合打分 = 5,
         [EnumDescription("综合打分")]
         RequirementsRelated = 综合打分,
     }

     /// <summary>
     /// 网络类型
     /// </summary>
     public enum NetType
     {
         /// <summary>
         /// 内网
         /// </summary>
         [EnumDescription("内网")]
         Intranet =0,
         /// <summary>
         /// 外网
         /// </summary>
         [EnumDescription("外网")]
         Internet =1,
         /// <summary>
         /// 阿里OSS
         /// </summary>
         [EnumDescription("AliOSS")]
         AliOSS = 2
     }

	 /// <summary>
	 /// 委员会类型
	 /// </summary>
     public enum CommitteeType
     {
		 /// <summary>
		 /// 资格评审委员会
		 /// </summary>
         [EnumDescription("资格评审委员会")]
         Qualification=1,
		 /// <summary>
		 /// 评标委员会
		 /// </summary>
         [EnumDescription("评标委员会")]
         Evaluation=2
     }

     /// <summary>
     /// 监察人员角色
     /// </summary>
     public enum SupervisorRole
     {
         /// <summary>
         /// 监督人员
         /// </summary>
         [System.ComponentModel.Description("监督人员")]
         Supervisor =0,
         /// <summary>
         /// 法律保障人员
         /// </summary>
         [System.ComponentModel.Description("法律保障人员")]
         LegalProtection=1,
         /// <summary>
         /// 评审委员会主任
         /// </summary>
         [System.ComponentModel.Description("评审委员会主任")]
         JuryDirector=2,
         /// <summary>
         /// 评审委员会委员
         /// </summary>
         [System.ComponentModel.Description("评审委员会委员")]
         JuryMember=3,
         /// <summary>
         /// 协评人员
         /// </summary>
         [System.ComponentModel.Description("协评人员")]
         AssistMember=4
     }

     /// <summary>
     /// 工作流记录状态
     /// </summary>
     public enum WorkFlowRecordStatus
     {
         /// <summary>
         /// 审核中
         /// </summary>
         Audit=1,
         /// <summary>
         /// 完成
         /// </summary>
         End=0
     }

     /// <summary>
     /// 工作流记录审核状态
     /// </summary>
     public enum WorkFlowRecordAuditStatus
     {
         /// <summary>
         /// Fail is 0, so default(WorkFlowRecordAuditStatus) and an unset field read as Fail, not
         /// Wait. Wait has to be assigned explicitly as -1.
         /// </summary>
         Wait=-1,
        /// <summary>
        /// Declared between Wait and Fail, but numbered 1, above both.
        /// </summary>
        Pass=1,
         Fail=0
     }

     /// <summary>
     /// Members here share numbers: 医疗耗材 and 医用设备 are both 1, and 交控货物清标, 一般货物 and 自定义 are all 2.
     /// Members with the same number compare equal. A stored 2 therefore cannot tell those three
     /// apart. Converting such a value to a name or label yields only one of the names that share
     /// it.
     /// </summary>
     public enum ECTemplate
     {
         /// <summary>
         /// 医疗耗材=1.
         /// </summary>
         [EnumDescription("医疗耗材模板")]
         医疗耗材 =1,
         /// <summary>
         /// 交控货物清标=2.
         /// </summary>
         [EnumDescription("交控货物清标模板")]
         交控货物清标=2,
         /// <summary>
         /// Same number as 医疗耗材, so comparing against either member matches both.
         /// </summary>
         [EnumDescription("医用设备模板")]
         医用设备 =1,
         /// <summary>
         /// 等于一般货物（交控货物清标）
         /// </summary>
         [EnumDescription("一般货物模板")]
         一般货物 = 2,
         /// <summary>
         /// Same number as 交控货物清标 and 一般货物, so this label may not be the one shown for a stored 2.
         /// </summary>
         [EnumDescription("自定义模板")]
         自定义 =2
     }

     /// <summary>
     /// 文件类型
     /// </summary>
     public enum HiddenFileStageNum
     {
         /// <summary>
         /// Numbered from 1, so default(HiddenFileStageNum) is not a stage.
         /// </summary>
         StageOne=1,
         /// <summary>
         /// StageTwo=2.
         /// </summary>
         StageTwo=2,
         /// <summary>
         /// StageThree=3.
         /// </summary>
         StageThree=3
     }
     /// <summary>
     /// 清单报价类型
     /// </summary>
     public enum ECFieldType
     {        
         /// <summary>
         /// Description=0 is the default for an unset ECFieldType.
         /// </summary>
         [EnumDescription("描述/备注")]
        Description =0,
        /// <summary>
        /// Number=1.
        /// </summary>
        [EnumDescription("数字")]
        Number =1,
        /// <summary>
        /// ProductName=2.
        /// </summary>
        [EnumDescription("品目/物资名称")]
        ProductName=2,
        /// <summary>
        /// Specification=3.
        /// </summary>
        [EnumDescription("技术参数/规格")]
        Specification=3,
        /// <summary>
        /// Quote=4.
        /// </summary>
        [EnumDescription("报价")]
        Quote=4
     }

     /// <summary>
     /// 清标类型
     /// </summary>
     public enum ClearEvalType
     {
         /// <summary>
         /// Numbered 1–2 with no zero member.
         /// </summary>
         [EnumDescription("投标响应表")]
         RESPONSE=1,
         /// <summary>
         /// EQUIPLIST=2.
         /// </summary>
         [EnumDescription("清单报价表")]
         EQUIPLIST=2
     }

     /// <summary>
     /// 清标阶段
     /// </summary>
     public enum ClearStage
     {
         /// <summary>
         /// CommonClear=0 is the default, so an unset stage reads as the shared fields rather than
         /// a clearing stage.
         /// </summary>
         [EnumDescription("公用字段")]
         CommonClear = 0,
         /// <summary>
         /// FirstClear=1.
         /// </summary>
         [EnumDescription("一阶段清标")]
         FirstClear=1,
         /// <summary>
         /// SecondClear=2.
         /// </summary>
         [EnumDescription("二阶段清标")]
         SecondClear=2
     }

     public enum ClearRole
     {
         /// <summary>
         /// ALL=0 is the default, so an unset role covers both tenderer and bidder. The same
         /// numbers and meanings are used in ECClearRole.
         /// </summary>
         [EnumDescription("招标人|投标人 角色")]
         ALL=0,
         /// <summary>
         /// Tender=1.
         /// </summary>
         [EnumDescription("招标人角色")] 
         Tender =1,
         /// <summary>
         /// Bidder=2.
         /// </summary>
         [EnumDescription("投标人角色")]
         Bidder=2
     }

     /// <summary>
     /// 清单相关说明
     /// </summary>
     public enum ECClearRole
     {
         /// <summary>
         /// Numbers and meanings match ClearRole, so casting between the two keeps the role.
         /// </summary>
         [EnumDescription("所有角色")]
         ALL =0,
         /// <summary>
         /// Tender=1.
         /// </summary>
         [EnumDescription("招标人角色")]
         Tender=1,
         /// <summary>
         /// Bidder=2.
         /// </summary>
         [EnumDescription("投标人角色")]
         Bidder=2
     }

     /// <summary>
     /// 文件操作状态
     /// </summary>
     public enum EnumBussinessType
     {
         /// <summary>
         /// No labels and no zero member.
         /// </summary>
         Supply=1,
         /// <summary>
         /// Tender=2.
         /// </summary>
         Tender=2
         ,招投标 = Tender,
         PrequalificationOrPostQualification = Tender,
     }


    /// <summary>
    /// Numbered 1–2 with no zero member.
    /// </summary>
    public enum EnumEvalType
    {
        /// <summary>
        /// 询价
        /// </summary>
        Inquiry = 1,
        /// <summary>
        /// 详询
        /// </summary>
        Review = 2,
        商务标 = Review,
        评标办 = Review,
        投标人 = Inquiry,
        InquiryAudit = Review,
        SectionOpenBid = Review,
        Pre_SectionOpenBid = Inquiry,
    }

    /// <summary>
    /// 数据操作类型
    /// </summary>
    public enum DataOperation
    {
        /// <summary>
        /// AddBidSection=4 extends Add, Modify and Delete. Code that only handles 1–3 falls through
        /// for it.
        /// </summary>
        [EnumDescription("新增")]
        Add = 1,
        /// <summary>
        /// Modify=2.
        /// </summary>
        [EnumDescription("修改")]
        Modify = 2,
        /// <summary>
        /// Delete=3.
        /// </summary>
        [EnumDescription("删除")]
        Delete = 3,
        /// <summary>
        /// AddBidSection=4.
        /// </summary>
        [EnumDescription("新增标段")]
        AddBidSection = 4
    }

    /// <summary>
    /// Agent=0 is the default.
    /// </summary>
    public enum EnumPreEvalRole
    {
        /// <summary>
        /// Default value of EnumPreEvalRole.
        /// </summary>
        Agent = 0,
        /// <summary>
        /// Tool=1.
        /// </summary>
        Tool = 1
    }

    /// <summary>
    /// 评审方法
    /// </summary>
    public enum EnumReviewMethod
    {
        /// <summary>
        /// ZongHe=0 is the default. Its label matches EvalMethodType.Comprehensive, but the numbers
        /// differ (0 here, 1 there), so the two enums cannot be cast into each other.
        /// </summary>
        [EnumDescription("综合评估法")]
        ZongHe = 0,
        /// <summary>
        /// Lowest=1.
        /// </summary>
        [EnumDescription("最低价法")]
        Lowest = 1
    }

    /// <summary>
    /// 评审节点状态
    /// </summary>
    public enum EvalNodeState
    {
        /// <summary>
        /// NoStart=0 is the default. Restart=3 follows End=2 numerically, so a check like "state
        /// &gt;= End" also counts Restart.
        /// </summary>
        [EnumDescription("未开启")]
        NoStart = 0,
        /// <summary>
        /// Processing=1.
        /// </summary>
        [EnumDescription("进行中")]
        Processing = 1,
        /// <summary>
        /// End=2.
        /// </summary>
        [EnumDescription("已完成")]
        End = 2,
        /// <summary>
        /// Restart=3.
        /// </summary>
        [EnumDescription("重新评审")]
        Restart = 3
    }

    /// <summary>
    /// 字段类型
    /// </summary>
    public enum FieldType
    {
        /// <summary>
        /// Numbering differs from ECFieldType, where Description is 0 and Quote is 4. Here
        /// Description is 1 and Quote is 2, so the two field-type enums cannot be cast into each
        /// other.
        /// </summary>
        [EnumDescription("描述/备注")]
        Description = 1,
        /// <summary>
        /// Quote=2.
        /// </summary>
        [EnumDescription("报价")]
        Quote = 2,
        /// <summary>
        /// Rate=3 and FloatingRate=4 match the QuoteType numbers for the same labels.
        /// </summary>
        [EnumDescription("费率")]
        Rate = 3,
        /// <summary>
        /// FloatingRate=4.
        /// </summary>
        [EnumDescription("下浮率")]
        FloatingRate = 4,
        /// <summary>
        /// GongQi=5, used as the name stands.
        /// </summary>
        [EnumDescription("工期")]
        GongQi = 5,
        /// <summary>
        /// PrimaryKey=6.
        /// </summary>
        [EnumDescription("主键")]
        PrimaryKey = 6
        ,[EnumDescription("单列")]
        单列 = 7,
        [EnumDescription("报价")]
        报价项 = Quote,
        [EnumDescription("报价")]
        Price = Quote,
        [EnumDescription("报价")]
        Money = Quote,
        [EnumDescription("费率")]
        费率 = Rate,
        [EnumDescription("费率")]
        Ratio = Rate,
        [EnumDescription("下浮率")]
        下浮率 = FloatingRate,
        [EnumDescription("下浮率")]
        DownRate = FloatingRate,
        [EnumDescription("下浮率")]
        DownPercent = FloatingRate,
        [EnumDescription("下浮率")]
        Floating = FloatingRate,
        [EnumDescription("工期")]
        工期 = GongQi,
        [EnumDescription("工期")]
        ProDays = GongQi,
        [EnumDescription("描述/备注")]
        Remark = Description,
        [EnumDescription("描述/备注")]
        附件 = Description,
        [EnumDescription("整数")]
        Integer = 8,
        [EnumDescription("报表")]
        Report = 9,
    }

    /// <summary>
    /// No=0, so default(IsCurrent) and an unset field mean No.
    /// </summary>
    public enum IsCurrent
    {
        /// <summary>
        /// Yes=1.
        /// </summary>
        Yes = 1,
        /// <summary>
        /// No=0.
        /// </summary>
        No = 0
    }

    /// <summary>
    /// 结果设置类型
    /// </summary>
    public enum ResultSetType
    {
        /// <summary>
        /// Numbered 1–2 with no zero member.
        /// </summary>
        [EnumDescription("排序优先级")]
        EvalPriority = 1,
        /// <summary>
        /// Recommend=2.
        /// </summary>
        [EnumDescription("专家推荐")]
        Recommend = 2
    }

    /// <summary>
    /// 排序方向
    /// </summary>
    public enum SortDir
    {
        /// <summary>
        /// Up=0 is the default, so an unset direction sorts from low to high.
        /// </summary>
        [EnumDescription("由低到高")]
        Up = 0,
        /// <summary>
        /// Down=1.
        /// </summary>
        [EnumDescription("由高到低")]
        Down = 1
    }

    /// <summary>
    /// 提交操作类型
    /// </summary>
    public enum SubmitOperType
    {
        /// <summary>
        /// Forward=0 is the default, so an unset operation means forward.
        /// </summary>
        [EnumDescription("前进")]
        Forward = 0,
        /// <summary>
        /// BackOff=1.
        /// </summary>
        [EnumDescription("后退")]
        BackOff = 1
    }
}
