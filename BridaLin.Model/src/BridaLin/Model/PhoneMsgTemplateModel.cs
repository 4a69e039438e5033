using BridaLin.Model;

namespace BridaLin.Model
{
    /// <summary>
    /// Phone短信模板
    /// </summary>
    public class PhoneMsgTemplateModel
    {
        /// <summary>
        /// phone短信模板Id
        /// </summary>
        public string MsgTemplateID { get; set; }
        /// <summary>
        /// 招标机构Id
        /// </summary>
        public string AgencyID { get; set; }
        /// <summary>
        /// 短信模板
        /// </summary>
        public string MsgContentTemplate { get; set; }
        /// <summary>
        /// 招标机构名称
        /// </summary>
        public string AgencyName { get; set; }
    }
}
