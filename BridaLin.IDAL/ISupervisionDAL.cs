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
    /// 数据访问接口:ISupervisionDAL
    /// </summary>
    public interface ISupervisionDAL
    {
        bool Insert(SupervisionModel model);
        bool Update(SupervisionModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        SupervisionModel GetModel(Guid id);
        IEnumerable<SupervisionModel> PageList(SupervisionVM vm, ref int total);
        IEnumerable<SupervisionVM> PageList(SupervisionVM vm);
        bool IsSupervisionAudit(string supervisionID);
    }
}
