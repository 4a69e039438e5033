/*
 * Holds the parameters of an enterprise digital certificate self-service update application as
 * plain settable string properties with no logic, so every value, including the hasKey flag, is
 * carried as text.
 */
namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 企业数字证书自助申请更新接口参数
    /// </summary>
   public class AhcaCertUpdateApplyDto
    {
        /// <summary>
        /// Like the other properties, it stays null until set, so callers must fill each value they
        /// need.
        /// </summary>
        public string sysPid { get; set; }

        public string nonce { get; set; }

        public string timestamp { get; set; }

        /// <summary>
        /// Stored as given; this type neither computes it nor checks it against nonce or timestamp.
        /// </summary>
        public string signature { get; set; }

        /// <summary>
        /// As a string, no date format or range is enforced here.
        /// </summary>
        public string certNotAfter { get; set; }

        public string certSn { get; set; }

        public string ukeyType { get; set; }

        public string ukeySn { get; set; }

        public string certUuid { get; set; }

        public string updateType { get; set; }

        public string updateSealType { get; set; }

        public string sealType { get; set; }

        public string entName { get; set; }

        public string entNumer { get; set; }

        public string applyUuid { get; set; }

        public string userType { get; set; }

        public string frName { get; set; }

        public string frIdCard { get; set; }

        public string frPhone { get; set; }

        /// <summary>
        /// The file travels as a string, so its encoding is left to whoever fills it.
        /// </summary>
        public string frIdCardFile { get; set; }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string jbrName { get; set; }

        /// <summary>
        /// 联系人身份证
        /// </summary>
        public string jbrIdCard { get; set; }

        /// <summary>
        /// 联系人手机
        /// </summary>
        public string jbrPhone { get; set; }

        /// <summary>
        /// 联系人身份证扫描件
        /// </summary>
        public string jbrIdCardFile { get; set; }

        /// <summary>
        /// 营业执照复印件
        /// </summary>
        public string yyzzFile { get; set; }

        /// <summary>
        /// 申请书扫描件PDF
        /// </summary>
        public string sqsFile { get; set; }

        /// <summary>
        /// 印章样式
        /// </summary>
        public string sealFile { get; set; }

        /// <summary>
        /// 已有key证书更新传入 0：新卡 1：老卡
        /// </summary>
        public string hasKey { get; set; }

    }
}
