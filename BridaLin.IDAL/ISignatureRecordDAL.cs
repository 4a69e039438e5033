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
    /// 数据访问接口:ISignatureRecordDAL
    /// </summary>
    public interface ISignatureRecordDAL
    {
        bool Insert(SignatureRecordModel model);
        bool Update(SignatureRecordModel model);
        bool Delete(System.Guid id);
        SignatureRecordModel GetModel(string FileName, string bidsectionID);
        List<SignatureRecordModel> GetList(string bidID);
        bool UpdateList(List<SignatureRecordVM> lstRecord);
    }
}
