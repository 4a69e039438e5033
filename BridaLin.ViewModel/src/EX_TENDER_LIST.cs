using System;
namespace BridaLin.ViewModel {
    /// <summary>
    /// 投标人名单和投标文件
    /// </summary>
    public class EX_TENDER_LIST {

        /// <summary>
        /// 招标项目ID
        /// </summary>
        public string TENDER_PROJECT_CODE {
            // The summary calls this the project ID, while the name says code.
            get;
            set;
        }

        /// <summary>
        /// 公告ID
        /// </summary>
        public string BID_SECTION_ID {
            get;
            set;
        }

        /// <summary>
        /// 标段（包）编号
        /// </summary>
        public string BID_SECTION_CODE {
            get;
            set;
        }

        /// <summary>
        /// 项目统一编号编码
        /// </summary>
        public string UNIFIED_DEAL_CODE {
            get;
            set;
        }

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BIDDER_GUID {
            get;
            set;
        }

        /// <summary>
        /// 所在单位ID
        /// </summary>
        public string BIDDER_DANWEIGUID {
            get;
            set;
        }

        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BIDDER_NAME {
            get;
            set;
        }

        /// <summary>
        /// 投标人编码类型
        /// </summary>
        public string BIDDER_CODE_TYPE {
            get;
            set;
        }

        /// <summary>
        /// 投标人组织机构代码
        /// </summary>
        public string BIDDER_ORG_CODE {
            get;
            set;
        }

        /// <summary>
        /// 投标人类型
        /// </summary>
        public string BIDDER_ROLE {
            get;
            set;
        }

        /// <summary>
        /// 投标人经理姓名
        /// </summary>
        public string BID_MANAGER {
            get;
            set;
        }

        /// <summary>
        /// 购买日期时间
        /// </summary>
        public string BID_DOC_DOWNLOAD_TIME {
            // Times such as download time, margin receipt time and check-in time are strings,
            // passed on without parsing.
            get;
            set;
        }

        /// <summary>
        ///  投标保证金交纳方式
        /// </summary>
        public string MARGIN_PAY_FORM {
            get;
            set;
        }

        /// <summary>
        /// 保证金到账日期时间
        /// </summary>
        public string MARGIN_RECEIVE_TIME {
            get;
            set;
        }

        /// <summary>
        /// 联合体企业名称
        /// </summary>
        public string UNION_ENTERPRISE_NAME {
            get;
            set;
        }

        /// <summary>
        ///  联合体组建时的法人统一社会信用代码
        /// </summary>
        public string UNION_ORGAN_SET_CODE {
            get;
            set;
        }

        /// <summary>
        /// 联合体联系人姓名
        /// </summary>
        public string UNION_CONTACT_NAME {
            get;
            set;
        }

        /// <summary>
        /// 联合体联系电话
        /// </summary>
        public string UNION_CONTACT_PHONE {
            get;
            set;
        }

        /// <summary>
        ///  投标人信息版本
        /// </summary>
        public DateTime BIDDER_INFO_VERSION {
            // BIDDER_INFO_VERSION is a DateTime used as a version stamp. An unset value is
            // DateTime.MinValue.
            get;
            set;
        }

        /// <summary>
        /// 投标报价
        /// </summary>
        public decimal BID_PRICE {
            // BID_PRICE and TIME_LIMIT are non-nullable decimals. Unset values are 0.
            get;
            set;
        }

        /// <summary>
        /// 报价币种
        /// </summary>
        public string PRICE_CURRENCY {
            get;
            set;
        }

        /// <summary>
        /// 报价单位
        /// </summary>
        public string PRICE_UNIT {
            get;
            set;
        }

        /// <summary>
        /// 投标工期
        /// </summary>
        public decimal TIME_LIMIT {
            get;
            set;
        }

        /// <summary>
        /// 签到时间
        /// </summary>
        public string CHECKIN_TIME {
            get;
            set;
        }

        /// <summary>
        /// 投标文件URL
        /// </summary>
        public string TBFILEPATH {
            get;
            set;
        }

        /// <summary>
        /// MAC地址
        /// </summary>
        public string MACHINEMAC {
            // MACHINEMAC and FILE_MACCODE are separate machine identifiers: one for the machine in
            // use, and one for the machine the bid file is locked to.
            get;
            set;
        }

        /// <summary>
        /// 投标人注册地行政区划
        /// </summary>
        public string BIDDER_REGION_CODE {
            get;
            set;
        }

        /// <summary>
        /// 投标文件锁定机器码
        /// </summary>
        public string FILE_MACCODE {
            get;
            set;
        }

        /// <summary>
        /// 平台编码
        /// </summary>
        public string PLATFORM_CODE {
            get;
            set;
        }

        /// <summary>
        /// 交易数据时间戳
        /// </summary>
        public DateTime DATA_TIMESTAMP {
            get;
            set;
        }

        /// <summary>
        /// 询标联系人
        /// </summary>
        public string XunBiaoLianXiRen {
            get;
            set;
        }
        /// <summary>
        /// 询标时需要回复的联系人移动电话
        /// </summary>
        public string XunBiaoLianXiMobile {
            get;
            set;
        }
        /// <summary>
        /// 安徽单位的主键guid,ID+DanweiID的md5,或者是origianlid+DanweiID的md5
        /// </summary>
        public string CustomKey {
            // Per the summary, this is the MD5 of ID plus DanweiID, or of the original ID plus
            // DanweiID. The caller must use the same inputs to build a matching key.
            get;
            set;
        }
    }
}
