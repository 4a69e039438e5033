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
    /// 数据访问接口:IExperterRecordDAL
    /// </summary>
    public interface IExperterRecordDAL
    {
        bool Insert(ExperterRecordModel model);
        bool Update(ExperterRecordModel model);
        string GetRateContent(string recordID);
        bool UpdateRateContent(ExperterRecordVM expertRecord);
        bool UpdateList(List<ExperterRecordModel> listRecord);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ExperterRecordModel GetModel(Guid id);
        IEnumerable<ExperterRecordModel> PageList(ExperterRecordVM vm, ref int total);
        IEnumerable<ExperterRecordVM> PageList(ExperterRecordVM vm);
        bool ESignFinish(ExperterRecordModel model);
        bool ESignUpdateExperterRecord(ExperterRecordModel model);
        bool IsExperterAudit(string experterID);
        bool UpdateHSTNameByRecordId(ExperterRecordModel model);
    }
}
