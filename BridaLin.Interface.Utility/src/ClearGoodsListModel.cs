using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.Common.Utility.BaseModel
{
    /// <summary>
    /// 设备清标：项目及其清标字段、招标方结果
    /// </summary>
    public class ClearGoodsListModel
    {
        /// <summary>
        /// 项目（标段）
        /// </summary>
        public ProjectModel ProjectModel { get; set; }

        /// <summary>
        /// 清标字段
        /// </summary>
        public List<ECFieldInfoModel> lstClearField { get; set; }

        /// <summary>
        /// 清标结果
        /// </summary>
        public List<ECFieldResultModel> lstClearResult { get; set; }
    }
}
