using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 补疑澄清传输对象
    /// </summary>
    public class ClarifyDto
    {
        /// <summary>
        /// 澄清返回集
        /// </summary>
        public List<ViewModel.ClarifyVM> lstClarifyVM { get; set; }
        /// <summary>
        /// 澄清附件返回集
        /// </summary>
        public List<ViewModel.ClarifyAttachVM> lstClarifyAttachVM { get; set; }
    }
}
