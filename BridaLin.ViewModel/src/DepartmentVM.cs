using System;

namespace BridaLin.ViewModel
{
   /// <summary>
   /// Department in one enterprise.
   /// </summary>
   public class DepartmentVM:BaseVM
    {
           /// <summary>
           /// Same string key shape as the other models.
           /// </summary>
           public string ID { get; set; }

        /// <summary>
        /// 部门名称
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 企业id
        /// </summary>
        public string EnterpriseID { get; set; }
    }
}
