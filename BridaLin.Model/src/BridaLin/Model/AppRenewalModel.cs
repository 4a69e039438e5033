using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    public class CaRenewalModel
    {
        /// <summary>
        /// 支付订单号
        /// </summary>
        public string orderno { get; set; }
        /// <summary>
        /// CA编号
        /// </summary>
        public string cano { get; set; }
        /// <summary>
        /// 延期年数
        /// </summary>
        public int delayyear { get; set; }
        /// <summary>
        /// 延期到期
        /// </summary>
        public DateTime? certNotAfter { get; set; }
        /// <summary>
        /// 签名证书
        /// </summary>
        public string signCert { get; set; }
        /// <summary>
        /// 加密证书
        /// </summary>
        public string encCert { get; set; }
        /// <summary>
        /// Lra信息
        /// </summary>
        public string lraInfo { get; set; }
        /// <summary>
        /// ca完成后更新证书唯一标识
        /// </summary>
        public string onlyNum { get; set; }
        /// <summary>
        /// 续签状态
        /// </summary>
        public int renewalstate { get; set; }
        /// <summary>
        /// 续签时间
        /// </summary>
        public DateTime createtime { get; set; }
        /// <summary>
        /// 续签失败原因
        /// </summary>
        public string errormsg { get; set; }
        /// <summary>
        /// ca接口调用方式
        /// </summary>
        public string catype { get; set; }
        /// <summary>
        /// 印章数据
        /// </summary>
        public List<SealInfoDto> seals { get; set; }

        public string certUuid { get; set; }
        /// <summary>
        /// ca 续签返回的申请标识
        /// </summary>
        public string applyUuid { get; set; }
        /// <summary>
        /// CA根据私钥获取的公钥
        /// </summary>
        public string szPubKey { get; set; }
        /// <summary>
        /// CA根据私钥获取的加密私钥
        /// </summary>
        public string szCryptedPriKey { get; set; }
        /// <summary>
        /// CA根据私钥获取的对称算法ID
        /// </summary>
        public int nSymAlgID { get; set; }
        /// <summary>
        /// CA根据私钥获取的加密对称密钥
        /// </summary>
        public string szCryptedSymKey { get; set; }
        public int type { get; set; } = 1;
    }

    public class SealInfoDto
    {
        /// <summary>
        /// 印章Id
        /// </summary>
        public string sealId { get; set; }
        /// <summary>
        /// 印章名称
        /// </summary>
        public string sealName { get; set; }
        /// <summary>
        /// 印章图片
        /// </summary>
        public string sealImg { get; set; }
        /// <summary>
        /// 企业名称
        /// </summary>
        public string sealCompany { get; set; }
        /// <summary>
        /// 印章宽度
        /// </summary>
        public string sealWidth { get; set; }
        /// <summary>
        /// 印章高度
        /// </summary>
        public string sealHeight { get; set; }
    }

    public class CaWriteStateDto
    {
        /// <summary>
        /// 支付订单号
        /// </summary>
        public string PayOrderNo { get; set; }
        /// <summary>
        /// CA编号
        /// </summary>
        public string CANo { get; set; }
        /// <summary>
        /// 耕地文件是否写入状态
        /// </summary>
        public string WriteState { get; set; }
    }
}
