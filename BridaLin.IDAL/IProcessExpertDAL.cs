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
    /// 数据访问接口:IProcessExpertDAL
    /// </summary>
    public interface IProcessExpertDAL
    {
        bool Insert(ProcessExpertModel model);
        bool Update(ProcessExpertModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ProcessExpertModel GetModel(Guid id);
        IEnumerable<ProcessExpertModel> PageList(ProcessExpertVM vm, ref int total);
        IEnumerable<ProcessExpertVM> PageList(ProcessExpertVM vm);
    }
}
