using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Chapter 业务接口（实现：ChapterBLL, ChapterService）
    /// </summary>
    public interface IChapterBLL
    {
        bool Insert(ChapterVM viewModel);
        bool Update(ChapterVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ChapterVM GetVM(Guid id);
        IEnumerable<ChapterVM> PageList(ChapterVM vm);
        bool SaveChapterList(ChapterDto dto);
    }
}
