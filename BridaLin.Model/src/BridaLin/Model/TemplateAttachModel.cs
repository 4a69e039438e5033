/*
 * Links an attachment ID to a type and a directory; IsDel is an int flag that defaults to 0.
 */
using System;

namespace BridaLin.Model
{
    public class TemplateAttachModel
    {
        public string ID { get; set; }
        public string Type { get; set; }
        public string Attachmentid { get; set; }
        public string Remark { get; set; }
        public string Directory { get; set; }
        public Int32 IsDel { get; set; }
    }
}
