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
    /// 数据访问接口:INoevalStepDAL
    /// </summary>
    public interface INoevalStepDAL
    {
        bool Insert(NoevalStepModel model);
        bool Update(NoevalStepModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        NoevalStepModel GetModel(Guid id);
        IEnumerable<NoevalStepModel> PageList(NoevalStepVM vm, ref int total);
        IEnumerable<NoevalStepVM> PageList(NoevalStepVM vm);
    }
}
