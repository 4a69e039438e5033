using System;
using System.Collections.Generic;

namespace BridaLin.Model.Word
{
    /// <summary>
    /// 开标一览表（OpenList.xml）
    /// </summary>
    [Serializable]
    public class OpeningList
    {
        /// <summary>
        /// 评审项标识
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 数据项个数
        /// </summary>
        public int ItemCount { get; set; }

        /// <summary>
        /// 所在书签
        /// </summary>
        public string BookMarkID { get; set; }

        /// <summary>
        /// 表格方向（横版/竖版）
        /// </summary>
        public TableStyle Dir { get; set; }

        /// <summary>
        /// 开标数据项
        /// </summary>
        public List<BidItem> BidItems { get; set; }

        /// <summary>
        /// 是否两阶段（0 否 1 是）
        /// </summary>
        public int IsTwoStage { get; set; }

        /// <summary>
        /// 第一阶段标识
        /// </summary>
        public string OneStageMarkable { get; set; }

        /// <summary>
        /// 第二阶段标识
        /// </summary>
        public string TwoStageMarkable { get; set; }

        /// <summary>
        /// 是否设备清标
        /// </summary>
        public bool IsEquipmentClear { get; set; }

        /// <summary>
        /// 是否工程清标
        /// </summary>
        public bool IsEngineeringClear { get; set; }

        /// <summary>
        /// 报价单位
        /// </summary>
        public string QuoteUnit { get; set; }
    }
}
