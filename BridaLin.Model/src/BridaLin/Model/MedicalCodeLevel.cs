using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 医用耗材分类层级
    /// </summary>
    public class MedicalCodeLevel
    {
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 一级分类
        /// </summary>
        public string Level1 { get; set; }

        /// <summary>
        /// 二级分类
        /// </summary>
        public string Level2 { get; set; }

        /// <summary>
        /// 三级分类
        /// </summary>
        public string Level3 { get; set; }
    }
}
