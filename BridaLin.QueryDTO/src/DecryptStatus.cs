namespace BridaLin.QueryDTO
{
    public enum DecryptStatus : int
    {
        /// <summary>
        /// 报名费用已清单转换已完成
        /// </summary>
        Complete = 1,

        /// <summary>
        /// 成功调用报名费用清单转换接口,待解密获取密文信息
        /// </summary>
        OneStage = 2,

        /// <summary>
        /// 已解密密文信息，待调用报名费用清单转换接口
        /// </summary>
        TwoStage = 3,

        /// <summary>
        /// 报名费用清单转换未完成
        /// </summary>
        UnComplete = 4,

        /// <summary>
        /// 遇到未同步异常
        /// </summary>
        UnSynchron = 5,

        /// <summary>
        /// 未上传文件信息
        /// </summary>
        NotUpload = 6
        , Success = 1 // 投标人解密成功（IsBidderDecrypt 为 1）
        , Failed = 2 // 投标人解密失败（IsBidderDecrypt 为 2）
    }
}
