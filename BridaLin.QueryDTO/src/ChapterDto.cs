/*
 * Pairs a chapter list with its file chapter records.
 */
using BridaLin.ViewModel;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    public class ChapterDto
    {
        public List<ChapterVM> lstChapter { get; set; }
        public List<FileChapterRecordVM> lstRecord { get; set; }
    }
}
