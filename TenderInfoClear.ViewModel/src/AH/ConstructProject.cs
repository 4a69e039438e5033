using System;
using System.Collections.Generic;

namespace TenderInfoClear.ViewModel.AH
{
    /// <summary>
    /// 建设项目（投标 XML 的根）：投标人信息、单位工程及合并后的全部单位工程清单。
    /// XMLFactory 按属性名读 XML 的属性与子元素，列表按元素类型名收集子元素。
    /// </summary>
    [Serializable]
    public class ConstructProject
    {
        /// <summary>
        /// 投标人信息
        /// </summary>
        public TenderInfo TenderInfo { get; set; }

        /// <summary>
        /// 单项工程
        /// </summary>
        public List<Building> Building { get; set; }

        /// <summary>
        /// 全部单位工程（读入后由各单项工程的 jobList 合并而来），新建时为空列表
        /// </summary>
        public List<JobList> JobList { get; set; } = new List<JobList>();
    }

    /// <summary>
    /// 单项工程
    /// </summary>
    [Serializable]
    public class Building
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 单位工程
        /// </summary>
        public List<JobList> jobList { get; set; }
    }

    /// <summary>
    /// 投标人信息
    /// </summary>
    [Serializable]
    public class TenderInfo
    {
        /// <summary>
        /// 投标人
        /// </summary>
        [Custom("投标人", "NeedCheck")]
        public string Tenderer { get; set; }
    }
}
