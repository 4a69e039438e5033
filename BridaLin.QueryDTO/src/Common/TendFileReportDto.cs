namespace BridaLin.QueryDTO.Common
{
    public class TendFileReportDto
    {
        /// <summary>
        /// 标段工程编号
        /// </summary>
        public string TendProjectNo { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType { get; set; }

        /// <summary>
        /// Xml内容
        /// </summary>
        public string Xml { get; set; }

        /// <summary>
        /// 调用方法编码
        /// </summary>
        public string MethodCode { get; set; }

        /// <summary>
        /// 方法名称
        /// </summary>
        public string MethodName { get; set; }

        /// <summary>
        /// 操作步骤
        /// </summary>
        public string operTag { get; set; }

        /// <summary>
        /// 操作备注
        /// </summary>
        public string operDesc { get; set; }

        /// <summary>
        /// 调用异常信息
        /// </summary>
        public string operException { get; set; }
    }
}
