/*
 * Describes a system tender-file template, its enable flag, order and introduction, together with
 * its list of template nodes.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
   /// <summary>
   /// Does not derive from BaseVM, unlike its neighbours.
   /// </summary>
   public class SysTendFileTemplateVM
    {
       public Guid ID { get; set; }

       public string TemplateName { get; set; }

       public int TemplateType { get; set; }

       /// <summary>
       /// 启用标识：0启用，1禁用
       /// </summary>
       public int IsUsing { get; set; }

       public int SortNum { get; set; }

       public string Introduction { get; set; }

       public DateTime CreateTime { get; set; }

       public string Remark { get; set; }

       /// <summary>
       /// Created with each instance, so the list is empty rather than null for a new template.
       /// </summary>
       public List<SysTemplateNode> TemplateNodeList = new List<SysTemplateNode>();
    }
}
