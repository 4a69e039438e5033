/*
 * Records that a chapter of a bid file sits on a given page, keyed by source section, file and
 * bidder. Each property writes straight to its private field.
 */
namespace BridaLin.Model
{
    public class FileChapterRecordModel
    {
        #region Model
        private string _id;
        private string _sectionsourceid;
        private string _fileid;
        private string _bidderid;
        private string _chapterid;
        /// <summary>
        /// PageNumber is nullable, so a chapter with no recorded page reads null rather than 0.
        /// Whether pages count from 0 or 1 is not fixed here.
        /// </summary>
        private int? _pagenumber;
        /// <summary>
        /// FileType is a nullable int whose codes are not defined in this class.
        /// </summary>
        private int? _filetype;
        /// <summary>
        /// 唯一ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 源标段ID
        /// </summary>
        public string SectionSourceID
        {
            set { _sectionsourceid = value; }
            get { return _sectionsourceid; }
        }
        /// <summary>
        /// 文件ID
        /// </summary>
        public string FileID
        {
            set { _fileid = value; }
            get { return _fileid; }
        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string BidderID
        {
            set { _bidderid = value; }
            get { return _bidderid; }
        }
        /// <summary>
        /// 章节ID
        /// </summary>
        public string ChapterID
        {
            set { _chapterid = value; }
            get { return _chapterid; }
        }
        /// <summary>
        /// 页码
        /// </summary>
        public int? PageNumber
        {
            set { _pagenumber = value; }
            get { return _pagenumber; }
        }
        /// <summary>
        /// FileType
        /// </summary>
        public int? FileType
        {
            set { _filetype = value; }
            get { return _filetype; }
        }
        #endregion Model

    }
}
