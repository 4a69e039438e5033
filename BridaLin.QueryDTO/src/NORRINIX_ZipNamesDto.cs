/*
 * Carries a compressed package's name, an int transfer status (0 not started, 1 in progress, 2
 * done), creation time, an Xml string and a tender project key, alongside No and Id.
 */
using System;

namespace BridaLin.QueryDTO
{
    public class NORRINIX_ZipNamesDto
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int No { get; set; }
        
        /// <summary>
        /// 标段Id 主键
        /// </summary>
        public Guid Id { get; set; }
        
        /// <summary>
        /// 压缩包名称
        /// </summary>
        public string ZipName { get; set; }

        /// <summary>
        /// 传输状态：0未开始，1进行中，2完成
        /// </summary>
        public int Status { get; set; }
        
        /// <summary>
        /// 生成日期
        /// </summary>
        public DateTime CreateTime { get; set; }

        public string Xml { get; set; }

        public Guid TendProjectId { get; set; }
    }
}
