using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 开标过程设置视图
    /// </summary>
    public class BidOpenSettingVM : BaseVM
    {
        /// <summary>
        /// 开标过程ID
        /// </summary>
        public string OpenSetID { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 阶段名称
        /// </summary>
        public string StepName { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public int? SortID { get; set; }
        /// <summary>
        /// 开标过程类型0谈判文件接受阶段，1开标阶段，2比对阶段，3调整
        /// </summary>
        public int? OpenProcessType { get; set; }
        /// <summary>
        ///提交状态0未提交，1已提交
        /// </summary>
        public int? IsSubmit { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 开标时间
        /// </summary>
        public DateTime? OpenTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        public string Updator { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
    }
}
