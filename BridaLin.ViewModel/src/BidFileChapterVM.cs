using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 开始下载时 用
    /// </summary>
    public class BidFileChapterVM
    {
        /// <summary>
        /// 章节编号
        /// </summary>
        public string ChapterID { get; set; }

        /// <summary>
        /// 章节名称
        /// </summary>
        public string ChapterName { get; set; }

        /// <summary>
        /// 章节路径下的子章节路径
        /// </summary>
        public string FileDir { get; set; }

        /// <summary>
        /// 章节的存储路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public Int32 SortNum { get; set; }

        /// <summary>
        /// 是否必填
        /// </summary>
        public Int32 IsMust { get; set; }

        /// <summary>
        /// 是否需要签章
        /// </summary>
        public Int32 IsSign { get; set; }

        /// <summary>
        /// 文件章节类型 
        /// </summary>
        public Int32 FileChapterType { get; set; }

        /// <summary>
        /// 是否已生成
        /// </summary>
        public String IsCreate { get; set; }

        /// <summary>
        /// 组编号
        /// </summary>
        public String GroupID { get; set; }

        /// <summary>
        /// 组名称
        /// </summary>
        public String GroupName { get; set; }

        /// <summary>
        /// 组类型
        /// </summary>
        public Int32 GroupType { get; set; }

    }
}
