using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 获取列表
    /// </summary>
    public class ExperterValidateCodeListDto
    {
        /// <summary>
        /// 页号
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 页大小
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 前端显示的总个数
        /// </summary>
        public int TotalNum { get; set; }
        /// <summary>
        /// Rows of the current page only; TotalNum carries the full count for the view. The list is
        /// not created here and is null until set.
        /// </summary>
        public List<ExperterValidateCodeDto> lstDto { get; set; }
    }
}
