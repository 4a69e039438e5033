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
    /// 数据访问接口:IVerificationDAL
    /// </summary>
    public interface IVerificationDAL
    {
        bool Insert(VerificationModel model);
        VerificationModel Select(VerificationModel model);
        List<VerificationModel> SelectRecordList(VerificationModel model);
    }
}
