using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// ConnectionId绑定的实体
    /// </summary>
    public class ConnectionDto
    {
        /// <summary>
        /// 人信息
        /// </summary>
        public UserInfoModel userinfo { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string bidsectionid { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string projectid { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string content { get; set; }
    }
}
