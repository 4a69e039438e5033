using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// FileChapterRecordVM
    /// </summary>
    public class FileChapterRecordVM : BaseVM
    {
        /// <summary>
        ///  ID
        /// </summary>
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// 解析包号--保存时标段编号
        /// </summary>
        public string SectionSourceID
        {
            get;
            set;
        }

        /// <summary>
        /// 文件ID
        /// </summary>
        public string FileID
        {
            get;
            set;
        }

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID
        {
            get;
            set;
        }

        /// <summary>
        /// 章节ID
        /// </summary>
        public string ChapterID
        {
            get;
            set;
        }

        /// <summary>
        /// 当前章节节阅卷开始和结束页码
        /// </summary>
        public Nullable<int> PageNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 文件类型
        /// 0分段文件
        ///1原始文件
        /// </summary>
        public Nullable<int> FileType
        {
            get;
            set;
        }
    }
}
