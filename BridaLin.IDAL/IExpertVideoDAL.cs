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
    /// 数据访问接口:IExpertVideoDAL
    /// </summary>
    public interface IExpertVideoDAL
    {
        List<ExpertVideoVM> GetExpertVideo(ExpertVideoVM model);
        bool InsertExpertVideo(List<ExpertVideoVM> list);
    }
}
