/*
 * Records one batch operation with its date and count; Status is a string, so its documented 1 and
 * 2 compare as "1" and "2".
 */
using System;

namespace BridaLin.QueryDTO
{
    public class NORRINIX_BatchRecordDto
    {
        public Guid Id { get; set; }

        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime BatchDate { get; set; }

        /// <summary>
        /// 操作数量
        /// </summary>
        public int Nos { get; set; }

        /// <summary>
        /// 操作状态 1 ：待上传，2：已上传
        /// </summary>
        public string Status { get; set; }
    }
}
