using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IChapterDAL
    /// </summary>
    public interface IChapterDAL
    {
        bool Insert(ChapterModel model);
        bool Update(ChapterModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ChapterModel GetModel(Guid id);
        IEnumerable<ChapterVM> PageList(ChapterVM vm);
        bool SaveChapterList(List<ChapterVM> lstChapter, List<FileChapterRecordVM> lstRecord);
    }
}
