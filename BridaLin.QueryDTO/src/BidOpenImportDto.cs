using BridaLin.ViewModel;
using BridaLin.Model.Word;
using BridaLin.Model;
using BridaLin.Model.Common;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 开标-导入本地文件Dto
    /// </summary>
    public class BidOpenImportDto
    {
        /// <summary>
        /// 投标文件文档Id
        /// </summary>
        public string AttID { get; set; }
        /// <summary>
        /// 文档和关系极表Id
        /// </summary>
        public string RelationID { get; set; }
        /// <summary>
        /// 文档
        /// </summary>
        public AttachmentVM attmentVM { get; set; }
        /// <summary>
        /// 挂接关系
        /// </summary>
        public BidderAttachVM bidderattach { get; set; }
        /// <summary>
        /// 开标
        /// </summary>
        public List<OpenListResultVM> lsResult { get; set; }
        /// <summary>
        /// 投标人唯一标识
        /// </summary>
        public string BidderID { get; set; }
        /// <summary>
        /// 章节，最外层层级为1级，类推，一级下标1，类推
        /// </summary>
        public List<FileChapterVM> listFileChapter { get; set; }
        /// <summary>
        /// 挂接关系
        /// </summary>
        public BidderAttachmentRelationVM AttachmentRelation { get; set; }
        /// <summary>
        /// 投标文件信息
        /// </summary>
        public BridaLin.Model.Word.BidInfo BidInfo { get; set; }
        /// <summary>
        /// 外层项目ID
        /// </summary>
        public string SectionSourceID { get; set; }
        /// <summary>
        /// 外层项目ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 外层项目ID
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 外层项目ID
        /// </summary>
        public string ProjectSourceID { get; set; }
        /// <summary>
        /// 挂接关系
        /// </summary>
        public List<BidderAttachmentRelationVM> listRelation = new List<BidderAttachmentRelationVM>();
        /// <summary>
        /// Pre-created empty like listRelation, so import code can append keys and bindings
        /// directly.
        /// </summary>
        public List<BidFileKeysVM> listBidFileKeys = new List<BidFileKeysVM>();
        public List<EvalItemBindPageVM> lstEvalItemBind = new List<EvalItemBindPageVM>();
    }
}
