using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// SignatureRecord 业务接口（实现：SignatureRecordBLL, SignatureRecordService）
    /// </summary>
    public interface ISignatureRecordBLL
    {
        bool Insert(SignatureRecordVM model);
        bool Update(SignatureRecordVM model);
        bool Delete(Guid id);
        SignatureRecordVM GetModel(SignatureRecordDto dto);
        List<SignatureRecordVM> GetList(string bidID);
        SignatureRecordDto StartSignature(SignatureRecordDto dto);
        bool FinishSignature(SignatureRecordDto dto);
        bool CreateSignatureRecord(SignatureRecordDto dto);
        bool UpdateList(List<SignatureRecordVM> lstRecord);
    }
}
