using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Opening content settings for one field of a bid section and stage, with exported opening
    /// results.
    /// </summary>
    public class BidOpenSetDto
    {
        /// <summary>
        /// 字段名称
        /// </summary>
        public string fieldname { get; set; }
       
        /// <summary>
        /// 字段类型 ProfieldType,1项目，2标段，3保证金，4删除 6投标人 7解密信息 8 信用评价要素 9 评标配置（分值项，调整项，评标办法） 10导入文件信息 11 截取商务档信息 12价格平台信息
        /// </summary>
        public int fieldType { get; set; }
        /// <summary>
        /// 项目类型
        /// </summary>
        public int projecttype { get; set; }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string enterpriseid { get; set; }
        /// <summary>
        /// 开标相关结果
        /// </summary>
        public List<ViewModel.OpenListResultExport> lsopenlistresultexport { get; set; }

        public int stagenum { get; set; }
        /// <summary>
        /// 分标段ID
        /// </summary>
        public string bidsectionid { get; set; }
        /// <summary>
        /// Template section and stage to copy settings from.
        /// </summary>
        public string templateBidID { get; set; }
        public int templatestagenum { get; set; }
        /// <summary>
        /// An int flag; type 4 in fieldType also denotes deletion.
        /// </summary>
        public int isDelete { get; set; }
    }
}
