namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 是否可办理业务Result
    /// </summary>
   public class EsignatureResultDto
    {
        public string code { get; set; }

        public string msg { get; set; }

        public EsignatureResultItemDto data { get; set; }
    }

    public class EsignatureResultItemDto
    {
         /// <summary>
        ///返回码，0为允许办理外网免办业务，其他不允许办理
        /// </summary>
        public int permission { get; set; }

        /// <summary>
        ///返回状态码
        /// </summary>
        public string statusCode { get; set; }
        /// <summary>
        ///返回状态码描述
        /// </summary>
        public string statusCodeDesc { get; set; }

        /// <summary>
        ///状态描述
        /// </summary>
        public string desc { get; set; }
        /// <summary>
        ///是否已经签约（受理成功，但未通过的状态下也会返回true）
        /// </summary>
        public bool isSignUp { get; set; }
        /// <summary>
        ///通过时间，若为黑名单用户无此时间。
        /// </summary>
        public string passDate { get; set; }
        /// <summary>
        ///跳转链接，若permission返回0，则跳转至e签宝页面，否则跳转至服务大厅签约页面
        /// </summary>
        public string skipUrl { get; set; }
    }

}
