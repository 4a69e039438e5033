using System.Collections.Generic;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 投标制作文件类
    /// </summary>
    public class BidFileAttr
    {
        /// <summary>
        /// 投标文件编号
        /// </summary>
        public string BidFileID { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// 操作人编号
        /// </summary>
        public string OperatorCode { get; set; }

        /// <summary>
        /// 创建
        /// </summary>
        public string ImportTime { get; set; }

        /// <summary>
        /// 上传状态
        /// </summary>
        public string UploadStatus { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int SortNumber { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        public int FileType { get; set; }
    }

    /// <summary>
    /// 投标制作文件包装类
    /// </summary>
    public class BidFileList
    {
        /// <summary>
        /// 最后一次修改时间
        /// </summary>
        public string LastUpdateTime { set; get; }

        /// <summary>
        /// 是否允许修改
        /// </summary>
        public bool bFileEdit { set; get; }
        /// <summary>
        /// 投标制作文件集合
        /// </summary>
        public List<BidFileAttr> lstBidFileAttr { set; get; }

    }
}
