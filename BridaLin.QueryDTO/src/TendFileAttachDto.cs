/*
 * Pairs an attachment with its template attachment record.
 */
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class TendFileAttachDto
    {
        /// <summary>
        /// 文件
        /// </summary>
        public AttachmentVM attachment { get; set; }

        public TemplateAttachVM tempAttach { get; set; }
    }
}
