using System;
namespace BridaLin.ViewModel {
    /// <summary>
    /// Holds one stored file for a bidder. OpenBidType says which kind it is: original bid data,
    /// sign-in data, or opening data.
    /// </summary>
    public class BidderSigninOpenDataVM : BaseVM {
        /// <summary>
        /// 唯一ID
        /// </summary>
        public string ID {
            get;
            set;
        }
        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID {
            get;
            set;
        }
        /// <summary>
        /// 投标文件关联ID
        /// </summary>
        public string SectionSourceID {
            get;
            set;
        }
        /// <summary>
        /// 签到文件/开标数据文件名称
        /// </summary>
        public string FileNme {
            // The property name is spelled FileNme, and callers bind to that name.
            get;
            set;
        }
        /// <summary>
        /// 开标数据类型（1：标书信息原始数据，2：签到数据，3：开标数据）
        /// </summary>
        public Nullable<int> OpenBidType {
            // Only 1, 2 and 3 are described. Null means the type was not recorded.
            get;
            set;
        }
        /// <summary>
        /// 开标数据
        /// </summary>
        public byte[] FileContent {
            // The file is held whole in memory as a byte array.
            get;
            set;
        }
        /// <summary>
        /// 解密状态
        /// </summary>
        public Nullable<int> AuditType {
            // The summary calls this the decrypt state, but the property is named AuditType.
            get;
            set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<DateTime> CreateTime {
            get;
            set;
        }
        /// <summary>
        /// 附件关联ID
        /// </summary>
        public string AttRelaID {
            get;
            set;
        }

        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName {
            get;
            set;
        }

        /// <summary>
        /// 序号
        /// </summary>
        public string SortNumber {
            get;
            set;
        }

        /// <summary>
        /// 投标报价
        /// </summary>
        public string BidderAmount {
            // The bid amount is text as entered, so it is not summed or compared numerically here.
            get;
            set;
        }
    }
}
