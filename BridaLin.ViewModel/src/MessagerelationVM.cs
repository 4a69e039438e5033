using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// Links one user to one message. HandleStatus is nullable; only 0 and 1 are documented, and null
/// is a third state.
/// </summary>
public class MessagerelationVM : BaseVM
{
        #region ...
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 消息ID
        /// </summary>
        public string MessageID { get; set; }
        /// <summary>
        /// 处理状态 0未处理1已处理
        /// </summary>
        public int? HandleStatus { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        #endregion
}
}
