using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// StageType is documented as 0 for the first stage and 1 for the second, which differs from
/// BiddingForms, where 1 and 2 are used. IsCreate and IsSign are strings, while IsOpenList and
/// IsSecondBid are ints defaulting to 0.
/// </summary>
public class StageAttrVM
{
        #region ...
        /// <summary>
        /// 阶段ID
        /// </summary>
        public string StageID { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 存储位置
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 章节路径
        /// </summary>
        public string FileDir { get; set; }
        /// <summary>
        /// 阶段类型 0  第一阶段 1 第二阶段
        /// </summary>
        public int StageType { get; set; }
        /// <summary>
        /// 是否两阶段
        /// </summary>
        public int IsSecondBid { get; set; }
        /// <summary>
        /// 文件是否已生成成功
        /// </summary>
        public string IsCreate { get; set; }
        /// <summary>
        /// 开标章节表是否生成
        /// </summary>
        public int IsOpenList { get; set; }
        /// <summary>
        /// 是否需要签章
        /// </summary>
        public string IsSign { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 招标文件发布UserID
        /// </summary>
        public string UserId { get; set; }
       #endregion 
}
}
