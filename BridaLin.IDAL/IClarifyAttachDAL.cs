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
    /// 数据访问接口:IClarifyAttachDAL
    /// </summary>
    public interface IClarifyAttachDAL
    {
        bool Insert(ClarifyAttachModel model);
        bool Update(ClarifyAttachModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        bool BatchInsert(List<ClarifyAttachModel> lst);
        ClarifyAttachModel GetModel(Guid id);
        List<ClarifyAttachVM> GetList(string clarifyID);
        List<ClarifyAttachVM> GetListByBidder(string sectionsourceid, string bidderName);
        IEnumerable<ClarifyAttachVM> PageList(ClarifyAttachVM vm);
        List<ClarifyAttachVM> GetLists(List<string> clarifyID);
    }
}
