using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// FileChapterRecord 业务接口（实现：FileChapterRecordBLL, FileChapterService）
    /// </summary>
    public interface IFileChapterRecordBLL
    {
        bool Insert(FileChapterRecordVM viewModel);
        bool Update(FileChapterRecordVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        FileChapterRecordVM GetVM(Guid id);
        IEnumerable<FileChapterRecordVM> PageList(FileChapterRecordVM vm);
        List<FileChapterRecordVM> GetList(string bidsectionID);
    }
}
