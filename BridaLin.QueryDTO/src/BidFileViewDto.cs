/*
 * Bundles what a bid-file view needs: the bidder list, a PDF directory, the section, the selected
 * bidder and chapter, and the chapter records.
 */
using BridaLin.ViewModel;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    public class BidFileViewDto
    {
        public List<BidderVM> list { get; set; }
        public string _pdfDir { get; set; }
        public BidSectionVM bidSection { get; set; }
        public string bidderid { get; set; }
        public string chapter { get; set; }
        public List<FileChapterRecordVM> LstReocrd { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public int UserType { get; set; }
    }
}
