using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Verification 业务接口（实现：VerificationBLL, VerificationService）
    /// </summary>
    public interface IVerificationBLL
    {
        bool Insert(VerificationModel model);
        VerificationModel Select(VerificationModel model);
        List<VerificationModel> SelectRecordList(VerificationModel model);
    }
}
