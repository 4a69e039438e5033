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
    /// 数据访问接口:IBidContactInformationDAL
    /// </summary>
    public interface IBidContactInformationDAL
    {
        bool Delete(BidContactInformationModel model);
        BidContactInformationModel GetModel(BidContactInformationModel model);
        List<BidContactInformationVM> GetModelList(BidContactInformationModel model);
        bool Insert(BidContactInformationModel model);
        bool MultiDelete(List<BidContactInformationModel> list);
        IEnumerable<BidContactInformationVM> PageList(BidContactInformationVM model);
        bool Update(BidContactInformationModel model);
    }
}
