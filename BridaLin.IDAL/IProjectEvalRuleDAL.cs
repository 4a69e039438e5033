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
    /// 数据访问接口:IProjectEvalRuleDAL
    /// </summary>
    public interface IProjectEvalRuleDAL
    {
        bool Insert(ProjectEvalRuleModel model);
        bool Update(ProjectEvalRuleModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        ProjectEvalRuleModel GetModel(System.Guid id);
        IEnumerable<ProjectEvalRuleModel> PageList(ProjectEvalRuleVM vm, ref int total);
        IEnumerable<ProjectEvalRuleVM> PageList(ProjectEvalRuleVM vm);
    }
}
