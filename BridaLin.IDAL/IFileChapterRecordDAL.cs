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
    /// 数据访问接口:IFileChapterRecordDAL
    /// </summary>
    public interface IFileChapterRecordDAL
    {
        bool Insert(FileChapterRecordModel model);
        bool Update(FileChapterRecordModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        FileChapterRecordModel GetModel(Guid id);
        List<FileChapterRecordVM> GetList(string bidsectionID);
        IEnumerable<FileChapterRecordVM> PageList(FileChapterRecordVM vm);
    }
}
