/*
 * A reusable field template owned by an enterprise, giving a field name, project type, value type
 * and bidder-field flag. The flag is named IsBidderField here and IsBiderField on
 * OpenListFieldModel, so copying by property name does not carry it across.
 */
using System;

namespace BridaLin.Model
{
    public class OpenListTemplateModel
    {
        public  string TemplateFieldID { get; set; }
        public string TemplateFieldName { get; set; }
        public Nullable<int> ProjectType { get; set; }
        public Nullable<int> ValueType { get; set; }
        public Nullable<int> IsBidderField { get; set; }
        public string Remark { get; set; }
        public string EnterpriseID { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
    }
}
