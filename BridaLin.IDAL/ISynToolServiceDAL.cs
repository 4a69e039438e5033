using BridaLin.Model;
using BridaLin.Model.Common;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:ISynToolServiceDAL
    /// </summary>
    public interface ISynToolServiceDAL
    {
        SynProjectModel GetSynProjectModel(string ProjectID);
        bool SaveSynProjectModel(SynProjectModel Model);
        bool UpdateSynProject(string ProjectID);
    }
}
