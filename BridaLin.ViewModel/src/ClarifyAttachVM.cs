using System;
namespace BridaLin.ViewModel
{
    /// <summary>
    /// Attachment or reply to a clarification, joined by clarifyID; a quote reply also fills the
    /// offer fields.
    /// </summary>
    public class ClarifyAttachVM : BaseVM
    {
        public ClarifyAttachVM()
        {
        }

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 澄清与说明ID
        /// </summary>
        public string clarifyID { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件内容
        /// </summary>
        public byte[] FileContent { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creater { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 文件路径
        /// </summary>
        public string filepath { get; set; }

        /// <summary>
        /// Non-nullable, so an unset seal state reads as false.
        /// </summary>
        public bool IsSeal { get; set; }

        public string ReplyContent { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// 报价
        /// </summary>
        public decimal OfferQuote { get; set; }

        /// <summary>
        /// 计量单位
        /// </summary>
        public string OfferUnit { get; set; }
        
        /// <summary>
        /// 报价菜单排序
        /// </summary>
        public int OfferSort { get; set; }

        /// <summary>
        /// 附件关联ID
        /// </summary>
        public string AttRelaID { get; set; }

        /// <summary>
        /// 附件文件名
        /// </summary>
        public string AttFileName { get; set; }

        public string QuoteAttRelaId { get; set; }

        public string QuoteAttRelaName { get; set; }
    }
}
