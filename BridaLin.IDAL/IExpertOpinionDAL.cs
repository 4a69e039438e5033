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
    /// 数据访问接口:IExpertOpinionDAL
    /// </summary>
    public interface IExpertOpinionDAL
    {
        List<ExpertOpinionVM> GetExpertOpinionList(List<Guid> bidSectionlist);
        ExpertOpinionVM GetOpinionVM(ExpertOpinionVM model);
        bool Insert(ExpertOpinionModel model);
        bool Update(ExpertOpinionModel model);
    }
}
