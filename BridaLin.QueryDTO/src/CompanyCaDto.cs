using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// CA 证书登录请求：证书序列号与有效期，GetURL 为 CA 登录接口地址
    /// </summary>
    [Serializable]
    public class CompanyCaDto
    {
        /// <summary>
        /// CA 登录接口地址
        /// </summary>
        public string GetURL { get; set; }

        /// <summary>
        /// CA 锁序列号
        /// </summary>
        public string CaKey { get; set; }

        /// <summary>
        /// 证书有效期开始
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 证书有效期结束
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }
    }
}
