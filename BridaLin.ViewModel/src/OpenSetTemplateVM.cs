using System;
namespace BridaLin.ViewModel {
    /// <summary>
    /// Describes an opening-list template, which is tied to a list through ListID and to an
    /// enterprise.
    /// </summary>
    public class OpenSetTemplateVM {
        /// <summary>
        /// 序号
        /// </summary>
        public string SortNumber {
            get;
            set;
        }
        /// <summary>
        /// 模板ID
        /// </summary>
        public string ID {
            get;
            set;
        }


        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName {
            get;
            set;
        }
        /// <summary>
        /// 清单ID
        /// </summary>
        public string ListID {
            get;
            set;
        }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID {
            get;
            set;
        }
        /// <summary>
        /// 项目类型
        /// </summary>
        public Nullable<int> ProjectType {
            // ProjectType is the numeric type. ProjectTypeName carries its display text, and the
            // two are not linked here.
            get;
            set;
        }
        /// <summary>
        /// 使用次数
        /// </summary>
        public int UseTimes {
            // UseTimes is a non-nullable int and starts at 0 for a new template.
            get;
            set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<DateTime> CreateTime {
            get;
            set;
        }
        /// <summary>
        /// 更新人
        /// </summary>
        public string Updator {
            get;
            set;
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        public Nullable<DateTime> UpdateTime {
            get;
            set;
        }

        /// <summary>
        /// 项目类型名称
        /// </summary>
        public string ProjectTypeName {
            get;
            set;
        }
    }
}
