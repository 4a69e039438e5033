using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ExpertOpinion 业务接口（实现：ExpertOpinionBLL, ExpertOpinionService）
    /// </summary>
    public interface IExpertOpinionBLL
    {
        bool Insert(BridaLin.Model.ExpertOpinionModel model);
        bool Update(BridaLin.Model.ExpertOpinionModel model);
        ExpertOpinionVM GetOpinionVM(ExpertOpinionVM vm);
        List<ExpertOpinionVM> GetExpertOpinionList(List<Guid> bidSectionlist);
    }
}
