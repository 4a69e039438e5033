using System;
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ExperterRecord 业务接口（实现：ExperterRecordBLL, ExperterRecordService）
    /// </summary>
    public interface IExperterRecordBLL
    {
        bool Insert(ExperterRecordVM viewModel);
        bool Update(ExperterRecordVM viewModel);
        bool UpdateHSTNameByRecordId(ExperterRecordVM viewModel);
        bool UpdateList(List<ExperterRecordVM> lstRecord);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ExperterRecordVM GetVM(Guid id);
        IEnumerable<ExperterRecordVM> PageList(ExperterRecordVM vm);
        string GetRateContent(string id);
        bool UpdateRateContent(ExperterRecordVM id);
        bool IsExperterAudit(string experterID);
        bool ESignUpdateExperterRecord(ExperterRecordModel model);
        bool ESignFinish(ExperterRecordModel model);
    }
}
