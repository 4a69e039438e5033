namespace BridaLin.Model
{
    /// <summary>
    /// 投标文件阶段（投标文件密钥 StageType）：1 单阶段，2 第一阶段，3 第二阶段
    /// </summary>
    public enum ProjectStageType
    {
        /// <summary>
        /// 单阶段（不分阶段）
        /// </summary>
        DJYJD = 1,

        /// <summary>
        /// 第一阶段
        /// </summary>
        SCJD = 2,

        /// <summary>
        /// 第二阶段
        /// </summary>
        ECJD = 3,
    }
}
