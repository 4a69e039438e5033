using System;

namespace BridaLin.ViewModel
{
   /// <summary>
   /// PageFrom and PageTo are ints defaulting to 0. Nothing here enforces PageFrom being no greater
   /// than PageTo. PageID is a Guid and reads Guid.Empty when unset.
   /// </summary>
   public class BindPagePointVM
    {

        /// <summary>
        /// 见证OfficePageVM主键Id
        /// </summary>
        public Guid PageID { get; set; }

        /// <summary>
        /// 附件编号（数字 不带文件后缀）
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// 页码开始
        /// </summary>
        public Int32 PageFrom { get; set; }

        /// <summary>
        /// 页码截至
        /// </summary>
        public Int32 PageTo { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public String Description { get; set; }
    }
}
