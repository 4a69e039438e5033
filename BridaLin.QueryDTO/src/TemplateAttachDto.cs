using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{      
    /// <summary>
    ///  模板库附件相关
    /// </summary>
    public class TemplateAttachDto
    {
        //模板库
        public TemplateLibraryVM TemplateLib { get; set; }
        //附件
        public List<TemplateAttachVM> lstTempAtt = new List<TemplateAttachVM>();
        //附件内容
        public List<AttachmentVM> lstAttachment = new List<AttachmentVM>();
    }
}
