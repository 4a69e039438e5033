namespace BridaLin.ViewModel {
    /// <summary>
    /// 交易文件及相关附件
    /// </summary>
    public class EX_ATTACHMENT {
        /// <summary>
        /// 附件集合唯一标识
        /// </summary>
        public string ATTACHMENT_SET_CODE {
            // ATTACHMENT_SET_CODE identifies the set and ATTACHMENT_CODE identifies one file.
            // ATTACHMENT_COUNT is stored as given and not derived from anything here.
            get;
            set;
        }

        /// <summary>
        /// 附件个数
        /// </summary>
        public int ATTACHMENT_COUNT {
            get;
            set;
        }

        /// <summary>
        /// 附件实体唯一标识
        /// </summary>
        public string ATTACHMENT_CODE {
            get;
            set;
        }

        /// <summary>
        /// 附件名称
        /// </summary>
        public string ATTACHMENT_NAME {
            get;
            set;
        }

        /// <summary>
        /// 附件类型后缀
        /// </summary>
        public string ATTACHMENT_TYPE {
            get;
            set;
        }

        /// <summary>
        /// 附件内容类型
        /// </summary>
        public string ATTACHMENT_CONTENTTYPE {
            get;
            set;
        }

        /// <summary>
        /// 附件MD5
        /// </summary>
        public string MD5 {
            // MD5 is kept as a string. How the checksum is encoded is fixed by whoever fills this
            // field.
            get;
            set;
        }

        /// <summary>
        /// 附件文件名称
        /// </summary>
        public string ATTACHMENT_FILE_NAME {
            get;
            set;
        }

        /// <summary>
        /// 附件URL
        /// </summary>
        public string URL {
            get;
            set;
        }

        /// <summary>
        /// 金审系统客户端类型
        /// </summary>
        public string CLIENTTYPE {
            get;
            set;
        }
    }
}
