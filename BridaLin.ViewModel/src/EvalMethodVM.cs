/*
 * Represents a bid section's evaluation method: stage count, scoring rule, total score and submit
 * state, plus ordered lists of evaluation steps and winning priorities. Clone copies the whole
 * object graph through a binary serialization round trip, so the copy shares no step, item or
 * priority objects with the source.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace BridaLin.ViewModel
{
    [Serializable]
    public class EvalMethodVM : BaseVM
    {
        public string ID { get; set; }

        public string BidSectionID { get; set; }

        /// <summary>
        /// 只改了字段没改属性名，因为前端用的到
        /// </summary>
        public string TenderListID { get; set; }
        /// <summary>
        /// 评标阶段数量0：1阶段2：2阶段
        /// </summary>
        public int MethodType { get; set; }

        /// <summary>
        /// 评分计算规则0合理价格且最低价法8直接评标法24动态合理低于成本价法
        /// </summary>
        public int? ScoreType { get; set; }

        public decimal? SumScore { get; set; }

        public string EvalSortType { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        public int StageNum { get; set; }

        /// <summary>
        /// 是否提交0未提交1已提交
        /// </summary>
        public int? IsSubmit { get; set; }

        /// <summary>
        /// 评审结果定标方式
        /// </summary>
        public int ResultSetType { get; set; }

        /// <summary>
        /// 评分流程步骤对象
        /// </summary>
        public List<EvalStepVM> EvalStepList { get; set; }

        /// <summary>
        /// 优先中标顺序对象
        /// </summary>
        public List<EvalPriorityVM> PriorityList { get; set; }

        #region
        /// <summary>
        /// Serializes this object into an in-memory stream and reads it back as a new EvalMethodVM.
        /// EvalStepList, each step's item lists and PriorityList are rebuilt, not shared.
        /// </summary>
        public EvalMethodVM Clone()
        {
            // Any failure returns null instead of throwing, for example when an object reachable
            // from the lists is not marked Serializable. Callers must check for null.
            try
            {
                BinaryFormatter Formatter = new BinaryFormatter();
                using (Stream stream = new MemoryStream())
                {
                    Formatter.Serialize(stream, this);
                    // Rewinds to the start so Deserialize reads the bytes just written; otherwise
                    // it starts at the end and fails, and Clone returns null.
                    stream.Position = 0;
                    return (EvalMethodVM)Formatter.Deserialize(stream);
                }
            }
            catch (Exception ex) { return null; }
        }
        #endregion
    }
}
