/*
 * Gathers what decrypting one bidder's bid file yields: open-list results, evaluation bindings,
 * chapters, the attachment, the parsed bid info and file list, and an error message. The decrypt
 * time is nullable, so it stays null until it is set.
 */
using BridaLin.ViewModel;
using BridaLin.Model.Word;
using BridaLin.Model;
using BridaLin.Model.Common;
using System;
using System.Collections.Generic;
using BridaLin.BidMaker.UI;

namespace BridaLin.QueryDTO
{
    public class BidFileDecryptResultDto
    {
        public DateTime? DecryptTime { get; set; }
        /// <summary>
        /// The three lists are public fields that start empty, so callers can add to them without a
        /// null check.
        /// </summary>
        public List<OpenListResultVM> lsResult = new List<OpenListResultVM>();
        public List<EvalItemBindPageVM> lstEvalItemBind = new List<EvalItemBindPageVM>();
        public List<FileChapterVM> lstFileChapter = new List<FileChapterVM>();
        public AttachmentVM Attachment { get; set; }
        public string BidderID { get; set; }
        public string BidderName { get; set; }
        /// <summary>
        /// This field is also created on construction, unlike the property members, which start as
        /// null.
        /// </summary>
        public ECEntityModel ECEntityModel = new ECEntityModel();
        public string FileBidSectionID { get; set; }
        public string ErrorMsg { get; set; }
        /// <summary>
        /// 投标文件基本信息
        /// </summary>
        public BidInfo BidInfo { get; set; }
        /// <summary>
        /// 投标文件清单
        /// </summary>
        public BidFileList bidFileList { get; set; }
    }
}
