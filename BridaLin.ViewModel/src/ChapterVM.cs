using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// ChapterVM
    /// </summary>
    public class ChapterVM : BaseVM
    {
        /// <summary>
        /// Id
        /// </summary>
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// 标段Id
        /// </summary>
        public string BidsectionID
        {
            get;
            set;
        }

        /// <summary>
        /// 文件Id
        /// </summary>
        public string FileID
        {
            get;
            set;
        }

        /// <summary>
        /// 文件类型
        /// 0分段文件评审
        /// 1原始文件评审
        /// </summary>
        public Nullable<int> FileType
        {
            get;
            set;
        }

        /// <summary>
        /// 章节名称
        /// </summary>
        public string ChapterName
        {
            get;
            set;
        }

        /// <summary>
        /// 章节类型
        /// 0默认
        /// 1符合性
        /// 2技术
        /// 3商务
        /// 4报价
        /// </summary>
        public Nullable<int> ChapterType
        {
            get;
            set;
        }

        /// <summary>
        /// 层级
        /// </summary>
        public Nullable<int> Level
        {
            get;
            set;
        }

        /// <summary>
        /// 是否满足响应
        /// </summary>
        public Nullable<int> IsMustResponse
        {
            get;
            set;
        }

        /// <summary>
        /// 顺序（序号）
        /// </summary>
        public Nullable<int> SortNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 父级Id
        /// </summary>
        public string ParentChapterID
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator
        {
            get;
            set;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<System.DateTime> CreateTime
        {
            get;
            set;
        }

        /// <summary>
        /// 更新人
        /// </summary>
        public string Updator
        {
            get;
            set;
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public Nullable<System.DateTime> UpdateTime
        {
            get;
            set;
        }
    }
}
