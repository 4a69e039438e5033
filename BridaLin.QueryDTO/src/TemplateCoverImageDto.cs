using System;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 封面图，方便前台获取封面图
    /// </summary>
    public class TemplateCoverImageDto
    {
        /// <summary>
        ///  模板类型，MB=模板入库，ZD=招标文件模板入库
        /// </summary>
        public string TemplateType { get; set; }  //MB=模板入库，ZD=招标文件模板入库

        /// <summary>
        ///  模板分类 0=全部（附件类型datakind）、 1=招标文件、 2= 澄清补遗 、3= 中标公示     4= 电子招标文件  5=操作手册
        /// </summary>
        public int TemplateClassify { get; set; }

        /// <summary>
        /// 封面图带UploadCode的集合
        /// </summary>
        public List<String> lstCoverImage { get; set; } 
    }
}
