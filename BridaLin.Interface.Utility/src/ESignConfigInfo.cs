namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// Only noticeDeveloperUrl, redirectUrl and businessScene are read when a flow is created; the
    /// other properties are not sent.
    /// </summary>
    public class ESignConfigInfo
    {
        /// <summary>
        /// 通知开发者地址
        /// </summary>
        public string noticeDeveloperUrl { get; set; }

        /// <summary>
        /// 通知方式
        /// SYNC:同步
        /// 异步不需要传递这个参数
        /// </summary>
        public string noticeType { get; set; }

        /// <summary>
        /// 重定向地址
        /// </summary>
        public string redirectUrl { get; set; }

        /// <summary>
        /// 签署平台
        /// 1:尚上签
        /// 2:意书签
        /// </summary>
        public string signPlatform { get; set; }

        /// <summary>
        /// 业务场景描述
        /// </summary>
        public string businessScene { get; set; }

        /// <summary>
        /// 自动完成归档 true OR false
        /// </summary>
        public string autoArchive { get; set; }

        /// <summary>
        /// 发起方账户AccountId 预留字段  默认要传“0”
        /// </summary>
        public string initiatorAccountId { get; set; }
    }
}
