using BridaLin.ViewModel;

namespace BridaLin.Model
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum OperateType
    {
        /// <summary>
        /// 专家登录
        /// </summary>
        [EnumDescription("专家登录")]
        LoginExperter = 0,

        /// <summary>
        /// 新增专家
        /// </summary>
        [EnumDescription("新增专家")]
        CreateExperter = 1,

        /// <summary>
        /// 修改专家
        /// </summary>
        [EnumDescription("修改专家")]
        ModiExperter = 2,

        /// <summary>
        /// 删除专家
        /// </summary>
        [EnumDescription("删除专家")]
        DeleteExperter = 3,
        /// <summary>
        /// 监督人解密
        /// </summary>
        [EnumDescription("监督人解密")]
        ManagerDecry = 4,
    }

    /// <summary>
    /// 项目地区
    /// </summary>
    public enum ProjectRegion
    {
        /// <summary>
        /// 合肥
        /// </summary>
        HEFEI = 1,

        /// <summary>
        /// 阜阳
        /// </summary>
        FUYANG = 2,
    }

    /// <summary>
    /// 合格定义值
    /// </summary>
    public enum MeetDefaultValueType
    {
        /// <summary>
        /// 符合
        /// </summary>
        [EnumDescription("符合/通过/合格")]
        IsMeet = 1,

        /// <summary>
        /// 不符合
        /// </summary>
        [EnumDescription("不符合/不通过/不合格")]
        NotMeet = 2,

        /// <summary>
        /// 未评审
        /// </summary>
        [EnumDescription("未评审/未评审/未评审")]
        Unaudited = 3
    }

    /// <summary>
    /// 有效标价方式
    /// </summary>
    public enum EffectivePriceType
    {
        /// <summary>
        /// 中间价
        /// </summary>
        MedianValue = 0,

        /// <summary>
        /// 动态有效标(ETS)
        /// </summary>
        DynamicPrice1 = 1,

        /// <summary>
        /// 动态有效标(项目平台)
        /// </summary>
        DynamicPrice2 = 2
    }

    /// <summary>
    /// 开标默认取值方式
    /// </summary>
    public enum EffectiveValueChooseType
    {
        /// <summary>
        /// 保持原值
        /// </summary>
        Original = 0,

        /// <summary>
        /// 取1073附表固定值
        /// </summary>
        File1073 = 1
    }

    /// <summary>
    /// 交易中心
    /// </summary>
    public enum TradingCenterType
    {
        FuYang = 2
    }
    /// <summary>
    /// 节点评审方式
    /// </summary>
    public enum EvalMethodTop
    {
        All = 0,
        Enterprice = 1,
        DisEnterprice = 2
    }

    /// <summary>
    /// 是否
    /// </summary>
    public enum YesNo
    {
        [EnumDescription("否")]
        NO = 0,

        [EnumDescription("是")]
        YES = 1
    }
    /// <summary>
    /// 项目类型
    /// </summary>
    public enum TendProjectType
    {
        /// <summary>
        ///房建
        /// </summary>
        [EnumDescription("房建")]
        HousingConstruction =1,
        /// <summary>
        ///市政
        /// </summary>
        [EnumDescription("市政")]
        MunicipalAdministration = 2,
        /// <summary>
        ///公路
        /// </summary>
        [EnumDescription("公路")]
        HighWay = 3,
        /// <summary>
        ///铁路
        /// </summary>
        [EnumDescription("铁路")]
        Railway = 4,
        /// <summary>
        ///民航
        /// </summary>
        [EnumDescription("民航")]
        CivilAviation = 5,
        /// <summary>
        ///水运
        /// </summary>
        [EnumDescription("水运")]
        WaterTransport = 6,
        /// <summary>
        ///水利
        /// </summary>
        [EnumDescription("水利")]
        WaterConservancy = 7,
        /// <summary>
        ///能源
        /// </summary>
        [EnumDescription("能源")]
        Energy =8,
        /// <summary>
        ///邮电通信
        /// </summary>
        [EnumDescription("邮电通信")]
        PostAndTelecommunications =9,
        /// <summary>
        ///其他
        /// </summary>
        [EnumDescription("其他")]
        Other=99
    }

    /// <summary>
    /// 投标人端远程解密类型
    /// </summary>
    public enum BidderRemoteDecryptType
    {
        /// <summary>
        /// 投标人端解密
        /// </summary>
        Decrypt = 0,
        /// <summary>
        /// winform端远程解密
        /// </summary>
        WinformRemoteDecrypt = 1,
        /// <summary>
        /// web端远程解密
        /// </summary>
        WebRemoteDecrypt = 2
    }
    /// <summary>
    /// 远程解密状态
    /// </summary>
    public enum FileDecryptStatus
    {
        /// <summary>
        /// 解密中
        /// </summary>
        InProgress =0,
        /// <summary>
        /// 解密成功
        /// </summary>
        Success = 1,
        /// <summary>
        /// 解密失败
        /// </summary>
        Failture = 2
    }
    /// <summary>
    /// 路由类型
    /// </summary>
    public enum RouteType
    {
        /// <summary>
        /// 文件服务器md5校验
        /// </summary>
        Md5 = 1,
        /// <summary>
        /// 预解密服务路由
        /// </summary>
        PreDecryption = 2,
        /// <summary>
        /// 常规解密服务路由
        /// </summary>
        Decryption = 3
    }
    /// <summary>
    /// 是否使用CA解密类型
    /// </summary>
    public enum UseCAEncryptType
    {
        /// <summary>
        /// 使用CA
        /// </summary>
        UseCA = 0,
        /// <summary>
        /// 扫码解密
        /// </summary>
        UseScanCode = 1
    }
    /// <summary>
    /// 需要缓存的LIST类型
    /// </summary>
    public enum RedisCacheType
    {
        /// <summary>
        /// 评审节点VM
        /// </summary>
        EvalNodeVM = 0,

        /// <summary>
        /// 系统节点
        /// </summary>
        SystemNodeList = 1,

        /// <summary>
        /// 评标报告
        /// </summary>
        BidReport = 2,

        /// <summary>
        /// 评标流程详情
        /// </summary>
        ItemResult = 3,

        /// <summary>
        /// 远程解密状态
        /// </summary>
        DecryptStatus = 4
    }
}
