/*
 * Combines a paged query (PageIndex, PageSize) with the fields of an expert validation record,
 * including password, machine fingerprint and verification-code reset state.
 */
using System;

namespace BridaLin.QueryDTO
{
    public class ExperterValidateDto
    {
        public string ID { get; set; }
        /// <summary>
        ///  请求页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 请求数据量
        /// </summary>
        public int PageSize { get; set; }
        public string ExperterID { get; set; }
        public string ExperterName { get; set; }
        public string Phone { get; set; }
        public string Password { get; set; }
        public int IsReset { get; set; }
        /// <summary>
        /// Non-nullable DateTime fields default to DateTime.MinValue when not set, so an unset time
        /// cannot be recognised by checking for null.
        /// </summary>
        public DateTime ApplyTime { get; set; }
        public string MachineFingerPrint { get; set; }
        public DateTime ResetTime { get; set; }
        public string Updater { get; set; }
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 验证码即手机号
        /// </summary>
        public string VerificationCode { get; set; }

        public int IsVerificationCodeReset { get; set; }
    }
}
