using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:INoevalresultDAL
    /// </summary>
    public interface INoevalresultDAL
    {
        bool Insert(BridaLin.Model.NoevalresultModel model);
        bool Update(BridaLin.Model.NoevalresultModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        BridaLin.Model.NoevalresultModel GetModel(System.Guid id);
        NoevalresultVM GetVMByExpertAndNode(string expertID,string nodeId);
        List<NoevalresultVM> GetListByNodeID(string nodeId);
        IEnumerable<NoevalresultModel> PageList(NoevalresultVM vm, ref int total);
        IEnumerable<NoevalresultVM> PageList(NoevalresultVM vm);
    }
}
