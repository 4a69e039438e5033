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
    /// 数据访问接口:IApiConfigDAL
    /// </summary>
    public interface IApiConfigDAL
    {
        List<ApiConfigVM> GetSetApiList(ApiConfigVM model);
        ApiConfigVM GetSetModel(ApiConfigVM model);
        bool Insert(ApiConfigVM model);
    }
}
