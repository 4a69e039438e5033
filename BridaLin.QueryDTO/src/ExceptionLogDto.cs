using System;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// One exception log row, also used as a paged result: Total holds the full row count and List
    /// holds the page rows, which are themselves ExceptionLogDto. So a query answer is one outer
    /// object whose log fields may be unset. CreateTime and IsSuccess are nullable, so a missing
    /// time or outcome stays null rather than a default.
    /// </summary>
    public class ExceptionLogDto
    {
        /// <summary>
        /// ID
        /// </summary>
        public string EId { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string AppName { get; set; }
        /// <summary>
        /// 错误内容
        /// </summary>
        public string ExceptionContent { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        public string IPAddress { get; set; }
        /// <summary>
        /// MAC
        /// </summary>
        public string MACAddress { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 组织机构ID
        /// </summary>
        public string OrgId { get; set; }
        /// <summary>
        /// 组织机构名称
        /// </summary>
        public string OrgName { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public Nullable<DateTime> CreateTime { get; set; }
        /// <summary>
        /// 成功/失败
        /// </summary>
        public Nullable<int> IsSuccess { get; set; }
        /// <summary>
        /// 总条数
        /// </summary>
        public int Total { get; set; }
        /// <summary>
        /// 集合
        /// </summary>
        public IEnumerable<ExceptionLogDto> List { get; set; }
        /// <summary>
        /// 方法名
        /// </summary>
        public string MethodName { get; set; }
    }
}
