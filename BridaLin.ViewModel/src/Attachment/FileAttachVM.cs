using System;

namespace BridaLin.ViewModel.Attachment
{
    /// <summary>
    /// 招标文件附件列表项（本地附件目录中的一个文件）
    /// </summary>
    [Serializable]
    public class FileAttachVM
    {
        /// <summary>
        /// 附件名称
        /// </summary>
        public string attName { get; set; }

        /// <summary>
        /// 附件完整路径
        /// </summary>
        public string attPath { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public string attAddTime { get; set; }
    }
}
