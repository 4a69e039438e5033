using System;
namespace BridaLin.ViewModel {
    public class BidReportVM : BaseVM {
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID {
            // Links a bid section to its evaluation report files: the Word and PDF versions and
            // the signed copy.
            get;
            set;
        }
        /// <summary>
        /// word文件GUID，对应服务器路径TB_Attachment表无需存储
        /// </summary>
        public string WordFileID {
            // According to the summary, this GUID points to a server path and does not need a
            // TB_Attachment row.
            get;
            set;
        }
        /// <summary>
        /// word文件名称
        /// </summary>
        public string WordFileName {
            get;
            set;
        }
        /// <summary>
        /// PDF客户端地址ID
        /// </summary>
        public string PdfFileID {
            get;
            set;
        }
        /// <summary>
        /// PDF文件名称
        /// </summary>
        public string PdfFileName {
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
        /// word报告客户端存放地址
        /// </summary>
        public string AttPath {
            // AttPath is the client-side location. WordAttPath is the server-side location. Keep
            // the two apart when building paths.
            get;
            set;
        }
        /// <summary>
        /// word报告服务器存放地址
        /// </summary>
        public string WordAttPath {
            get;
            set;
        }

        /// <summary>
        /// PDF报告
        /// </summary>
        public byte[] PdfReportContent {
            // The PDF is held whole in memory as a byte array.
            get;
            set;
        }

        /// <summary>
        /// 保存电子章返回附件ID
        /// </summary>
        public string ESignFileID {
            get;
            set;
        }
        /// <summary>
        /// CA接口生成数据报文电子章包返回的流程ID
        /// </summary>
        public string ESignFlowID {
            // ESignFlowID is the flow ID returned when the signature package is generated.
            // ESignFileID is the ID of the saved signed attachment.
            get;
            set;
        }
    }
}
