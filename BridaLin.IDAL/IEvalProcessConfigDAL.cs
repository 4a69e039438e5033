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
    /// 数据访问接口:IEvalProcessConfigDAL
    /// </summary>
    public interface IEvalProcessConfigDAL
    {
        bool Insert(Model.EvalProcessConfigModel model);
        bool Update(Model.EvalProcessConfigModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        Model.EvalProcessConfigModel GetModel(Guid id);
        EvalProcessConfigModel GetModel(string bidID);
        IEnumerable<Model.EvalProcessConfigModel> PageList(EvalProcessConfigVM vm,ref int total);
        IEnumerable<BridaLin.ViewModel.EvalProcessConfigVM> PageList(BridaLin.ViewModel.EvalProcessConfigVM vm);
    }
}
