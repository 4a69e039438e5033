namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Usage quota for one company's service. LastCount is the remaining count within AllCount, so
    /// with AllCount 10 and four uses LastCount is 6.
    /// </summary>
    public class ToolsServiceFeeDto
    {
        #region 仓库服务
        /// <summary>
        /// 会员等级
        /// </summary>
        public string MemberLevel { get; set; }
        /// <summary>
        /// 总次数
        /// </summary>
        public int AllCount { get; set; }
        /// <summary>
        /// 剩余次数
        /// </summary>
        public int LastCount { get; set; }
        /// <summary>
        /// 是否免费
        /// </summary>
        public bool IsFree { get; set; }
        ///公司Id
        public string CompanyId { get; set; }
        ///公司名称
        public string CompanyName { get; set; }
        ///招标信息ID
        public string ProjectId { get; set; }
        ///创建人
        public string Creator { get; set; }
        ///创建人名称
        public string CreateName { get; set; }
        #endregion

    }
}
